/*
 * Runs FormActividades as the main window, passing it the CargarSinodales connection string from
 * the application's configuration file.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CargarSinodales
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Application.Run(new FormActividades(ConfigurationManager.ConnectionStrings["CargarSinodales"].ConnectionString));
    }
  }
}
