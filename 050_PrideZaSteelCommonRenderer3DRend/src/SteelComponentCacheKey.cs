using System.Globalization;
using System.Text;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
	/// <summary>
	/// Keys for cached geometry, appended straight onto the caller's builder.
	/// </summary>
	internal static class SteelComponentCacheKey
	{
		/// <summary>
		/// Outline, openings, arc points - every number that decides the region's shape.
		/// </summary>
		public static StringBuilder AppendRegion(this StringBuilder key, Region2D region)
		{
			// Openings are keyed in their given order, so the same openings listed in another
			// order give a different key.
			AppendPolyLine(key, "_O", region.Outline);
			foreach (PolyLine2D opening in region.Openings)
				AppendPolyLine(key, "_H", opening);
			return key;
		}

		private static void AppendPolyLine(StringBuilder key, string prefix, PolyLine2D polyLine)
		{
			key.Append(prefix);
			AppendPoint(key, polyLine.StartPoint);
			foreach (Segment2D segment in polyLine.Segments)
			{
				if (segment is ArcSegment2D arc)
				{
					// The arc's middle point goes into the key because its endpoints alone do not
					// fix its bulge. 'A' and 'L' keep arcs and lines apart.
					key.Append('A');
					AppendPoint(key, arc.IntermedPoint);
				}
				else
				{
					key.Append('L');
				}

				AppendPoint(key, segment.EndPoint);
			}
		}

		private static void AppendPoint(StringBuilder key, Point2D point)
		{
			// Points that round alike to five decimals give the same key. Invariant culture keeps
			// the key free of locale.
			key.Append('(')
			   .Append(point.X.ToString("0.#####", CultureInfo.InvariantCulture))
			   .Append(',')
			   .Append(point.Y.ToString("0.#####", CultureInfo.InvariantCulture))
			   .Append(')');
		}
	}
}
