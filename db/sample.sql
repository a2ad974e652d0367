-- Sample data: supervisor 100 supervises the group value 'VENTAS' of the group attribute 5 (Parametr PLANLICEN/FunAId);
-- employees 101-106 are in VENTAS, 107 in COMPRAS; 101 is also a plain employee (supervises nobody).

INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu, ParValorFe) VALUES
   ('PLANLICEN', 'ANIOHABIL', 0, 2026, NULL),
   ('PLANLICEN', 'ANIODESDE', 0, 2024, NULL),
   ('PLANLICEN', 'ANIOCERRA', 0, 2025, NULL),
   ('PLANLICEN', 'FunAId', 0, 5, NULL),
   ('PLANLICEN', 'REDONDEOM', 0, 9, NULL),
   ('DTrabajo', 'Mensuales', 0, 300, NULL),
   ('DTrabajo', 'Jornaleros', 0, 250, NULL),
   ('DiasLic', 'ModoCalc', 0, 1, NULL),
   ('DiasLic', 'ModCalJorn', 0, 1, NULL),
   ('PLANLICE', 'FECULTGEN', 0, NULL, '2026-03-31 00:00:00');

INSERT INTO Config (CfId, CfFchCierr, CfRedLicen) VALUES (1, '2026-03-31 00:00:00', 0);

INSERT INTO TipoLice (TLicId, TLicDes, TLicPermSu, TLicPermFu, TLicTipo, TLicTLId, TLicHMId, TLicCantMa, TLicCantDi, TLicReqAce, TLicAbrevi) VALUES
   ('LA', 'Licencia anual', 'M', 'M', 'LA', 'L', 1, 0, 1, 'S', 'L.A.'),
   ('EST', 'Licencia por estudio', 'M', '', 'ES', '', 2, 10, 0, 'N', 'Est.'),
   ('MED', 'Licencia medica', '', '', 'ME', '', 3, 0, 0, 'N', 'Med.');

-- Scale 1: 20 days, one more every 4 years from the 5th year (rows for 0..50 years).
INSERT INTO DiasLic1 (DiLId, DiLAnios, DiLDias)
   WITH RECURSIVE y(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM y WHERE n < 50)
   SELECT 1, n, 20 + CASE WHEN n >= 5 THEN (n - 1) / 4 ELSE 0 END FROM y;

INSERT INTO CalFeria (CalFerId, CalFerDsc) VALUES ('MVD', 'Montevideo');

INSERT INTO FunAtrib (FunAId, FunADescri, FunATabla, FunATipo) VALUES
   (5, 'Grupo de licencia', 'A', 'TX'),
   (6, 'Horas de estudio', 'F', 'NU'),
   (7, 'Fecha de examen', 'F', 'FE');

INSERT INTO Funciona (FunId, FunApeNom, FunOrdPMov, FunApe1, FunApe2, FunNom1, FunNom2) VALUES
   (100, 'PEREZ, ANA', 1, 'PEREZ', '', 'ANA', ''),
   (101, 'GOMEZ, LUIS', 2, 'GOMEZ', '', 'LUIS', ''),
   (102, 'RODRIGUEZ, MARIA', 3, 'RODRIGUEZ', '', 'MARIA', ''),
   (103, 'FERNANDEZ, JUAN', 4, 'FERNANDEZ', '', 'JUAN', ''),
   (104, 'LOPEZ, CARLA', 5, 'LOPEZ', '', 'CARLA', ''),
   (105, 'MARTINEZ, PABLO', 6, 'MARTINEZ', '', 'PABLO', ''),
   (106, 'SILVA, LAURA', 7, 'SILVA', '', 'LAURA', ''),
   (107, 'SOSA, DIEGO', 8, 'SOSA', '', 'DIEGO', '');

INSERT INTO FuncAlta (FunId, FunAL, FunFecIngr, FunFecBaja, FunActEgr, FunFecReco, FunHrsDiar, FunMenJor, FunDiasTra, CalFerId, DiLId) VALUES
   (100, 0, '2010-03-01 00:00:00', NULL, 'A', '2010-03-01 00:00:00', 8, 'M', 0, 'MVD', 1),
   (101, 0, '2015-01-01 00:00:00', NULL, 'A', '2015-01-01 00:00:00', 8, 'M', 0, 'MVD', 1),
   (102, 0, '2018-06-01 00:00:00', NULL, 'A', '2018-06-01 00:00:00', 8, 'M', 0, 'MVD', 1),
   (103, 0, '2020-02-01 00:00:00', NULL, 'A', '2020-02-01 00:00:00', 8, 'M', 0, 'MVD', 1),
   (104, 0, '2021-09-01 00:00:00', NULL, 'A', '2021-09-01 00:00:00', 6, 'J', 250, 'MVD', 1),
   (105, 0, '2023-04-01 00:00:00', NULL, 'A', '2023-04-01 00:00:00', 8, 'M', 0, 'MVD', 1),
   (106, 0, '2024-01-15 00:00:00', NULL, 'A', '2024-01-15 00:00:00', 8, 'M', 0, 'MVD', 1),
   (107, 0, '2019-05-01 00:00:00', NULL, 'A', '2019-05-01 00:00:00', 8, 'M', 0, 'MVD', 1);

