/*
 * Each test reloads the sample rows, sometimes altered by an extra SQL statement, opens
 * FormActividades and sets its controls as a user would. It then checks the report's rows by RPE
 * and key, or the message shown. Dialogs are answered by timers queued before the action that
 * opens them, because each blocks until closed. The tests cover the starting dates and semester
 * list, the stops on bad input, the hours counted around vacations and the filters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CargarSinodales.Tests
{
  /// <summary>
  /// The start, the report by semester and by dates, its filters and the semester list.
  /// </summary>
  public class PruebasReporte
  {
    [Fact]
    public void AlAbrirListaLosDosUltimosSemestresYLasFechasDelCicloActual()
    {
      // Puts today three days inside the 2026-2027 cycle, which makes it the current one.
      Pantalla.Datos("UPDATE dbo.CiclosEscolares SET inicio_cursos = CURRENT_DATE - 3, fin_periodo_vacacional_fin_cursos = CURRENT_DATE + 3 WHERE clave_ciclo_escolar = '2026-2027';");
      using (FormActividades forma = Pantalla.Abrir())
      {
        // Only the two newest semesters are listed, newest first, before any link is clicked.
        Assert.Equal(new object[2] { "AGO-DIC 2026", "ENE-JUN 2026" }, Pantalla.Control<ComboBox>(forma, "comboBoxCICLO").Items.Cast<object>());
        // The pickers start on the current cycle's course start and end.
        Assert.Equal(DateTime.Today.AddDays(-3.0), Pantalla.Control<DateTimePicker>(forma, "dateTimePickerFechaInicio").Value);
        Assert.Equal(DateTime.Today.AddDays(3.0), Pantalla.Control<DateTimePicker>(forma, "dateTimePickerFechaFinal").Value);
      }
    }

    [Fact]
    public void SinCicloActualTomaElSemestreDelCalendario()
    {
      // With no cycles at all, the dates come from the calendar half-year.
      Pantalla.Datos("DELETE FROM dbo.CiclosEscolares;");
      using (FormActividades forma = Pantalla.Abrir())
      {
        DateTime hoy = DateTime.Today;
        // In September the range is 1 August to 31 December; in March it is 1 January to 31 July.
        Assert.Equal(new DateTime(hoy.Year, hoy.Month >= 8 ? 8 : 1, 1), Pantalla.Control<DateTimePicker>(forma, "dateTimePickerFechaInicio").Value);
        Assert.Equal(hoy.Month >= 8 ? new DateTime(hoy.Year, 12, 31) : new DateTime(hoy.Year, 7, 31), Pantalla.Control<DateTimePicker>(forma, "dateTimePickerFechaFinal").Value);
      }
    }

    [Fact]
    public void SinAutoridadVigenteAvisaYCierra()
    {
      // Every authority's term ended yesterday, so none is current.
      Pantalla.Datos("UPDATE dbo.AutoridadesXCargos SET fecha_termino = CURRENT_DATE - 1;");
      // Queued before Abrir because the message appears while the form opens, after which the form
      // disposes itself.
      Func<string> mensaje = Pantalla.ResponderMensaje();
      FormActividades forma = Pantalla.Abrir();
      Pantalla.Esperar(() => forma.IsDisposed);
      Assert.Equal("No se puede generar el archivo porque no se encontró el RPE de la Autoridad para el Vo. Bo.", mensaje());
    }

    [Fact]
    public void PorSemestreUneLosDiasDeIgualHorarioYDescuentaLasVacaciones()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<CheckBox>(forma, "checkBoxACT").Checked = true;
        Pantalla.VerSinodales(forma);
        // The activity row has an empty key, hence the trailing space.
        Assert.Equal(new string[2] { "1234 ", "1234 101" }, Pantalla.Claves(forma));
        var actividad = Pantalla.Renglones(forma)[0];
        Assert.Equal(new string[] { "TUTORIAS", "00", "0", "34", "02", "01", "01", "0", "1" }, new string[] { actividad["DESCRIPCION_MATERIA_ACTIVIDAD"], actividad["GRUPO"], actividad["ES_MATERIA"], actividad["CURSO"], actividad["FUNC"], actividad["S_FUNC"], actividad["DET"], actividad["LU"], actividad["MA"] });
        var materia = Pantalla.Renglones(forma)[1];
        Assert.Equal(new string[] { "24", "10/08/2026", "11/12/2026", "102", "1", "", "01", "01", "02", "03", "07:00", "09:00", "1", "0", "1", "0", "1", "0", "0", "1" }, new string[] { materia["S_U_O"], materia["VIGENCIA_INICIAL"], materia["VIGENCIA_FINAL"], materia["CURSO"], materia["ES_MATERIA"], materia["DESCRIPCION_MATERIA_ACTIVIDAD"], materia["GRUPO"], materia["FUNC"], materia["S_FUNC"], materia["DET"], materia["HORA_INICIO"], materia["HORA_FIN"], materia["LU"], materia["MA"], materia["MI"], materia["JU"], materia["VI"], materia["SA"], materia["DO"], materia["TIPO_MATERIA"] });
        // The buttons' panel shows once a report is on screen.
        Assert.True(Pantalla.Control<Panel>(forma, "panelBotones").Visible);
      }
    }

    /// <summary>
    /// The expected hours fit two-hour sessions on Mondays, Wednesdays and Fridays, as in the
    /// course row's LU, MI and VI, between 10/08/2026 and 11/12/2026: 54 such days give 108. A
    /// vacation outside that span changes nothing. 1 to 21 August removes the 6 days from 10 to 21
    /// August (96), 1 December to 8 January removes 5 (98), and 9 December onward removes 2 (104).
    /// A vacation covering the whole span leaves 0.
    /// </summary>
    [Theory]
    [InlineData("NULL", "NULL", "108")]
    [InlineData("'2026-12-14'", "'2027-01-08'", "108")]
    [InlineData("'2026-08-01'", "'2026-08-21'", "96")]
    [InlineData("'2026-12-01'", "'2027-01-08'", "98")]
    [InlineData("'2026-12-09'", "'2027-01-08'", "104")]
    [InlineData("'2026-08-01'", "'2027-01-08'", "0")]
    public void LasHorasDelCursoDescuentanSoloLaParteDeVacacionesDentroDeLaVigencia(string inicioVacaciones, string finVacaciones, string horas)
    {
      // The arguments are pasted into the SQL as written, so NULL clears both vacation dates.
      Pantalla.Datos("UPDATE dbo.CiclosEscolares SET inicio_periodo_vacacional = " + inicioVacaciones + ", fin_periodo_vacacional = " + finVacaciones + ";");
      using (FormActividades forma = Pantalla.Abrir())
      {
        // With the default filters the report holds a single row.
        Pantalla.VerSinodales(forma);
        Assert.Equal(horas, Pantalla.Renglones(forma).Single()["CURSO"]);
      }
    }

    [Fact]
    public void PorFechasTomaLasEscogidasEnElCalendarioYCorreConEnter()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        DateTimePicker inicio = Pantalla.Control<DateTimePicker>(forma, "dateTimePickerFechaInicio");
        inicio.Value = new DateTime(2026, 1, 1);
        // Closing the calendar copies its date into the text box and switches to the by-dates
        // mode, as asserted below.
        Pantalla.Evento(inicio, "OnCloseUp", EventArgs.Empty);
        TextBox final = Pantalla.Control<TextBox>(forma, "textBoxFechaFinal");
        final.Text = "31/12/2026";
        Assert.Equal("01/01/2026", Pantalla.Control<TextBox>(forma, "textBoxFechaInicio").Text);
        Assert.True(Pantalla.Control<RadioButton>(forma, "radioButtonX_FECHA").Checked);
        // Enter in the final date runs the report with no click, hence the separate wait.
        Pantalla.Evento(final, "OnKeyDown", new KeyEventArgs(Keys.Return));
        Pantalla.EsperarReporte(forma);
        // The dates cover all of 2026, so a January row appears beside the August one.
        Assert.Equal(new string[2] { "10/08/2026", "12/01/2026" }, Pantalla.Renglones(forma).Select(renglon => renglon["VIGENCIA_INICIAL"]));
      }
    }

    [Fact]
    public void UnaFechaMalEscritaAvisaYNoCorre()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<TextBox>(forma, "textBoxFechaInicio").Text = "01/08/2026";
        // 31 February is not a date, so nothing runs.
        Pantalla.Control<TextBox>(forma, "textBoxFechaFinal").Text = "31/02/2026";
        Func<string> mensaje = Pantalla.ResponderMensaje();
        Pantalla.VerSinodales(forma);
        Assert.Equal("Las fechas no tienen el formato correcto", mensaje());
        Assert.Empty(Pantalla.Renglones(forma));
      }
    }

    [Fact]
    public void LasFechasSoloTomanDigitosDiagonalYRetroceso()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        TextBox fecha = Pantalla.Control<TextBox>(forma, "textBoxFECHA_MODIF");
        // A digit, a slash and backspace pass through; the letter is swallowed (Handled is true).
        Assert.Equal(new bool[4] { false, false, false, true }, "7/\ba".Select(tecla =>
        {
          KeyPressEventArgs argumentos = new KeyPressEventArgs(tecla);
          Pantalla.Evento(fecha, "OnKeyPress", argumentos);
          return argumentos.Handled;
        }));
      }
    }

    [Fact]
    public void SinNadaQueMostrarAvisa()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        // Unchecking Materias leaves none of the three kinds chosen.
        Pantalla.Control<CheckBox>(forma, "checkBoxMAT").Checked = false;
        Func<string> mensaje = Pantalla.ResponderMensaje();
        Pantalla.VerSinodales(forma);
        Assert.Equal("Debes seleccionar que quieres mostrar: Materias y/o Actividades y/o Jefaturas", mensaje());
      }
    }

    /// <summary>
    /// The arguments are the Materias, Actividades and Jefaturas boxes; 9012 45 is the headship row
    /// and appears only with Jefaturas.
    /// </summary>
    [Theory]
    [InlineData(false, true, false, "1234 ")]
    [InlineData(false, false, true, "9012 45")]
    [InlineData(false, true, true, "1234 |9012 45")]
    [InlineData(true, false, true, "1234 101|9012 45")]
    public void JefaturasSonLosNombramientosDeJefatura(bool materias, bool actividades, bool jefaturas, string claves)
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<CheckBox>(forma, "checkBoxMAT").Checked = materias;
        Pantalla.Control<CheckBox>(forma, "checkBoxACT").Checked = actividades;
        Pantalla.Control<CheckBox>(forma, "checkBoxJEF").Checked = jefaturas;
        Pantalla.VerSinodales(forma);
        Assert.Equal(claves, string.Join("|", Pantalla.Claves(forma)));
      }
    }

    /// <summary>
    /// tipo and motivo are list indexes; tipo 1 with motivo 2 matches no row.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "1234 101")]
    [InlineData(1, 0, "5678 102")]
    [InlineData(1, 1, "5678 102")]
    [InlineData(1, 2, "")]
    [InlineData(2, 0, "1234 101|5678 102")]
    public void TiposDeHorasYMotivoDeDisponibilidad(int tipo, int motivo, string claves)
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<ComboBox>(forma, "comboBoxTIPO").SelectedIndex = tipo;
        Pantalla.Control<ComboBox>(forma, "comboBoxMotivoDisp").SelectedIndex = motivo;
        Pantalla.VerSinodales(forma);
        Assert.Equal(claves, string.Join("|", Pantalla.Claves(forma)));
      }
    }

    [Fact]
    public void ModificadasAPartirDeUnaFecha()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        Pantalla.Control<ComboBox>(forma, "comboBoxTIPO").SelectedIndex = 2;
        // The short date is padded to dd/MM/yyyy when the report runs, and only 5678 102 counts as
        // modified since then.
        Pantalla.Control<TextBox>(forma, "textBoxFECHA_MODIF").Text = "1/9/2026";
        Pantalla.VerSinodales(forma);
        Assert.Equal("01/09/2026", Pantalla.Control<TextBox>(forma, "textBoxFECHA_MODIF").Text);
        Assert.Equal(new string[1] { "5678 102" }, Pantalla.Claves(forma));
      }
    }

    [Fact]
    public void ListaTodosLosSemestresYLuegoSoloLosDosUltimos()
    {
      Pantalla.Datos();
      using (FormActividades forma = Pantalla.Abrir())
      {
        ComboBox semestres = Pantalla.Control<ComboBox>(forma, "comboBoxCICLO");
        // The link toggles between all semesters and the two newest.
        Pantalla.Liga(forma, "linkLabelMostrarPeriodos");
        Assert.Equal(new object[3] { "AGO-DIC 2026", "ENE-JUN 2026", "AGO-DIC 2025" }, semestres.Items.Cast<object>());
        // The oldest semester, AGO-DIC 2025, holds only 5678 102.
        semestres.SelectedIndex = 2;
        Pantalla.VerSinodales(forma);
        Assert.Equal(new string[1] { "5678 102" }, Pantalla.Claves(forma));
        Pantalla.Liga(forma, "linkLabelMostrarPeriodos");
        Assert.Equal(new object[2] { "AGO-DIC 2026", "ENE-JUN 2026" }, semestres.Items.Cast<object>());
      }
    }
  }
}
