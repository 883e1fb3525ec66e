/*
 * Runs a report, then presses Generar with a timer queued to fill and confirm Mono's save dialog.
 * It then reads the written workbook back and compares its title, header row and data rows with
 * the grid.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace CargarSinodales.Tests
{
  /// <summary>
  /// "Generar" writes the report to the .xlsx file chosen in the SaveFileDialog.
  /// </summary>
  public class PruebasExcel
  {
    [Fact]
    public void GenerarEscribeTituloEncabezadosYRenglones()
    {
      string archivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<ComboBox>(forma, "comboBoxTIPO").SelectedIndex = 2;
        Pantalla.VerSinodales(forma);
        // Mono's SaveFileDialog shows a CommonDialog.DialogForm whose owner holds its controls.
        Pantalla.Responder(dialogo =>
        {
          // Mono's dialog form holds the FileDialog in its private owner field; the file name box
          // and the save button are private fields of FileDialog.
          object guardar = dialogo.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);
          ((ComboBox) typeof (FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(guardar)).Text = archivo;
          ((Button) typeof (FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(guardar)).PerformClick();
        });
        // Blocks in the save dialog until the queued answer clicks save.
        Pantalla.Control<Button>(forma, "buttonGenerarDocumentoExcel").PerformClick();
        using (XLWorkbook libro = new XLWorkbook(archivo))
        {
          IXLWorksheet hoja = libro.Worksheet(1);
          Assert.Equal(new string[3] { "INSTITUTO ACADÉMICO EJEMPLO", "FACULTAD DE INGENIERIA", "SINODALES - EXÁMENES" }, Enumerable.Range(1, 3).Select(renglon => hoja.Cell(renglon, 1).GetString()));
          DataGridView grid = Pantalla.Control<DataGridView>(forma, "dataGridViewActividades");
          Assert.Equal(grid.Columns.Cast<DataGridViewColumn>().Select(columna => columna.HeaderText), hoja.Row(4).Cells(1, grid.Columns.Count).Select(celda => celda.GetString()));
          // Skip(4) passes the three title rows and the header row, so each remaining used row
          // must equal one grid row.
          Assert.Equal(Pantalla.Renglones(forma).Select(renglon => renglon.Values), hoja.RowsUsed().Skip(4).Select(renglon => renglon.Cells(1, grid.Columns.Count).Select(celda => celda.GetString())));
          // Row 5 is the first data row; column 11 must stay text and not be turned into a number.
          Assert.Equal(XLDataType.Text, hoja.Cell(5, 11).DataType);
        }
      }
      File.Delete(archivo);
    }
  }
}
