using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Welding;
using Tekla.Structures.Solid;
using TS = Tekla.Structures;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Reads the weld and the welded parts as the types the core works on.
	/// </summary>
	internal static class WeldGeometryReader
	{
		/// <summary>
		/// The runs of the atomic weld. A weld that is not a plain weld, or that goes
		/// around, is read from its line geometries. Everything else, and anything
		/// with no line geometry, is the straight line along the weld's coordinate
		/// system.
		/// </summary>
		internal static IReadOnlyList<WeldSegment> ReadSegments(BaseWeld weld, CoordinateSystem cs)
		{
			var origin = ToVector(cs.Origin);
			var axisX = ToVector(cs.AxisX);

			// Only a weld that is not a plain Weld, or one that goes around, is read from its
			// geometries. A plain weld that is not around always takes the straight line.
			if (!(weld is Weld) || weld.AroundWeld)
			{
				var segments = new List<WeldSegment>();
				var areas = weld.GetWeldGeometries();
				if (areas != null)
				{
					foreach (var item in areas)
					{
						// Only line-position geometries that have polygons give runs. Anything
						// else is passed over.
						if (item is not WeldGeometry geometry
							|| geometry.Position != WeldSeamPositionEnum.Lines
							|| geometry.Polygons == null)
						{
							continue;
						}

						foreach (var polygon in geometry.Polygons)
						{
							if (polygon is not Polygon section)
							{
								continue;
							}

							// Polygon points are local to the weld's coordinate system.
							// FromPolygon carries them into model space by its origin and axes.
							segments.AddRange(WeldLineSegments.FromPolygon(
								origin, axisX, ToVector(cs.AxisY), ToVectors(section.Points)));
						}
					}
				}

				// If no geometry gave a run, this falls through to the straight line, so the
				// result is never empty.
				if (segments.Count > 0)
				{
					return segments;
				}
			}

			// The run is centred on the origin and as long as AxisX itself.
			return new[] { WeldLineSegments.Straight(origin, axisX) };
		}

		/// <summary>
		/// Every face of the solid, each with its normal and every loop's vertices
		/// in order.
		/// </summary>
		internal static List<WeldSolidFace> ReadFaces(TS.Model.Solid solid)
		{
			var faces = new List<WeldSolidFace>();
			// A null solid gives no faces. ReadVertices then returns nothing, and the fillet side
			// decision reports no weld solid.
			if (solid == null)
			{
				return faces;
			}

			var faceEnumerator = solid.GetFaceEnumerator();
			while (faceEnumerator.MoveNext())
			{
				var face = faceEnumerator.Current;
				if (face == null)
				{
					continue;
				}

				var loops = new List<IReadOnlyList<WeldVector>>();
				var loopEnumerator = face.GetLoopEnumerator();
				while (loopEnumerator.MoveNext())
				{
					var loop = loopEnumerator.Current;
					if (loop == null)
					{
						continue;
					}

					var vertices = new List<WeldVector>();
					var vertexEnumerator = loop.GetVertexEnumerator();
					while (vertexEnumerator.MoveNext())
					{
						var vertex = vertexEnumerator.Current;
						if (vertex != null)
						{
							vertices.Add(ToVector(vertex));
						}
					}

					// A loop with fewer than three vertices, even none, is still kept here. The
					// line derivation drops such loops.
					loops.Add(vertices);
				}

				faces.Add(new WeldSolidFace(
					new WeldVector(face.Normal.X, face.Normal.Y, face.Normal.Z), loops));
			}

			return faces;
		}

		/// <summary>Every vertex the solid has.</summary>
		internal static IReadOnlyList<WeldVector> ReadVertices(TS.Model.Solid solid)
		{
			var vertices = new List<WeldVector>();
			foreach (var face in ReadFaces(solid))
			{
				foreach (var loop in face.Loops)
				{
					vertices.AddRange(loop);
				}
			}

			return vertices;
		}

		/// <summary>
		/// The plate's thickness where the part is a plate - a contour plate or a
		/// beam with a PL profile - read from its WIDTH report property; zero where
		/// it is not a plate or the property cannot be read.
		/// </summary>
		internal static double PlateThickness(ModelObject part)
		{
			// A null profile counts as not a plate. The PL prefix is matched in any case, so a
			// profile starting "pl" is a plate too.
			bool isPlate = part is ContourPlate
				|| (part is Beam beam
					&& (beam.Profile?.ProfileString ?? string.Empty).StartsWith("PL", StringComparison.OrdinalIgnoreCase));
			double width = 0;
			// WIDTH is read only for plates. A failed read also gives zero, the same as a
			// non-plate.
			return !isPlate || !part.GetReportProperty("WIDTH", ref width) ? 0 : width;
		}

		/// <summary>
		/// The weld's intermittence as the core reads it.
		/// </summary>
		internal static WeldIntermittentKind IntermittentKindOf(BaseWeld weld)
		{
			// Every other intermittent type is read as continuous.
			return weld.IntermittentType switch
			{
				BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT => WeldIntermittentKind.Chain,
				BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT => WeldIntermittentKind.Staggered,
				_ => WeldIntermittentKind.Continuous
			};
		}

		private static WeldVector ToVector(Point point) => new WeldVector(point.X, point.Y, point.Z);

		private static WeldVector ToVector(Vector vector) => new WeldVector(vector.X, vector.Y, vector.Z);

		private static IReadOnlyList<WeldVector> ToVectors(ArrayList points)
		{
			var vectors = new List<WeldVector>();
			// Entries that are not Points are skipped, so the result can be shorter than the list.
			foreach (var point in points)
			{
				if (point is Point p)
				{
					vectors.Add(ToVector(p));
				}
			}

			return vectors;
		}
	}
}
