-- The tables and columns that the program reads, in types that SQL Server and PostgreSQL both take.
-- Hours are 'HH:mm' text; dias is a string of weekday digits, 1 = Monday to 6 = Saturday.

CREATE TABLE dbo.Facultad (
  id_dependencia VARCHAR(10),
  nombre VARCHAR(200)
);

CREATE TABLE dbo.AutoridadesXCargos (
  rpe_profesor NUMERIC(10, 0),
  id_autoridad_cargo INT,
  fecha_inicio DATE,
  fecha_termino DATE
);

CREATE TABLE dbo.Profesores (
  rpe_profesor NUMERIC(10, 0),
  nombre VARCHAR(200)
);

CREATE TABLE dbo.Actividades (
  clave_actividad VARCHAR(10),
  nombre VARCHAR(200),
  Clave_siia VARCHAR(10),
  clave_clasificacion VARCHAR(6),
  fecha_creacion DATE
);

CREATE TABLE dbo.CiclosEscolares (
  clave_ciclo_escolar VARCHAR(9),
  periodo VARCHAR(2),
  inicio_cursos DATE,
  fin_periodo_vacacional_fin_cursos DATE,
  inicio_periodo_vacacional DATE,
  fin_periodo_vacacional DATE
);

CREATE TABLE dbo.MotivosDisponibilidad (
  id_motivo_disponibilidad INT,
  nombre VARCHAR(100)
);

CREATE TABLE dbo.Materias (
  clave_materia INT,
  clave_clasificacion VARCHAR(6)
);

CREATE TABLE dbo.MateriasxPlanEstudio (
  clave_materia INT,
  clave_carrera INT,
  clave_plan_estudios INT,
  clave_tipologia INT
);

CREATE TABLE dbo.ProfesoresMateriasHorario (
  rpe_profesor NUMERIC(10, 0),
  clave_ciclo_escolar VARCHAR(9),
  periodo VARCHAR(2),
  clave_materia INT,
  clave_carrera_materia INT,
  clave_plan_estudios INT,
  clave_grupo VARCHAR(10),
  clave_nombramiento INT,
  clave_percepcion INT,
  hora_inicio VARCHAR(5),
  hora_final VARCHAR(5),
  dias VARCHAR(6),
  vigencia_inicial DATE,
  vigencia_final DATE,
  fecha_modificacion DATE,
  id_motivo_disponibilidad INT,
  justificacion_siia INT,
  enviar_a_nomina INT
);

CREATE TABLE dbo.ProfesoresActividades (
  rpe_profesor NUMERIC(10, 0),
  clave_ciclo_escolar VARCHAR(9),
  periodo VARCHAR(2),
  clave_actividad VARCHAR(10),
  clave_nombramiento INT,
  clave_percepcion INT,
  hora_inicio VARCHAR(5),
  hora_final VARCHAR(5),
  dias VARCHAR(6),
  vigencia_inicial DATE,
  vigencia_final DATE,
  fecha_modificacion DATE,
  id_motivo_disponibilidad INT,
  justificacion_siia INT,
  enviar_a_nomina INT
);
