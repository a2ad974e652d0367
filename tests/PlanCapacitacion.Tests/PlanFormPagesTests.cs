using System;
using System.Linq;
using System.Text;
using System.Web;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// The leave form (tplanlicencia), the acceptance form (formaceptacion) and the plan import (planlicenciaimportacion),
	// each driven through the handler factory like the browser does: a GET with the panel's parameters, then a post-back.
	public class PlanFormPagesTests
	{
		/// <summary>
		/// LA is manageable by the supervisor. EST has an empty TLicPermSu, and the tests expect it
		/// hidden from and refused to the supervisor.
		/// </summary>
		const string Types = "INSERT INTO TipoLice (TLicId, TLicDes, TLicPermSu, TLicPermFu, TLicTipo) VALUES ('LA', 'Licencia anual', 'M', 'M', 'LA'), ('EST', 'Estudio', '', 'M', 'ES')";
		const string People = "INSERT INTO Funciona (FunId, FunApeNom) VALUES (101, 'GOMEZ, LUIS'), (102, 'RODRIGUEZ, MARIA')";
		/// <summary>
		/// The single seeded leave has PLiCorrel 11, so an insert is expected to take 12.
		/// </summary>
		const string Leave = "INSERT INTO PlanLice (PLiCorrel, TLicId, FunId, FunAL, PLiEstado, PLiFecInic, PLiFecFin, PLiFecRein, PLiDias, PLiCantDia, PLiAnioGoz, PLiAceptad, PLiObsFun, PLiObsSupe) VALUES (11, 'LA', 101, 0, 'SO', '2026-05-04 00:00:00', '2026-05-15 00:00:00', '2026-05-18 00:00:00', 10, 0, 2026, 'N', 'Otoño', '')";

		static string Form(params string[] pairs)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < pairs.Length; i += 2)
				sb.Append(sb.Length > 0 ? "&" : "").Append(pairs[i]).Append('=').Append(HttpUtility.UrlEncode(pairs[i + 1]));
			return sb.ToString();
		}

		/// <summary>
		/// Posts ENTER with every field of the form. PLiAceptad is always S and the supervisor note
		/// is always Ok.
		/// </summary>
		static string Edit(string tlicid, string ini, string fin, string rein, string dias, string estado = "SO") =>
			Form("_EventName", "ENTER.", "vTLICID", tlicid, "vPLIFECINIC", ini, "vPLIFECFIN", fin, "vPLIFECREIN", rein, "vPLIDIAS", dias,
				"vPLIESTADO", estado, "vPLIACEPTAD", "S", "vPLIOBSFUN", "", "vPLIOBSSUPE", "Ok");

		[Fact]
		public void InsCreatesTheRowWithTheNextCorrelativeAndReturnsToThePanel()
		{
			using (var db = new TestDatabase(Types, People, Leave))
			{
				// The GET and the post-back use the same query. Its 20 shows as the total and is
				// stored as PLiCantDia.
				string get = PageRequest.Run("tplanlicencia.aspx", "101,0,0,LA,20,2026,INS,20260331,S").Body;
				Assert.Contains("GOMEZ, LUIS", get);
				Assert.Contains("value=\"20\"", get);
				Assert.DoesNotContain("Estudio", get); // the supervisor may not manage that type
				var r = PageRequest.Run("tplanlicencia.aspx", "101,0,0,LA,20,2026,INS,20260331,S", Edit("LA", "06/07/2026", "17/07/2026", "20/07/2026", "10"));
				Assert.Contains("o.gxPopUpReturn(v)", r.Body); // the page ended: back to the panel, which reloads
				// The test database returns integers as long and dates as "yyyy-MM-dd HH:mm:ss"
				// text.
				var row = db.Rows("SELECT PLiCorrel, TLicId, FunId, PLiFecInic, PLiDias, PLiCantDia, PLiAnioGoz, PLiEstado FROM PlanLice WHERE PLiCorrel <> 11").Single();
				Assert.Equal(new object[] { 12L, "LA", 101L, "2026-07-06 00:00:00", 10L, 20L, 2026L, "SO" }, row);
			}
		}

		[Fact]
		public void UpdShowsTheRowAndSavesItBack()
		{
			using (var db = new TestDatabase(Types, People, Leave))
			{
				Assert.Contains("value=\"04/05/2026\"", PageRequest.Run("tplanlicencia.aspx", "101,0,11,,0,2026,UPD,20260331,S").Body);
				// vPLIFECINICANT carries the row's start date as loaded (20260504) alongside the
				// edited values.
				PageRequest.Run("tplanlicencia.aspx", "101,0,11,,0,2026,UPD,20260331,S", Edit("EST", "11/05/2026", "15/05/2026", "18/05/2026", "5", "CO") + "&vPLIFECINICANT=20260504");
				var row = db.Rows("SELECT TLicId, PLiEstado, PLiFecInic, PLiFecFin, PLiDias, PLiAceptad, PLiObsSupe FROM PlanLice WHERE PLiCorrel = 11").Single();
				Assert.Equal(new object[] { "EST", "CO", "2026-05-11 00:00:00", "2026-05-15 00:00:00", 5L, "S", "Ok" }, row);
			}
		}

		/// <summary>
		/// Cases in order: a year other than 2026; an end before the start; a reintegro equal to
		/// the end; a start before the 20260331 closing in the query; and a non-existent day.
		/// </summary>
		[Theory]
		[InlineData("06/07/2025", "17/07/2025", "20/07/2025", "deben ser del año 2026")]
		[InlineData("17/07/2026", "06/07/2026", "20/07/2026", "no puede ser anterior a la fecha de inicio")]
		[InlineData("06/07/2026", "17/07/2026", "17/07/2026", "reintegro debe ser posterior")]
		[InlineData("02/03/2026", "06/03/2026", "09/03/2026", "período ya liquidado")]
		[InlineData("31/02/2026", "06/03/2026", "09/03/2026", "no es una fecha válida")]
		public void DatesOutsideTheRulesAreRefused(string ini, string fin, string rein, string message)
		{
			using (var db = new TestDatabase(Types, People, Leave))
			{
				var r = PageRequest.Run("tplanlicencia.aspx", "101,0,0,LA,20,2026,INS,20260331,S", Edit("LA", ini, fin, rein, "10"));
				Assert.Contains(message, r.Text);
				Assert.DoesNotContain("o.gxPopUpReturn(v)", r.Body);
				// Only the seeded row may remain after a refusal.
				Assert.Single(db.Rows("SELECT 1 FROM PlanLice"));
			}
		}

		[Fact]
		public void ATypeTheSupervisorMayNotManageIsRefused()
		{
			using (var db = new TestDatabase(Types, People, Leave))
			{
				var r = PageRequest.Run("tplanlicencia.aspx", "101,0,0,LA,20,2026,INS,20260331,S", Edit("EST", "06/07/2026", "17/07/2026", "20/07/2026", "10"));
				Assert.Contains("No tiene permiso para este tipo de licencia", r.Text);
				Assert.Single(db.Rows("SELECT 1 FROM PlanLice"));
			}
		}

		[Fact]
		public void FormaceptacionFillsTheModelAndSendsItBackAsAnAttachment()
		{
			using (new TestDatabase(Types, People, Leave))
			{
				byte[] model = Encoding.UTF8.GetBytes("Yo, [FunApeNom] ([FunId]), acepto la [TLicDes] del [PLiFecInicio] al [PLiFecFin], [PLiDias] días, reintegro [PLiFecReintegro].");
				// Bracketed names in the model are replaced with the fields of leave 11 and
				// employee 101.
				var r = PageRequest.Upload("formaceptacion.aspx", "11,101,doc;*.txt;*.rtf,Seleccione formulario modelo", "vMODELO", "modelo.txt", model, "_EventName", "ENTER.");
				Assert.Equal(302, r.Status);
				string location = r.Header("Location");
				Assert.Contains("apdownload.aspx?", location);
				// Only the name=value part of Set-Cookie is sent, so the download runs in the
				// session that produced the file.
				var file = PageRequest.Run("apdownload.aspx", location.Substring(location.IndexOf('?') + 1), null, r.Header("Set-Cookie").Split(';')[0]);
				Assert.Contains("FormularioAceptacion.txt", file.Header("Content-Disposition"));
				Assert.Equal("Yo, GOMEZ, LUIS (101), acepto la Licencia anual del 04/05/2026 al 15/05/2026, 10 días, reintegro 18/05/2026.", Encoding.UTF8.GetString(file.Bytes));
			}
		}

		[Fact]
		public void FormaceptacionRefusesAModelOfAnotherKind()
		{
			using (new TestDatabase(Types, People, Leave))
			{
				var r = PageRequest.Upload("formaceptacion.aspx", "11,101,doc;*.txt;*.rtf,Modelo", "vMODELO", "modelo.pdf", new byte[] { 37, 80, 68, 70 }, "_EventName", "ENTER.");
				Assert.Contains("El formulario modelo debe ser de tipo doc, txt, rtf", r.Text);
			}
		}

		/// <summary>
		/// Writes the export's header row, then the given rows. A 10-character string with '-' at
		/// index 4 becomes a DateTime in dd/MM/yy. Shorter rows leave their trailing cells empty.
		/// </summary>
		static byte[] Sheet(params object[][] rows)
		{
			using (var package = new OfficeOpenXml.ExcelPackage())
			{
				var sheet = package.Workbook.Worksheets.Add("Sheet1");
				string[] header = { "Nº funcionario", "Apellidos y nombres", "Calendario", "Tipo", "Total", "Días", "Fecha inicio", "Fecha fin", "Fecha reintegro", "Estado", "Aceptada", "Observación funcionario", "Observación supervisor" };
				for (int c = 0; c < header.Length; c++)
					sheet.Cells[1, c + 1].Value = header[c];
				for (int r = 0; r < rows.Length; r++)
					for (int c = 0; c < rows[r].Length; c++)
					{
						sheet.Cells[r + 2, c + 1].Value = rows[r][c] is string d && d.Length == 10 && d[4] == '-' ? DateTime.Parse(d) : rows[r][c];
						if (sheet.Cells[r + 2, c + 1].Value is DateTime)
							sheet.Cells[r + 2, c + 1].Style.Numberformat.Format = "dd/MM/yy";
					}
				return package.GetAsByteArray();
			}
		}

		[Fact]
		public void ImportCreatesAndUpdatesTheYearRowsAndReportsTheSkippedOnes()
		{
			using (var db = new TestDatabase(Types, People, Leave, "INSERT INTO FuncAlta (FunId, FunAL) VALUES (101, 0), (102, 0)"))
			{
				// Row numbers count the header as row 1. Rows 4 to 7 must be skipped with their
				// messages.
				byte[] xlsx = Sheet(
					new object[] { 101, "GOMEZ, LUIS", "Montevideo", "Licencia anual", 20, 10, "2026-05-04", "2026-05-15", "2026-05-18", "Confirmada", "Aceptada", "", "" },
					new object[] { 101, "", "", "", 0, 5, "2026-08-03", "2026-08-07", "2026-08-10", "Solicitud", "", "Invierno", "" },
					new object[] { 999, "NADIE", "", "Licencia anual", 20, 5, "2026-06-01", "2026-06-05", "2026-06-08", "Solicitud" },
					new object[] { 102, "RODRIGUEZ, MARIA", "", "Licencia rara", 0, 5, "2026-06-01", "2026-06-05", "2026-06-08", "Solicitud" },
					new object[] { 102, "", "", "Licencia anual", 20, 5, "2025-06-02", "2025-06-06", "2025-06-09", "Solicitud" },
					new object[] { 102, "", "", "Licencia anual", 20, 5, "2026-03-02", "2026-03-06", "2026-03-09", "Solicitud" },
					new object[] { 102, "", "", "Estudio", 10, 3, "2026-09-07", "2026-09-09", "2026-09-10", "Aceptada", "Examen", "" });
				var r = PageRequest.Upload("planlicenciaimportacion.aspx", "2026,20260331", "vARCHIVO", "PlanLicencia.xlsx", xlsx, "_EventName", "ENTER.");
				// The seven data rows split as 2 created, 1 updated and 4 skipped.
				Assert.Contains("Licencias creadas: 2, actualizadas: 1, filas omitidas: 4", r.Text);
				Assert.Contains("Fila 4: el funcionario 999 no existe", r.Text);
				Assert.Contains("Fila 5: el tipo de licencia 'Licencia rara' no existe", r.Text);
				Assert.Contains("Fila 6: las fechas no son del año 2026", r.Text);
				Assert.Contains("Fila 7: la fecha de inicio es anterior al cierre 31/03/2026", r.Text);
				var rows = db.Rows("SELECT PLiCorrel, FunId, TLicId, PLiFecInic, PLiDias, PLiEstado, PLiAceptad, PLiObsFun, PLiAnioGoz FROM PlanLice ORDER BY PLiCorrel");
				// Row 2 matches leave 11 by employee, type and start date, so it is updated in
				// place rather than inserted.
				Assert.Equal(new object[] { 11L, 101L, "LA", "2026-05-04 00:00:00", 10L, "CO", "S", "", 2026L }, rows[0]);
				Assert.Equal(new object[] { 12L, 101L, "LA", "2026-08-03 00:00:00", 5L, "SO", "N", "Invierno", 2026L }, rows[1]);
				Assert.Equal(new object[] { 13L, 102L, "EST", "2026-09-07 00:00:00", 3L, "N", "S", "Examen", 2026L }, rows[2]);
				Assert.Equal(3, rows.Count);
			}
		}
	}
}
