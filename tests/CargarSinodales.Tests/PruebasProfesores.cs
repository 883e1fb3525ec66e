/*
 * Adds professors through the search dialog, which the add link opens. A queued timer answers it
 * by typing the search and pressing Aceptar. The test then checks the list, the report limited to
 * those professors, and removal down to the empty list.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CargarSinodales.Tests
{
  /// <summary>
  /// The professors of the report, chosen through FormBuscaProfesores.
  /// </summary>
  public class PruebasProfesores
  {
    /// <summary>
    /// The answer is queued before the link click because the dialog is modal.
    /// </summary>
    private static void Agregar(FormActividades forma, string busqueda)
    {
      Pantalla.Responder(dialogo =>
      {
        Pantalla.Control<TextBox>(dialogo, "textBoxBuscar").Text = busqueda;
        Pantalla.Control<Button>(dialogo, "buttonAceptar").PerformClick();
      });
      Pantalla.Liga(forma, "linkLabelAGREGA_PROFESOR");
    }

    private static void Quitar(FormActividades forma, int index)
    {
      Pantalla.Control<ListBox>(forma, "listBoxPROFESORES").SelectedIndex = index;
      Pantalla.Liga(forma, "linkLabelQUITAR_PROFESOR");
    }

    [Fact]
    public void ElReporteCubreSoloALosProfesoresAgregados()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        ListBox profesores = Pantalla.Control<ListBox>(forma, "listBoxPROFESORES");
        PruebasProfesores.Agregar(forma, "martinez");
        // The same search again must not add a second entry.
        PruebasProfesores.Agregar(forma, "martinez");
        // Found by RPE digits rather than by name.
        PruebasProfesores.Agregar(forma, "9012");
        Assert.Equal(new object[2] { "5678 - MARTINEZ RUIZ LUIS", "9012 - PEREZ SOTO EVA" }, profesores.Items.Cast<object>());
        Pantalla.Control<ComboBox>(forma, "comboBoxTIPO").SelectedIndex = 2;
        Pantalla.Control<CheckBox>(forma, "checkBoxJEF").Checked = true;
        Pantalla.VerSinodales(forma);
        // Only rows of the two listed professors remain.
        Assert.Equal(new string[2] { "5678 102", "9012 45" }, Pantalla.Claves(forma));
        PruebasProfesores.Quitar(forma, 0);
        Assert.Equal(new object[1] { "9012 - PEREZ SOTO EVA" }, profesores.Items.Cast<object>());
        PruebasProfesores.Quitar(forma, 0);
        Assert.Equal(new object[1] { "[Todos]" }, profesores.Items.Cast<object>());
      }
    }

    [Fact]
    public void CerrarLaBusquedaSinEscogerDejaLaLista()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        // Closing without Aceptar leaves the dialog's RPE_ENCONTRADO at -1, and the list stays as
        // it was.
        Pantalla.Responder(dialogo => dialogo.Close());
        Pantalla.Liga(forma, "linkLabelAGREGA_PROFESOR");
        Assert.Equal(new object[1] { "[Todos]" }, Pantalla.Control<ListBox>(forma, "listBoxPROFESORES").Items.Cast<object>());
      }
    }
  }
}
