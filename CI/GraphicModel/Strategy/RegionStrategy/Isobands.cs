using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CI.GraphicModel.Strategy.RegionStrategy
{
	/// <summary>One band of result values [MinValue, MaxValue] drawn in one colour.</summary>
	public sealed class Isoband
	{
		public Isoband(double minValue, double maxValue, Color color)
		{
			MinValue = minValue;
			MaxValue = maxValue;
			Color = color;
		}

		public double MinValue { get; }

		public double MaxValue { get; }

		public Color Color { get; }
	}

	/// <summary>The corners of one finite element with the result value at each of them.</summary>
	public sealed class IsobandElementValues
	{
		public IsobandElementValues(IReadOnlyList<double> coordinates, IReadOnlyList<double> values)
		{
			Coordinates = coordinates;
			Values = values;
		}

		/// <summary>x, y, z of each corner in turn.</summary>
		public IReadOnlyList<double> Coordinates { get; }

		/// <summary>The value at each corner, in the order of the corners.</summary>
		public IReadOnlyList<double> Values { get; }
	}

	/// <summary>Triangles of one band's colour.</summary>
	public sealed class IsobandTriangleGroup
	{
		public IsobandTriangleGroup(Color color, IReadOnlyList<double> coordinates)
		{
			Color = color;
			Coordinates = coordinates;
		}

		public Color Color { get; }

		/// <summary>x, y, z of each vertex in turn; three vertices make a triangle.</summary>
		public IReadOnlyList<double> Coordinates { get; }
	}

	/// <summary>
	/// The bands a result range is coloured in, and the cutting of finite elements into the triangles of each
	/// band. Bands run from blue (lowest values) to red (highest); check bands from green to red.
	/// </summary>
	public class Isobands
	{
		private static readonly Color Indigo = Color.FromArgb(255, 75, 0, 130);
		private static readonly Color Empty = Color.LightGray;
		private bool emptyIndigo;

		/// <summary>A set of bands planned for <paramref name="count"/> bands.</summary>
		public Isobands(int count)
		{
			BaseBands = new List<Isoband>(Math.Max(count, 0));
		}

		public bool DisplayLabelElement1D { get; set; }

		public bool DisplayLabelElement2D { get; set; }

		public bool DisplayLabelNodes { get; set; }

		/// <summary>The bands from the lowest values up.</summary>
		public List<Isoband> BaseBands { get; }

		/// <summary>The lowest band of the next <see cref="PrepareIsobandLimits"/> is drawn indigo, as the empty band.</summary>
		public void SetEmptyIndigo() => emptyIndigo = true;

		/// <summary>
		/// <paramref name="count"/> bands of equal width from <paramref name="min"/> to <paramref name="max"/>,
		/// coloured from blue to red; one band when the range is empty or the count below one.
		/// </summary>
		public void PrepareIsobandLimits(int count, double min, double max)
		{
			BaseBands.Clear();
			if (count < 1 || !(max > min))
			{
				BaseBands.Add(new Isoband(min, max, emptyIndigo ? Indigo : Rainbow(1.0)));
				return;
			}

			double step = (max - min) / count;
			for (int i = 0; i < count; i++)
			{
				double low = min + (step * i);
				double high = i == count - 1 ? max : low + step;
				Color color = i == 0 && emptyIndigo ? Indigo : Rainbow(count == 1 ? 1.0 : i / (double)(count - 1));
				BaseBands.Add(new Isoband(low, high, color));
			}
		}

		/// <summary>A red band for every value above the highest band.</summary>
		public void InsertEmptyRed()
		{
			double top = BaseBands.Count == 0 ? double.NegativeInfinity : BaseBands.Max(b => b.MaxValue);
			BaseBands.Add(new Isoband(top, double.PositiveInfinity, Color.Red));
		}

		/// <summary>
		/// A light grey band over [<paramref name="min"/>, <paramref name="max"/>] put at <paramref name="index"/>;
		/// the other bands give that range up, a band covering it on both sides is split in two.
		/// </summary>
		public void InsertEmptyIsoband(double min, double max, int index)
		{
			var kept = new List<Isoband>();
			foreach (Isoband band in BaseBands)
			{
				if (band.MaxValue <= min || band.MinValue >= max)
				{
					kept.Add(band);
					continue;
				}

				if (band.MinValue < min)
				{
					kept.Add(new Isoband(band.MinValue, min, band.Color));
				}

				if (band.MaxValue > max)
				{
					kept.Add(new Isoband(max, band.MaxValue, band.Color));
				}
			}

			BaseBands.Clear();
			BaseBands.AddRange(kept);
			BaseBands.Insert(Math.Clamp(index, 0, BaseBands.Count), new Isoband(min, max, Empty));
		}

		/// <summary>
		/// Bands of a plastic strain check from its levels: light grey below the lowest level, green to orange
		/// between the levels, red above the highest.
		/// </summary>
		public void PrepareCheckIsobandsStrain(IList<double> levels) => PrepareCheckBands(levels, Color.GreenYellow, Color.Orange);

		/// <summary>
		/// Bands of a stress check from its levels: light grey below the lowest level, blue to yellow between the
		/// levels, red above the highest.
		/// </summary>
		public void PrepareCheckIsobandsStress(IList<double> levels) => PrepareCheckBands(levels, Color.Blue, Color.Yellow);

		/// <summary>
		/// Cuts every element (a triangle, or a quadrangle split into four triangles around its centroid, which takes
		/// the mean of the corner values) along the band limits, the values running linearly over each triangle,
		/// and gives the triangles of each band that got any, in the order of the bands.
		/// </summary>
		public IReadOnlyList<IsobandTriangleGroup> SplitIntoTriangleGroups(IEnumerable<IsobandElementValues> elements)
		{
			var coordinates = BaseBands.Select(_ => new List<double>()).ToList();
			foreach (IsobandElementValues element in elements)
			{
				foreach (Corner[] triangle in Triangles(element))
				{
					for (int b = 0; b < BaseBands.Count; b++)
					{
						AddClipped(triangle, BaseBands[b], coordinates[b]);
					}
				}
			}

			var groups = new List<IsobandTriangleGroup>();
			for (int b = 0; b < BaseBands.Count; b++)
			{
				if (coordinates[b].Count > 0)
				{
					groups.Add(new IsobandTriangleGroup(BaseBands[b].Color, coordinates[b]));
				}
			}

			return groups;
		}

		private void PrepareCheckBands(IList<double> levels, Color from, Color to)
		{
			BaseBands.Clear();
			List<double> sorted = levels.OrderBy(v => v).ToList();
			if (sorted.Count == 0)
			{
				return;
			}

			BaseBands.Add(new Isoband(double.NegativeInfinity, sorted[0], Empty));
			for (int i = 0; i + 1 < sorted.Count; i++)
			{
				double share = sorted.Count == 2 ? 0.0 : i / (double)(sorted.Count - 2);
				BaseBands.Add(new Isoband(sorted[i], sorted[i + 1], Blend(from, to, share)));
			}

			BaseBands.Add(new Isoband(sorted[^1], double.PositiveInfinity, Color.Red));
		}

		/// <summary>Blue (0) through cyan, green and yellow to red (1).</summary>
		private static Color Rainbow(double share)
		{
			double hue = 240.0 * (1.0 - Math.Clamp(share, 0.0, 1.0));
			double x = 1.0 - Math.Abs((hue / 60.0 % 2.0) - 1.0);
			(double r, double g, double b) = hue switch
			{
				< 60 => (1.0, x, 0.0),
				< 120 => (x, 1.0, 0.0),
				< 180 => (0.0, 1.0, x),
				_ => (0.0, x, 1.0),
			};
			return Color.FromArgb(255, (int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
		}

		private static Color Blend(Color from, Color to, double share)
			=> Color.FromArgb(
				255,
				(int)Math.Round(from.R + ((to.R - from.R) * share)),
				(int)Math.Round(from.G + ((to.G - from.G) * share)),
				(int)Math.Round(from.B + ((to.B - from.B) * share)));

		private readonly record struct Corner(double X, double Y, double Z, double Value);

		private static IEnumerable<Corner[]> Triangles(IsobandElementValues element)
		{
			int count = Math.Min(element.Coordinates.Count / 3, element.Values.Count);
			var corners = new Corner[count];
			for (int i = 0; i < count; i++)
			{
				corners[i] = new Corner(element.Coordinates[i * 3], element.Coordinates[(i * 3) + 1], element.Coordinates[(i * 3) + 2], element.Values[i]);
			}

			if (count == 3)
			{
				yield return corners;
			}
			else if (count > 3)
			{
				var centroid = new Corner(
					corners.Take(4).Average(c => c.X),
					corners.Take(4).Average(c => c.Y),
					corners.Take(4).Average(c => c.Z),
					corners.Take(4).Average(c => c.Value));
				for (int i = 0; i < 4; i++)
				{
					yield return new[] { corners[i], corners[(i + 1) % 4], centroid };
				}
			}
		}

		private static void AddClipped(Corner[] triangle, Isoband band, List<double> coordinates)
		{
			List<Corner> polygon = Clip(triangle.ToList(), band.MinValue, true);
			polygon = Clip(polygon, band.MaxValue, false);
			for (int i = 1; i + 1 < polygon.Count; i++)
			{
				if (IsDegenerate(polygon[0], polygon[i], polygon[i + 1]))
				{
					continue;
				}

				foreach (Corner corner in new[] { polygon[0], polygon[i], polygon[i + 1] })
				{
					coordinates.Add(corner.X);
					coordinates.Add(corner.Y);
					coordinates.Add(corner.Z);
				}
			}
		}

		/// <summary>The part of the polygon where the value is at least (or at most) the limit.</summary>
		private static List<Corner> Clip(List<Corner> polygon, double limit, bool keepAbove)
		{
			if (double.IsInfinity(limit) || double.IsNaN(limit) || polygon.Count == 0)
			{
				return polygon;
			}

			bool Inside(Corner c) => keepAbove ? c.Value >= limit : c.Value <= limit;
			var result = new List<Corner>();
			for (int i = 0; i < polygon.Count; i++)
			{
				Corner current = polygon[i];
				Corner next = polygon[(i + 1) % polygon.Count];
				if (Inside(current))
				{
					result.Add(current);
				}

				if (Inside(current) != Inside(next))
				{
					double t = (limit - current.Value) / (next.Value - current.Value);
					result.Add(new Corner(
						current.X + ((next.X - current.X) * t),
						current.Y + ((next.Y - current.Y) * t),
						current.Z + ((next.Z - current.Z) * t),
						limit));
				}
			}

			return result;
		}

		private static bool IsDegenerate(Corner a, Corner b, Corner c)
		{
			double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z;
			double vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
			double cx = (uy * vz) - (uz * vy), cy = (uz * vx) - (ux * vz), cz = (ux * vy) - (uy * vx);
			return ((cx * cx) + (cy * cy) + (cz * cz)) <= 1e-30;
		}
	}
}
