using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Lays out the fasteners of an operation's fastening (Windows target only, as it gives WPF points).
	/// </summary>
	public static class ConnectionFactory
	{
		/// <summary>
		/// The positions of the fasteners of a rectangular grid, one per fastener, moved by the top-left corner
		/// of <paramref name="rect"/>. Columns give X and rows give Y (see NumberGroupsHelper.ConvertToDoubles);
		/// the negative sets, or the positive ones mirrored when the grid is totally symmetric, lie on the
		/// negative side. A grid with rows but no columns (or the other way) lies on the axis; one with
		/// neither has no fasteners.
		/// </summary>
		public static IEnumerable<Point> CreateRectangularPoints(IFastening fastening, Rect rect)
		{
			List<double> xs = Positions(fastening.Cols, fastening.ColsNegative, fastening.ColsSymmetry);
			List<double> ys = Positions(fastening.Rows, fastening.RowsNegative, fastening.RowsSymmetry);
			if (xs.Count == 0 && ys.Count == 0)
			{
				yield break;
			}

			if (xs.Count == 0)
			{
				xs.Add(0.0);
			}

			if (ys.Count == 0)
			{
				ys.Add(0.0);
			}

			foreach (double y in ys)
			{
				foreach (double x in xs)
				{
					yield return new Point(rect.X + x, rect.Y + y);
				}
			}
		}

		private static List<double> Positions(SyneLin.OpenModel.Parameters.NumberGroups positive, SyneLin.OpenModel.Parameters.NumberGroups negative, Symmetry symmetry)
		{
			List<double> values = NumberGroupsHelper.ConvertToDoubles(positive);
			IEnumerable<double> mirrored = symmetry == Symmetry.Total ? values.ToList() : NumberGroupsHelper.ConvertToDoubles(negative);
			values.AddRange(mirrored.Select(value => -value));
			values.Sort();
			return values;
		}
	}
}
