using System.Linq;
using CI.Geometry3D;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
using PrideZa.Geometry;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Vector3D = PrideZa.Geometry.Vector3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
	/// <summary>
	/// The region as one <see cref="Polygon2D"/> (the region outline its ring, each opening a hole),
	/// pushed through <see cref="Extrusion.Extrude"/>. The frame of the outline's plane puts the loop
	/// into local 2D and places the mesh back at the model's own coordinates. A region that cannot be
	/// built gives null.
	/// </summary>
	internal static class RegionExtrusion
	{
		/// <summary>
		/// A hairline thickness, so that a planar region still gives a closed solid rather than a
		/// flat face.
		/// </summary>
		private const double PlanarThickness = 0.0001;

		public static Solid Extrude(IRegion3D region, CI.Geometry3D.Vector3D vector)
		{
			var frame = FrameOf(region.Outline);
			// The direction is given in model axes and turned into the outline's frame, because
			// the extrusion works in that local space.
			return Extrude(region, frame, frame.TransformToLCS(RendererEntity.VectorOf(vector)));
		}

		/// <summary>
		/// The planar region, extruded by a hairline thickness along the outline's normal.
		/// </summary>
		public static Solid Planar(IRegion3D region)
			=> Extrude(region, FrameOf(region.Outline), new Vector3D(0, 0, PlanarThickness));

		private static Solid Extrude(IRegion3D region, Matrix44 frame, Vector3D localVector)
		{
			try
			{
				var outline = Ring(region.Outline, frame);
				var openings = new System.Collections.Generic.List<System.Collections.Generic.IReadOnlyList<Point2D>>();
				// Openings with no area are dropped before the polygon is built. The outline is
				// not filtered, so a degenerate outline reaches the polygon, and any
				// ArgumentException there gives null.
				openings.AddRange(region.Openings.Select(o => Ring(o, frame)).Where(EnclosesArea));
				var polygon = new Polygon2D(outline, openings);
				// The mesh is built in the local 2D plane, then carried back to model coordinates
				// by the same frame.
				return Extrusion.Extrude(polygon, localVector, 0).Transformed(frame);
			}
			catch (System.ArgumentException)
			{
				return null;
			}
		}

		/// <summary>
		/// A ring with fewer than three distinct points, or with no area, encloses nothing.
		/// </summary>
		internal static bool EnclosesArea(Point2D[] ring)
			=> ring.Distinct().Count() >= 3 && new Polygon2D(ring).Area > 0;

		private static Matrix44 FrameOf(IPolyLine3D outline)
		{
			var normal = default(CI.Geometry3D.Vector3D);
			GeomOperation.GetNormal(outline, ref normal);
			// Origin at the first segment's start, Z along the outline's normal, so points on the
			// outline get local Z of zero.
			return Matrix44.FromNormal(RendererEntity.PointOf(outline[0].StartPoint), RendererEntity.VectorOf(normal));
		}

		private static Point2D[] Ring(IPolyLine3D polyline, Matrix44 frame)
			=> Chords.Of(polyline).Select(p => Local(frame, p)).ToArray();

		private static Point2D Local(Matrix44 frame, IPoint3D point)
		{
			var p = frame.TransformToLCS(RendererEntity.PointOf(point));
			// Local Z is dropped, so any point off the outline's plane is flattened onto it.
			return new Point2D(p.X, p.Y);
		}
	}
}
