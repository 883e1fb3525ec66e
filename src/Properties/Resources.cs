/*
 * Exposes two embedded images as Bitmaps: each property asks one shared ResourceManager for the
 * object by its own name and casts the result.
 */
using System.Drawing;
using System.Resources;

namespace CargarSinodales.Properties
{
  /// <summary>
  /// Strongly typed access to the images of Properties/Resources.resx.
  /// </summary>
  internal class Resources
  {
    private static ResourceManager resourceMan = new ResourceManager("CargarSinodales.Properties.Resources", typeof (Resources).Assembly);

    internal static Bitmap Button_Close_icon => (Bitmap) Resources.resourceMan.GetObject(nameof (Button_Close_icon));

    internal static Bitmap RELOJ => (Bitmap) Resources.resourceMan.GetObject(nameof (RELOJ));
  }
}
