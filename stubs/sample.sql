-- A few rows for trying the program by hand (stubs/start-db.sh --sample).
INSERT INTO dbo.Facultad VALUES ('24', 'FACULTAD DE INGENIERIA');
INSERT INTO dbo.AutoridadesXCargos VALUES (4321, 7, '2024-01-01', '2030-12-31');
INSERT INTO dbo.Profesores VALUES (1234, 'GARCIA LOPEZ ANA'), (5678, 'MARTINEZ RUIZ LUIS'), (9012, 'PEREZ SOTO EVA');
INSERT INTO dbo.MotivosDisponibilidad VALUES (1000, 'DEFINITIVA'), (2000, 'SUPLENCIA'), (3000, 'SUSTITUCION'), (4000, 'PLAZA NUEVA'), (5000, 'PLAZA TEMPORAL');
INSERT INTO dbo.Actividades VALUES ('A1', 'TUTORIAS', '0', '020101', '2020-01-01'), ('A2', 'JEFATURA DE AREA', '45', '030102', '2020-01-01');
INSERT INTO dbo.Materias VALUES (101, '010203'), (102, '010204');
INSERT INTO dbo.MateriasxPlanEstudio VALUES (101, 1, 2020, 1), (102, 1, 2020, 2);
INSERT INTO dbo.CiclosEscolares VALUES
  ('2025-2026', 'S1', '2025-08-11', '2026-01-09', '2025-12-19', '2026-01-09'),
  ('2025-2026', 'S2', '2026-01-12', '2026-07-31', '2026-03-30', '2026-04-10'),
  ('2026-2027', 'S1', '2026-08-10', '2027-01-08', '2026-11-16', '2026-11-20');
INSERT INTO dbo.ProfesoresMateriasHorario VALUES
  (1234, '2026-2027', 'S1', 101, 1, 2020, '01', 100, 1, '07:00', '09:00', '13', '2026-08-10', '2026-12-11', '2026-08-03', 1000, 0, 1),
  (1234, '2026-2027', 'S1', 101, 1, 2020, '01', 100, 1, '07:00', '09:00', '5', '2026-08-10', '2026-12-11', '2026-08-03', 1000, 0, 1),
  (5678, '2026-2027', 'S1', 102, 1, 2020, '02', 100, 1, '10:00', '12:00', '24', '2026-08-10', '2026-12-11', '2026-09-15', 2000, 15, 1),
  (1234, '2025-2026', 'S2', 101, 1, 2020, '01', 100, 1, '09:00', '11:00', '24', '2026-01-12', '2026-05-29', '2026-01-05', 1000, 0, 1),
  (5678, '2025-2026', 'S1', 102, 1, 2020, '03', 100, 1, '16:00', '18:00', '3', '2025-08-11', '2025-12-12', '2025-08-04', 1000, 0, 1);
INSERT INTO dbo.ProfesoresActividades VALUES
  (1234, '2026-2027', 'S1', 'A1', 100, 1, '12:00', '14:00', '2', '2026-08-10', '2026-12-11', '2026-08-03', 1000, 0, 1),
  (9012, '2026-2027', 'S1', 'A2', 117, 1, '08:00', '10:00', '12345', '2026-08-10', '2026-12-11', '2026-08-03', 1000, 0, 1);
