/*
 * A yes-or-no dialog with no logic of its own: the buttons' DialogResult values close it, and
 * whoever shows it reads the answer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CargarSinodales
{
  /// <summary>
  /// Asks whether the selected rows go to the clipboard: "Sí" closes with DialogResult.Yes and "No"
  /// with DialogResult.No.
  /// </summary>
  public class FormCopiarInfo : Form
  {
    private Label labelPregunta;
    private Button buttonSi;
    private Button buttonNo;
    private System.ComponentModel.IContainer components = null;

    public FormCopiarInfo()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Enter presses Sí and Esc presses No, through AcceptButton and CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelPregunta = new Label();
      this.buttonSi = new Button();
      this.buttonNo = new Button();
      this.SuspendLayout();
      this.labelPregunta.Location = new Point(12, 12);
      this.labelPregunta.Name = "labelPregunta";
      this.labelPregunta.Size = new Size(300, 40);
      this.labelPregunta.TabIndex = 0;
      this.labelPregunta.Text = "¿Copiar los registros seleccionados al Porta Papeles?";
      this.labelPregunta.TextAlign = ContentAlignment.MiddleCenter;
      this.buttonSi.DialogResult = DialogResult.Yes;
      this.buttonSi.Location = new Point(70, 62);
      this.buttonSi.Name = "buttonSi";
      this.buttonSi.Size = new Size(80, 30);
      this.buttonSi.TabIndex = 1;
      this.buttonSi.Text = "Sí";
      this.buttonSi.UseVisualStyleBackColor = true;
      this.buttonNo.DialogResult = DialogResult.No;
      this.buttonNo.Location = new Point(174, 62);
      this.buttonNo.Name = "buttonNo";
      this.buttonNo.Size = new Size(80, 30);
      this.buttonNo.TabIndex = 2;
      this.buttonNo.Text = "No";
      this.buttonNo.UseVisualStyleBackColor = true;
      this.AcceptButton = (IButtonControl) this.buttonSi;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(220, 224, 235);
      this.CancelButton = (IButtonControl) this.buttonNo;
      this.ClientSize = new Size(324, 104);
      this.Controls.Add(this.labelPregunta);
      this.Controls.Add(this.buttonSi);
      this.Controls.Add(this.buttonNo);
      this.Font = new Font("Calibri", 11.25f);
      this.ForeColor = Color.Black;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormCopiarInfo);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Copiar";
      this.ResumeLayout(false);
    }
  }
}
