/*
 * Opens each popup page and the printed plan by class name through PageRequest. Parameters go as a
 * comma-separated query on a GET, or as a form with _EventName on a POST. Answers come back as a
 * script that builds v=[...] for the opener's gxPopUpReturn, and the tests match that script as
 * text. The database tests check rows before and after the request.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// The pages the panel opens (confirm, delete, the two pickers, the redirection) and the printed plan, each driven
	// through the handler factory by a GET (parameters as "?p1,p2,...") or a POST of its form.
	public class PopupPagesTests
	{
		/// <summary>
		/// Three employees, where 103 has FunActEgr 'E'. Attribute 5 holds each employee's leave
		/// group, and attribute 6 has one value for 101 only, so a picker for attribute 5 must not
		/// show it.
		/// </summary>
		const string Employees =
			"INSERT INTO Funciona (FunId, FunApeNom) VALUES (101,'GOMEZ, LUIS'),(102,'RODRIGUEZ, MARIA'),(103,'FERNANDEZ, JUAN');" +
			"INSERT INTO FuncAlta (FunId, FunAL, FunActEgr) VALUES (101,0,'A'),(102,0,'A'),(103,0,'E');" +
			"INSERT INTO FunAtrib (FunAId, FunADescri, FunATabla, FunATipo) VALUES (5,'Grupo de licencia','A','TX'),(6,'Horas','F','NU');" +
			"INSERT INTO FunAtrVa (FunId, FunAId, FunAL, FunAValor) VALUES (101,5,0,'VENTAS'),(102,5,0,'VENTAS'),(103,5,0,'COMPRAS'),(101,6,0,'OTRO');";

		[Fact]
		public void ConfirmReturnsTheAnswerToTheOpener()
		{
			// Posting E'SI'. or E'NO'. returns 'S' or 'N'. A GET with only the question shows the
			// form and returns nothing.
			Assert.Contains("v=['S']", Run(new confirm(), "", "vTITULO=&vPREGUNTA=x&_EventName=E'SI'."));
			Assert.Contains("v=['N']", Run(new confirm(), "", "vTITULO=&vPREGUNTA=x&_EventName=E'NO'."));
			string form = Run(new confirm(), ",¿Desea confirmar la licencia?,", null);
			Assert.Contains("¿Desea confirmar la licencia?", form);
			Assert.DoesNotContain("o.gxPopUpReturn(v)", form);
		}

		[Fact]
		public void ConfirmEliminaLicenciaDeletesTheRowOnlyOnSi()
		{
			using (var db = new TestDatabase("INSERT INTO PlanLice (PLiCorrel, TLicId, FunId, FunAL, PLiEstado) VALUES (11,'LA',101,0,'SO'),(12,'LA',101,0,'SO');"))
			{
				// E'NO'. leaves both rows in place; only E'SI'. deletes correl 11 and returns to
				// the opener.
				Run(new confirmeliminalicencia(), "", "vPLICORREL=11&vESSUPERVISOR=S&_EventName=E'NO'.");
				Assert.Equal(2, db.Rows("SELECT * FROM PlanLice").Count);
				string page = Run(new confirmeliminalicencia(), "", "vPLICORREL=11&vESSUPERVISOR=S&_EventName=E'SI'.");
				Assert.Contains("o.gxPopUpReturn(v)", page);
				// SQLite integers come back as long, hence 12L.
				Assert.Equal(12L, Assert.Single(db.Rows("SELECT PLiCorrel FROM PlanLice"))[0]);
			}
		}

		[Fact]
		public void SelFuncionarioListsActiveEmployeesAndReturnsTheChosenOne()
		{
			using (new TestDatabase(Employees))
			{
				// The query gives id 0 and N for vEGRESADOS; the test expects 103 to be left out.
				string list = Run(new selfuncionario(), "0,N,,", null);
				Assert.Contains("GOMEZ, LUIS", list);
				Assert.Contains("RODRIGUEZ, MARIA", list);
				Assert.DoesNotContain("FERNANDEZ", list);
				// The name filter "rod" keeps only RODRIGUEZ.
				Assert.DoesNotContain("GOMEZ", Run(new selfuncionario(), "", "vFUNID=0&vEGRESADOS=N&vFUNAPENOMF=rod&vFUNCARID="));
				// The grid field FUNID_0002 and the event suffix 0002 together name the chosen
				// row. The page returns its id and an empty second value.
				Assert.Contains("v=['102','']", Run(new selfuncionario(), "", "vFUNID=0&vEGRESADOS=N&vFUNCARID=&FUNID_0002=102&_EventName=E'SELECCIONAR'.0002"));
			}
		}

		[Fact]
		public void SelFunAtribCodListsTheValuesOfTheAttributeAndReturnsTheChosenOne()
		{
			using (new TestDatabase(Employees))
			{
				string list = Run(new selfunatribcod(), "5,", null);
				Assert.Contains("Grupo de licencia", list);
				// Splitting on "'SELECCIONAR" gives one piece more than there are occurrences, so
				// this checks for exactly two rows, with COMPRAS listed before VENTAS.
				Assert.Equal(2, list.Split(new[] { "'SELECCIONAR" }, StringSplitOptions.None).Length - 1);
				Assert.True(list.IndexOf("COMPRAS") < list.IndexOf("VENTAS"));
				Assert.DoesNotContain("OTRO", list);
				Assert.Contains("v=['5','VENTAS']", Run(new selfunatribcod(), "", "vFUNAID=5&vFUNAVALOR=&FUNAVALOR_0002=VENTAS&_EventName=E'SELECCIONAR'.0002"));
			}
		}

		[Fact]
		public void RedireccionOpensTheLinkAndGoesBackToTheSecond()
		{
			// The link is passed URL-encoded as the first parameter, and the page is expected to
			// show it decoded in the href.
			string page = Run(new redireccion(), HttpUtility.UrlEncode("aplanlicenciaimpreso.aspx?abc") + ",planlicenciasupervisor.aspx", null);
			Assert.Contains("href=\"aplanlicenciaimpreso.aspx?abc\"", page);
			Assert.Contains("href=\"planlicenciasupervisor.aspx\"", page);
			// a link out of the site goes back to the panel instead
			string other = Run(new redireccion(), HttpUtility.UrlEncode("https://example.com/") + "," + HttpUtility.UrlEncode("javascript:alert(1)"), null);
			Assert.DoesNotContain("example.com", other);
			Assert.DoesNotContain("javascript:alert", other);
			// Both refused links leave only the back link to the panel.
			Assert.Contains("href=\"planlicenciasupervisor.aspx\">Volver", other);
		}

		[Fact]
		public void APlanLicenciaImpresoPrintsTheRowsOfTheSessionWithTheFilters()
		{
			var grid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>(new GxContext(), "SDTPlanLicenciaGridItem", "GenteAGv2");
			var row = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem();
			row.gxTpr_Funid = 101;
			row.gxTpr_Funapenom = "GOMEZ, LUIS";
			row.gxTpr_Tlicdes = "Licencia anual";
			row.gxTpr_Plidias = 10;
			row.gxTpr_Plifecinicio = new DateTime(2026, 1, 5);
			row.gxTpr_Pliestado = "CO";
			grid.Add(row, 0);
			// The printed page reads its rows from the session under this key as
			// SDTPlanLicenciaGrid XML, so they must be stored before the request.
			new GxContext().GetSession().Set("PlanLicenciaImpreso.SDTPlanLicenciaGrid", grid.ToXml(false, true, "SDTPlanLicenciaGrid", ""));
			// The query supplies the year, the group and the state, with empty filters between
			// them. CO prints as Confirmada, and DateTime(2026, 1, 5) prints as 05/01/26.
			string output = PageRequest.Run("aplanlicenciaimpreso.aspx", "2026,VENTAS,,,,,CO").Body;
			Assert.Contains("Plan de licencias 2026", output);
			Assert.Contains("Grupo: VENTAS", output);
			Assert.Contains("Estado: Confirmada", output);
			Assert.Contains("<td>GOMEZ, LUIS</td><td>Licencia anual</td>", output);
			Assert.Contains("<td>05/01/26</td>", output);
		}

		static string Run(GXDataArea page, string query, string form)
		{
			// Only the page's type name is used; the factory creates its own instance from the
			// path. Apostrophes in event names such as E'SI'. are sent as %27, and the rest of the
			// form must already be urlencoded.
			return PageRequest.Run(page.GetType().Name + ".aspx", query, form == null ? null : form.Replace("'", "%27")).Body;
		}
	}
}
