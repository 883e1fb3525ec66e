/*
 * Exports a DataGridView to an Excel workbook with ClosedXML, on a single sheet. When the caller
 * gives no file, it asks for one through its own SaveFileDialog. The form itself only hosts that
 * dialog.
 */
using System;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace MandarGridAExcel
{
  /// <summary>
  /// Writes a grid to an .xlsx file: the title's lines, a row of column headers, then each grid
  /// row's cell values as text.
  /// </summary>
  public class FormMandarAExcel : Form
  {
    private SaveFileDialog saveFileDialogExcel;
    private System.ComponentModel.IContainer components = null;

    public FormMandarAExcel()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// With no archivo, a SaveFileDialog asks for the path, and Cancel writes nothing.
    /// </summary>
    public void ExportarDatosExcel(DataGridView grid, string titulo, string archivo)
    {
      if (archivo == null)
      {
        if (this.saveFileDialogExcel.ShowDialog() != DialogResult.OK)
          return;
        archivo = this.saveFileDialogExcel.FileName;
      }
      using (XLWorkbook libro = new XLWorkbook())
      {
        IXLWorksheet hoja = libro.Worksheets.Add("Hoja1");
        // Rows are 1-based: a three-line title fills rows 1 to 3, the headers go on row 4 and grid
        // rows start on row 5, with no blank row between.
        int renglon = 0;
        foreach (string linea in titulo.Split(new string[1] { "\r\n" }, StringSplitOptions.None))
          hoja.Cell(++renglon, 1).SetValue<string>(linea);
        ++renglon;
        for (int columna = 0; columna < grid.Columns.Count; ++columna)
          hoja.Cell(renglon, columna + 1).SetValue<string>(grid.Columns[columna].HeaderText);
        for (int index = 0; index < grid.Rows.Count; ++index)
        {
          ++renglon;
          for (int columna = 0; columna < grid.Columns.Count; ++columna)
            hoja.Cell(renglon, columna + 1).SetValue<string>(Convert.ToString(grid.Rows[index].Cells[columna].Value));
        }
        libro.SaveAs(archivo);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.saveFileDialogExcel = new SaveFileDialog();
      this.saveFileDialogExcel.DefaultExt = "xlsx";
      this.saveFileDialogExcel.FileName = "Sinodales.xlsx";
      this.saveFileDialogExcel.Filter = "Libro de Excel (*.xlsx)|*.xlsx";
      this.saveFileDialogExcel.Title = "Generar archivo en excel";
      this.Name = nameof (FormMandarAExcel);
      this.Text = "FormMandarAExcel";
    }
  }
}
