/*
 * Runs the procedures that read or write tables, each against a TestDatabase built from the insert
 * statements given to it and disposed when its using block ends. The constants hold those rows:
 * parameters, leave types, employees, attribute groups with a supervisor, and the plans of one
 * employee. Procedures that need the current user or base read them from the session, which
 * Session fills through a new GxContext. The last tests cover beforeconnectnet, which builds the
 * connection from gente.ini and the session base, and a data store that calls it by name.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PlanCapacitacion.Tests
{
	public class DatabaseProceduresTests
	{
		/// <summary>
		/// Each row carries a number in the fourth column or a date in the fifth; FunAId 5 names
		/// the attribute holding the employee group, and FECULTGEN is the date the start-date check
		/// compares with.
		/// </summary>
		const string Parametros = "INSERT INTO Parametr VALUES ('PLANLICEN','ANIOHABIL',0,2026,NULL), ('PLANLICEN','FunAId',0,5,NULL), ('PLANLICE','FECULTGEN',0,NULL,'2026-03-31 00:00:00'), ('DiasLic','ModoCalc',0,1,NULL)";
		/// <summary>
		/// LA and EST have M in TLicPermSu, only LA has M in TLicPermFu, and only LA has TLicTipo
		/// LA; the leave-type tests depend on this.
		/// </summary>
		const string Tipos = "INSERT INTO TipoLice (TLicId,TLicDes,TLicPermSu,TLicPermFu,TLicTipo,TLicTLId,TLicHMId) VALUES ('LA','Licencia anual','M','M','LA','L',1), ('EST','Estudio','M','','ES','',2), ('MED','Medica','','','ME','',3)";
		const string Funcionarios = "INSERT INTO Funciona (FunId,FunApeNom) VALUES (100,'PEREZ, ANA'), (101,'GOMEZ, LUIS'), (102,'SILVA, LAURA'), (107,'SOSA, DIEGO')";
		/// <summary>
		/// Attribute 5 is text, 6 numeric and 7 a date; 101 and 102 have VENTAS and 107 COMPRAS at
		/// index 0, 101 also has DEPOSITO at index 1, and supervisor 100 supervises VENTAS of
		/// attribute 5.
		/// </summary>
		const string Grupos = "INSERT INTO FunAtrib VALUES (5,'Grupo de licencia','A','TX'), (6,'Horas de estudio','F','NU'), (7,'Fecha de examen','F','FE');"
			+ "INSERT INTO FunAtrVa VALUES (101,5,0,'VENTAS',0,NULL), (102,5,0,'VENTAS',0,NULL), (107,5,0,'COMPRAS',0,NULL), (101,5,1,'DEPOSITO',0,NULL), (101,6,0,'',12,NULL), (101,7,0,'',0,'2026-07-15 00:00:00');"
			+ "INSERT INTO Supervi1 VALUES (100,5,'VENTAS')";
		/// <summary>
		/// All four plans belong to employee 101: 11 is a requested LA starting before FECULTGEN,
		/// 12 the same but confirmed, 13 of another type, and 14 starts after that date.
		/// </summary>
		const string Plan = "INSERT INTO PlanLice (PLiCorrel,TLicId,FunId,FunAL,PLiEstado,PLiFecInic) VALUES (11,'LA',101,0,'SO','2026-01-05 00:00:00'), (12,'LA',101,0,'CO','2026-01-05 00:00:00'), (13,'EST',101,0,'SO','2026-01-05 00:00:00'), (14,'LA',101,0,'SO','2026-04-06 00:00:00')";

		/// <summary>
		/// Goes through a new GxContext because the session is shared; blanking datos_conexion
		/// keeps connection data left by another test out of the way.
		/// </summary>
		static void Session(int funId, string baseName)
		{
			var global = new SdtsdtGlobal();
			global.gxTpr_Funid = funId;
			global.gxTpr_Base = baseName;
			var session = new GxContext().GetSession();
			session.Set("global", global.ToXml(false, false, "sdtGlobal", "GenteAGv2"));
			session.Set("datos_conexion", "");
		}

		[Fact]
		public void Pparln40ReadsTheNumericParameterAndKeepsTheValueWhenThereIsNone()
		{
			using (new TestDatabase(Parametros))
			{
				string tabla = "PLANLICEN", param = "ANIOHABIL";
				short indice = 0, valor = 0;
				new pparln40().execute(ref tabla, ref param, ref indice, ref valor);
				Assert.Equal(2026, valor);
				param = "ANIOCERRA";
				valor = 7;
				// ANIOCERRA has no row, so valor keeps the 7 it went in with.
				new pparln40().execute(ref tabla, ref param, ref indice, ref valor);
				Assert.Equal(7, valor);
			}
		}

		[Fact]
		public void PparlfReadsTheDateParameterOrTheEmptyDate()
		{
			using (new TestDatabase(Parametros))
			{
				string tabla = "PLANLICE", param = "FECULTGEN";
				short indice = 0;
				Assert.Equal(new DateTime(2026, 3, 31), new pparlf().executeUdp(ref tabla, ref param, ref indice));
				param = "OTRO";
				// An absent parameter gives DateTime.MinValue, the empty date.
				Assert.Equal(DateTime.MinValue, new pparlf().executeUdp(ref tabla, ref param, ref indice));
				// submitted, it reads in the background and leaves the caller's arguments as they were
				DateTime fecha = new DateTime(2020, 1, 1);
				new pparlf().executeSubmit(ref tabla, ref param, ref indice, ref fecha);
				Assert.Equal("PLANLICE", tabla);
				Assert.Equal("OTRO", param);
				Assert.Equal(new DateTime(2020, 1, 1), fecha);
				// Gives the background read time to finish before the using block disposes the
				// database.
				System.Threading.Thread.Sleep(1000);
			}
		}

		[Fact]
		public void AttributeDescriptionAndValuesByType()
		{
			using (new TestDatabase(Grupos))
			{
				string descripcion;
				new getfunadescripcion().execute(5, out descripcion);
				Assert.Equal("Grupo de licencia", descripcion);
				new getfunadescripcion().execute(99, out descripcion);
				Assert.Equal("", descripcion);

				DateTime fecha;
				decimal numero;
				string texto;
				// The value lands in the out that matches the attribute's type: the number for 6,
				// the date for 7, the text for 5; index 2 of attribute 5 has no row, so the text
				// is empty.
				new pgetvalatradicional().execute(101, 0, 6, out fecha, out numero, out texto);
				Assert.Equal(12m, numero);
				new pgetvalatradicional().execute(101, 3, 7, out fecha, out numero, out texto);
				Assert.Equal(new DateTime(2026, 7, 15), fecha);
				new pgetvalatradicional().execute(101, 1, 5, out fecha, out numero, out texto);
				Assert.Equal("DEPOSITO", texto);
				new pgetvalatradicional().execute(101, 2, 5, out fecha, out numero, out texto);
				Assert.Equal("", texto);
			}
		}

		[Fact]
		public void SupervisorGetsTheEmployeesOfTheSupervisedGroup()
		{
			using (new TestDatabase(Parametros, Funcionarios, Grupos))
			{
				string es;
				GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> lista;
				// With PL the group attribute is 5 from the PLANLICEN parameter; the supervisor
				// comes first, then the employees whose attribute 5 is VENTAS.
				new funidessupervisor().execute(100, "PL", out es, out lista);
				Assert.Equal("S", es);
				Assert.Equal(new[] { 100, 101, 102 }, lista.Select(i => i.gxTpr_Funid).ToArray());
				Assert.Equal("PEREZ, ANA", lista.First().gxTpr_Funapenom);
				Assert.Contains(lista, i => i.gxTpr_Funapenom == "GOMEZ, LUIS" && i.gxTpr_Funavalor == "VENTAS");

				// 101 supervises nothing, so the flag is N and the list is empty; CO also answers
				// N for the same supervisor.
				new funidessupervisor().execute(101, "PL", out es, out lista);
				Assert.Equal("N", es);
				Assert.Equal(0, lista.Count);
				new funidessupervisor().execute(100, "CO", out es, out lista);
				Assert.Equal("N", es);
			}
			// MARCAS takes every supervised group: the supervisor comes first, once
			using (new TestDatabase(Parametros, Funcionarios, Grupos, "INSERT INTO Parametr VALUES ('MARCAS','FunAId',0,5,NULL); INSERT INTO Supervi1 VALUES (100,5,'COMPRAS')"))
			{
				string es;
				GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> lista;
				new funidessupervisor().execute(100, "MA", out es, out lista);
				Assert.Equal("S", es);
				// Supervisor 100 first, then COMPRAS (107) before VENTAS (101, 102); the second
				// value DEPOSITO of 101 adds no entry.
				Assert.Equal(new[] { 100, 107, 101, 102 }, lista.Select(i => i.gxTpr_Funid).ToArray());
			}
		}

		[Fact]
		public void AnnualLeaveTypeAndEmployeeName()
		{
			using (var db = new TestDatabase(Tipos, Funcionarios))
			{
				string tipo, nombre;
				new tlicidlicenciaanual().execute(out tipo);
				Assert.Equal("LA", tipo);
				new pgetfunapenom().execute(107, out nombre);
				Assert.Equal("SOSA, DIEGO", nombre);
				// With no type whose TLicTipo is LA, the procedure returns empty text.
				db.Execute("DELETE FROM TipoLice WHERE TLicTipo = 'LA'");
				new tlicidlicenciaanual().execute(out tipo);
				Assert.Equal("", tipo);
			}
		}

		[Fact]
		public void LeaveTypesTheSupervisorOrTheEmployeeMayAdd()
		{
			using (new TestDatabase(Tipos))
			{
				GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> tipos;
				// INS with S lists the types with M in TLicPermSu, INS with N those with M in
				// TLicPermFu; DSP returns every type.
				new cargatiplic().execute("INS", "S", out tipos);
				Assert.Equal(new[] { "EST", "LA" }, tipos.Select(t => t.gxTpr_Tlicid).ToArray());
				new cargatiplic().execute("INS", "N", out tipos);
				Assert.Equal(new[] { "LA" }, tipos.Select(t => t.gxTpr_Tlicid).ToArray());
				Assert.Equal("Licencia anual", tipos.Single().gxTpr_Tlicdes);
				new cargatiplic().execute("DSP", "N", out tipos);
				Assert.Equal(3, tipos.Count);
			}
		}

		[Fact]
		public void StateChangeUpdatesTheRowAndWritesTheAudit()
		{
			// The seeded audit row has correlative 41, so the new entry must take 42.
			using (var db = new TestDatabase(Tipos, Funcionarios, Plan, "INSERT INTO Auditori VALUES (41,1,NULL,NULL,1,'antes',1,'')"))
			{
				Session(100, "");
				new cambiapliestado().execute(101, 0, 11, "CO");
				Assert.Equal("CO", db.Rows("SELECT PLiEstado FROM PlanLice WHERE PLiCorrel = 11").Single()[0]);
				Assert.Equal("SO", db.Rows("SELECT PLiEstado FROM PlanLice WHERE PLiCorrel = 14").Single()[0]);
				// Task 14, the session user 100 rather than the employee, a text naming the
				// employee, today at midnight, and the time as hh:mm:ss.
				var audit = db.Rows("SELECT AudLinea, TarCodigo, AudFunId, AudDescrip, AudFecha, AudHora FROM Auditori WHERE AudCorrela = 42").Single();
				Assert.Equal(1L, audit[0]);
				Assert.Equal(14L, audit[1]);
				Assert.Equal(100L, audit[2]);
				Assert.Equal("Modifica licencia al funcionario 101 - GOMEZ, LUIS. Estado = CO", audit[3]);
				Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", audit[4]);
				Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)audit[5]);

				// Plan 14 belongs to 101, not 102, so nothing changes and no audit is written: the
				// table holds the seeded row plus the first entry.
				new cambiapliestado().execute(102, 0, 14, "CO");
				Assert.Equal("SO", db.Rows("SELECT PLiEstado FROM PlanLice WHERE PLiCorrel = 14").Single()[0]);
				Assert.Equal(2, db.Rows("SELECT * FROM Auditori").Count);
			}
		}

		[Fact]
		public void LongAuditTextIsWrappedIntoLines()
		{
			using (var db = new TestDatabase())
			{
				Session(100, "");
				short tarea = 14;
				int funId = 100;
				// Forty seven-letter words and 39 spaces make 319 characters, split into two lines
				// of one entry; on an empty table the correlative starts at 1.
				string linea = string.Join(" ", Enumerable.Repeat("palabra", 40));
				new paudit2().execute(ref tarea, ref funId, ref linea);
				var lines = db.Rows("SELECT AudCorrela, AudLinea, AudDescrip FROM Auditori ORDER BY AudLinea");
				Assert.Equal(2, lines.Count);
				Assert.All(lines, l => Assert.Equal(1L, l[0]));
				// Joining the lines and collapsing double spaces must give back the text, so no
				// word is lost or cut at the split.
				Assert.Equal(linea, ((string)lines[0][2] + " " + (string)lines[1][2]).Replace("  ", " ").Trim());
			}
		}

		[Fact]
		public void StartDateBeforeTheLastLiquidationIsRejectedUnlessConfirmed()
		{
			using (new TestDatabase(Parametros, Tipos, Plan))
			{
				bool ok;
				// Only 11 fails, a requested annual leave starting before FECULTGEN; the confirmed
				// plan, the other type, the later start and the missing plan 99 all pass.
				new controlafeciniciolic().execute(11, out ok);
				Assert.False(ok);
				new controlafeciniciolic().execute(12, out ok);
				Assert.True(ok);
				new controlafeciniciolic().execute(13, out ok);
				Assert.True(ok);
				new controlafeciniciolic().execute(14, out ok);
				Assert.True(ok);
				new controlafeciniciolic().execute(99, out ok);
				Assert.True(ok);
			}
		}

		/// <summary>
		/// Scale 1: seniority 0 gives 20 days, 11 gives 22 and 12 gives 23.
		/// </summary>
		const string Escala = "INSERT INTO DiasLic1 VALUES (1,0,20), (1,11,22), (1,12,23)";

		[Fact]
		public void LeaveDaysComeFromTheSeniorityScale()
		{
			using (new TestDatabase(Parametros, Escala))
			{
				short dilId = 1, basico, antigCor, antigAnt;
				DateTime reco = new DateTime(2015, 1, 1), baja = DateTime.MinValue, calculo = new DateTime(2026, 12, 31);
				decimal redondeo = 0, anterior = 0, corriente = 0;
				// Recognised early in 2015 and calculated at the end of 2026, the previous and
				// current figures come from the rows for 11 and 12, the basic one from row 0.
				new pcalcdiaslicencia().execute(ref dilId, ref reco, ref baja, "M", 300, ref calculo, ref redondeo, 300, 300, ref anterior, ref corriente, out basico, out antigCor, out antigAnt);
				Assert.Equal(20, basico);
				Assert.Equal(22m, anterior);
				Assert.Equal(23m, corriente);
				Assert.Equal(3, antigCor);
			}
		}

		[Fact]
		public void MissingScaleRowIsReported()
		{
			using (new TestDatabase(Parametros, "INSERT INTO DiasLic1 VALUES (1,0,20)"))
			{
				var context = new GxContext();
				short dilId = 1, basico, antigCor, antigAnt;
				DateTime reco = new DateTime(2015, 1, 1), baja = DateTime.MinValue, calculo = new DateTime(2026, 12, 31);
				decimal redondeo = 0, anterior = 0, corriente = 0;
				// A context of its own lets the test read the message added when the scale lacks
				// the row the seniority needs.
				new pcalcdiaslicencia(context).execute(ref dilId, ref reco, ref baja, "M", 300, ref calculo, ref redondeo, 300, 300, ref anterior, ref corriente, out basico, out antigCor, out antigAnt);
				Assert.StartsWith("Falta cargar tabla de días de licencia", context.GX_msglist.getItemText(1));
			}
		}

		[Fact]
		public void LeaveBalanceFromTheScaleAndThePayrollHistory()
		{
			using (new TestDatabase(Parametros, Escala,
				"INSERT INTO TipoLiq VALUES ('M','N',0), ('X','N',1); INSERT INTO HisLiq VALUES (1,'M'), (2,'M'), (3,'X');"
				+ "INSERT INTO HisConc VALUES (1,1,1,1,0,0,0,0,0), (2,1,0,0,0,0,1,1,0);"
				+ "INSERT INTO HisPlan VALUES (101,1,'2025-06-30 00:00:00','M'), (101,2,'2026-02-28 00:00:00','M'), (101,3,'2026-03-31 00:00:00','X');"
				+ "INSERT INTO HisMov VALUES (101,1,1,1,300), (101,2,1,1,20), (101,2,2,2,10), (101,3,1,2,5);"
				+ "INSERT INTO Concepto VALUES (1,1,1,0); INSERT INTO LiqCurso VALUES (1,1,1,'M',25)"))
			{
				decimal gozAntGen, gozAntGoz, gozAntNog, liqAntGen, liqAntLiq, liqAntNol, gozCorGen, liqCorGen, diasTraAnt, diasTraCor;
				short enCurso = 0;
				// Days worked come from HisMov: 300 for the liquidation in the previous year and
				// 20 for the current one, with liquidation 3 of type X adding nothing; 10 days
				// taken leave 22 − 10 = 12 pending.
				new pcalclicencia().execute(101, 1, 300, 8, new DateTime(2015, 1, 1), DateTime.MinValue, "M", new DateTime(2026, 3, 31), 0, 0, DateTime.MinValue,
					out gozAntGen, out gozAntGoz, out gozAntNog, out liqAntGen, out liqAntLiq, out liqAntNol, out gozCorGen, out liqCorGen, out diasTraAnt, out diasTraCor, ref enCurso);
				Assert.Equal(300m, diasTraAnt);
				Assert.Equal(20m, diasTraCor);
				Assert.Equal(22m, gozAntGen);
				Assert.Equal(10m, gozAntGoz);
				Assert.Equal(12m, gozAntNog);
				Assert.Equal(22m, liqAntGen);
				// with the liquidation in progress: its worked days count in the current year
				enCurso = 1;
				new pcalclicencia().execute(101, 1, 300, 8, new DateTime(2015, 1, 1), DateTime.MinValue, "M", new DateTime(2026, 3, 31), 0, 0, DateTime.MinValue,
					out gozAntGen, out gozAntGoz, out gozAntNog, out liqAntGen, out liqAntLiq, out liqAntNol, out gozCorGen, out liqCorGen, out diasTraAnt, out diasTraCor, ref enCurso);
				// The LiqCurso row adds its 25 days: 20 + 25 = 45.
				Assert.Equal(45m, diasTraCor);
				Assert.Equal(1, enCurso);
			}
		}

		[Fact]
		public void BeforeConnectBuildsTheConnectionFromGenteIni()
		{
			string path;
			new getpathapplication().execute(out path);
			string ini = Path.Combine(path, "gente.ini");
			// Puts the repository gente.ini in the application folder, where the procedure reads
			// it; finally deletes it.
			File.Copy(TestDatabase.RepoFile("web/gente.ini"), ini, true);
			try
			{
				Session(100, "gente.db");
				var context = new GxContext();
				var ds = new GxDataStore("Default");
				new beforeconnectnet(context).execute(ref ds);
				// Database comes from the session base and Server from gente.ini; the store named
				// MASTER gets master instead.
				Assert.Equal("Database=gente.db;Server=127.0.0.1,1433;", ds.Connection.Data);
				Assert.Equal(2, ds.Connection.ShowPrompt);
				Assert.Equal(0, context.GX_msglist.getItemCount());
				var master = new GxDataStore("MASTER");
				new beforeconnectnet(context).execute(ref master);
				Assert.StartsWith("Database=master;", master.Connection.Data);
			}
			finally
			{
				File.Delete(ini);
			}
		}

		[Fact]
		public void BeforeConnectWithoutGenteIniReportsIt()
		{
			Session(100, "gente.db");
			var context = new GxContext();
			var ds = new GxDataStore("Default");
			new beforeconnectnet(context).execute(ref ds);
			// Without the file the message is added and Server stays empty, while Database still
			// comes from the session.
			Assert.Equal("Error: No existe el archivo gente.ini o no se puede acceder.", context.GX_msglist.getItemText(1));
			Assert.Equal("Database=gente.db;Server=;", ds.Connection.Data);
			// submitted, it sets the caller's data store in the background
			var submitted = new GxDataStore("Default");
			var store = submitted;
			new beforeconnectnet(context).executeSubmit(ref submitted);
			Assert.Same(store, submitted);
			// Polls up to 100 × 50 ms, five seconds, while the submitted call fills in the
			// connection of the same object.
			for (int i = 0; i < 100 && submitted.Connection.Data != "Database=gente.db;Server=;"; i++)
				System.Threading.Thread.Sleep(50);
			Assert.Equal("Database=gente.db;Server=;", submitted.Connection.Data);
		}

		[Fact]
		public void DataStoreOpensTheFileNamedByTheBeforeConnectProcedure()
		{
			using (var db = new TestDatabase(Parametros))
			{
				// With the file setting cleared and beforeconnectnet named, the data store builds
				// its connection through the procedure from the session base, here the test
				// database file; reading FunAId 5 shows it opened that file.
				Environment.SetEnvironmentVariable(GxDataStore.SqliteFileSetting, null);
				Environment.SetEnvironmentVariable(GxDataStore.BeforeConnectSetting, "beforeconnectnet");
				Session(100, db.FileName);
				string tabla = "PLANLICEN", param = "FunAId";
				short indice = 0, valor = 0;
				new pparln40().execute(ref tabla, ref param, ref indice, ref valor);
				Assert.Equal(5, valor);
			}
		}
	}
}
