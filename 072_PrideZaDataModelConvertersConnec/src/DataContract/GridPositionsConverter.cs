/*
 * Turns grouped coordinate rows into grid positions. Each row becomes an immutable list of value
 * and repeat-count pairs, and the order of rows and values is kept.
 */
using SyneLin.OpenModel.Parameters;
using PrideZa.DataModel.Connection.FastenerGeometries;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converts a <see cref="NumberGroups"/> selection into <see cref="GridPositions"/>.
	/// </summary>
	internal static class GridPositionsConverter
	{
		/// <summary>
		/// Converts a <see cref="NumberGroups"/> instance into <see cref="GridPositions"/>.
		/// </summary>
		/// <param name="numberGroups">Ordered coordinate rows to convert; may be <see langword="null"/>.</param>
		/// <returns>
		/// The converted grid positions. A <see langword="null"/> input collection is
		/// represented by an empty immutable value list.
		/// </returns>
		public static GridPositions ConvertFromNumberGroups(NumberGroups numberGroups)
		{
			// A null input gives an empty value list, never a null one.
			if (numberGroups == null)
				return new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty };

			// For example, a row of (Value 50, Count 3) and (Value 100, Count 1) becomes two
			// RepeatedValue entries, 50×3 and 100×1, in that order.
			ImmutableList<ImmutableList<RepeatedValue>> values = numberGroups
				.Select(row => row.Select(v => new RepeatedValue
				{
					Value = v.Value,
					RepeatCount = v.Count
				}).ToImmutableList())
				.ToImmutableList();

			return new GridPositions { Values = values };
		}
	}
}
