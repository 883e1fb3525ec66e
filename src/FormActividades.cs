/*
 * Loads professors' subject and activity schedules flagged enviar_a_nomina, filtered by semester
 * or dates, load kind, hours type, motive, modification date and chosen professors. It shows one
 * grid row per block of days sharing a time slot, ready to copy to the clipboard or export to
 * Excel. Load runs cargaDatosIniciales, which fills the lookup data, the default dates and the
 * semester list. The view button validates dates and starts a timer whose tick runs
 * llenaActividades: it queries, merges consecutive rows of one assignment, regroups their hours
 * through the shared g_ldias and g_ldiasGpos lists and writes blocks with insertaDGV.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CargarSinodales
{
  public class FormActividades : Form
  {
    private Label labelTitulo;
    private Label label3;
    private TextBox textBoxFechaInicio;
    private TextBox textBoxFechaFinal;
    private DateTimePicker dateTimePickerFechaInicio;
    private DateTimePicker dateTimePickerFechaFinal;
    private Panel panelAvisoCopia;
    private PictureBox pictureBox1;
    private Label label6;
    private Label label5;
    private Button buttonCopiarPortaPapeles;
    private Button buttonGenerarDocumentoExcel;
    private Button buttonVerCargaSinodales;
    private DataGridView dataGridViewActividades;
    private Timer timerCopiaPortapapeles;
    private Timer timerVerCargaSinodales;
    private PictureBox pictureBoxEspera;
    private Panel panelBotones;
    private Label label9;
    private Label label7;
    private Label label8;
    /// <summary>
    /// Each column's Name, such as "RPE", is the key insertaDGV passes to Cells[...], so renaming a
    /// column means changing that method too. The order the columns are added in
    /// InitializeComponent is the column index order that copiarEnPortaPapeles walks.
    /// </summary>
    private DataGridViewTextBoxColumn RPE;
    private DataGridViewTextBoxColumn NOM;
    private DataGridViewTextBoxColumn PER;
    private DataGridViewTextBoxColumn S_U_O;
    private DataGridViewTextBoxColumn VIGENCIA_INICIAL;
    private DataGridViewTextBoxColumn VIGENCIA_FINAL;
    private DataGridViewTextBoxColumn CURSO;
    private DataGridViewTextBoxColumn ES_MATERIA;
    private DataGridViewTextBoxColumn CLAVE;
    private DataGridViewTextBoxColumn DESCRIPCION_MATERIA_ACTIVIDAD;
    private DataGridViewTextBoxColumn GRUPO;
    private DataGridViewTextBoxColumn FUNC;
    private DataGridViewTextBoxColumn S_FUNC;
    private DataGridViewTextBoxColumn DET;
    private DataGridViewTextBoxColumn PAGAR_VACACIONES;
    private DataGridViewTextBoxColumn TRANSF;
    private DataGridViewTextBoxColumn JUST;
    private DataGridViewTextBoxColumn REF_INTERNA;
    private DataGridViewTextBoxColumn HORA_INICIO;
    private DataGridViewTextBoxColumn HORA_FIN;
    private DataGridViewTextBoxColumn LU;
    private DataGridViewTextBoxColumn MA;
    private DataGridViewTextBoxColumn MI;
    private DataGridViewTextBoxColumn JU;
    private DataGridViewTextBoxColumn VI;
    private DataGridViewTextBoxColumn SA;
    private DataGridViewTextBoxColumn DO;
    private DataGridViewTextBoxColumn TIPO_MATERIA;
    private DataGridViewTextBoxColumn SE_PAGA;
    /// <summary>
    /// Set by obtenSubUnidadOrganizacional from the first Facultad row and placed in the middle
    /// line of the Excel title.
    /// </summary>
    private string NOMBRE_FACULTAD = "";
    /// <summary>
    /// The id_dependencia of the first Facultad row; insertaDGV writes it into the SUO cell of each
    /// grid row. Empty means the lookup found nothing or failed.
    /// </summary>
    private string SUO = "";
    /// <summary>
    /// Filled at load from AutoridadesXCargos; when it comes back empty, cargaDatosIniciales shows
    /// an error and calls Close.
    /// </summary>
    private string RPE_AUTORIZA = "";
    /// <summary>
    /// Passed in by the constructor; every SqlDataAdapter in this form opens its connection with
    /// it.
    /// </summary>
    private string CADENA_CONEXION = "";
    private DataTable CICLOS = new DataTable();
    /// <summary>
    /// Holds clave_actividad and nombre for the activities, loaded once in cargaDatosIniciales;
    /// obtenNombre looks descriptions up here, so a failed load leaves activity descriptions blank.
    /// </summary>
    private DataTable ACTIVIDADES = new DataTable();
    /// <summary>
    /// One row per cycle and period, in the same order as the comboBoxCICLO items, so the combo's
    /// selected index is also a row index here.
    /// </summary>
    private DataTable PERIODOS = new DataTable();
    /// <summary>
    /// Flag strings embedded in the queries' es_materia column and written into the weekday and
    /// SE_PAGA cells. obtenNombre compares the es_materia read back with FALSO, which works because
    /// the queries embed these same strings.
    /// </summary>
    private string VERDADERO = "1";
    private string FALSO = "0";
    /// <summary>
    /// Function, subfunction and detail parts of the last code split by obtenFunSfunDet; insertaDGV
    /// reads them right after each call, so they hold only the latest row's values.
    /// </summary>
    private string g_fun = "";
    private string g_sfun = "";
    private string g_det = "";
    /// <summary>
    /// Six lists, positions 0 to 5 for Monday to Saturday, each holding the two-digit hours ("07",
    /// "08") a run occupies on that day. Created by creaListasHorario and emptied by
    /// limpiaListasHorario at the start of each run.
    /// </summary>
    private ArrayList g_ldias = new ArrayList();
    /// <summary>
    /// Parallel to g_ldias: per weekday, the contiguous hour ranges as "start~end" with the end
    /// exclusive, built by armaHorarioGpos and consumed, and blanked in place, by
    /// armaDescripcionEnPartes.
    /// </summary>
    private ArrayList g_ldiasGpos = new ArrayList();
    private TextBox textBoxCICLO;
    private LinkLabel linkLabelMostrarPeriodos;
    private Panel panel1;
    private RadioButton radioButtonX_FECHA;
    private RadioButton radioButtonX_CICLO;
    private Label label1;
    private Panel panel2;
    private CheckBox checkBoxACT;
    private CheckBox checkBoxMAT;
    private Label label2;
    private ComboBox comboBoxCICLO;
    private TextBox textBoxTIPO;
    private ComboBox comboBoxTIPO;
    private Label label4;
    private Label label11;
    private LinkLabel linkLabelAGREGA_PROFESOR;
    private ListBox listBoxPROFESORES;
    private Panel panelCONTROLES;
    private LinkLabel linkLabelQUITAR_PROFESOR;
    private TextBox textBoxFECHA_MODIF;
    private DateTimePicker dateTimePickerFECHA_MODIF;
    private CheckBox checkBoxFECHA_MODIF;
    private Label labelMotivoDisp;
    private TextBox textBoxMotivoDisp;
    private ComboBox comboBoxMotivoDisp;
    private CheckBox checkBoxJEF;
    private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer) null;

    /// <summary>
    /// The connection string is stored before InitializeComponent and before Load, whose
    /// cargaDatosIniciales queries with it.
    /// </summary>
    public FormActividades(string cadena_conexion)
    {
      this.CADENA_CONEXION = cadena_conexion;
      this.InitializeComponent();
    }

    private void FormActividades_Load(object sender, EventArgs e)
    {
      this.cargaDatosIniciales();
      this.listBoxPROFESORES.SelectedIndex = 0;
    }

    /// <summary>
    /// Rebuilds the grid from the current filters. It assembles a subject query and an activity
    /// query sharing one column list, joins them with UNION as the checkboxes require, runs the
    /// result, and walks the sorted rows in runs; each run's days and hours are regrouped into
    /// blocks and each block becomes one grid row through insertaDGV.
    /// </summary>
    private void llenaActividades()
    {
      // Clearing first means a query error or an early return leaves the grid empty rather than
      // showing the previous results.
      this.dataGridViewActividades.Rows.Clear();
      string condrpe;
      // With the placeholder, every professor whose RPE is not 0 matches. Otherwise the RPEs
      // become a list: items "1234 - A" and "5678 - B" give " IN (1234, 5678) ", with TrimEnd
      // removing the trailing ", ".
      if (this.listBoxPROFESORES.Items[0].ToString() == "[Todos]")
      {
        condrpe = " <> 0 ";
      }
      else
      {
        condrpe = "";
        for (int index = 0; index < this.listBoxPROFESORES.Items.Count; ++index)
          condrpe = condrpe + this.listBoxPROFESORES.Items[index].ToString().Split(new char[1]
          {
            ' '
          })[0] + ", ";
        condrpe = " IN (" + condrpe.TrimEnd(' ', ',') + ") ";
      }
      // The parameter values stay null unless their filter is used, and only non-null ones are
      // added to the command below, so each SQL placeholder and its parameter appear together.
      string periodocond1 = "";
      string periodocond2 = "";
      string cicloParametro = null;
      string periodoParametro = null;
      string fechaInicioParametro = null;
      string fechaFinalParametro = null;
      string fechaModifParametro = null;
      if (this.radioButtonX_CICLO.Checked)
      {
        // The semester condition is the same for both queries because both join CiclosEscolares.
        string ciclocond = " WHERE(dbo.CiclosEscolares.clave_ciclo_escolar = @clave_ciclo_escolar) AND(dbo.CiclosEscolares.periodo = @periodo) ";
        // The combo items are added in PERIODOS row order, so the selected index is also the row
        // index. With no semester selected, there is nothing to show.
        if (this.comboBoxCICLO.SelectedIndex < 0)
          return;
        cicloParametro = this.PERIODOS.Rows[this.comboBoxCICLO.SelectedIndex]["clave_ciclo_escolar"].ToString();
        periodoParametro = this.PERIODOS.Rows[this.comboBoxCICLO.SelectedIndex]["periodo"].ToString();
        periodocond2 = ciclocond;
        periodocond1 = ciclocond;
      }
      else if (this.radioButtonX_FECHA.Checked)
      {
        // Dates are built as zero-padded yyyy/MM/dd so they can be compared as strings with
        // CONVERT(VARCHAR, ..., 111), which yields the same layout; the zero padding is what makes
        // string order match date order.
        fechaInicioParametro = this.dateTimePickerFechaInicio.Value.Year.ToString().PadLeft(4, '0') + "/" + this.dateTimePickerFechaInicio.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaInicio.Value.Day.ToString().PadLeft(2, '0');
        fechaFinalParametro = this.dateTimePickerFechaFinal.Value.Year.ToString().PadLeft(4, '0') + "/" + this.dateTimePickerFechaFinal.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaFinal.Value.Day.ToString().PadLeft(2, '0');
        // A row matches only when its whole validity lies inside the range: it must start on or
        // after the start date and end on or before the end date, so rows that merely overlap the
        // range are left out.
        periodocond1 = " WHERE     (CONVERT (VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_inicial, 111) >= @fecha_inicio) AND (CONVERT (VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_final, 111) <= @fecha_final) ";
        periodocond2 = " WHERE     (CONVERT (VARCHAR, dbo.ProfesoresActividades.vigencia_inicial, 111) >= @fecha_inicio) AND (CONVERT (VARCHAR, dbo.ProfesoresActividades.vigencia_final, 111) <= @fecha_final) ";
      }
      string tipocond1 = "";
      string tipocond2 = "";
      string fmodifcond1 = "";
      string fmodifcond2 = "";
      // comboBoxTIPO index 0 keeps motive id 1000, index 1 keeps every other motive, and index 2
      // adds no condition.
      if (this.comboBoxTIPO.SelectedIndex != 2)
      {
        string operadorTipo = this.comboBoxTIPO.SelectedIndex != 0 ? "<>" : "=";
        tipocond1 = " AND (dbo.ProfesoresMateriasHorario.id_motivo_disponibilidad " + operadorTipo + " '1000') ";
        tipocond2 = " AND (dbo.ProfesoresActividades.id_motivo_disponibilidad " + operadorTipo + " '1000') ";
      }
      if (this.checkBoxFECHA_MODIF.Checked)
      {
        // The text is dd/MM/yyyy, since butonVerCargaSinodales rewrites it in that form before the
        // load; it is reversed into yyyy/MM/dd for the string comparison, and rows modified on or
        // after that day match.
        string[] strArray = this.textBoxFECHA_MODIF.Text.Split('/');
        fechaModifParametro = strArray[2] + "/" + strArray[1] + "/" + strArray[0];
        fmodifcond1 = " AND (CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.fecha_modificacion, 111) >= @fecha_modificacion) ";
        fmodifcond2 = " AND (CONVERT(VARCHAR, dbo.ProfesoresActividades.fecha_modificacion, 111) >= @fecha_modificacion) ";
      }
      // Applies only with comboBoxTIPO index 1. Motive indexes 1 to 4 give a name prefix for the
      // LIKE in both queries; any other index gives "", and LIKE '%' then matches every non-null
      // motive name.
      string justificacionCondition = this.comboBoxTIPO.SelectedIndex != 1 ? "" : (this.comboBoxMotivoDisp.SelectedIndex != 1 ? (this.comboBoxMotivoDisp.SelectedIndex != 2 ? (this.comboBoxMotivoDisp.SelectedIndex != 3 ? (this.comboBoxMotivoDisp.SelectedIndex != 4 ? "" : "PLAZA TEMPORAL") : "PLAZA NUEVA") : "SUSTITU") : "SUPLE");
      // The WHERE comes from periodocond1 and the AND that follows continues it, which relies on
      // one of the two radio buttons being checked. HAVING filters on the RPE, a non-null
      // tipologia (dropping subjects with no MateriasxPlanEstudio match), the type and
      // modification filters and the motive prefix. clave_actividad repeats the subject key so
      // rows line up with the activity query.
      string sqlMaterias = " SELECT    CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_inicial, 111) AS vigencia_inicial, CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_final, 111) AS vigencia_final,            dbo.ProfesoresMateriasHorario.rpe_profesor, dbo.ProfesoresMateriasHorario.clave_nombramiento, dbo.ProfesoresMateriasHorario.clave_percepcion, '" + this.VERDADERO + "' AS es_materia, CONVERT(VARCHAR,            dbo.ProfesoresMateriasHorario.clave_materia) AS clave, dbo.ProfesoresMateriasHorario.clave_grupo, dbo.Materias.clave_clasificacion AS fun_sfun_det, dbo.ProfesoresMateriasHorario.hora_inicio,            dbo.ProfesoresMateriasHorario.hora_final, dbo.ProfesoresMateriasHorario.dias, CONVERT(VARCHAR, dbo.MateriasxPlanEstudio.clave_tipologia) AS clave_tipologia, '' AS fecha_creacion, CONVERT(VARCHAR,            dbo.CiclosEscolares.inicio_periodo_vacacional, 111) AS inicio_periodo_vacacional, CONVERT(VARCHAR, dbo.CiclosEscolares.fin_periodo_vacacional, 111) AS fin_periodo_vacacional, CONVERT(VARCHAR,            dbo.ProfesoresMateriasHorario.fecha_modificacion, 111) AS fecha_modificacion, dbo.ProfesoresMateriasHorario.id_motivo_disponibilidad, dbo.MotivosDisponibilidad.nombre AS desc_motivo,            dbo.ProfesoresMateriasHorario.justificacion_siia, CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.clave_materia) AS clave_actividad " + " FROM      dbo.CiclosEscolares RIGHT OUTER JOIN            dbo.ProfesoresMateriasHorario INNER JOIN            dbo.MotivosDisponibilidad ON dbo.ProfesoresMateriasHorario.id_motivo_disponibilidad = dbo.MotivosDisponibilidad.id_motivo_disponibilidad ON            dbo.CiclosEscolares.clave_ciclo_escolar = dbo.ProfesoresMateriasHorario.clave_ciclo_escolar AND dbo.CiclosEscolares.periodo = dbo.ProfesoresMateriasHorario.periodo LEFT OUTER JOIN            dbo.Materias INNER JOIN            dbo.MateriasxPlanEstudio ON dbo.Materias.clave_materia = dbo.MateriasxPlanEstudio.clave_materia ON dbo.ProfesoresMateriasHorario.clave_materia = dbo.MateriasxPlanEstudio.clave_materia AND            dbo.ProfesoresMateriasHorario.clave_carrera_materia = dbo.MateriasxPlanEstudio.clave_carrera AND            dbo.ProfesoresMateriasHorario.clave_plan_estudios = dbo.MateriasxPlanEstudio.clave_plan_estudios " + periodocond1 + " AND (dbo.ProfesoresMateriasHorario.enviar_a_nomina = 1) " + " GROUP BY  CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_inicial, 111), CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.vigencia_final, 111), dbo.ProfesoresMateriasHorario.rpe_profesor,            dbo.ProfesoresMateriasHorario.clave_nombramiento, dbo.ProfesoresMateriasHorario.clave_percepcion, dbo.ProfesoresMateriasHorario.clave_materia, dbo.ProfesoresMateriasHorario.clave_grupo,            dbo.ProfesoresMateriasHorario.hora_inicio, dbo.ProfesoresMateriasHorario.hora_final, dbo.ProfesoresMateriasHorario.dias, CONVERT(VARCHAR, dbo.MateriasxPlanEstudio.clave_tipologia),            CONVERT(VARCHAR, dbo.CiclosEscolares.inicio_periodo_vacacional, 111), CONVERT(VARCHAR, dbo.CiclosEscolares.fin_periodo_vacacional, 111), dbo.Materias.clave_clasificacion, CONVERT(VARCHAR,            dbo.ProfesoresMateriasHorario.fecha_modificacion, 111), dbo.ProfesoresMateriasHorario.id_motivo_disponibilidad, dbo.MotivosDisponibilidad.nombre, dbo.ProfesoresMateriasHorario.justificacion_siia,            CONVERT(VARCHAR, dbo.ProfesoresMateriasHorario.clave_materia) " + " HAVING    (dbo.ProfesoresMateriasHorario.rpe_profesor " + condrpe + ") AND (CONVERT(VARCHAR, dbo.MateriasxPlanEstudio.clave_tipologia) IS NOT NULL) " + tipocond1 + fmodifcond1 + "           AND (dbo.MotivosDisponibilidad.nombre LIKE '" + justificacionCondition + "%') ";
      // Column count, order and names match sqlMaterias so the UNION works; activities use '00' as
      // group and '' as tipologia, and both keys come from Actividades. The trailing ~~ is a
      // placeholder for the appointment filter chosen below.
      string sqlActividades = "SELECT     CONVERT(VARCHAR, dbo.ProfesoresActividades.vigencia_inicial, 111) AS vigencia_inicial, CONVERT(VARCHAR, dbo.ProfesoresActividades.vigencia_final, 111) AS vigencia_final,            dbo.ProfesoresActividades.rpe_profesor, dbo.ProfesoresActividades.clave_nombramiento, dbo.ProfesoresActividades.clave_percepcion, '" + this.FALSO + "' AS es_materia, dbo.Actividades.Clave_siia AS clave,            '00' AS clave_grupo, dbo.Actividades.clave_clasificacion AS fun_sfun_det, dbo.ProfesoresActividades.hora_inicio, dbo.ProfesoresActividades.hora_final, dbo.ProfesoresActividades.dias, '' AS clave_tipologia,            CONVERT(VARCHAR, dbo.Actividades.fecha_creacion, 111) AS fecha_creacion, CONVERT(VARCHAR, dbo.CiclosEscolares.inicio_periodo_vacacional, 111) AS inicio_periodo_vacacional, CONVERT(VARCHAR,            dbo.CiclosEscolares.fin_periodo_vacacional, 111) AS fin_periodo_vacacional, CONVERT(VARCHAR, dbo.ProfesoresActividades.fecha_modificacion, 111) AS fecha_modificacion,            dbo.ProfesoresActividades.id_motivo_disponibilidad, dbo.MotivosDisponibilidad.nombre AS desc_motivo, dbo.ProfesoresActividades.justificacion_siia, dbo.Actividades.clave_actividad " + " FROM      dbo.ProfesoresActividades INNER JOIN            dbo.Actividades ON dbo.ProfesoresActividades.clave_actividad = dbo.Actividades.clave_actividad INNER JOIN            dbo.MotivosDisponibilidad ON dbo.ProfesoresActividades.id_motivo_disponibilidad = dbo.MotivosDisponibilidad.id_motivo_disponibilidad LEFT OUTER JOIN            dbo.CiclosEscolares ON dbo.ProfesoresActividades.clave_ciclo_escolar = dbo.CiclosEscolares.clave_ciclo_escolar AND dbo.ProfesoresActividades.periodo = dbo.CiclosEscolares.periodo " + periodocond2 + " AND (dbo.ProfesoresActividades.enviar_a_nomina = 1) " + " GROUP BY  CONVERT(VARCHAR, dbo.ProfesoresActividades.vigencia_inicial, 111), CONVERT(VARCHAR, dbo.ProfesoresActividades.vigencia_final, 111), dbo.ProfesoresActividades.rpe_profesor,            dbo.ProfesoresActividades.clave_nombramiento, dbo.ProfesoresActividades.clave_percepcion, dbo.Actividades.Clave_siia, dbo.Actividades.clave_clasificacion, dbo.ProfesoresActividades.hora_inicio,            dbo.ProfesoresActividades.hora_final, dbo.ProfesoresActividades.dias, CONVERT(VARCHAR, dbo.Actividades.fecha_creacion, 111), CONVERT(VARCHAR, dbo.CiclosEscolares.inicio_periodo_vacacional, 111),            CONVERT(VARCHAR, dbo.CiclosEscolares.fin_periodo_vacacional, 111), CONVERT(VARCHAR, dbo.ProfesoresActividades.fecha_modificacion, 111), dbo.ProfesoresActividades.id_motivo_disponibilidad,            dbo.MotivosDisponibilidad.nombre, dbo.ProfesoresActividades.justificacion_siia, dbo.Actividades.clave_actividad " + " HAVING    (dbo.ProfesoresActividades.rpe_profesor " + condrpe + ") " + tipocond2 + fmodifcond2 + "           AND (dbo.MotivosDisponibilidad.nombre LIKE '" + justificacionCondition + "%') ~~ ";
      // With both checkboxes the placeholder is removed; with only checkBoxJEF the rows are
      // limited to appointments 117, 120 and 122; with only checkBoxACT those appointments are
      // excluded. With neither, the placeholder stays, but the activity query is then not used
      // below.
      if (this.checkBoxJEF.Checked && this.checkBoxACT.Checked)
        sqlActividades = sqlActividades.Replace("~~", "");
      else if (this.checkBoxJEF.Checked && !this.checkBoxACT.Checked)
        sqlActividades = sqlActividades.Replace("~~", "AND (dbo.ProfesoresActividades.clave_nombramiento IN (117, 120, 122))");
      else if (!this.checkBoxJEF.Checked && this.checkBoxACT.Checked)
        sqlActividades = sqlActividades.Replace("~~", "AND (dbo.ProfesoresActividades.clave_nombramiento NOT IN (117, 120, 122))");
      // Stays empty when no kind is checked; buttonVerCargaSinodales_Click refuses that case
      // before starting a load.
      string sSQL = "";
      // The activity query is appended to the subjects when checkBoxACT or checkBoxJEF is checked.
      // With subjects unchecked, the activity query runs on its own.
      if (this.checkBoxMAT.Checked)
      {
        sSQL = sqlMaterias;
        if (this.checkBoxACT.Checked || this.checkBoxJEF.Checked)
          sSQL = sSQL + " UNION " + sqlActividades;
      }
      else if (this.checkBoxACT.Checked || this.checkBoxJEF.Checked)
        sSQL = sqlActividades;
      // Sorting by RPE, key and group brings the rows of one assignment next to each other, which
      // the merge loop below needs because it only joins consecutive rows. In a UNION the ORDER BY
      // applies to the combined result and uses the output column names.
      SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sSQL + " ORDER BY  rpe_profesor, clave, clave_grupo, justificacion_siia, hora_inicio, dias ", this.CADENA_CONEXION);
      // The cycle, period and date values go in as command parameters rather than as text in the
      // SQL.
      if (cicloParametro != null)
      {
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@clave_ciclo_escolar", cicloParametro);
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@periodo", periodoParametro);
      }
      if (fechaInicioParametro != null)
      {
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@fecha_inicio", fechaInicioParametro);
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@fecha_final", fechaFinalParametro);
      }
      if (fechaModifParametro != null)
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@fecha_modificacion", fechaModifParametro);
      DataTable dataTable = new DataTable();
      // A failed query is reported, and leaves dataTable empty, so the grid shows no rows.
      try
      {
        sqlDataAdapter.Fill(dataTable);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      string Dias = "";
      string Horario = "";
      int index1 = 0;
      // Merges consecutive rows that share professor, activity, group, start validity and
      // justification into one run. primerRenglon is the run's first row. For example, rows "13"
      // 07:00-09:00 and "5" 07:00-09:00 give Dias "13~5~" and Horario "07:00-09:00~07:00-09:00~".
      while (index1 < dataTable.Rows.Count)
      {
        // primerRenglon marks the first row of the run; the loop compares each following row with
        // it, and the run's grid rows take all their data other than days and hours from it.
        int primerRenglon = index1;
        Horario = Dias = "";
        do
        {
          // Each row adds its day digits to Dias and its "start-end" to Horario, both ending in
          // '~', so entries at the same position belong together.
          Dias = Dias + dataTable.Rows[index1]["dias"].ToString() + "~";
          Horario = Horario + dataTable.Rows[index1]["hora_inicio"].ToString() + "-" + dataTable.Rows[index1]["hora_final"].ToString() + "~";
          // Advancing and breaking at the last row keeps the while condition from reading past the
          // end of the table.
          if ((index1 = index1 + 1) == dataTable.Rows.Count)
            break;
        }
        while (dataTable.Rows[primerRenglon]["rpe_profesor"].ToString() + "~" + dataTable.Rows[primerRenglon]["clave_actividad"].ToString() + "~" + dataTable.Rows[primerRenglon]["clave_grupo"].ToString() + "~" + dataTable.Rows[primerRenglon]["vigencia_inicial"].ToString() + "~" + dataTable.Rows[primerRenglon]["justificacion_siia"].ToString() == dataTable.Rows[index1]["rpe_profesor"].ToString() + "~" + dataTable.Rows[index1]["clave_actividad"].ToString() + "~" + dataTable.Rows[index1]["clave_grupo"].ToString() + "~" + dataTable.Rows[index1]["vigencia_inicial"].ToString() + "~" + dataTable.Rows[index1]["justificacion_siia"].ToString());
        // Rewrites Dias and Horario as parallel blocks, each one a set of days sharing one time
        // range. For Dias "13~5~" and Horario "07:00-09:00~07:00-09:00~" the result is Dias "135"
        // and Horario "07:00-09:00", so the run becomes a single grid row.
        this.armaHorarioEnPartes(ref Dias, ref Horario);
        string[] bloquesDias = Dias.Split('~');
        string[] bloquesHorario = Horario.Split('~');
        // Each block yields one grid row; the block's range is split at '-' into its start and end
        // times.
        for (int bloque = 0; bloque < bloquesDias.Length; ++bloque)
          this.insertaDGV(dataTable.Rows[primerRenglon], bloquesDias[bloque], bloquesHorario[bloque].Split('-'));
      }
    }

    /// <summary>
    /// Works in three passes over the shared lists: armaHorario spreads each entry's hours onto its
    /// weekdays, armaHorarioGpos turns each day's hours into ranges, and armaDescripcionEnPartes
    /// gathers days with identical ranges back into blocks, which replace the two strings.
    /// </summary>
    private void armaHorarioEnPartes(ref string dias, ref string horario)
    {
      string[] strArray1 = dias.TrimEnd('~').Split('~');
      string[] strArray2 = horario.TrimEnd('~').Split('~');
      // The lists are shared across runs, so they are emptied first; without it, hours from the
      // previous run would be merged into this one.
      this.limpiaListasHorario();
      for (int index = 0; index < strArray1.Length; ++index)
        this.armaHorario(strArray1[index], (int) Convert.ToDecimal(strArray2[index].Split('-')[0].Trim().Replace(':', '.')), (int) Convert.ToDecimal(strArray2[index].Split('-')[1].Trim().Replace(':', '.')));
      this.armaHorarioGpos();
      this.armaDescripcionEnPartes(ref dias, ref horario);
    }

    /// <summary>
    /// Each character of dias is a weekday digit 1 to 6, mapped to list position digit minus 1. For
    /// every such day it adds each whole hour from inicio up to but not including termino; "13"
    /// with 7 and 9 adds "07" and "08" to the Monday and Wednesday lists.
    /// </summary>
    private void armaHorario(string dias, int inicio, int termino)
    {
      dias = dias.Trim();
      for (int index1 = 0; index1 < dias.Length; ++index1)
      {
        int index2 = Convert.ToInt32(dias[index1].ToString()) - 1;
        for (int index3 = inicio; index3 < termino; ++index3)
        {
          ArrayList gLdia = (ArrayList) this.g_ldias[index2];
          // Padding to two digits makes the later string sort put "09" before "10".
          gLdia.Add((object) index3.ToString().PadLeft(2, '0'));
          this.g_ldias[index2] = (object) gLdia;
        }
      }
    }

    /// <summary>
    /// For each weekday list it sorts the hours and collapses consecutive ones into "start~end"
    /// ranges whose end is the last hour plus one: "07", "08", "11" become "07~09" and "11~12". A
    /// repeated hour closes the current range and starts another, so overlapping entries give split
    /// ranges.
    /// </summary>
    private void armaHorarioGpos()
    {
      ArrayList arrayList = new ArrayList();
      for (int index = 0; index < 6; ++index)
      {
        ArrayList gLdia = (ArrayList) this.g_ldias[index];
        if (gLdia.Count > 0)
        {
          gLdia.Sort();
          string str = "";
          int num = 0;
          for (int index1 = 0; index1 < gLdia.Count; ++index1)
          {
            // An empty str means no range is open yet, so the current hour opens one.
            if (str == "")
            {
              str = gLdia[index1].ToString();
              num = Convert.ToInt32(gLdia[index1].ToString());
            }
            else if (num + 1 == Convert.ToInt32(gLdia[index1].ToString()))
            {
              num = Convert.ToInt32(gLdia[index1].ToString());
            }
            else
            {
              arrayList = (ArrayList) this.g_ldiasGpos[index];
              arrayList.Add((object) (str + "~" + (num + 1).ToString().PadLeft(2, '0')));
              this.g_ldiasGpos[index] = (object) arrayList;
              str = gLdia[index1].ToString();
              num = Convert.ToInt32(gLdia[index1].ToString());
            }
          }
          // After the loop the last open range is still pending and is added here.
          arrayList = (ArrayList) this.g_ldiasGpos[index];
          arrayList.Add((object) (str + "~" + (num + 1).ToString().PadLeft(2, '0')));
          this.g_ldiasGpos[index] = (object) arrayList;
        }
      }
    }

    /// <summary>
    /// For each day's range, in weekday order, it looks through the later days for the same
    /// "start~end" string, adds those days to the block and blanks their copies so they are not
    /// emitted again. Day positions 0 to 5 then become digits 1 to 6, ascending within each block,
    /// and the ranges become "HH:00-HH:00".
    /// </summary>
    private void armaDescripcionEnPartes(ref string Dias, ref string Horario)
    {
      Dias = "";
      Horario = "";
      for (int index1 = 0; index1 < 6; ++index1)
      {
        ArrayList gLdiasGpo = (ArrayList) this.g_ldiasGpos[index1];
        for (int index2 = 0; index2 < gLdiasGpo.Count; ++index2)
        {
          // Blank entries are ranges already taken into an earlier day's block.
          if (gLdiasGpo[index2].ToString() != "")
          {
            string str1 = index1.ToString();
            for (int index3 = index1 + 1; index3 < 6; ++index3)
            {
              ArrayList gLdiasGpos = (ArrayList) this.g_ldiasGpos[index3];
              for (int index4 = 0; index4 < gLdiasGpos.Count; ++index4)
              {
                if (gLdiasGpo[index2].ToString() == gLdiasGpos[index4].ToString())
                {
                  str1 += index3.ToString();
                  gLdiasGpos[index4] = (object) "";
                  this.g_ldiasGpos[index3] = (object) gLdiasGpos;
                }
              }
            }
            string[] strArray = gLdiasGpo[index2].ToString().Split('~');
            // Shifting positions 0–5 to digits 1–6 goes from the highest digit down so that no
            // digit is shifted twice; "024" becomes "135". Going upward, a "0" would turn into "1"
            // and then into "2".
            Dias = Dias + str1.Replace("5", "6").Replace("4", "5").Replace("3", "4").Replace("2", "3").Replace("1", "2").Replace("0", "1") + "~";
            // Hours are whole, so the minutes are written as :00.
            Horario = Horario + strArray[0] + ":00-" + strArray[1] + ":00~";
          }
        }
      }
      Dias = Dias.TrimEnd('~');
      Horario = Horario.TrimEnd('~');
    }

    /// <summary>
    /// Returns a description only for activity rows; subject rows get "". For an activity whose
    /// clave is "0" or that has a creation date, the name is looked up in ACTIVIDADES by
    /// clave_actividad; a missing match throws on the [0] index, which is caught, and "" is
    /// returned.
    /// </summary>
    private string obtenNombre(DataRow renglon)
    {
      if (renglon["es_materia"].ToString() == this.FALSO)
      {
        if (renglon["clave"].ToString() == "0")
        {
          try
          {
            return this.ACTIVIDADES.Select("clave_actividad = '" + renglon["clave_actividad"].ToString() + "'")[0]["nombre"].ToString();
          }
          catch
          {
          }
        }
        else if (renglon["fecha_creacion"].ToString() != "")
        {
          try
          {
            return this.ACTIVIDADES.Select("clave_actividad = '" + renglon["clave_actividad"].ToString() + "'")[0]["nombre"].ToString();
          }
          catch
          {
          }
        }
      }
      return "";
    }

    /// <summary>
    /// Turns "yyyy/MM/dd" into "dd/MM/yyyy" by reversing the three parts. Empty input, which a null
    /// date from the query gives through ToString, returns "".
    /// </summary>
    private string formatoFechaDMA(string fecha_amd)
    {
      if (fecha_amd == "")
        return "";
      string[] strArray = fecha_amd.Split('/');
      return strArray[2] + "/" + strArray[1] + "/" + strArray[0];
    }

    /// <summary>
    /// Appends one grid row for one block: identity, keys, dates and codes come from gpo_base, the
    /// run's first row, while the day flags, times and course hours come from dias and horario_gpo.
    /// </summary>
    private void insertaDGV(DataRow gpo_base, string dias, string[] horario_gpo)
    {
      this.dataGridViewActividades.Rows.Add();
      // AllowUserToAddRows is false, so there is no new-row placeholder and the last index is the
      // row just added.
      int index = this.dataGridViewActividades.Rows.Count - 1;
      this.dataGridViewActividades.Rows[index].Cells["VIGENCIA_INICIAL"].Value = (object)this.formatoFechaDMA(gpo_base["vigencia_inicial"].ToString());
      this.dataGridViewActividades.Rows[index].Cells["VIGENCIA_FINAL"].Value = (object)this.formatoFechaDMA(gpo_base["vigencia_final"].ToString());
      this.dataGridViewActividades.Rows[index].Cells["S_U_O"].Value = (object)this.SUO;
      this.dataGridViewActividades.Rows[index].Cells["RPE"].Value = (object)gpo_base["rpe_profesor"].ToString();
      this.dataGridViewActividades.Rows[index].Cells["NOM"].Value = (object)gpo_base["clave_nombramiento"].ToString();
      this.dataGridViewActividades.Rows[index].Cells["PER"].Value = (object)gpo_base["clave_percepcion"].ToString();
      this.dataGridViewActividades.Rows[index].Cells["ES_MATERIA"].Value = (object)gpo_base["es_materia"].ToString();
      // A key of "0" is shown as an empty cell; JUST does the same with a justification of "0".
      this.dataGridViewActividades.Rows[index].Cells["CLAVE"].Value = (object)(gpo_base["clave"].ToString() != "0" ? gpo_base["clave"].ToString() : "");
      string str = this.obtenNombre(gpo_base);
      this.dataGridViewActividades.Rows[index].Cells["DESCRIPCION_MATERIA_ACTIVIDAD"].Value = (object)str;
      this.dataGridViewActividades.Rows[index].Cells["GRUPO"].Value = (object)gpo_base["clave_grupo"].ToString();
      // Splits fun_sfun_det into g_fun, g_sfun and g_det, which the next three lines read.
      this.obtenFunSfunDet(gpo_base["fun_sfun_det"].ToString());
      this.dataGridViewActividades.Rows[index].Cells["FUNC"].Value = (object)this.g_fun;
      this.dataGridViewActividades.Rows[index].Cells["S_FUNC"].Value = (object)this.g_sfun;
      this.dataGridViewActividades.Rows[index].Cells["DET"].Value = (object)this.g_det;
      // The raw yyyy/MM/dd strings are passed, not the dd/MM/yyyy display form, because
      // calculaHorasEnElCurso compares dates as strings; the times swap ':' for '.' so they
      // convert as decimals.
      this.dataGridViewActividades.Rows[index].Cells["CURSO"].Value = (object)this.calculaHorasEnElCurso(gpo_base["vigencia_inicial"].ToString(), gpo_base["vigencia_final"].ToString(), dias, gpo_base["inicio_periodo_vacacional"].ToString(), gpo_base["fin_periodo_vacacional"].ToString(), horario_gpo[0].Replace(':', '.'), horario_gpo[1].Replace(':', '.'));
      this.dataGridViewActividades.Rows[index].Cells["JUST"].Value = (object)(gpo_base["justificacion_siia"].ToString() != "0" ? gpo_base["justificacion_siia"].ToString() : "");
      this.dataGridViewActividades.Rows[index].Cells["TRANSF"].Value = (object)"";
      this.dataGridViewActividades.Rows[index].Cells["REF_INTERNA"].Value = (object)"";
      this.dataGridViewActividades.Rows[index].Cells["HORA_INICIO"].Value = (object)horario_gpo[0];
      this.dataGridViewActividades.Rows[index].Cells["HORA_FIN"].Value = (object)horario_gpo[1];
      // Each weekday flag is "1" when its digit is in dias; Sunday is set to "0" because block
      // digits run from 1 to 6.
      this.dataGridViewActividades.Rows[index].Cells["LU"].Value = (object)(dias.Contains<char>('1') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["MA"].Value = (object)(dias.Contains<char>('2') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["MI"].Value = (object)(dias.Contains<char>('3') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["JU"].Value = (object)(dias.Contains<char>('4') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["VI"].Value = (object)(dias.Contains<char>('5') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["SA"].Value = (object)(dias.Contains<char>('6') ? this.VERDADERO : this.FALSO);
      this.dataGridViewActividades.Rows[index].Cells["DO"].Value = (object)this.FALSO;
      this.dataGridViewActividades.Rows[index].Cells["TIPO_MATERIA"].Value = (object)gpo_base["clave_tipologia"].ToString();
      this.dataGridViewActividades.Rows[index].Cells["PAGAR_VACACIONES"].Value = (object)"";
      this.dataGridViewActividades.Rows[index].Cells["SE_PAGA"].Value = (object)this.VERDADERO;
    }

    /// <summary>
    /// Computes the hours a block is taught: the session length times the class days between the
    /// validity dates, minus the class days inside the vacation, with negatives returned as "0".
    /// Dates are zero-padded yyyy/MM/dd strings, so string.Compare orders them like dates. A
    /// validity lying wholly inside the vacation subtracts at least as much as it adds and gives
    /// "0".
    /// </summary>
    private string calculaHorasEnElCurso(string txt_ini, string txt_fin, string dias, string txt_vac_ini, string txt_vac_fin, string hora_inicio, string hora_final)
    {
      // A row without a validity start or end gets an empty hours cell.
      if (txt_ini == "" || txt_fin == "")
        return "";
      // This block runs when exactly one of "vacation starts before the validity" and "vacation
      // ends after it" holds. A vacation wholly inside the validity skips it and is subtracted
      // whole; one that covers the validity also skips it and drives the result to 0.
      if ((string.Compare(txt_vac_ini, txt_ini) < 0 || string.Compare(txt_vac_fin, txt_fin) > 0) && (string.Compare(txt_vac_ini, txt_ini) >= 0 || !(string.Compare(txt_vac_fin, txt_fin) > 0)))
      {
        // A vacation ending by the validity start, or starting at or after the validity end, is
        // dropped by clearing txt_vac_ini. Missing vacation dates arrive as "", which compares
        // lower than any date and lands here, so nothing is subtracted.
        if (!(string.Compare(txt_vac_ini, txt_ini) > 0 || string.Compare(txt_vac_fin, txt_ini) > 0) || string.Compare(txt_vac_ini, txt_fin) >= 0 && !(string.Compare(txt_vac_fin, txt_fin) < 0))
          txt_vac_ini = "";
        else if (string.Compare(txt_vac_ini, txt_ini) <= 0 && !(string.Compare(txt_vac_fin, txt_fin) > 0))
          txt_vac_ini = txt_ini;
        else if (string.Compare(txt_vac_ini, txt_ini) >= 0 && !(string.Compare(txt_vac_fin, txt_fin) < 0))
          txt_vac_fin = txt_fin;
      }
      // The session length in whole hours: "09.00" minus "07.00" gives 2.
      int num1 = (int) (Convert.ToDecimal(hora_final) - Convert.ToDecimal(hora_inicio));
      int num2 = this.calculaHorasHorasEntreFechas(txt_ini, txt_fin, dias, num1);
      if (txt_vac_ini != "")
        num2 -= this.calculaHorasHorasEntreFechas(txt_vac_ini, txt_vac_fin, dias, num1);
      return num2 < 0 ? "0" : num2.ToString();
    }

    /// <summary>
    /// Counts n_horas for each date from txt_ini to txt_fin whose weekday number (DayOfWeek, Monday
    /// 1) appears in dias, which must be ascending. Example: dias "135", n_horas 2, from a
    /// Wednesday to the Friday sixteen days later. The forward walk adds Wednesday and Friday, 4,
    /// and stops on Monday; the backward walk adds nothing; Monday to Friday spans 11 days, 11 / 7
    /// + 1 = 2 weeks of 3 days, adding 12, for 16 hours over eight class days.
    /// </summary>
    private int calculaHorasHorasEntreFechas(string txt_ini, string txt_fin, string dias, int n_horas)
    {
      int num1 = 0;
      DateTime dateTime1 = DateTime.Parse(txt_ini);
      // The first and last digits stand for the earliest and latest class days of the week, which
      // holds because armaDescripcionEnPartes emits the digits in ascending order.
      int primerDia = Convert.ToInt32(dias[0].ToString());
      DateTime dateTime2 = DateTime.Parse(txt_fin);
      // Walks forward to the first weekday in dias, adding n_horas for each class day it passes,
      // and stops past the end date. In the example above, Wed and Fri add 4, and the walk stops
      // on Mon 2024/01/08.
      while ((int) dateTime1.DayOfWeek != primerDia && dateTime1 <= dateTime2)
      {
        if (dias.Contains(((int) dateTime1.DayOfWeek).ToString()))
          num1 += n_horas;
        dateTime1 = dateTime1.AddDays(1.0);
      }
      int ultimoDia = Convert.ToInt32(dias[dias.Length - 1].ToString());
      // Walks backward from the end to the last weekday in dias, adding class days on the way,
      // and stops before dateTime1. In the example, Friday is already the last digit, so it adds
      // nothing.
      while ((int) dateTime2.DayOfWeek != ultimoDia && dateTime2 >= dateTime1)
      {
        if (dias.Contains(((int) dateTime2.DayOfWeek).ToString()))
          num1 += n_horas;
        dateTime2 = dateTime2.AddDays(-1.0);
      }
      // When the walks meet, a range shorter than a week, every class day is already counted.
      if (dateTime2 < dateTime1)
        return num1;
      // After both walks dateTime1 falls on the first class day of a week and dateTime2 on the
      // last class day of a week, so the span holds whole weeks, each with dias.Length sessions;
      // the integer division counts the earlier weeks and +1 adds the final one.
      int semanas = (int) (dateTime2 - dateTime1).TotalDays / 7 + 1;
      return num1 + semanas * dias.Length * n_horas;
    }

    /// <summary>
    /// Splits a classification code into three two-character parts: "010203" gives "01", "02",
    /// "03". A shorter code leaves the missing parts empty because Substring throws and the catch
    /// keeps "", so "0102" gives "01", "02" and "".
    /// </summary>
    private void obtenFunSfunDet(string fun_sfun_det)
    {
      this.g_fun = "";
      this.g_sfun = "";
      this.g_det = "";
      try
      {
        this.g_fun = fun_sfun_det.Substring(0, 2);
      }
      catch
      {
        this.g_fun = "";
      }
      try
      {
        this.g_sfun = fun_sfun_det.Substring(2, 2);
      }
      catch
      {
        this.g_sfun = "";
      }
      try
      {
        this.g_det = fun_sfun_det.Substring(4, 2);
      }
      catch
      {
        this.g_det = "";
      }
    }

    /// <summary>
    /// Runs from Load. creaListasHorario must run here, before any load uses the shared schedule
    /// lists. Setting comboBoxTIPO to 0 fires its handler, which resets and disables the motive
    /// controls.
    /// </summary>
    private void cargaDatosIniciales()
    {
      this.SUO = this.obtenSubUnidadOrganizacional();
      if (this.SUO == "")
      {
        int num = (int) MessageBox.Show("No se puede generar el archivo porque no se encontró la Sub Unidad Organizacional", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.Close();
      }
      this.RPE_AUTORIZA = this.obtenAutoridadAutoriza();
      if (this.RPE_AUTORIZA == "")
      {
        int num = (int) MessageBox.Show("No se puede generar el archivo porque no se encontró el RPE de la Autoridad para el Vo. Bo.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.Close();
      }
      try
      {
        // A failed load is ignored and leaves ACTIVIDADES empty, so obtenNombre then returns ""
        // for every activity.
        new SqlDataAdapter("SELECT clave_actividad, nombre FROM dbo.Actividades", this.CADENA_CONEXION).Fill(this.ACTIVIDADES);
      }
      catch
      {
      }
      this.obtenFechasSemestreActual();
      this.creaListasHorario();
      // "2" shows only the two most recent semesters; the link label switches to the full list.
      this.llenaListaPeriodos("2");
      this.comboBoxTIPO.SelectedIndex = 0;
      this.comboBoxMotivoDisp.SelectedIndex = 0;
    }

    /// <summary>
    /// Reads the distinct cycle and period pairs found in either schedule table, newest cycle
    /// first, and within a cycle by the period code mapped to a digit (AN 0, S1 1, IV 2, S2 3, VE
    /// 4), highest first. caso "2" stops after two entries; any other value lists them all.
    /// </summary>
    private void llenaListaPeriodos(string caso)
    {
      string selectCommandText = " SELECT TOP (100) PERCENT clave_ciclo_escolar, periodo, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(periodo, 'AN', '0'), 'S1', '1'), 'IV', '2'), 'S2', '3'), 'VE', '4') AS n " + "  FROM dbo.ProfesoresMateriasHorario " + "  GROUP BY clave_ciclo_escolar, periodo, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(periodo, 'AN', '0'), 'S1', '1'), 'IV', '2'), 'S2', '3'), 'VE', '4') " + "  UNION " + "  SELECT TOP(100) PERCENT clave_ciclo_escolar, periodo, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(periodo, 'AN', '0'), 'S1', '1'), 'IV', '2'), 'S2', '3'), 'VE', '4') AS n " + "  FROM dbo.ProfesoresActividades " + "  GROUP BY clave_ciclo_escolar, periodo, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(periodo, 'AN', '0'), 'S1', '1'), 'IV', '2'), 'S2', '3'), 'VE', '4') " + "  ORDER BY clave_ciclo_escolar DESC, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(periodo, 'AN', '0'), 'S1', '1'), 'IV', '2'), 'S2', '3'), 'VE', '4') DESC ";
      // Clearing first keeps rows from piling up each time the link label reloads the list.
      this.PERIODOS.Clear();
      try
      {
        new SqlDataAdapter(selectCommandText, this.CADENA_CONEXION).Fill(this.PERIODOS);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      this.comboBoxCICLO.Items.Clear();
      // The loop adds one item per PERIODOS row, even when the label comes out empty, because
      // llenaActividades uses the combo index as the row index.
      for (int index = 0; index < this.PERIODOS.Rows.Count && !(caso == "2" && index == 2); ++index)
      {
        // For a cycle key "X-Y", AN, S1 and IV labels use X (for example "AGO-DIC X") while S2 and
        // VE use Y ("ENE-JUN Y"); an unknown code gives "".
        string str = this.PERIODOS.Rows[index]["periodo"].ToString() == "AN" ? "AÑO " + this.PERIODOS.Rows[index]["clave_ciclo_escolar"].ToString().Split('-')[0] : (this.PERIODOS.Rows[index]["periodo"].ToString() == "S1" ? "AGO-DIC " + this.PERIODOS.Rows[index]["clave_ciclo_escolar"].ToString().Split('-')[0] : (this.PERIODOS.Rows[index]["periodo"].ToString() == "IV" ? "INVIERNO " + this.PERIODOS.Rows[index]["clave_ciclo_escolar"].ToString().Split('-')[0] : (this.PERIODOS.Rows[index]["periodo"].ToString() == "S2" ? "ENE-JUN " + this.PERIODOS.Rows[index]["clave_ciclo_escolar"].ToString().Split('-')[1] : (this.PERIODOS.Rows[index]["periodo"].ToString() == "VE" ? "VERANO " + this.PERIODOS.Rows[index]["clave_ciclo_escolar"].ToString().Split('-')[1] : ""))));
        this.comboBoxCICLO.Items.Add((object) str);
      }
      if (this.comboBoxCICLO.Items.Count <= 0)
        return;
      // Selecting the first entry fires comboBoxCICLO_SelectedIndexChanged, which copies its text
      // to textBoxCICLO and clears the grid. With no semesters the combo has no selection and
      // llenaActividades returns early in semester mode.
      this.comboBoxCICLO.SelectedIndex = 0;
    }

    /// <summary>
    /// Creates the six weekday lists in each shared ArrayList; the other methods index positions 0
    /// to 5 of both. It is called from cargaDatosIniciales, before any load.
    /// </summary>
    private void creaListasHorario()
    {
      for (int index = 0; index < 6; ++index)
      {
        ArrayList arrayList = new ArrayList();
        this.g_ldias.Add((object) arrayList);
        ArrayList gLdiasGpo = new ArrayList();
        this.g_ldiasGpos.Add((object) gLdiasGpo);
      }
    }

    /// <summary>
    /// Empties the lists in place, keeping the six positions that the other methods index.
    /// </summary>
    private void limpiaListasHorario()
    {
      for (int index = 0; index < 6; ++index)
      {
        ((ArrayList) this.g_ldias[index]).Clear();
        ((ArrayList) this.g_ldiasGpos[index]).Clear();
      }
    }

    /// <summary>
    /// Presets the date pickers to the school cycle that contains today's server date. With no such
    /// cycle, it uses Aug 1–Dec 31 from August on, and Jan 1–Jul 31 otherwise. When the server's
    /// date can't be read, the pickers are left as they are.
    /// </summary>
    private void obtenFechasSemestreActual()
    {
      // A cycle matches when today's server date lies between inicio_cursos and
      // fin_periodo_vacacional_fin_cursos; the first matching row sets the range.
      string sSQL = " SELECT  clave_ciclo_escolar, periodo, CONVERT(VARCHAR, inicio_cursos, 111) AS inicio_cursos, CONVERT(VARCHAR, fin_periodo_vacacional_fin_cursos, 111) AS fin_periodo_vacacional_fin_cursos  FROM    dbo.CiclosEscolares  WHERE   (inicio_cursos <= CONVERT(DATE, GETDATE())) AND (fin_periodo_vacacional_fin_cursos >= CONVERT(DATE, GETDATE())) ";
      DataTable dataTable = new DataTable();
      try
      {
        new SqlDataAdapter(sSQL, this.CADENA_CONEXION).Fill(dataTable);
      }
      catch (Exception ex)
      {
        // A failed query leaves dataTable empty, which sends control to the fallback below.
        sSQL = ex.ToString();
      }
      if (dataTable.Rows.Count > 0)
      {
        this.dateTimePickerFechaInicio.Value = DateTime.Parse(dataTable.Rows[0]["inicio_cursos"].ToString()).Date;
        this.dateTimePickerFechaFinal.Value = DateTime.Parse(dataTable.Rows[0]["fin_periodo_vacacional_fin_cursos"].ToString()).Date;
        // The modification-date picker starts at the range start.
        this.dateTimePickerFECHA_MODIF.Value = this.dateTimePickerFechaInicio.Value;
      }
      else
      {
        DataTable dataTableHoy = new DataTable();
        try
        {
          new SqlDataAdapter(" SELECT  CONVERT(VARCHAR, GETDATE(), 111) AS hoy ", this.CADENA_CONEXION).Fill(dataTableHoy);
        }
        catch (Exception)
        {
        }
        if (dataTableHoy.Rows.Count <= 0)
          return;
        DateTime date = DateTime.Parse(dataTableHoy.Rows[0]["hoy"].ToString()).Date;
        if (date.Month >= 8)
        {
          this.dateTimePickerFechaInicio.Value = new DateTime(date.Year, 8, 1);
          this.dateTimePickerFechaFinal.Value = new DateTime(date.Year, 12, 31);
          this.dateTimePickerFECHA_MODIF.Value = this.dateTimePickerFechaInicio.Value;
        }
        else
        {
          this.dateTimePickerFechaInicio.Value = new DateTime(date.Year, 1, 1);
          this.dateTimePickerFechaFinal.Value = new DateTime(date.Year, 7, 31);
          this.dateTimePickerFECHA_MODIF.Value = this.dateTimePickerFechaInicio.Value;
        }
      }
    }

    /// <summary>
    /// Uses the first Facultad row. It also stores the faculty name that goes into the Excel
    /// header. Returns "" when there is none or the query fails.
    /// </summary>
    private string obtenSubUnidadOrganizacional()
    {
      string selectCommandText = " SELECT  id_dependencia, nombre  FROM    dbo.Facultad ";
      DataTable dataTable = new DataTable();
      try
      {
        new SqlDataAdapter(selectCommandText, this.CADENA_CONEXION).Fill(dataTable);
      }
      catch (Exception ex)
      {
        selectCommandText = ex.ToString();
        return "";
      }
      if (dataTable.Rows.Count <= 0)
        return "";
      this.NOMBRE_FACULTAD = dataTable.Rows[0]["nombre"].ToString();
      return dataTable.Rows[0]["id_dependencia"].ToString();
    }

    /// <summary>
    /// Returns the rpe_profesor of the first AutoridadesXCargos row with id_autoridad_cargo 7 whose
    /// term spans today's server date, or "" when none matches or the query fails. Style 112 gives
    /// yyyyMMdd strings, which order like dates.
    /// </summary>
    private string obtenAutoridadAutoriza()
    {
      string selectCommandText = " SELECT  rpe_profesor  FROM    dbo.AutoridadesXCargos  WHERE   (id_autoridad_cargo = 7) AND (CONVERT(VARCHAR, fecha_inicio, 112) <= CONVERT(VARCHAR, GETDATE(), 112)) AND (CONVERT(VARCHAR, fecha_termino, 112) >= CONVERT(VARCHAR, GETDATE(), 112)) ";
      DataTable dataTable = new DataTable();
      try
      {
        new SqlDataAdapter(selectCommandText, this.CADENA_CONEXION).Fill(dataTable);
      }
      catch (Exception ex)
      {
        selectCommandText = ex.ToString();
        return "";
      }
      return dataTable.Rows.Count <= 0 ? "" : dataTable.Rows[0]["rpe_profesor"].ToString();
    }

    /// <summary>
    /// The text box lies over the picker at the same spot and shows the chosen date as dd/MM/yyyy.
    /// Setting its text fires textBoxFechaInicio_TextChanged, which switches to date mode.
    /// </summary>
    private void dateTimePickerFechaInicio_CloseUp(object sender, EventArgs e)
    {
      this.textBoxFechaInicio.Text = this.dateTimePickerFechaInicio.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaInicio.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaInicio.Value.Year.ToString().PadLeft(4, '0');
      this.limpiaReporte();
    }

    /// <summary>
    /// Called from most filter handlers, so old rows and the copy and export buttons disappear
    /// until the next load.
    /// </summary>
    private void limpiaReporte()
    {
      this.dataGridViewActividades.Rows.Clear();
      this.panelBotones.Visible = false;
    }

    private void dateTimePickerFechaFinal_CloseUp(object sender, EventArgs e)
    {
      this.textBoxFechaFinal.Text = this.dateTimePickerFechaFinal.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaFinal.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaFinal.Value.Year.ToString().PadLeft(4, '0');
      this.limpiaReporte();
    }

    /// <summary>
    /// Copies the selected cells as tab-separated text, one line per row with any selection, lines
    /// ending in CRLF. Empty values become a space so trimming tabs off a line's ends does not drop
    /// trailing empty cells; rows with nothing selected give an empty line and are skipped.
    /// </summary>
    private void copiarEnPortaPapeles()
    {
      Clipboard.Clear();
      string text = "";
      for (int rowIndex = 0; rowIndex < this.dataGridViewActividades.Rows.Count; ++rowIndex)
      {
        string str = "";
        for (int columnIndex = 0; columnIndex < this.dataGridViewActividades.Columns.Count; ++columnIndex)
        {
          if (this.dataGridViewActividades.Rows[rowIndex].Cells[columnIndex].Selected)
          {
            string fwt = this.dataGridViewActividades.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            if (fwt == "")
              fwt = " ";
            str = str + fwt + "\t";
          }
        }
        string stringTrimmed = str.Trim('\t');
        if (stringTrimmed != "")
          text = text + stringTrimmed + "\r\n";
      }
      // Trailing '\n' and then '\r' are trimmed to drop the final line break. Clipboard.SetText
      // rejects an empty string, so with nothing selected a bare line break is copied instead.
      string stringTrimmed1 = text.Trim('\n').Trim('\r');
      if (stringTrimmed1 == "")
        stringTrimmed1 = "\r\n";
      Clipboard.SetText(stringTrimmed1);
      // The notice stays until timerCopiaPortapapeles fires 1700 ms later.
      this.panelAvisoCopia.Visible = true;
      this.timerCopiaPortapapeles.Start();
    }

    /// <summary>
    /// Stopping first makes the timer fire once per Start.
    /// </summary>
    private void timerCopiaPortapapeles_Tick(object sender, EventArgs e)
    {
      this.timerCopiaPortapapeles.Stop();
      this.panelAvisoCopia.Visible = false;
    }

    private void buttonVerCargaSinodales_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    private void buttonCopiarPortaPapeles_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    private void buttonGenerarDocumentoExcel_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    /// <summary>
    /// A right-click on a data row opens the confirmation; header cells have RowIndex -1 and are
    /// ignored. The copy happens only when the dialog ends with Yes, and the form is disposed here
    /// because closing a dialog shown with ShowDialog does not dispose it.
    /// </summary>
    private void dataGridViewActividades_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right || e.RowIndex < 0)
        return;
      FormCopiarInfo formCopiarInfo = new FormCopiarInfo();
      int num1 = (int) formCopiarInfo.ShowDialog();
      if (formCopiarInfo.DialogResult == DialogResult.Yes)
        this.copiarEnPortaPapeles();
      formCopiarInfo.Dispose();
      formCopiarInfo = (FormCopiarInfo) null;
    }

    private void buttonVerCargaSinodales_Click(object sender, EventArgs e)
    {
      // At least one kind must be checked; otherwise llenaActividades would have no query to run.
      if (!(this.checkBoxMAT.Checked | this.checkBoxACT.Checked | this.checkBoxJEF.Checked))
        MessageBox.Show("Debes seleccionar que quieres mostrar: Materias y/o Actividades y/o Jefaturas", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      else
        this.butonVerCargaSinodales();
    }

    /// <summary>
    /// Validates before loading. In date mode the typed start and end are parsed, pushed into the
    /// pickers that llenaActividades reads and rewritten as dd/MM/yyyy; with the modification
    /// filter on, its text is handled the same way, giving the form llenaActividades splits. On
    /// success the load is deferred to timerVerCargaSinodales so the wait image can be painted
    /// before the query blocks the UI thread.
    /// </summary>
    private void butonVerCargaSinodales()
    {
      bool flag = true;
      if (this.radioButtonX_FECHA.Checked)
      {
        try
        {
          // DateTime.Parse follows the current culture, so the day and month order of typed dates
          // depends on the machine's settings.
          this.dateTimePickerFechaInicio.Value = DateTime.Parse(this.textBoxFechaInicio.Text);
          this.textBoxFechaInicio.Text = this.dateTimePickerFechaInicio.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaInicio.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaInicio.Value.Year.ToString().PadLeft(4, '0');
          this.dateTimePickerFechaFinal.Value = DateTime.Parse(this.textBoxFechaFinal.Text);
          this.textBoxFechaFinal.Text = this.dateTimePickerFechaFinal.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaFinal.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFechaFinal.Value.Year.ToString().PadLeft(4, '0');
        }
        catch
        {
          flag = false;
          int num = (int) MessageBox.Show("Las fechas no tienen el formato correcto", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      // Checking flag first keeps a second error message from appearing after a bad range.
      if (flag && this.checkBoxFECHA_MODIF.Checked)
      {
        try
        {
          this.dateTimePickerFECHA_MODIF.Value = DateTime.Parse(this.textBoxFECHA_MODIF.Text);
          this.textBoxFECHA_MODIF.Text = this.dateTimePickerFECHA_MODIF.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFECHA_MODIF.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFECHA_MODIF.Value.Year.ToString().PadLeft(4, '0');
        }
        catch
        {
          flag = false;
          int num = (int) MessageBox.Show("Las fechas no tienen el formato correcto", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      if (!flag)
        return;
      this.panelBotones.Visible = false;
      this.pictureBoxEspera.Visible = true;
      this.timerVerCargaSinodales.Start();
    }

    private void checkBoxMAT_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    private void checkBoxACT_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    private void checkBoxJEF_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    private void linkLabelQUITAR_PROFESOR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (this.listBoxPROFESORES.SelectedIndex < 0)
        return;
      if (this.listBoxPROFESORES.SelectedItem.ToString() != "[Todos]")
        this.listBoxPROFESORES.Items.RemoveAt(this.listBoxPROFESORES.SelectedIndex);
      if (this.listBoxPROFESORES.Items.Count == 0)
        this.listBoxPROFESORES.Items.Add((object) "[Todos]");
      this.listBoxPROFESORES.SelectedIndex = 0;
      this.limpiaReporte();
    }

    private void linkLabelAGREGA_PROFESOR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      BuscaProfesores.FormBuscaProfesores formBuscaProfesores = new BuscaProfesores.FormBuscaProfesores(this.CADENA_CONEXION);
      int num = (int) formBuscaProfesores.ShowDialog();
      if (formBuscaProfesores.RPE_ENCONTRADO >= 0M)
      {
        if (this.listBoxPROFESORES.Items[0].ToString() == "[Todos]")
          this.listBoxPROFESORES.Items.RemoveAt(0);
        // Entries are "RPE - name"; llenaActividades reads the RPE back as the text before the
        // first space.
        if (this.listBoxPROFESORES.FindStringExact(formBuscaProfesores.RPE_ENCONTRADO.ToString() + " - " + formBuscaProfesores.NOMBRE_ENCONTRADO) < 0)
        {
          ListBox.ObjectCollection items = this.listBoxPROFESORES.Items;
          decimal rpeEncontrado = formBuscaProfesores.RPE_ENCONTRADO;
          string str = rpeEncontrado.ToString() + " - " + formBuscaProfesores.NOMBRE_ENCONTRADO;
          items.Add((object) str);
          this.listBoxPROFESORES.SelectedIndex = this.listBoxPROFESORES.Items.Count - 1;
          this.limpiaReporte();
        }
      }
      ((System.ComponentModel.Component) formBuscaProfesores).Dispose();
      formBuscaProfesores = (BuscaProfesores.FormBuscaProfesores) null;
    }

    private void linkLabelMostrarPeriodos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The mode is read from the link's own text, so this string must match, character for
      // character, the one set below and in InitializeComponent.
      if (this.linkLabelMostrarPeriodos.Text == "Mostrar todos los semetres encontrados")
      {
        this.llenaListaPeriodos("T");
        this.linkLabelMostrarPeriodos.Text = "Mostrar sólo los últimos dos semestres";
      }
      else
      {
        this.llenaListaPeriodos("2");
        this.linkLabelMostrarPeriodos.Text = "Mostrar todos los semetres encontrados";
      }
    }

    /// <summary>
    /// textBoxCICLO lies over the combo and shows the chosen semester label.
    /// </summary>
    private void comboBoxCICLO_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.textBoxCICLO.Text = this.comboBoxCICLO.Text;
      this.limpiaReporte();
    }

    private void textBoxFechaInicio_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = this.teclasPermitidasFecha(e.KeyChar);
    }

    private void textBoxFechaFinal_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = this.teclasPermitidasFecha(e.KeyChar);
    }

    /// <summary>
    /// Returns true to block the key. Only digits, '/' and Backspace pass.
    /// </summary>
    private bool teclasPermitidasFecha(char tecla)
    {
      switch (tecla)
      {
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        case '9':
        case '/':
          return false;
        default:
          // (char)Keys.Back is '\b', so Backspace is let through and every other key outside the
          // cases above is blocked.
          return tecla != (char) Keys.Back;
      }
    }

    private void comboBoxTIPO_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.textBoxTIPO.Text = this.comboBoxTIPO.Text;
      if (this.comboBoxTIPO.SelectedIndex == 1)
      {
        this.comboBoxMotivoDisp.Enabled = true;
        this.textBoxMotivoDisp.Enabled = true;
        this.labelMotivoDisp.ForeColor = Color.Black;
      }
      else
      {
        this.comboBoxMotivoDisp.SelectedIndex = 0;
        this.comboBoxMotivoDisp.Enabled = false;
        this.textBoxMotivoDisp.Enabled = false;
        this.labelMotivoDisp.ForeColor = Color.DarkGray;
      }
      this.limpiaReporte();
    }

    private void dateTimePickerFECHA_MODIF_CloseUp(object sender, EventArgs e)
    {
      this.textBoxFECHA_MODIF.Text = this.dateTimePickerFECHA_MODIF.Value.Day.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFECHA_MODIF.Value.Month.ToString().PadLeft(2, '0') + "/" + this.dateTimePickerFECHA_MODIF.Value.Year.ToString().PadLeft(4, '0');
      this.limpiaReporte();
    }

    private void textBoxFECHA_MODIF_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = this.teclasPermitidasFecha(e.KeyChar);
    }

    private void checkBoxFECHA_MODIF_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    private void radioButtonX_CICLO_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    private void radioButtonX_FECHA_CheckedChanged(object sender, EventArgs e)
    {
      this.limpiaReporte();
    }

    /// <summary>
    /// Enter moves from the start date to the end date, where Enter starts the load.
    /// </summary>
    private void textBoxFechaInicio_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.textBoxFechaFinal.Focus();
    }

    private void textBoxFechaFinal_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.butonVerCargaSinodales();
    }

    private void textBoxFECHA_MODIF_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.butonVerCargaSinodales();
    }

    /// <summary>
    /// Any text change, typed or set by the picker's CloseUp, turns the modification filter on.
    /// </summary>
    private void textBoxFECHA_MODIF_TextChanged(object sender, EventArgs e)
    {
      this.checkBoxFECHA_MODIF.Checked = true;
    }

    /// <summary>
    /// Typing or picking a start date switches to date mode; checking the radio button fires its
    /// handler, which clears the grid.
    /// </summary>
    private void textBoxFechaInicio_TextChanged(object sender, EventArgs e)
    {
      this.radioButtonX_FECHA.Checked = true;
    }

    private void textBoxFechaFinal_TextChanged(object sender, EventArgs e)
    {
      this.radioButtonX_FECHA.Checked = true;
    }

    private void linkLabelMostrarPeriodos_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    private void linkLabelAGREGA_PROFESOR_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    private void linkLabelQUITAR_PROFESOR_Enter(object sender, EventArgs e)
    {
      this.labelTitulo.Focus();
    }

    /// <summary>
    /// Mirrors the choice into the text box lying over the combo; unlike the other filters it does
    /// not clear the grid.
    /// </summary>
    private void comboBoxMotivoDisp_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.textBoxMotivoDisp.Text = this.comboBoxMotivoDisp.Text;
    }

    /// <summary>
    /// Runs once per Start since it stops itself; the copy and export buttons appear only when the
    /// load produced rows.
    /// </summary>
    private void timerVerCargaSinodales_Tick(object sender, EventArgs e)
    {
      this.timerVerCargaSinodales.Stop();
      this.llenaActividades();
      this.pictureBoxEspera.Visible = false;
      this.panelBotones.Visible = this.dataGridViewActividades.Rows.Count > 0;
    }

    /// <summary>
    /// The grid uses FullRowSelect, so copying requires at least one selected row.
    /// </summary>
    private void buttonCopiarPortaPapeles_Click(object sender, EventArgs e)
    {
      if (this.dataGridViewActividades.SelectedRows.Count <= 0)
        return;
      this.copiarEnPortaPapeles();
    }

    /// <summary>
    /// Exports the grid with a three-line title whose middle line is the faculty name read at load.
    /// </summary>
    private void buttonGenerarDocumentoExcel_Click(object sender, EventArgs e)
    {
      new MandarGridAExcel.FormMandarAExcel().ExportarDatosExcel(this.dataGridViewActividades, "INSTITUTO ACADÉMICO EJEMPLO\r\n" + this.NOMBRE_FACULTAD + "\r\nSINODALES - EXÁMENES", (string) null);
    }

    /// <summary>
    /// The designer container owns the two timers, so disposing it disposes them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (System.ComponentModel.IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (FormActividades));
      this.labelTitulo = new Label();
      this.label3 = new Label();
      this.textBoxFechaInicio = new TextBox();
      this.textBoxFechaFinal = new TextBox();
      this.dateTimePickerFechaInicio = new DateTimePicker();
      this.dateTimePickerFechaFinal = new DateTimePicker();
      this.panelAvisoCopia = new Panel();
      this.pictureBox1 = new PictureBox();
      this.label6 = new Label();
      this.label5 = new Label();
      this.buttonCopiarPortaPapeles = new Button();
      this.buttonGenerarDocumentoExcel = new Button();
      this.buttonVerCargaSinodales = new Button();
      this.dataGridViewActividades = new DataGridView();
      this.RPE = new DataGridViewTextBoxColumn();
      this.NOM = new DataGridViewTextBoxColumn();
      this.PER = new DataGridViewTextBoxColumn();
      this.S_U_O = new DataGridViewTextBoxColumn();
      this.VIGENCIA_INICIAL = new DataGridViewTextBoxColumn();
      this.VIGENCIA_FINAL = new DataGridViewTextBoxColumn();
      this.CURSO = new DataGridViewTextBoxColumn();
      this.ES_MATERIA = new DataGridViewTextBoxColumn();
      this.CLAVE = new DataGridViewTextBoxColumn();
      this.DESCRIPCION_MATERIA_ACTIVIDAD = new DataGridViewTextBoxColumn();
      this.GRUPO = new DataGridViewTextBoxColumn();
      this.FUNC = new DataGridViewTextBoxColumn();
      this.S_FUNC = new DataGridViewTextBoxColumn();
      this.DET = new DataGridViewTextBoxColumn();
      this.PAGAR_VACACIONES = new DataGridViewTextBoxColumn();
      this.TRANSF = new DataGridViewTextBoxColumn();
      this.JUST = new DataGridViewTextBoxColumn();
      this.REF_INTERNA = new DataGridViewTextBoxColumn();
      this.HORA_INICIO = new DataGridViewTextBoxColumn();
      this.HORA_FIN = new DataGridViewTextBoxColumn();
      this.LU = new DataGridViewTextBoxColumn();
      this.MA = new DataGridViewTextBoxColumn();
      this.MI = new DataGridViewTextBoxColumn();
      this.JU = new DataGridViewTextBoxColumn();
      this.VI = new DataGridViewTextBoxColumn();
      this.SA = new DataGridViewTextBoxColumn();
      this.DO = new DataGridViewTextBoxColumn();
      this.TIPO_MATERIA = new DataGridViewTextBoxColumn();
      this.SE_PAGA = new DataGridViewTextBoxColumn();
      this.timerCopiaPortapapeles = new Timer(this.components);
      this.timerVerCargaSinodales = new Timer(this.components);
      this.pictureBoxEspera = new PictureBox();
      this.panelBotones = new Panel();
      this.label9 = new Label();
      this.label7 = new Label();
      this.label8 = new Label();
      this.textBoxCICLO = new TextBox();
      this.linkLabelMostrarPeriodos = new LinkLabel();
      this.panel1 = new Panel();
      this.radioButtonX_FECHA = new RadioButton();
      this.radioButtonX_CICLO = new RadioButton();
      this.label1 = new Label();
      this.panel2 = new Panel();
      this.checkBoxACT = new CheckBox();
      this.checkBoxMAT = new CheckBox();
      this.label2 = new Label();
      this.comboBoxCICLO = new ComboBox();
      this.textBoxTIPO = new TextBox();
      this.comboBoxTIPO = new ComboBox();
      this.label4 = new Label();
      this.label11 = new Label();
      this.linkLabelAGREGA_PROFESOR = new LinkLabel();
      this.listBoxPROFESORES = new ListBox();
      this.panelCONTROLES = new Panel();
      this.labelMotivoDisp = new Label();
      this.textBoxMotivoDisp = new TextBox();
      this.comboBoxMotivoDisp = new ComboBox();
      this.checkBoxFECHA_MODIF = new CheckBox();
      this.textBoxFECHA_MODIF = new TextBox();
      this.dateTimePickerFECHA_MODIF = new DateTimePicker();
      this.linkLabelQUITAR_PROFESOR = new LinkLabel();
      this.checkBoxJEF = new CheckBox();
      this.panelAvisoCopia.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewActividades).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.pictureBoxEspera).BeginInit();
      this.panelBotones.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panelCONTROLES.SuspendLayout();
      this.SuspendLayout();
      this.labelTitulo.AutoSize = true;
      this.labelTitulo.Font = new Font("Calibri", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelTitulo.ForeColor = Color.Black;
      this.labelTitulo.Location = new Point(360, 11);
      this.labelTitulo.Name = "labelTitulo";
      this.labelTitulo.Size = new Size(507, 29);
      this.labelTitulo.TabIndex = 21;
      this.labelTitulo.Text = "CARGAR ACTIVIDADES DE PROFESORES EN EL SIIA";
      this.label3.AutoSize = true;
      this.label3.Location = new Point(131, 76);
      this.label3.Name = "label3";
      this.label3.Size = new Size(13, 18);
      this.label3.TabIndex = 27;
      this.label3.Text = "-";
      this.textBoxFechaInicio.BackColor = Color.White;
      this.textBoxFechaInicio.Cursor = Cursors.Default;
      this.textBoxFechaInicio.ForeColor = Color.Black;
      this.textBoxFechaInicio.Location = new Point(21, 72);
      this.textBoxFechaInicio.MaxLength = 10;
      this.textBoxFechaInicio.Name = "textBoxFechaInicio";
      this.textBoxFechaInicio.Size = new Size(90, 26);
      this.textBoxFechaInicio.TabIndex = 23;
      this.textBoxFechaInicio.TabStop = false;
      this.textBoxFechaInicio.TextAlign = HorizontalAlignment.Center;
      this.textBoxFechaInicio.TextChanged += new EventHandler(this.textBoxFechaInicio_TextChanged);
      this.textBoxFechaInicio.KeyDown += new KeyEventHandler(this.textBoxFechaInicio_KeyDown);
      this.textBoxFechaInicio.KeyPress += new KeyPressEventHandler(this.textBoxFechaInicio_KeyPress);
      this.textBoxFechaFinal.BackColor = Color.White;
      this.textBoxFechaFinal.Cursor = Cursors.Default;
      this.textBoxFechaFinal.ForeColor = Color.Black;
      this.textBoxFechaFinal.Location = new Point(147, 72);
      this.textBoxFechaFinal.MaxLength = 10;
      this.textBoxFechaFinal.Name = "textBoxFechaFinal";
      this.textBoxFechaFinal.Size = new Size(90, 26);
      this.textBoxFechaFinal.TabIndex = 25;
      this.textBoxFechaFinal.TabStop = false;
      this.textBoxFechaFinal.TextAlign = HorizontalAlignment.Center;
      this.textBoxFechaFinal.TextChanged += new EventHandler(this.textBoxFechaFinal_TextChanged);
      this.textBoxFechaFinal.KeyDown += new KeyEventHandler(this.textBoxFechaFinal_KeyDown);
      this.textBoxFechaFinal.KeyPress += new KeyPressEventHandler(this.textBoxFechaFinal_KeyPress);
      this.dateTimePickerFechaInicio.Location = new Point(21, 72);
      this.dateTimePickerFechaInicio.Name = "dateTimePickerFechaInicio";
      this.dateTimePickerFechaInicio.Size = new Size(107, 26);
      this.dateTimePickerFechaInicio.TabIndex = 22;
      this.dateTimePickerFechaInicio.TabStop = false;
      this.dateTimePickerFechaInicio.CloseUp += new EventHandler(this.dateTimePickerFechaInicio_CloseUp);
      this.dateTimePickerFechaFinal.Location = new Point(147, 72);
      this.dateTimePickerFechaFinal.Name = "dateTimePickerFechaFinal";
      this.dateTimePickerFechaFinal.Size = new Size(107, 26);
      this.dateTimePickerFechaFinal.TabIndex = 24;
      this.dateTimePickerFechaFinal.TabStop = false;
      this.dateTimePickerFechaFinal.CloseUp += new EventHandler(this.dateTimePickerFechaFinal_CloseUp);
      this.panelAvisoCopia.BackColor = Color.AliceBlue;
      this.panelAvisoCopia.BorderStyle = BorderStyle.FixedSingle;
      this.panelAvisoCopia.Controls.Add((Control) this.pictureBox1);
      this.panelAvisoCopia.Controls.Add((Control) this.label6);
      this.panelAvisoCopia.Controls.Add((Control) this.label5);
      this.panelAvisoCopia.Location = new Point(503, 407);
      this.panelAvisoCopia.Name = "panelAvisoCopia";
      this.panelAvisoCopia.Size = new Size(223, 59);
      this.panelAvisoCopia.TabIndex = 32;
      this.panelAvisoCopia.Visible = false;
      this.pictureBox1.Image = (Image) CargarSinodales.Properties.Resources.Button_Close_icon;
      this.pictureBox1.Location = new Point(201, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(20, 20);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 2;
      this.pictureBox1.TabStop = false;
      this.label6.AutoSize = true;
      this.label6.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label6.ForeColor = Color.Black;
      this.label6.Location = new Point(25, 29);
      this.label6.Name = "label6";
      this.label6.Size = new Size(159, 18);
      this.label6.TabIndex = 1;
      this.label6.Text = "copiado al Porta Papeles";
      this.label5.AutoSize = true;
      this.label5.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label5.ForeColor = Color.Black;
      this.label5.Location = new Point(2, 10);
      this.label5.Name = "label5";
      this.label5.Size = new Size(198, 18);
      this.label5.TabIndex = 0;
      this.label5.Text = "Los datos seleccionados se han";
      this.buttonCopiarPortaPapeles.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.buttonCopiarPortaPapeles.Location = new Point(516, 3);
      this.buttonCopiarPortaPapeles.Margin = new Padding(3, 2, 3, 2);
      this.buttonCopiarPortaPapeles.Name = "buttonCopiarPortaPapeles";
      this.buttonCopiarPortaPapeles.Size = new Size(72, 28);
      this.buttonCopiarPortaPapeles.TabIndex = 31;
      this.buttonCopiarPortaPapeles.TabStop = false;
      this.buttonCopiarPortaPapeles.Text = "Copiar";
      this.buttonCopiarPortaPapeles.UseVisualStyleBackColor = true;
      this.buttonCopiarPortaPapeles.Click += new EventHandler(this.buttonCopiarPortaPapeles_Click);
      this.buttonCopiarPortaPapeles.Enter += new EventHandler(this.buttonCopiarPortaPapeles_Enter);
      this.buttonGenerarDocumentoExcel.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.buttonGenerarDocumentoExcel.Location = new Point(864, 3);
      this.buttonGenerarDocumentoExcel.Margin = new Padding(3, 2, 3, 2);
      this.buttonGenerarDocumentoExcel.Name = "buttonGenerarDocumentoExcel";
      this.buttonGenerarDocumentoExcel.Size = new Size(72, 28);
      this.buttonGenerarDocumentoExcel.TabIndex = 30;
      this.buttonGenerarDocumentoExcel.TabStop = false;
      this.buttonGenerarDocumentoExcel.Text = "Generar";
      this.buttonGenerarDocumentoExcel.UseVisualStyleBackColor = true;
      this.buttonGenerarDocumentoExcel.Click += new EventHandler(this.buttonGenerarDocumentoExcel_Click);
      this.buttonGenerarDocumentoExcel.Enter += new EventHandler(this.buttonGenerarDocumentoExcel_Enter);
      this.buttonVerCargaSinodales.Location = new Point(1068, 40);
      this.buttonVerCargaSinodales.Margin = new Padding(3, 2, 3, 2);
      this.buttonVerCargaSinodales.Name = "buttonVerCargaSinodales";
      this.buttonVerCargaSinodales.Size = new Size(117, 28);
      this.buttonVerCargaSinodales.TabIndex = 29;
      this.buttonVerCargaSinodales.TabStop = false;
      this.buttonVerCargaSinodales.Text = "Ver Sinodales";
      this.buttonVerCargaSinodales.UseVisualStyleBackColor = true;
      this.buttonVerCargaSinodales.Click += new EventHandler(this.buttonVerCargaSinodales_Click);
      this.buttonVerCargaSinodales.Enter += new EventHandler(this.buttonVerCargaSinodales_Enter);
      this.dataGridViewActividades.AllowUserToAddRows = false;
      this.dataGridViewActividades.AllowUserToDeleteRows = false;
      this.dataGridViewActividades.AllowUserToResizeColumns = false;
      this.dataGridViewActividades.AllowUserToResizeRows = false;
      this.dataGridViewActividades.BackgroundColor = Color.FromArgb(199, 203, 213);
      this.dataGridViewActividades.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewActividades.Columns.AddRange((DataGridViewColumn) this.RPE, (DataGridViewColumn) this.NOM, (DataGridViewColumn) this.PER, (DataGridViewColumn) this.S_U_O, (DataGridViewColumn) this.VIGENCIA_INICIAL, (DataGridViewColumn) this.VIGENCIA_FINAL, (DataGridViewColumn) this.CURSO, (DataGridViewColumn) this.ES_MATERIA, (DataGridViewColumn) this.CLAVE, (DataGridViewColumn) this.DESCRIPCION_MATERIA_ACTIVIDAD, (DataGridViewColumn) this.GRUPO, (DataGridViewColumn) this.FUNC, (DataGridViewColumn) this.S_FUNC, (DataGridViewColumn) this.DET, (DataGridViewColumn) this.PAGAR_VACACIONES, (DataGridViewColumn) this.TRANSF, (DataGridViewColumn) this.JUST, (DataGridViewColumn) this.REF_INTERNA, (DataGridViewColumn) this.HORA_INICIO, (DataGridViewColumn) this.HORA_FIN, (DataGridViewColumn) this.LU, (DataGridViewColumn) this.MA, (DataGridViewColumn) this.MI, (DataGridViewColumn) this.JU, (DataGridViewColumn) this.VI, (DataGridViewColumn) this.SA, (DataGridViewColumn) this.DO, (DataGridViewColumn) this.TIPO_MATERIA, (DataGridViewColumn) this.SE_PAGA);
      this.dataGridViewActividades.Location = new Point(13, 180);
      this.dataGridViewActividades.Margin = new Padding(3, 2, 3, 2);
      this.dataGridViewActividades.Name = "dataGridViewActividades";
      this.dataGridViewActividades.ReadOnly = true;
      this.dataGridViewActividades.RowHeadersVisible = false;
      this.dataGridViewActividades.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewActividades.Size = new Size(1201, 679);
      this.dataGridViewActividades.TabIndex = 28;
      this.dataGridViewActividades.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewActividades_CellMouseDown);
      this.RPE.HeaderText = "RPE";
      this.RPE.Name = "RPE";
      this.RPE.ReadOnly = true;
      this.RPE.Width = 60;
      this.NOM.HeaderText = "NOM";
      this.NOM.Name = "NOM";
      this.NOM.ReadOnly = true;
      this.NOM.Width = 44;
      this.PER.HeaderText = "PER";
      this.PER.Name = "PER";
      this.PER.ReadOnly = true;
      this.PER.Width = 40;
      this.S_U_O.HeaderText = "SUO";
      this.S_U_O.Name = "S_U_O";
      this.S_U_O.ReadOnly = true;
      this.S_U_O.Width = 40;
      this.VIGENCIA_INICIAL.HeaderText = "VIGENCIA_INICIAL";
      this.VIGENCIA_INICIAL.Name = "VIGENCIA_INICIAL";
      this.VIGENCIA_INICIAL.ReadOnly = true;
      this.VIGENCIA_INICIAL.Width = 130;
      this.VIGENCIA_FINAL.HeaderText = "VIGENCIA_FINAL";
      this.VIGENCIA_FINAL.Name = "VIGENCIA_FINAL";
      this.VIGENCIA_FINAL.ReadOnly = true;
      this.VIGENCIA_FINAL.Width = 130;
      this.CURSO.HeaderText = "HORAS_CURSO";
      this.CURSO.Name = "CURSO";
      this.CURSO.ReadOnly = true;
      this.CURSO.Width = 107;
      this.ES_MATERIA.HeaderText = "ES_MATERIA";
      this.ES_MATERIA.Name = "ES_MATERIA";
      this.ES_MATERIA.ReadOnly = true;
      this.CLAVE.HeaderText = "CLAVE";
      this.CLAVE.Name = "CLAVE";
      this.CLAVE.ReadOnly = true;
      this.CLAVE.Width = 60;
      this.DESCRIPCION_MATERIA_ACTIVIDAD.HeaderText = "DESCRIPCION MATERIA/ACTIVIDAD";
      this.DESCRIPCION_MATERIA_ACTIVIDAD.Name = "DESCRIPCION_MATERIA_ACTIVIDAD";
      this.DESCRIPCION_MATERIA_ACTIVIDAD.ReadOnly = true;
      this.DESCRIPCION_MATERIA_ACTIVIDAD.Width = 300;
      this.GRUPO.HeaderText = "GRUPO";
      this.GRUPO.Name = "GRUPO";
      this.GRUPO.ReadOnly = true;
      this.GRUPO.Width = 70;
      this.FUNC.HeaderText = "FUNCION";
      this.FUNC.Name = "FUNC";
      this.FUNC.ReadOnly = true;
      this.FUNC.Width = 75;
      this.S_FUNC.HeaderText = "SUB_FUNCION";
      this.S_FUNC.Name = "S_FUNC";
      this.S_FUNC.ReadOnly = true;
      this.S_FUNC.Width = 110;
      this.DET.HeaderText = "DETALLE";
      this.DET.Name = "DET";
      this.DET.ReadOnly = true;
      this.DET.Width = 65;
      this.PAGAR_VACACIONES.HeaderText = "PAGAR_VACACIONES";
      this.PAGAR_VACACIONES.Name = "PAGAR_VACACIONES";
      this.PAGAR_VACACIONES.ReadOnly = true;
      this.PAGAR_VACACIONES.Width = 140;
      this.TRANSF.HeaderText = "TRANSFERENCIA";
      this.TRANSF.Name = "TRANSF";
      this.TRANSF.ReadOnly = true;
      this.TRANSF.Width = 120;
      this.JUST.HeaderText = "JUSTIFICACION";
      this.JUST.Name = "JUST";
      this.JUST.ReadOnly = true;
      this.JUST.Width = 107;
      this.REF_INTERNA.HeaderText = "REFERENCIA_INTERNA";
      this.REF_INTERNA.Name = "REF_INTERNA";
      this.REF_INTERNA.ReadOnly = true;
      this.REF_INTERNA.Width = 155;
      this.HORA_INICIO.HeaderText = "HORA_INICIAL";
      this.HORA_INICIO.Name = "HORA_INICIO";
      this.HORA_INICIO.ReadOnly = true;
      this.HORA_INICIO.Width = 105;
      this.HORA_FIN.HeaderText = "HORA_FINAL";
      this.HORA_FIN.Name = "HORA_FIN";
      this.HORA_FIN.ReadOnly = true;
      this.HORA_FIN.Width = 105;
      this.LU.HeaderText = "LUNES";
      this.LU.Name = "LU";
      this.LU.ReadOnly = true;
      this.MA.HeaderText = "MARTES";
      this.MA.Name = "MA";
      this.MA.ReadOnly = true;
      this.MI.HeaderText = "MIERCOLES";
      this.MI.Name = "MI";
      this.MI.ReadOnly = true;
      this.JU.HeaderText = "JUEVES";
      this.JU.Name = "JU";
      this.JU.ReadOnly = true;
      this.VI.HeaderText = "VIERNES";
      this.VI.Name = "VI";
      this.VI.ReadOnly = true;
      this.SA.HeaderText = "SABADO";
      this.SA.Name = "SA";
      this.SA.ReadOnly = true;
      this.DO.HeaderText = "DOMINGO";
      this.DO.Name = "DO";
      this.DO.ReadOnly = true;
      this.TIPO_MATERIA.HeaderText = "TIPO";
      this.TIPO_MATERIA.Name = "TIPO_MATERIA";
      this.TIPO_MATERIA.ReadOnly = true;
      this.TIPO_MATERIA.Width = 60;
      this.SE_PAGA.HeaderText = "SE_PAGA";
      this.SE_PAGA.Name = "SE_PAGA";
      this.SE_PAGA.ReadOnly = true;
      this.timerCopiaPortapapeles.Interval = 1700;
      this.timerCopiaPortapapeles.Tick += new EventHandler(this.timerCopiaPortapapeles_Tick);
      this.timerVerCargaSinodales.Interval = 13;
      this.timerVerCargaSinodales.Tick += new EventHandler(this.timerVerCargaSinodales_Tick);
      this.pictureBoxEspera.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBoxEspera.Image = (Image) CargarSinodales.Properties.Resources.RELOJ;
      this.pictureBoxEspera.Location = new Point(485, 370);
      this.pictureBoxEspera.Name = "pictureBoxEspera";
      this.pictureBoxEspera.Size = new Size(260, 140);
      this.pictureBoxEspera.TabIndex = 33;
      this.pictureBoxEspera.TabStop = false;
      this.pictureBoxEspera.Visible = false;
      this.panelBotones.BackColor = Color.FromArgb(193, 205, 231);
      this.panelBotones.BorderStyle = BorderStyle.FixedSingle;
      this.panelBotones.Controls.Add((Control) this.label9);
      this.panelBotones.Controls.Add((Control) this.label7);
      this.panelBotones.Controls.Add((Control) this.label8);
      this.panelBotones.Controls.Add((Control) this.buttonGenerarDocumentoExcel);
      this.panelBotones.Controls.Add((Control) this.buttonCopiarPortaPapeles);
      this.panelBotones.Location = new Point(13, 144);
      this.panelBotones.Name = "panelBotones";
      this.panelBotones.Size = new Size(1201, 38);
      this.panelBotones.TabIndex = 34;
      this.panelBotones.Visible = false;
      this.label9.AutoSize = true;
      this.label9.Font = new Font("Calibri", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte) 0);
      this.label9.Location = new Point(244, 18);
      this.label9.Name = "label9";
      this.label9.Size = new Size(267, 13);
      this.label9.TabIndex = 27;
      this.label9.Text = "(También se pueden copiar con botón derecho del mouse)";
      this.label7.AutoSize = true;
      this.label7.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label7.Location = new Point(246, 4);
      this.label7.Name = "label7";
      this.label7.Size = new Size(266, 14);
      this.label7.TabIndex = 25;
      this.label7.Text = "Copiar registros seleccionados al portapapeles";
      this.label8.AutoSize = true;
      this.label8.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label8.Location = new Point(614, 11);
      this.label8.Name = "label8";
      this.label8.Size = new Size(246, 14);
      this.label8.TabIndex = 26;
      this.label8.Text = "Generar archivo en excel (con encabezados)";
      this.textBoxCICLO.BackColor = Color.White;
      this.textBoxCICLO.Cursor = Cursors.Default;
      this.textBoxCICLO.ForeColor = Color.Black;
      this.textBoxCICLO.Location = new Point(21, 26);
      this.textBoxCICLO.Name = "textBoxCICLO";
      this.textBoxCICLO.Size = new Size(216, 26);
      this.textBoxCICLO.TabIndex = 36;
      this.textBoxCICLO.TabStop = false;
      this.textBoxCICLO.TextAlign = HorizontalAlignment.Center;
      this.linkLabelMostrarPeriodos.ActiveLinkColor = Color.Blue;
      this.linkLabelMostrarPeriodos.AutoSize = true;
      this.linkLabelMostrarPeriodos.DisabledLinkColor = Color.Blue;
      this.linkLabelMostrarPeriodos.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabelMostrarPeriodos.ForeColor = Color.Blue;
      this.linkLabelMostrarPeriodos.Location = new Point(24, 51);
      this.linkLabelMostrarPeriodos.Name = "linkLabelMostrarPeriodos";
      this.linkLabelMostrarPeriodos.Size = new Size(228, 14);
      this.linkLabelMostrarPeriodos.TabIndex = 37;
      this.linkLabelMostrarPeriodos.TabStop = true;
      this.linkLabelMostrarPeriodos.Text = "Mostrar todos los semetres encontrados";
      this.linkLabelMostrarPeriodos.VisitedLinkColor = Color.Blue;
      this.linkLabelMostrarPeriodos.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMostrarPeriodos_LinkClicked);
      this.linkLabelMostrarPeriodos.Enter += new EventHandler(this.linkLabelMostrarPeriodos_Enter);
      this.panel1.Controls.Add((Control) this.radioButtonX_FECHA);
      this.panel1.Controls.Add((Control) this.radioButtonX_CICLO);
      this.panel1.Location = new Point(-1, 26);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(22, 72);
      this.panel1.TabIndex = 38;
      this.radioButtonX_FECHA.AutoSize = true;
      this.radioButtonX_FECHA.Location = new Point(6, 53);
      this.radioButtonX_FECHA.Name = "radioButtonX_FECHA";
      this.radioButtonX_FECHA.Size = new Size(14, 13);
      this.radioButtonX_FECHA.TabIndex = 1;
      this.radioButtonX_FECHA.UseVisualStyleBackColor = true;
      this.radioButtonX_FECHA.CheckedChanged += new EventHandler(this.radioButtonX_FECHA_CheckedChanged);
      this.radioButtonX_CICLO.AutoSize = true;
      this.radioButtonX_CICLO.Checked = true;
      this.radioButtonX_CICLO.Location = new Point(6, 6);
      this.radioButtonX_CICLO.Name = "radioButtonX_CICLO";
      this.radioButtonX_CICLO.Size = new Size(14, 13);
      this.radioButtonX_CICLO.TabIndex = 0;
      this.radioButtonX_CICLO.TabStop = true;
      this.radioButtonX_CICLO.UseVisualStyleBackColor = true;
      this.radioButtonX_CICLO.CheckedChanged += new EventHandler(this.radioButtonX_CICLO_CheckedChanged);
      this.label1.AutoSize = true;
      this.label1.Location = new Point(18, 4);
      this.label1.Name = "label1";
      this.label1.Size = new Size(237, 18);
      this.label1.TabIndex = 39;
      this.label1.Text = "Selecciona por semestre o por fechas";
      this.panel2.Controls.Add((Control) this.checkBoxJEF);
      this.panel2.Controls.Add((Control) this.checkBoxACT);
      this.panel2.Controls.Add((Control) this.checkBoxMAT);
      this.panel2.Location = new Point(406, -3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(247, 26);
      this.panel2.TabIndex = 40;
      this.checkBoxACT.AutoSize = true;
      this.checkBoxACT.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBoxACT.Location = new Point(77, 5);
      this.checkBoxACT.Name = "checkBoxACT";
      this.checkBoxACT.Size = new Size(89, 19);
      this.checkBoxACT.TabIndex = 1;
      this.checkBoxACT.TabStop = false;
      this.checkBoxACT.Text = "Actividades";
      this.checkBoxACT.UseVisualStyleBackColor = true;
      this.checkBoxACT.CheckedChanged += new EventHandler(this.checkBoxACT_CheckedChanged);
      this.checkBoxMAT.AutoSize = true;
      this.checkBoxMAT.Checked = true;
      this.checkBoxMAT.CheckState = CheckState.Checked;
      this.checkBoxMAT.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBoxMAT.Location = new Point(5, 5);
      this.checkBoxMAT.Name = "checkBoxMAT";
      this.checkBoxMAT.Size = new Size(76, 19);
      this.checkBoxMAT.TabIndex = 0;
      this.checkBoxMAT.TabStop = false;
      this.checkBoxMAT.Text = "Materias";
      this.checkBoxMAT.UseVisualStyleBackColor = true;
      this.checkBoxMAT.CheckedChanged += new EventHandler(this.checkBoxMAT_CheckedChanged);
      this.label2.AutoSize = true;
      this.label2.Location = new Point(306, 3);
      this.label2.Name = "label2";
      this.label2.Size = new Size(99, 18);
      this.label2.TabIndex = 41;
      this.label2.Text = "¿Qué mostrar?";
      this.comboBoxCICLO.BackColor = Color.White;
      this.comboBoxCICLO.ForeColor = Color.Black;
      this.comboBoxCICLO.FormattingEnabled = true;
      this.comboBoxCICLO.Location = new Point(21, 26);
      this.comboBoxCICLO.Name = "comboBoxCICLO";
      this.comboBoxCICLO.Size = new Size(233, 26);
      this.comboBoxCICLO.TabIndex = 44;
      this.comboBoxCICLO.SelectedIndexChanged += new EventHandler(this.comboBoxCICLO_SelectedIndexChanged);
      this.textBoxTIPO.BackColor = Color.White;
      this.textBoxTIPO.Cursor = Cursors.Default;
      this.textBoxTIPO.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxTIPO.ForeColor = Color.Black;
      this.textBoxTIPO.Location = new Point(411, 23);
      this.textBoxTIPO.Name = "textBoxTIPO";
      this.textBoxTIPO.ReadOnly = true;
      this.textBoxTIPO.Size = new Size(164, 23);
      this.textBoxTIPO.TabIndex = 45;
      this.textBoxTIPO.TabStop = false;
      this.textBoxTIPO.TextAlign = HorizontalAlignment.Center;
      this.comboBoxTIPO.BackColor = Color.White;
      this.comboBoxTIPO.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.comboBoxTIPO.ForeColor = Color.Black;
      this.comboBoxTIPO.FormattingEnabled = true;
      this.comboBoxTIPO.Items.AddRange(new object[3]
      {
        (object) "Definitivas",
        (object) "Por Propuesta",
        (object) "Todas"
      });
      this.comboBoxTIPO.Location = new Point(411, 23);
      this.comboBoxTIPO.Name = "comboBoxTIPO";
      this.comboBoxTIPO.Size = new Size(181, 23);
      this.comboBoxTIPO.TabIndex = 46;
      this.comboBoxTIPO.TabStop = false;
      this.comboBoxTIPO.SelectedIndexChanged += new EventHandler(this.comboBoxTIPO_SelectedIndexChanged);
      this.label4.AutoSize = true;
      this.label4.Location = new Point(308, 27);
      this.label4.Name = "label4";
      this.label4.Size = new Size(98, 18);
      this.label4.TabIndex = 49;
      this.label4.Text = "Tipos de Horas";
      this.label11.AutoSize = true;
      this.label11.Location = new Point(684, 3);
      this.label11.Name = "label11";
      this.label11.Size = new Size(253, 18);
      this.label11.TabIndex = 53;
      this.label11.Text = "Lista de Profesores que quieres mostrar";
      this.linkLabelAGREGA_PROFESOR.ActiveLinkColor = Color.Blue;
      this.linkLabelAGREGA_PROFESOR.AutoSize = true;
      this.linkLabelAGREGA_PROFESOR.DisabledLinkColor = Color.Blue;
      this.linkLabelAGREGA_PROFESOR.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabelAGREGA_PROFESOR.ForeColor = Color.Blue;
      this.linkLabelAGREGA_PROFESOR.Location = new Point(685, 83);
      this.linkLabelAGREGA_PROFESOR.Name = "linkLabelAGREGA_PROFESOR";
      this.linkLabelAGREGA_PROFESOR.Size = new Size(96, 14);
      this.linkLabelAGREGA_PROFESOR.TabIndex = 54;
      this.linkLabelAGREGA_PROFESOR.TabStop = true;
      this.linkLabelAGREGA_PROFESOR.Text = "Agregar Profesor";
      this.linkLabelAGREGA_PROFESOR.VisitedLinkColor = Color.Blue;
      this.linkLabelAGREGA_PROFESOR.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelAGREGA_PROFESOR_LinkClicked);
      this.linkLabelAGREGA_PROFESOR.Enter += new EventHandler(this.linkLabelAGREGA_PROFESOR_Enter);
      this.listBoxPROFESORES.BackColor = Color.White;
      this.listBoxPROFESORES.ForeColor = Color.Black;
      this.listBoxPROFESORES.FormattingEnabled = true;
      this.listBoxPROFESORES.ItemHeight = 18;
      this.listBoxPROFESORES.Items.AddRange(new object[1]
      {
        (object) "[Todos]"
      });
      this.listBoxPROFESORES.Location = new Point(682, 23);
      this.listBoxPROFESORES.Name = "listBoxPROFESORES";
      this.listBoxPROFESORES.Size = new Size(370, 58);
      this.listBoxPROFESORES.TabIndex = 55;
      this.listBoxPROFESORES.TabStop = false;
      this.listBoxPROFESORES.UseTabStops = false;
      this.panelCONTROLES.BackColor = Color.FromArgb(231, 234, 241);
      this.panelCONTROLES.BorderStyle = BorderStyle.FixedSingle;
      this.panelCONTROLES.Controls.Add((Control) this.labelMotivoDisp);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxMotivoDisp);
      this.panelCONTROLES.Controls.Add((Control) this.comboBoxMotivoDisp);
      this.panelCONTROLES.Controls.Add((Control) this.checkBoxFECHA_MODIF);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxFECHA_MODIF);
      this.panelCONTROLES.Controls.Add((Control) this.dateTimePickerFECHA_MODIF);
      this.panelCONTROLES.Controls.Add((Control) this.linkLabelQUITAR_PROFESOR);
      this.panelCONTROLES.Controls.Add((Control) this.label1);
      this.panelCONTROLES.Controls.Add((Control) this.listBoxPROFESORES);
      this.panelCONTROLES.Controls.Add((Control) this.linkLabelAGREGA_PROFESOR);
      this.panelCONTROLES.Controls.Add((Control) this.label11);
      this.panelCONTROLES.Controls.Add((Control) this.buttonVerCargaSinodales);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxFechaFinal);
      this.panelCONTROLES.Controls.Add((Control) this.label4);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxFechaInicio);
      this.panelCONTROLES.Controls.Add((Control) this.label3);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxCICLO);
      this.panelCONTROLES.Controls.Add((Control) this.panel1);
      this.panelCONTROLES.Controls.Add((Control) this.textBoxTIPO);
      this.panelCONTROLES.Controls.Add((Control) this.panel2);
      this.panelCONTROLES.Controls.Add((Control) this.comboBoxTIPO);
      this.panelCONTROLES.Controls.Add((Control) this.label2);
      this.panelCONTROLES.Controls.Add((Control) this.dateTimePickerFechaInicio);
      this.panelCONTROLES.Controls.Add((Control) this.dateTimePickerFechaFinal);
      this.panelCONTROLES.Controls.Add((Control) this.comboBoxCICLO);
      this.panelCONTROLES.Controls.Add((Control) this.linkLabelMostrarPeriodos);
      this.panelCONTROLES.Location = new Point(13, 42);
      this.panelCONTROLES.Name = "panelCONTROLES";
      this.panelCONTROLES.Size = new Size(1201, 103);
      this.panelCONTROLES.TabIndex = 56;
      this.labelMotivoDisp.AutoSize = true;
      this.labelMotivoDisp.ForeColor = Color.DarkGray;
      this.labelMotivoDisp.Location = new Point(308, 53);
      this.labelMotivoDisp.Name = "labelMotivoDisp";
      this.labelMotivoDisp.Size = new Size(85, 18);
      this.labelMotivoDisp.TabIndex = 62;
      this.labelMotivoDisp.Text = "Motivo Disp.";
      this.textBoxMotivoDisp.BackColor = Color.White;
      this.textBoxMotivoDisp.Cursor = Cursors.Default;
      this.textBoxMotivoDisp.Enabled = false;
      this.textBoxMotivoDisp.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxMotivoDisp.ForeColor = Color.Black;
      this.textBoxMotivoDisp.Location = new Point(411, 49);
      this.textBoxMotivoDisp.Name = "textBoxMotivoDisp";
      this.textBoxMotivoDisp.ReadOnly = true;
      this.textBoxMotivoDisp.Size = new Size(164, 23);
      this.textBoxMotivoDisp.TabIndex = 60;
      this.textBoxMotivoDisp.TabStop = false;
      this.textBoxMotivoDisp.TextAlign = HorizontalAlignment.Center;
      this.comboBoxMotivoDisp.BackColor = Color.White;
      this.comboBoxMotivoDisp.Enabled = false;
      this.comboBoxMotivoDisp.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.comboBoxMotivoDisp.ForeColor = Color.Black;
      this.comboBoxMotivoDisp.FormattingEnabled = true;
      this.comboBoxMotivoDisp.Items.AddRange(new object[5]
      {
        (object) "Todos",
        (object) "Suplencias",
        (object) "Sustituciones",
        (object) "Plazas Nuevas",
        (object) "Plazas Temporales"
      });
      this.comboBoxMotivoDisp.Location = new Point(411, 49);
      this.comboBoxMotivoDisp.Name = "comboBoxMotivoDisp";
      this.comboBoxMotivoDisp.Size = new Size(181, 23);
      this.comboBoxMotivoDisp.TabIndex = 61;
      this.comboBoxMotivoDisp.TabStop = false;
      this.comboBoxMotivoDisp.SelectedIndexChanged += new EventHandler(this.comboBoxMotivoDisp_SelectedIndexChanged);
      this.checkBoxFECHA_MODIF.AutoSize = true;
      this.checkBoxFECHA_MODIF.Location = new Point(311, 78);
      this.checkBoxFECHA_MODIF.Name = "checkBoxFECHA_MODIF";
      this.checkBoxFECHA_MODIF.Size = new Size(170, 22);
      this.checkBoxFECHA_MODIF.TabIndex = 59;
      this.checkBoxFECHA_MODIF.TabStop = false;
      this.checkBoxFECHA_MODIF.Text = "Modificadas a partir de:";
      this.checkBoxFECHA_MODIF.UseVisualStyleBackColor = true;
      this.checkBoxFECHA_MODIF.CheckedChanged += new EventHandler(this.checkBoxFECHA_MODIF_CheckedChanged);
      this.textBoxFECHA_MODIF.BackColor = Color.White;
      this.textBoxFECHA_MODIF.Cursor = Cursors.Default;
      this.textBoxFECHA_MODIF.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxFECHA_MODIF.ForeColor = Color.Black;
      this.textBoxFECHA_MODIF.Location = new Point(485, 75);
      this.textBoxFECHA_MODIF.MaxLength = 10;
      this.textBoxFECHA_MODIF.Name = "textBoxFECHA_MODIF";
      this.textBoxFECHA_MODIF.Size = new Size(90, 23);
      this.textBoxFECHA_MODIF.TabIndex = 58;
      this.textBoxFECHA_MODIF.TabStop = false;
      this.textBoxFECHA_MODIF.TextAlign = HorizontalAlignment.Center;
      this.textBoxFECHA_MODIF.TextChanged += new EventHandler(this.textBoxFECHA_MODIF_TextChanged);
      this.textBoxFECHA_MODIF.KeyDown += new KeyEventHandler(this.textBoxFECHA_MODIF_KeyDown);
      this.textBoxFECHA_MODIF.KeyPress += new KeyPressEventHandler(this.textBoxFECHA_MODIF_KeyPress);
      this.dateTimePickerFECHA_MODIF.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.dateTimePickerFECHA_MODIF.Location = new Point(485, 75);
      this.dateTimePickerFECHA_MODIF.Name = "dateTimePickerFECHA_MODIF";
      this.dateTimePickerFECHA_MODIF.Size = new Size(107, 23);
      this.dateTimePickerFECHA_MODIF.TabIndex = 57;
      this.dateTimePickerFECHA_MODIF.TabStop = false;
      this.dateTimePickerFECHA_MODIF.CloseUp += new EventHandler(this.dateTimePickerFECHA_MODIF_CloseUp);
      this.linkLabelQUITAR_PROFESOR.ActiveLinkColor = Color.Blue;
      this.linkLabelQUITAR_PROFESOR.AutoSize = true;
      this.linkLabelQUITAR_PROFESOR.DisabledLinkColor = Color.Blue;
      this.linkLabelQUITAR_PROFESOR.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabelQUITAR_PROFESOR.ForeColor = Color.Blue;
      this.linkLabelQUITAR_PROFESOR.Location = new Point(960, 83);
      this.linkLabelQUITAR_PROFESOR.Name = "linkLabelQUITAR_PROFESOR";
      this.linkLabelQUITAR_PROFESOR.Size = new Size(89, 14);
      this.linkLabelQUITAR_PROFESOR.TabIndex = 56;
      this.linkLabelQUITAR_PROFESOR.TabStop = true;
      this.linkLabelQUITAR_PROFESOR.Text = "Quitar Profesor";
      this.linkLabelQUITAR_PROFESOR.VisitedLinkColor = Color.Blue;
      this.linkLabelQUITAR_PROFESOR.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelQUITAR_PROFESOR_LinkClicked);
      this.linkLabelQUITAR_PROFESOR.Enter += new EventHandler(this.linkLabelQUITAR_PROFESOR_Enter);
      this.checkBoxJEF.AutoSize = true;
      this.checkBoxJEF.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBoxJEF.Location = new Point(163, 5);
      this.checkBoxJEF.Name = "checkBoxJEF";
      this.checkBoxJEF.Size = new Size(76, 19);
      this.checkBoxJEF.TabIndex = 2;
      this.checkBoxJEF.TabStop = false;
      this.checkBoxJEF.Text = "Jefaturas";
      this.checkBoxJEF.UseVisualStyleBackColor = true;
      this.checkBoxJEF.CheckedChanged += new EventHandler(this.checkBoxJEF_CheckedChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(220, 224, 235);
      this.ClientSize = new Size(1226, 872);
      this.Controls.Add((Control) this.panelAvisoCopia);
      this.Controls.Add((Control) this.pictureBoxEspera);
      this.Controls.Add((Control) this.dataGridViewActividades);
      this.Controls.Add((Control) this.panelCONTROLES);
      this.Controls.Add((Control) this.labelTitulo);
      this.Controls.Add((Control) this.panelBotones);
      this.Font = new Font("Calibri", 11.25f);
      this.ForeColor = Color.Black;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.Margin = new Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormActividades);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "FormActividades";
      this.Load += new EventHandler(this.FormActividades_Load);
      this.panelAvisoCopia.ResumeLayout(false);
      this.panelAvisoCopia.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewActividades).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pictureBoxEspera).EndInit();
      this.panelBotones.ResumeLayout(false);
      this.panelBotones.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panelCONTROLES.ResumeLayout(false);
      this.panelCONTROLES.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
