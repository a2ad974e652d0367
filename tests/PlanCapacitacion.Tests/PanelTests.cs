/*
 * Signs in as an employee by writing the global session entry, then drives the supervisor panel as
 * a browser would. Each step scrapes the posted-back fields from the previous page's HTML, lets
 * the test change some of them, names the event and posts again. Every test gets its own database
 * built from db/sample.sql. The assertions check the HTML, the grid's row count and, for state
 * changes, the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Http;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// The panel as the site runs it: a request goes in through the handler factory of web.config, the HTML comes out.
	public class PanelTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test starts from a fresh copy of the
		/// sample data, which Dispose deletes again.
		/// </summary>
		readonly TestDatabase db = new TestDatabase(File.ReadAllText(TestDatabase.RepoFile("db/sample.sql")));

		public void Dispose()
		{
			db.Dispose();
		}

		static string SignIn(int funId)
		{
			// The session holds sdtGlobal XML with only FunId set and Base empty. The opening GET
			// then renders the panel for that employee.
			new GxWebSession(null).Set("global", "<sdtGlobal xmlns=\"GenteAGv2\"><FunId>" + funId + "</FunId><Base></Base></sdtGlobal>");
			return Send("GET", null);
		}

		static string Send(string method, Dictionary<string, string> form)
		{
			var body = new StringBuilder();
			// Each pair is URL-encoded and the pairs are joined with "&", as in
			// "vANIO=2026&vFUNIDF=102".
			if (form != null)
				foreach (var f in form)
					body.Append(body.Length > 0 ? "&" : "").Append(HttpUtility.UrlEncode(f.Key)).Append('=').Append(HttpUtility.UrlEncode(f.Value));
			// Every request goes to planlicenciasupervisor.aspx with no query, and a GET sends no
			// body at all.
			return PageRequest.Run("planlicenciasupervisor.aspx", "", method == "GET" ? null : body.ToString()).Body;
		}

		// What the browser posts back: hidden fields, text fields and the selected options of the page.
		static Dictionary<string, string> Form(string html)
		{
			var form = new Dictionary<string, string>();
			// Only matches inputs whose name attribute comes before value. Entities are decoded so
			// values post back as the user saw them.
			foreach (Match m in Regex.Matches(html, "<input type=\"(?:hidden|text)\"[^>]*?name=\"([^\"]*)\"[^>]*?value=\"([^\"]*)\""))
				form[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(m.Groups[2].Value);
			// Without Singleline a select must sit on one line to be found. A select with no
			// selected option posts "", leaving that filter empty.
			foreach (Match m in Regex.Matches(html, "<select id=\"[^\"]*\" name=\"([^\"]*)\"[^>]*>(.*?)</select>"))
			{
				Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
				form[m.Groups[1].Value] = sel.Success ? HttpUtility.HtmlDecode(sel.Groups[1].Value) : "";
			}
			return form;
		}

		static string Event(string html, string evt, Action<Dictionary<string, string>> fill = null)
		{
			var form = Form(html);
			// fill runs after scraping, so it overrides scraped values. The event name is set
			// last, so fill cannot change it.
			fill?.Invoke(form);
			// Grid events carry the row number as a suffix, as in "E'ELIMINAR'.0002".
			form["_EventName"] = evt;
			return Send("POST", form);
		}

		static string Text(string html)
		{
			return HttpUtility.HtmlDecode(html);
		}

		static int Rows(string html)
		{
			// Each grid row carries one gxrow attribute, so the count equals the number of visible
			// rows.
			return Regex.Matches(html, "gxrow=\"").Count;
		}

		[Fact]
		public void OpeningShowsTheFiltersForTheEnabledYearsAndAnEmptyGrid()
		{
			string html = SignIn(100);
			Assert.Contains("<title>Supervisar licencias</title>", html);
			Assert.Contains("<option value=\"2026\" selected>2026</option>", html);
			Assert.Contains("<option value=\"2024\">2024</option>", html);
			Assert.DoesNotContain("<option value=\"2023\"", html);
			Assert.Contains("id=\"TBGRUPOLICENCIA\"", html);
			Assert.Contains("name=\"vTLICIDF\"", html);
			Assert.Equal(0, Rows(html));
		}

		[Fact]
		public void RenovarLoadsThePlanOfTheSupervisedEmployeesAndTheEmployeeFilterNarrowsIt()
		{
			string page = SignIn(100);
			string all = Event(page, "E'RENOVAR'.");
			// Twelve rows plus "Página 1 de 2" mean the first page is full and more rows follow.
			// The single-employee result fits on one page, so no pager text appears.
			Assert.Equal(12, Rows(all));
			Assert.Contains("Página 1 de 2", Text(all));
			Assert.DoesNotContain("COMPRAS", all);

			// The second post starts from the loaded page, so the other filters keep their values.
			string one = Event(all, "E'RENOVAR'.", f => f["vFUNIDF"] = "102");
			Assert.Contains("RODRIGUEZ, MARIA", one);
			Assert.DoesNotContain("FERNANDEZ, JUAN", one);
			Assert.DoesNotContain("Página", Text(one));
		}

		[Fact]
		public void NextPageShowsTheRestOfTheRows()
		{
			string all = Event(SignIn(100), "E'RENOVAR'.");
			string next = Event(all, "EGRIDPLANLICENCIA_NEXTPAGE.");
			Assert.Contains("Página 2 de 2", Text(next));
			Assert.Contains(">SILVA, LAURA<", next);
			Assert.DoesNotContain(">FERNANDEZ, JUAN<", next);
		}

		[Fact]
		public void DeletingAConfirmedLeaveFromItsRowIsRefused()
		{
			string one = Event(SignIn(100), "E'RENOVAR'.", f => f["vFUNIDF"] = "102");
			// The tempered pattern stops at the next gxrow, so "Confirmada" must lie in the same
			// row whose four-digit number is captured. Singleline lets a row span lines.
			Match confirmed = Regex.Match(one, "gxrow=\"(\\d{4})\">(?:(?!gxrow=).)*?Confirmada", RegexOptions.Singleline);
			Assert.True(confirmed.Success);
			string html = Event(one, "E'ELIMINAR'." + confirmed.Groups[1].Value);
			Assert.Contains("No puede eliminar una licencia confirmada.", Text(html));
		}

		[Fact]
		public void ChoosingTheAnnualTypeShowsConDiasPendientes()
		{
			string page = SignIn(100);
			Assert.Contains("id=\"TBCONDIASPENDIENTES\" class=\"Label\" style=\"display:none;\"", page);
			string annual = Event(page, "EVTLICIDF.ISVALID.", f => f["vTLICIDF"] = "LA");
			Assert.Contains("id=\"TBCONDIASPENDIENTES\" class=\"Label\">", annual);
		}

		[Fact]
		public void ConDiasPendientesKeepsTheEmployeesWhoseOwnDaysDifferFromTheTotal()
		{
			db.Execute("UPDATE PlanLice SET PLiDias = 3 WHERE PLiCorrel = 23");
			string html = Event(SignIn(100), "E'RENOVAR'.", f => { f["vTLICIDF"] = "EST"; f["vCONDIASPENDIENTES"] = "true"; });
			// 102 planned 3 of 5 days, 101, 103 and 105 none (no dates); 104 and 106 all 5
			Assert.Equal(4, Rows(html));
			Assert.Contains(">RODRIGUEZ, MARIA<", html);
			Assert.Contains(">GOMEZ, LUIS<", html);
			Assert.DoesNotContain(">LOPEZ, CARLA<", html);
		}

		[Fact]
		public void ConfirmingASolicitedLeaveAsksAndThenConfirmsIt()
		{
			string one = Event(SignIn(100), "E'RENOVAR'.", f => f["vFUNIDF"] = "101");
			// Finds the row of the leave dated 04/05/26, which is still in state SO.
			Match solicited = Regex.Match(one, "gxrow=\"(\\d{4})\">(?:(?!gxrow=).)*?04/05/26", RegexOptions.Singleline);
			// This first post only opens the confirm popup; the database must stay unchanged until
			// the answer arrives.
			string asked = Event(one, "E'CONFIRMADA'." + solicited.Groups[1].Value);
			Assert.Contains("confirm.aspx?", asked);
			Assert.Equal("SO", db.Rows("SELECT PLiEstado FROM PlanLice WHERE PLiCorrel = 19")[0][0]);
			// ERFR with vRESPUESTA=S plays the popup's answer coming back. Only then does the
			// state become CO and an audit row appear.
			string answered = Event(asked, "ERFR.", f => f["vRESPUESTA"] = "S");
			Assert.Equal("CO", db.Rows("SELECT PLiEstado FROM PlanLice WHERE PLiCorrel = 19")[0][0]);
			Assert.NotEmpty(db.Rows("SELECT * FROM Auditori WHERE AudDescrip LIKE '%Estado = CO%'"));
			// A later refresh shows the new state in the grid.
			Assert.Contains("Confirmada", Event(answered, "ERFR."));
		}

		[Fact]
		public void DatesOutsideTheYearAndBadDatesGiveTheirMessages()
		{
			string page = SignIn(100);
			string outside = Event(page, "E'RENOVAR'.", f => f["vPLIFECINICIOF"] = "01/01/25");
			Assert.Contains("La fechas Desde/Hasta deben ser del año 2026", Text(outside));
			string bad = Event(page, "E'RENOVAR'.", f => f["vPLIFECFINF"] = "45/13/26");
			// An impossible date such as 45/13/26 is reported by naming the field.
			Assert.Contains("PLi Fec Fin F", bad);
		}

		[Fact]
		public void AnEmployeeWhoSupervisesNobodyCannotUseThePanel()
		{
			string html = SignIn(101);
			// Without MAINFORM or vANIO in the output, the panel was never rendered.
			Assert.DoesNotContain("MAINFORM", html);
			Assert.DoesNotContain("vANIO", html);
		}
	}
}
