// Stand-in for the GeneXus runtime: the ExcelDocument data type (GeneXus.Office.ExcelDocumentI, IExcelCells) over EPPlus 4.5.3.3.
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using OfficeOpenXml;

namespace GeneXus.Office
{
	public interface IExcelCells
	{
		string Text { get; set; }
		double Number { get; set; }
		DateTime Date { get; set; }
		string Font { get; set; }
		int Color { get; set; }
		double Size { get; set; }
		short Bold { get; set; }
		short Italic { get; set; }
		short Underline { get; set; }
	}

	// One workbook file; the work happens on its first sheet. ErrCode/ErrDescription keep the last failure
	// (0/"" after a successful Open): 1 could not open, 2 could not save.
	public class ExcelDocumentI
	{
		ExcelPackage package;
		ExcelWorksheet sheet;
		string dateFormat = "dd/MM/yy";
		string timeFormat = "";

		public short AutoFit { get; set; }
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";

		// Opens the workbook, or starts a new one that Save writes to that file.
		public short Open(string xlName)
		{
			Close();
			ErrCode = 0;
			ErrDescription = "";
			try
			{
				FileInfo file = new FileInfo(xlName);
				if (!file.Directory.Exists)
					throw new DirectoryNotFoundException("Could not find directory '" + file.DirectoryName + "'.");
				package = new ExcelPackage(file);
				sheet = package.Workbook.Worksheets.FirstOrDefault() ?? package.Workbook.Worksheets.Add("Sheet1");
			}
			catch (Exception e)
			{
				Close();
				return Fail(1, "Could not open file '" + xlName + "': " + e.Message);
			}
			return ErrCode;
		}

		public short Clear()
		{
			if (sheet != null && sheet.Dimension != null)
				sheet.Cells[sheet.Dimension.Address].Clear();
			return ErrCode;
		}

		public short Save()
		{
			if (package == null)
				return ErrCode;
			try
			{
				if (AutoFit != 0 && sheet.Dimension != null)
					sheet.Cells[sheet.Dimension.Address].AutoFitColumns();
				package.Save();
			}
			catch (Exception e)
			{
				return Fail(2, "Could not save file '" + package.File.FullName + "': " + (e.InnerException ?? e).Message);
			}
			return ErrCode;
		}

		public short Close()
		{
			if (package != null)
				package.Dispose();
			package = null;
			sheet = null;
			return ErrCode;
		}

		// Number format of the cells given a date: date part in the order dateFmt names (2 MDY, 3 DMY, else YMD),
		// year of 2 digits when lenDate is 8, time part (hours:minutes[:seconds]) when lenTime is not 0.
		public void SetDateFormat(IGxContext ctx, int lenDate, int lenTime, int ampmFmt, int dateFmt, string dSep, string tSep, string dtSep)
		{
			string year = lenDate > 8 ? "yyyy" : "yy";
			if (dateFmt == 3)
				dateFormat = "dd" + dSep + "MM" + dSep + year;
			else if (dateFmt == 2)
				dateFormat = "MM" + dSep + "dd" + dSep + year;
			else
				dateFormat = year + dSep + "MM" + dSep + "dd";
			timeFormat = "";
			if (lenTime > 0)
				timeFormat = dtSep + "hh" + tSep + "mm" + (lenTime > 5 ? tSep + "ss" : "") + (ampmFmt == 1 ? " AM/PM" : "");
		}

		public IExcelCells get_Cells(int row, int col, int height, int width)
		{
			return new ExcelCells(this, sheet.Cells[row, col, row + height - 1, col + width - 1]);
		}

		short Fail(short code, string message)
		{
			ErrCode = code;
			ErrDescription = message;
			return code;
		}

		class ExcelCells : IExcelCells
		{
			readonly ExcelDocumentI doc;
			readonly ExcelRange range;

			public ExcelCells(ExcelDocumentI doc, ExcelRange range)
			{
				this.doc = doc;
				this.range = range;
			}

			public string Text
			{
				get { return range.Text; }
				set { range.Value = value; }
			}

			public double Number
			{
				get { return Convert.ToDouble(range.Value ?? 0); }
				set { range.Value = value; }
			}

			// An empty date (DateTime.MinValue) leaves the cell empty: Excel has no day before 1900.
			public DateTime Date
			{
				get { return range.Value is DateTime ? (DateTime)range.Value : range.Value is double ? DateTime.FromOADate((double)range.Value) : DateTime.MinValue; }
				set
				{
					if (value == DateTime.MinValue)
					{
						range.Value = null;
						return;
					}
					range.Value = value;
					range.Style.Numberformat.Format = doc.dateFormat + (value.TimeOfDay != TimeSpan.Zero ? doc.timeFormat : "");
				}
			}

			public string Font
			{
				get { return range.Style.Font.Name; }
				set { range.Style.Font.Name = value; }
			}

			// GeneXus colors are RGB numbers (0xRRGGBB).
			public int Color
			{
				get { string argb = range.Style.Font.Color.Rgb; return string.IsNullOrEmpty(argb) ? 0 : Convert.ToInt32(argb, 16) & 0xFFFFFF; }
				set { range.Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(255, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF)); }
			}

			public double Size
			{
				get { return range.Style.Font.Size; }
				set { range.Style.Font.Size = (float)value; }
			}

			public short Bold
			{
				get { return (short)(range.Style.Font.Bold ? 1 : 0); }
				set { range.Style.Font.Bold = value != 0; }
			}

			public short Italic
			{
				get { return (short)(range.Style.Font.Italic ? 1 : 0); }
				set { range.Style.Font.Italic = value != 0; }
			}

			public short Underline
			{
				get { return (short)(range.Style.Font.UnderLine ? 1 : 0); }
				set { range.Style.Font.UnderLine = value != 0; }
			}
		}
	}
}
