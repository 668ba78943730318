using System.Numerics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Renderer
{
	/// <summary>
	/// A straight line through a member's centre - the reference line.
	/// </summary>
	/// <remarks>
	/// A two-point line is a unit segment stretched over its two points, which coincides with the line exactly but
	/// makes every such line the same mesh.
	/// </remarks>
	internal static class MemberReferenceLine
	{
		private static readonly Point3D[] UnitSegment = { new(0, 0, 0), new(1, 0, 0) };
		private static readonly MeshKey UnitSegmentKey = Meshes.PolylineKey(UnitSegment);

		public static void Describe(Description description, int id, AdapterContext context, Point3D[] line,
			LineDash dash, Vector4 color, bool thick, CategoryMask categories, bool wanted)
		{
			// A thick line is width 3, any other width 1.
			var material = context.Line(thick ? 3 : 1, dash);
			if (line.Length == 2)
			{
				// AxisX is the unnormalised difference, so the unit segment's (1, 0, 0) lands on
				// line[1]. From (2, 0, 0) to (2, 5, 0) it is (0, 5, 0).
				var onto = CoordinateSystem.Default with { Origin = line[0], AxisX = line[1] - line[0] };
				description.Part(id, UnitSegmentKey, UnitSegment, points => Meshes.Polyline(points),
					onto, color, categories, material, SizeOnScreen.Default, true, wanted);
				return;
			}

			// Any other point count keys on its own points, so each such polyline builds its own
			// mesh.
			description.Part(id, Meshes.PolylineKey(line), line, points => Meshes.Polyline(points),
				CoordinateSystem.Default, color, categories, material, SizeOnScreen.Default, true, wanted);
		}
	}
}