INSERT INTO FunAtrVa (FunId, FunAId, FunAL, FunAValor, FunAValN, FunAValF) VALUES
   (100, 5, 0, 'DIRECCION', 0, NULL),
   (101, 5, 0, 'VENTAS', 0, NULL),
   (102, 5, 0, 'VENTAS', 0, NULL),
   (103, 5, 0, 'VENTAS', 0, NULL),
   (104, 5, 0, 'VENTAS', 0, NULL),
   (105, 5, 0, 'VENTAS', 0, NULL),
   (106, 5, 0, 'VENTAS', 0, NULL),
   (107, 5, 0, 'COMPRAS', 0, NULL),
   (101, 6, 0, '', 12, NULL),
   (101, 7, 0, '', 0, '2026-07-15 00:00:00');

INSERT INTO Supervi1 (SupFunId, SupFunAId, SupA) VALUES (100, 5, 'VENTAS');

-- Plan 2026: per employee of VENTAS an annual leave requested (SO), one confirmed (CO), a study leave
-- (LI = liquidated for even ids, N = no state and no dates for odd ids); 107 one request.
INSERT INTO PlanLice (PLiCorrel, TLicId, FunId, FunAL, PLiEstado, PLiFecInic, PLiFecFin, PLiFecRein, PLiDias, PLiCantDia, PLiAnioGoz, PLiAceptad, PLiObsFun, PLiObsSupe, PLiFecModi)
   WITH RECURSIVE f(id) AS (SELECT 101 UNION ALL SELECT id + 1 FROM f WHERE id < 106)
   SELECT (id - 100) * 10 + 1, 'LA', id, 0, 'SO', '2026-01-05 00:00:00', '2026-01-16 00:00:00', '2026-01-19 00:00:00', 10, 0, 2026, 'N', 'Verano', '', '2025-11-20 09:30:00' FROM f
   UNION ALL
   SELECT (id - 100) * 10 + 2, 'LA', id, 0, 'CO', '2026-03-02 00:00:00', '2026-03-13 00:00:00', '2026-03-16 00:00:00', 10, 0, 2026, 'S', '', 'Aprobada', '2025-11-21 10:00:00' FROM f
   UNION ALL
   SELECT (id - 100) * 10 + 3, 'EST', id, 0,
          CASE WHEN id % 2 = 0 THEN 'LI' ELSE 'N' END,
          CASE WHEN id % 2 = 0 THEN '2026-02-09 00:00:00' END,
          CASE WHEN id % 2 = 0 THEN '2026-02-13 00:00:00' END,
          CASE WHEN id % 2 = 0 THEN '2026-02-16 00:00:00' END,
          5, 5, 2026, 'N', '', '', '2025-12-01 08:00:00' FROM f;
INSERT INTO PlanLice (PLiCorrel, TLicId, FunId, FunAL, PLiEstado, PLiFecInic, PLiFecFin, PLiFecRein, PLiDias, PLiCantDia, PLiAnioGoz, PLiAceptad, PLiObsFun, PLiObsSupe, PLiFecModi) VALUES
   (19, 'LA', 101, 0, 'SO', '2026-05-04 00:00:00', '2026-05-08 00:00:00', '2026-05-11 00:00:00', 5, 0, 2026, 'N', 'Otono', '', '2026-02-10 12:00:00'),
   (71, 'LA', 107, 0, 'SO', '2026-04-06 00:00:00', '2026-04-17 00:00:00', '2026-04-20 00:00:00', 10, 0, 2026, 'N', '', '', '2025-12-02 11:00:00');

-- Payroll history 2025-2026 (monthly liquidations): worked days every month, leave taken in March 2026.
INSERT INTO TipoLiq (TLId, TLAdelanto, TLNoAcCant) VALUES ('M', 'N', 0), ('A', 'S', 1);
INSERT INTO HisConc (HConId, HConTipo, HConDTD, HConDTM, HConDLLD, HConDLLM, HConDLGD, HConDLGM, HConFracc) VALUES
   (1, 1, 1, 1, 0, 0, 0, 0, 0),     -- days worked
   (2, 1, 0, 0, 0, 0, 1, 1, 0),     -- leave days taken
   (3, 1, 0, 0, 1, 1, 0, 0, 0);     -- leave days paid
INSERT INTO HisLiq (HLCorLiq, HLTLId)
   WITH RECURSIVE m(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM m WHERE n < 15)
   SELECT n, 'M' FROM m;
INSERT INTO HisPlan (FunId, HCorLiq, HPLFch, TLId)
   WITH RECURSIVE m(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM m WHERE n < 15),
        f(id) AS (SELECT 101 UNION ALL SELECT id + 1 FROM f WHERE id < 107)
   SELECT id, n, date('2025-01-01', '+' || (n - 1) || ' months', '+1 month', '-1 day') || ' 00:00:00', 'M' FROM f, m;
INSERT INTO HisMov (FunId, HCorLiq, HCorLin, HConId, HMovCant)
   SELECT FunId, HCorLiq, 1, 1, 25 FROM HisPlan;
INSERT INTO HisMov (FunId, HCorLiq, HCorLin, HConId, HMovCant)
   SELECT FunId, HCorLiq, 2, 2, 10 FROM HisPlan WHERE HCorLiq = 15;
