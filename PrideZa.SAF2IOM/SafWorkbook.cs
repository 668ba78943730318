using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// The sheets of a SAF workbook as rows of cells by column header: the first row of each sheet names
	/// the columns, every later row is one object.
	/// </summary>
	internal sealed class SafWorkbook
	{
		private readonly Dictionary<string, List<SafRow>> _sheets;

		private SafWorkbook(Dictionary<string, List<SafRow>> sheets) => _sheets = sheets;

		public static SafWorkbook Read(string path)
		{
			var sheets = new Dictionary<string, List<SafRow>>(StringComparer.OrdinalIgnoreCase);
			// Opened read-only with sharing, as the host may still hold the file it has just written.
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var workbook = new XLWorkbook(stream))
			{
				foreach (IXLWorksheet sheet in workbook.Worksheets)
				{
					IXLRange used = sheet.RangeUsed();
					var rows = new List<SafRow>();
					if (used != null)
					{
						var headers = used.FirstRow().Cells().Select(c => c.GetString().Trim()).ToList();
						foreach (IXLRangeRow row in used.Rows().Skip(1))
						{
							var cells = new Dictionary<string, XLCellValue>(StringComparer.OrdinalIgnoreCase);
							for (int i = 0; i < headers.Count; i++)
							{
								if (headers[i].Length > 0)
								{
									cells[headers[i]] = row.Cell(i + 1).Value;
								}
							}

							rows.Add(new SafRow(sheet.Name, cells));
						}
					}

					sheets[sheet.Name] = rows;
				}
			}

			return new SafWorkbook(sheets);
		}

		/// <summary>The rows of a sheet; none when the workbook lacks it.</summary>
		public IReadOnlyList<SafRow> Sheet(string name) =>
			_sheets.TryGetValue(name, out List<SafRow> rows) ? rows : (IReadOnlyList<SafRow>)Array.Empty<SafRow>();
	}

	/// <summary>One object of a SAF sheet.</summary>
	internal sealed class SafRow
	{
		private readonly string _sheet;
		private readonly Dictionary<string, XLCellValue> _cells;

		public SafRow(string sheet, Dictionary<string, XLCellValue> cells)
		{
			_sheet = sheet;
			_cells = cells;
		}

		/// <summary>The text of a cell; empty when the column is missing or blank.</summary>
		public string Text(string column) =>
			_cells.TryGetValue(column, out XLCellValue value) && !value.IsBlank
				? (value.IsNumber ? value.GetNumber().ToString(CultureInfo.InvariantCulture) : value.ToString().Trim())
				: string.Empty;

		/// <summary>A number, written either as a number or as invariant text; a missing one is refused.</summary>
		public double Number(string column)
		{
			if (_cells.TryGetValue(column, out XLCellValue value) && value.IsNumber)
			{
				return value.GetNumber();
			}

			string text = Text(column);
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)
				? number
				: throw new FormatException($"SAF sheet '{_sheet}': column '{column}' holds no number ('{text}').");
		}

		/// <summary>A number, or the fallback when the column is missing or blank.</summary>
		public double Number(string column, double fallback) => Text(column).Length == 0 ? fallback : Number(column);

		public Guid Id(string column) =>
			Guid.TryParse(Text(column), out Guid id)
				? id
				: throw new FormatException($"SAF sheet '{_sheet}': '{Text(column)}' in column '{column}' is no GUID.");
	}
}
