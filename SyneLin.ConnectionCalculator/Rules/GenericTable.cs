using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// A table of values by a row name and a numeric column, such as bolt preloads by grade
	/// (rows "8.8", "10.9") and nominal diameter in metres (columns).
	/// </summary>
	public class GenericTable<T>
	{
		private readonly Dictionary<string, SortedDictionary<double, T>> rows = new Dictionary<string, SortedDictionary<double, T>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Relative tolerance within which a column value matches a column of the table.</summary>
		public double ColumnTolerance { get; set; } = 1e-6;

		public void Add(string row, double column, T value)
		{
			ArgumentNullException.ThrowIfNull(row);
			if (!rows.TryGetValue(row, out SortedDictionary<double, T> columns))
			{
				columns = new SortedDictionary<double, T>();
				rows.Add(row, columns);
			}

			columns[column] = value;
		}

		public IEnumerable<string> Rows => rows.Keys;

		/// <summary>The value of the row at the column (matched within the tolerance); false when the table has none.</summary>
		public bool TryGetValue(string row, double column, out T value)
		{
			value = default;
			if (row == null || !rows.TryGetValue(row, out SortedDictionary<double, T> columns))
			{
				return false;
			}

			foreach (KeyValuePair<double, T> entry in columns)
			{
				if (Math.Abs(entry.Key - column) <= ColumnTolerance * Math.Max(1.0, Math.Abs(column)))
				{
					value = entry.Value;
					return true;
				}
			}

			return false;
		}
	}
}
