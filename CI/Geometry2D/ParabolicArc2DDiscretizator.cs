using System;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// Divides a parabolic arc into straight parts: at least <see cref="NumberOfTiles"/> parts and
	/// enough that the tangent turns by no more than <see cref="Angle"/> degrees in one part.
	/// </summary>
	public class ParabolicArc2DDiscretizator
	{
		/// <summary>The most the tangent may turn in one part, in degrees.</summary>
		public double Angle { get; set; }

		/// <summary>The least number of parts.</summary>
		public int NumberOfTiles { get; set; }

		/// <summary>
		/// Appends to <paramref name="target"/> the points dividing <paramref name="segment"/>,
		/// which starts at <paramref name="startPoint"/>: the inner points and the end point.
		/// </summary>
		public void Discretize(Point startPoint, ISegment2D segment, Polygon2D target)
		{
			int parts = Math.Max(NumberOfTiles, 1);
			if (segment is ParabolicArcSegment2D parabolic && Angle > 0)
			{
				parts = Math.Max(parts, (int)Math.Ceiling(Math.Abs(parabolic.GetAngle(ref startPoint)) / Angle));
			}

			for (int i = 1; i < parts; i++)
			{
				target.Add(segment.GetPointOnSegment(ref startPoint, (double)i / parts));
			}

			target.Add(segment.EndPoint);
		}
	}
}
