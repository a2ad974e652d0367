/*
 * Checks the spreadsheet export and the download procedures. The export test builds a grid of
 * three plan rows, runs planlicenciatoxlsx and opens the new file in the temp folder with EPPlus
 * to check header, values, formats and state labels. The submit test drives xlsopen, xlschar and
 * xlssave in the background on one document, polling for each result. The download tests run
 * pdownload and apdownload inside an HttpContext set up by Respond and inspect the response.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using OfficeOpenXml;
using Xunit;

namespace PlanCapacitacion.Tests
{
	public class ExcelTests
	{
		const string XlsxType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

		/// <summary>
		/// Every row shares calendar, type and totals; the end date is start + 13 days, so an item
		/// starting on the 8th ends on the 21st.
		/// </summary>
		static SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem Item(IGxContext context, int funId, string nombre, string estado, string aceptada, DateTime inicio, DateTime reintegro)
		{
			var item = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
			item.gxTpr_Funid = funId;
			item.gxTpr_Funapenom = nombre;
			item.gxTpr_Calferdsc = "General";
			item.gxTpr_Tlicdes = "Licencia anual";
			item.gxTpr_Totaldias = 20;
			item.gxTpr_Plidias = 10;
			item.gxTpr_Plifecinicio = inicio;
			item.gxTpr_Plifecfin = inicio.AddDays(13);
			item.gxTpr_Plifecreintegro = reintegro;
			item.gxTpr_Pliestado = estado;
			item.gxTpr_Pliaceptada = aceptada;
			item.gxTpr_Pliobsfun = "obs fun " + funId;
			item.gxTpr_Pliobssuper = "obs sup " + funId;
			return item;
		}

		/// <summary>
		/// Creates the folder gettemp names so listing and writing in it work even on a first run.
		/// </summary>
		static string TempStorage(IGxContext context)
		{
			string tmp;
			new gettemp(context).execute(out tmp);
			Directory.CreateDirectory(tmp);
			return tmp;
		}

		[Fact]
		public void PlanLicenciaToXlsxWritesHeaderAndEveryGridRow()
		{
			var context = new GxContext();
			string tmp = TempStorage(context);
			// Files already there are excluded later, so the Except finds exactly the one this
			// export wrote.
			var before = Directory.GetFiles(tmp, "PlanLicencia_*.xlsx");
			var grid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>(context, "SDTPlanLicenciaGridItem", "GenteAGv2");
			grid.Add(Item(context, 101, "Pérez, Ana", "SO", "S", new DateTime(2024, 1, 8), new DateTime(2024, 1, 22)), 0);
			grid.Add(Item(context, 102, "Gómez, Luis", "CO", "N", new DateTime(2024, 3, 4), new DateTime(2024, 3, 18)), 0);
			grid.Add(Item(context, 103, "Sosa, Eva", "N", "N", new DateTime(2024, 7, 1), DateTime.MinValue), 0);

			new planlicenciatoxlsx(context).execute(grid);

			string file = Directory.GetFiles(tmp, "PlanLicencia_*.xlsx").Except(before).Single();
			// The export sends the browser on to apdownload through wjLoc.
			Assert.Contains("apdownload.aspx?", context.wjLoc);
			using (var package = new ExcelPackage(new FileInfo(file)))
			{
				var sheet = package.Workbook.Worksheets.First();
				Assert.Equal(new[] { "Nº funcionario", "Apellidos y nombres", "Calendario", "Tipo", "Total", "Días", "Fecha inicio", "Fecha fin",
					"Fecha reintegro", "Estado", "Aceptada", "Observación funcionario", "Observación supervisor" },
					Enumerable.Range(1, 13).Select(c => sheet.Cells[1, c].Text).ToArray());
				Assert.True(sheet.Cells[1, 1].Style.Font.Bold);
				// Header plus three rows, thirteen columns.
				Assert.Equal(4, sheet.Dimension.End.Row);
				Assert.Equal(13, sheet.Dimension.End.Column);

				// Numeric cells come back as doubles, hence the d suffix.
				Assert.Equal(101d, sheet.Cells[2, 1].Value);
				Assert.Equal("Pérez, Ana", sheet.Cells[2, 2].Text);
				Assert.Equal("General", sheet.Cells[2, 3].Text);
				Assert.Equal("Licencia anual", sheet.Cells[2, 4].Text);
				Assert.Equal(20d, sheet.Cells[2, 5].Value);
				Assert.Equal(10d, sheet.Cells[2, 6].Value);
				Assert.Equal(new DateTime(2024, 1, 8), sheet.Cells[2, 7].GetValue<DateTime>());
				Assert.Equal("dd/MM/yy", sheet.Cells[2, 7].Style.Numberformat.Format);
				Assert.Equal("08/01/24", sheet.Cells[2, 7].Text);
				Assert.Equal(new DateTime(2024, 1, 21), sheet.Cells[2, 8].GetValue<DateTime>());
				Assert.Equal(new DateTime(2024, 1, 22), sheet.Cells[2, 9].GetValue<DateTime>());
				// SO shows as Solicitud, CO as Confirmada and N as empty; S in Aceptada shows as
				// Aceptada, N as empty.
				Assert.Equal("Solicitud", sheet.Cells[2, 10].Text);
				Assert.Equal("Aceptada", sheet.Cells[2, 11].Text);
				Assert.Equal("obs fun 101", sheet.Cells[2, 12].Text);
				Assert.Equal("obs sup 101", sheet.Cells[2, 13].Text);
				Assert.False(sheet.Cells[2, 1].Style.Font.Bold);

				Assert.Equal(102d, sheet.Cells[3, 1].Value);
				Assert.Equal("Confirmada", sheet.Cells[3, 10].Text);
				Assert.Equal("", sheet.Cells[3, 11].Text);

				Assert.Equal(103d, sheet.Cells[4, 1].Value);
				Assert.Equal(new DateTime(2024, 7, 1), sheet.Cells[4, 7].GetValue<DateTime>());
				// A reintegro of DateTime.MinValue leaves the cell without a value.
				Assert.Null(sheet.Cells[4, 9].Value);
				Assert.Equal("", sheet.Cells[4, 10].Text);
				Assert.Equal("obs sup 103", sheet.Cells[4, 13].Text);
			}
			File.Delete(file);
		}

		// Submitted, the cell is written and the workbook saved in the background: the caller keeps its document
		[Fact]
		public void SubmittedCellAndSaveKeepTheCallersDocument()
		{
			var context = new GxContext();
			var document = new GeneXus.Office.ExcelDocumentI();
			string file = Path.Combine(TempStorage(context), "submit-" + Guid.NewGuid().ToString("N") + ".xlsx");
			int row, col;
			short retN;
			string retMsg;
			new xlsopen(context).execute(ref document, file, out row, out col, out retN, out retMsg);
			// Kept to check that the submitted calls leave the caller's reference on this same
			// document.
			var opened = document;

			new xlschar(context).executeSubmit(ref document, ref row, ref col, 1, "", "Nº funcionario");
			Assert.Same(opened, document);
			// Waits up to five seconds for the background write, so the save sees the cell.
			for (int i = 0; i < 100 && document.get_Cells(1, 1, 1, 1).Text != "Nº funcionario"; i++)
				System.Threading.Thread.Sleep(50);
			new xlssave(context).executeSubmit(ref document, out retN, out retMsg);
			Assert.Same(opened, document);
			for (int i = 0; i < 100 && !File.Exists(file); i++)
				System.Threading.Thread.Sleep(50);
			// The file can appear before saving ends, so a short pause lets the write finish
			// before EPPlus reads it.
			System.Threading.Thread.Sleep(200);
			using (var package = new ExcelPackage(new FileInfo(file)))
				Assert.Equal("Nº funcionario", package.Workbook.Worksheets[1].Cells[1, 1].Text);
			File.Delete(file);
		}

		[Fact]
		public void XlsOpenOnABadPathGivesErrorCodeAndMessage()
		{
			var context = new GxContext();
			var document = new GeneXus.Office.ExcelDocumentI();
			// A folder named by a new GUID does not exist, so opening the workbook there fails.
			string bad = Path.Combine(Path.GetTempPath(), "no-such-dir-" + Guid.NewGuid().ToString("N"), "PlanLicencia.xlsx");
			int row, col;
			short retN;
			string retMsg;

			new xlsopen(context).execute(ref document, bad, out row, out col, out retN, out retMsg);

			Assert.NotEqual(0, retN);
			Assert.Contains(bad, retMsg);
			Assert.False(File.Exists(bad));
		}

		static HttpResponse Respond(Action send)
		{
			// The StringWriter-backed response and the apdownload.aspx request give the procedures
			// an HttpContext.Current to write to; finally clears it so no later test inherits it.
			var response = new HttpResponse(new StringWriter());
			HttpContext.Current = new HttpContext(new HttpRequest("apdownload.aspx", "http://127.0.0.1/apdownload.aspx", ""), response);
			try
			{
				send();
			}
			finally
			{
				HttpContext.Current = null;
			}
			return response;
		}

		[Fact]
		public void PdownloadSendsTheFileAsAttachmentTypedByItsExtension()
		{
			// GetTempFileName creates an empty file, which is enough for the procedure to find.
			string file = Path.GetTempFileName();
			string nomArch = "PlanLicencia.xlsx";

			// An empty content type lets the procedure take it from the .xlsx extension of
			// nomArch, which it leaves unchanged.
			var response = Respond(() => new pdownload(new GxContext()).execute(ref nomArch, "", file));

			Assert.Equal("PlanLicencia.xlsx", nomArch);
			Assert.Equal(200, response.StatusCode);
			Assert.Equal(XlsxType, response.ContentType);
			Assert.Equal("attachment; filename=\"PlanLicencia.xlsx\"", response.Headers["Content-Disposition"]);
			File.Delete(file);
		}

		[Fact]
		public void ApdownloadUsesTheGivenContentType()
		{
			string file = Path.GetTempFileName();
			string nomArch = "datos.xlsx";

			var response = Respond(() => new apdownload(new GxContext()).execute(ref nomArch, "text/csv", file));

			Assert.Equal("text/csv", response.ContentType);
			File.Delete(file);
		}

		[Fact]
		public void ApdownloadOfAMissingFileAnswersNotFound()
		{
			string nomArch = "PlanLicencia.xlsx";
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");

			var response = Respond(() => new apdownload(new GxContext()).execute(ref nomArch, "", missing));

			Assert.Equal(404, response.StatusCode);
			Assert.Null(response.Headers["Content-Disposition"]);
		}
	}
}
