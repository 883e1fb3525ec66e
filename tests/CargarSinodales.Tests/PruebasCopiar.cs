/*
 * Runs the activities report with Actividades checked, then copies its rows in one of two ways.
 * One is the copy button; the other is a right click answered in the confirmation dialog. Each
 * test compares the clipboard text with the expected rows.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CargarSinodales.Tests
{
  /// <summary>
  /// The selected rows go to the clipboard, by the button or by a right click that
  /// FormCopiarInfo confirms.
  /// </summary>
  public class PruebasCopiar
  {
    /// <summary>
    /// Expected clipboard text of the report's first row, cells joined by tabs in column order.
    /// </summary>
    private const string Actividad = "1234\t100\t1\t24\t10/08/2026\t11/12/2026\t34\t0\t \tTUTORIAS\t00\t02\t01\t01\t \t \t \t \t12:00\t14:00\t0\t1\t0\t0\t0\t0\t0\t \t1";
    /// <summary>
    /// The report's second row, in the same form.
    /// </summary>
    private const string Materia = "1234\t100\t1\t24\t10/08/2026\t11/12/2026\t102\t1\t101\t \t01\t01\t02\t03\t \t \t \t \t07:00\t09:00\t1\t0\t1\t0\t1\t0\t0\t1\t1";

    private static FormActividades Reporte()
    {
      Pantalla.Datos();
      FormActividades forma = Pantalla.Abrir();
      Pantalla.Control<CheckBox>(forma, "checkBoxACT").Checked = true;
      Pantalla.VerSinodales(forma);
      return forma;
    }

    [Fact]
    public void CopiarPoneLosRenglonesSeleccionadosYElAvisoSeEsconde()
    {
      using (FormActividades forma = PruebasCopiar.Reporte())
      {
        Pantalla.Control<DataGridView>(forma, "dataGridViewActividades").SelectAll();
        Pantalla.Control<Button>(forma, "buttonCopiarPortaPapeles").PerformClick();
        // Selected rows are joined by CRLF in grid order, with no header line.
        Assert.Equal(PruebasCopiar.Actividad + "\r\n" + PruebasCopiar.Materia, Clipboard.GetText());
        Panel aviso = Pantalla.Control<Panel>(forma, "panelAvisoCopia");
        Assert.True(aviso.Visible);
        // Checks that the notice is the topmost control at its own corner and is not covered by
        // the grid.
        Assert.Same(aviso, forma.GetChildAtPoint(new Point(aviso.Left + 5, aviso.Top + 5)));
        Pantalla.Esperar(() => !aviso.Visible);
      }
    }

    [Theory]
    [InlineData("buttonNo", "antes")]
    [InlineData("buttonSi", PruebasCopiar.Materia)]
    public void ElBotonDerechoCopiaSoloSiSeConfirma(string boton, string portapapeles)
    {
      using (FormActividades forma = PruebasCopiar.Reporte())
      {
        DataGridView grid = Pantalla.Control<DataGridView>(forma, "dataGridViewActividades");
        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        Clipboard.SetText("antes");
        // Queued before the right click, which blocks while the modal dialog is open.
        Pantalla.Responder(dialogo => Pantalla.Control<Button>(dialogo, boton).PerformClick());
        Pantalla.Evento(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
        // No leaves the preset text; Sí puts only the one selected row on the clipboard.
        Assert.Equal(portapapeles, Clipboard.GetText());
      }
    }
  }
}
