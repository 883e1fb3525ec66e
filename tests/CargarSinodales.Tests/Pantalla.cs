using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CargarSinodales;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CargarSinodales.Tests
{
  /// <summary>
  /// Drives FormActividades as a user does, on the rows of stubs/sample.sql.
  /// </summary>
  internal static class Pantalla
  {
    internal static readonly string Conexion = ConfigurationManager.OpenExeConfiguration(typeof (FormActividades).Assembly.Location).ConnectionStrings.ConnectionStrings["CargarSinodales"].ConnectionString;

    /// <summary>
    /// Loads stubs/sample.sql anew into the emptied tables, then the test's own SQL.
    /// </summary>
    internal static void Datos(string sql = "")
    {
      string raiz = Path.GetDirectoryName(typeof (Pantalla).Assembly.Location);
      while (!File.Exists(Path.Combine(raiz, "stubs", "sample.sql")))
        raiz = Path.GetDirectoryName(raiz.TrimEnd(Path.DirectorySeparatorChar));
      string vaciar = "TRUNCATE dbo.Facultad, dbo.AutoridadesXCargos, dbo.Profesores, dbo.Actividades, dbo.CiclosEscolares, dbo.MotivosDisponibilidad, dbo.Materias, dbo.MateriasxPlanEstudio, dbo.ProfesoresMateriasHorario, dbo.ProfesoresActividades;";
      using (NpgsqlConnection conexion = new NpgsqlConnection(Pantalla.Conexion))
      {
        conexion.Open();
        new NpgsqlCommand(vaciar + File.ReadAllText(Path.Combine(raiz, "stubs", "sample.sql")) + sql, conexion).ExecuteNonQuery();
      }
    }

    internal static FormActividades Abrir()
    {
      FormActividades forma = new FormActividades(Pantalla.Conexion);
      forma.Show();
      return forma;
    }

    internal static T Control<T>(Form forma, string nombre) where T : Control
    {
      return (T) forma.Controls.Find(nombre, true)[0];
    }

    /// <summary>
    /// Raises a control's event the way its input would, through its protected On... method.
    /// </summary>
    internal static void Evento(Control control, string metodo, EventArgs argumentos)
    {
      control.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1] { argumentos.GetType() }, null).Invoke(control, new object[1] { argumentos });
    }

    /// <summary>
    /// Clicks a LinkLabel's link.
    /// </summary>
    internal static void Liga(Form forma, string nombre)
    {
      LinkLabel liga = Pantalla.Control<LinkLabel>(forma, nombre);
      Pantalla.Evento(liga, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(liga.Links[0]));
    }

    internal static void Esperar(Func<bool> listo)
    {
      DateTime limite = DateTime.Now.AddSeconds(20.0);
      while (!listo())
      {
        Assert.True(DateTime.Now < limite, "no terminó a tiempo");
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    /// <summary>
    /// Clicks "Ver Sinodales" and waits until the timer's report is done.
    /// </summary>
    internal static void VerSinodales(FormActividades forma)
    {
      Pantalla.Control<Button>(forma, "buttonVerCargaSinodales").PerformClick();
      Pantalla.EsperarReporte(forma);
    }

    internal static void EsperarReporte(FormActividades forma)
    {
      Pantalla.Esperar(() => !Pantalla.Control<PictureBox>(forma, "pictureBoxEspera").Visible);
    }

    /// <summary>
    /// The grid's rows, each as its cells' texts by column name.
    /// </summary>
    internal static System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> Renglones(FormActividades forma)
    {
      DataGridView grid = Pantalla.Control<DataGridView>(forma, "dataGridViewActividades");
      return grid.Rows.Cast<DataGridViewRow>().Select(renglon => grid.Columns.Cast<DataGridViewColumn>().ToDictionary(columna => columna.Name, columna => Convert.ToString(renglon.Cells[columna.Index].Value))).ToList();
    }

    /// <summary>
    /// "RPE CLAVE" of each grid row, in order.
    /// </summary>
    internal static string[] Claves(FormActividades forma)
    {
      return Pantalla.Renglones(forma).Select(renglon => renglon["RPE"] + " " + renglon["CLAVE"]).ToArray();
    }

    /// <summary>
    /// Answers the next modal dialog from inside its loop: a WinForms Timer finds it as the newest
    /// open form. Mono's ShowDialog runs timers while it maps the dialog, before its loop starts;
    /// a dialog closed then leaves ShowDialog waiting forever, so the answer waits for MessageLoop.
    /// </summary>
    internal static void Responder(Action<Form> respuesta)
    {
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 50;
      timer.Tick += (sender, e) =>
      {
        Form dialogo = Application.OpenForms[Application.OpenForms.Count - 1];
        if (dialogo is FormActividades || !dialogo.Visible || !Application.MessageLoop)
          return;
        timer.Dispose();
        respuesta(dialogo);
      };
      timer.Start();
    }

    /// <summary>
    /// Closes the next MessageBox and hands back its text (Mono's MessageBoxForm keeps it in
    /// msgbox_text).
    /// </summary>
    internal static Func<string> ResponderMensaje()
    {
      string mensaje = null;
      Pantalla.Responder(dialogo =>
      {
        mensaje = (string) dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);
        dialogo.Close();
      });
      return () => mensaje;
    }
  }
}
