/*
 * Lets the user pick one professor from a live search. Every change to the search box reruns one
 * query and rebinds the grid to its fresh result. Aceptar copies the grid's current row into the
 * two public properties and then closes. The connection string given to the constructor is kept
 * for those queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BuscaProfesores
{
  /// <summary>
  /// Searches dbo.Profesores by name or RPE as the text is typed. "Aceptar" hands the chosen one
  /// back in RPE_ENCONTRADO and NOMBRE_ENCONTRADO; closed without a choice, RPE_ENCONTRADO stays -1.
  /// </summary>
  public class FormBuscaProfesores : Form
  {
    public decimal RPE_ENCONTRADO { get; private set; } = -1M;
    public string NOMBRE_ENCONTRADO { get; private set; } = "";
    private string CADENA_CONEXION = "";
    private Label labelBuscar;
    private TextBox textBoxBuscar;
    private DataGridView dataGridViewProfesores;
    private Button buttonAceptar;
    private System.ComponentModel.IContainer components = null;

    public FormBuscaProfesores(string cadena_conexion)
    {
      this.CADENA_CONEXION = cadena_conexion;
      this.InitializeComponent();
    }

    private void textBoxBuscar_TextChanged(object sender, EventArgs e)
    {
      // The same pattern is tested against the name and against the RPE turned into text, so
      // typing 90 finds RPE 9012 as well as any name holding 90.
      SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(" SELECT  rpe_profesor, nombre  FROM    dbo.Profesores  WHERE   (nombre LIKE @buscar) OR (CONVERT(VARCHAR, rpe_profesor) LIKE @buscar)  ORDER BY nombre ", this.CADENA_CONEXION);
      // The trimmed text inside % matches anywhere; an empty box gives %% and lists every
      // professor.
      sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@buscar", "%" + this.textBoxBuscar.Text.Trim() + "%");
      DataTable dataTable = new DataTable();
      try
      {
        sqlDataAdapter.Fill(dataTable);
      }
      catch
      {
      }
      this.dataGridViewProfesores.DataSource = dataTable;
    }

    private void buttonAceptar_Click(object sender, EventArgs e)
    {
      // With no current row, as after a search that found nothing, the click leaves the dialog
      // open and the properties unchanged.
      if (this.dataGridViewProfesores.CurrentRow == null)
        return;
      this.RPE_ENCONTRADO = Convert.ToDecimal(this.dataGridViewProfesores.CurrentRow.Cells["rpe_profesor"].Value);
      this.NOMBRE_ENCONTRADO = this.dataGridViewProfesores.CurrentRow.Cells["nombre"].Value.ToString();
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.labelBuscar = new Label();
      this.textBoxBuscar = new TextBox();
      this.dataGridViewProfesores = new DataGridView();
      this.buttonAceptar = new Button();
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewProfesores).BeginInit();
      this.SuspendLayout();
      this.labelBuscar.AutoSize = true;
      this.labelBuscar.Location = new Point(12, 15);
      this.labelBuscar.Name = "labelBuscar";
      this.labelBuscar.TabIndex = 0;
      this.labelBuscar.Text = "Nombre o RPE:";
      this.textBoxBuscar.Location = new Point(130, 12);
      this.textBoxBuscar.Name = "textBoxBuscar";
      this.textBoxBuscar.Size = new Size(350, 26);
      this.textBoxBuscar.TabIndex = 1;
      this.textBoxBuscar.TextChanged += new EventHandler(this.textBoxBuscar_TextChanged);
      this.dataGridViewProfesores.AllowUserToAddRows = false;
      this.dataGridViewProfesores.AllowUserToDeleteRows = false;
      this.dataGridViewProfesores.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridViewProfesores.BackgroundColor = Color.FromArgb(199, 203, 213);
      this.dataGridViewProfesores.Location = new Point(12, 48);
      this.dataGridViewProfesores.MultiSelect = false;
      this.dataGridViewProfesores.Name = "dataGridViewProfesores";
      this.dataGridViewProfesores.ReadOnly = true;
      this.dataGridViewProfesores.RowHeadersVisible = false;
      this.dataGridViewProfesores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewProfesores.Size = new Size(468, 260);
      this.dataGridViewProfesores.TabIndex = 2;
      this.buttonAceptar.Location = new Point(380, 318);
      this.buttonAceptar.Name = "buttonAceptar";
      this.buttonAceptar.Size = new Size(100, 30);
      this.buttonAceptar.TabIndex = 3;
      this.buttonAceptar.Text = "Aceptar";
      this.buttonAceptar.UseVisualStyleBackColor = true;
      this.buttonAceptar.Click += new EventHandler(this.buttonAceptar_Click);
      this.AcceptButton = (IButtonControl) this.buttonAceptar;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(220, 224, 235);
      this.ClientSize = new Size(492, 360);
      this.Controls.Add(this.labelBuscar);
      this.Controls.Add(this.textBoxBuscar);
      this.Controls.Add(this.dataGridViewProfesores);
      this.Controls.Add(this.buttonAceptar);
      this.Font = new Font("Calibri", 11.25f);
      this.ForeColor = Color.Black;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormBuscaProfesores);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Buscar Profesor";
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewProfesores).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
