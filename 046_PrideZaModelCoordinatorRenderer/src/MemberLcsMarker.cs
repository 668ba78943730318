using System.Linq;
using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.Styles;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Renderer
{
	/// <summary>
	/// The three arrows at a member's origin, pointing down its local axes and labelled X, Y and Z.
	/// </summary>
	/// <remarks>
	/// The three arrow meshes are only three different parts - identical up to orientation - so their part ids
	/// are counted backwards from <c>firstArrowPart</c>: X is then the first of them. The letters
	/// sit a little past each arrow's tip.
	/// </remarks>
	internal static class MemberLcsMarker
	{
		private const uint PartId = 0;

		// The markers share one arrow mesh - only three placements differ.
		private static readonly MeshKey ArrowKey = NewArrowKey();

		private static readonly string[] Letters = { "X", "Y", "Z" };

		// An arrow that follows the colour each axis has everywhere in the application (planes, handles, sketch viewer).
		private static readonly Vector4[] Colors =
		{
			ColorVectors.Of(LcsAxisColors.AxisX),
			ColorVectors.Of(LcsAxisColors.AxisY),
			ColorVectors.Of(LcsAxisColors.AxisZ),
		};

		// The arrow mesh points down its local x; each placement turns that onto the global x, y or z.
		private static readonly CoordinateSystem[] ArrowAxes =
		{
			Axes(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1)),
			Axes(new Vector3D(0, 1, 0), new Vector3D(-1, 0, 0), new Vector3D(0, 0, 1)),
			Axes(new Vector3D(0, 0, 1), new Vector3D(0, 1, 0), new Vector3D(-1, 0, 0)),
		};

		// Each letter sits a little past its arrow's tip.
		private static readonly Vector3D[] LetterOffsets = { new(0.144, 0, 0), new(0, 0.144, 0), new(0, 0, 0.144) };
		private static readonly TextFormat LetterFormat = new("Tahoma", 17f / 1.5f);
		private static readonly LabelStyle[] LetterStyles =
			Colors.Select(color => new LabelStyle { TextColor = color }).ToArray();

		public static Point3D MemberOrigin { get; } = new(-0.3, 0, 0);

		public static void Describe(Description description, int firstArrowPart, int firstLetterLabel, Point3D origin,
			CategoryMask categories, bool shown, bool memberHidden)
		{
			// the letters show with the arrows, but not while the member is hidden
			var lettersShown = shown && !memberHidden;
			// Letters, Colors, ArrowAxes, LetterOffsets and LetterStyles are indexed together, so
			// they must stay three long and in X, Y, Z order.
			for (var i = 0; i < Letters.Length; i++)
			{
				// Arrow parts take firstArrowPart and the two ids below it, while labels take
				// firstLetterLabel and the two ids above it. Callers must keep both ranges free.
				description.Part(firstArrowPart - i, ArrowKey, Arrow, ArrowAxes[i] with { Origin = origin }, Colors[i], categories,
					Material.Lit, SizeOnScreen.Default, false, shown);
				description.Label(firstLetterLabel + i, Letters[i], LetterFormat, true, origin + LetterOffsets[i],
					LetterStyles[i], categories, lettersShown);
			}
		}

		private static MeshKey NewArrowKey()
		{
			var key = new MeshKeyBuilder("lcs arrow");
			// 0.12 and 3 mirror the length and the last Cylinder and Cone argument in Arrow.
			// Change them together so a changed mesh gets a new key.
			key.Add(0.12, 1e-6);
			key.Add(3);
			return key.Build();
		}

		private static MeshData Arrow()
		{
			const double length = 0.12;
			// With length 0.12 the head is 0.036, the shaft 0.084 and scale 0.0012, so the cone's
			// first argument is 0.012, ten times the cylinder's.
			const double head = length * 0.3;
			const double shaft = length - head;

			var scale = shaft / 70;

			// A thin shaft and a head wide enough to point at.
			var parts = new[]
			{
				Primitives.Cylinder(scale, shaft, 3, 0u),
				Primitives.Cone(scale * 10, 0, head, 3, 0u).Transformed(
					Matrix44.Translation(0, 0, shaft)),
			};
			var solid = Solid.Merge(parts);

			// The solids are built along their own z; turn them to point down the mesh's x.
			var oriented = Matrix44.FromAxes(new Point3D(), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1), new Vector3D(1, 0, 0));
			return Meshes.ToMeshData(solid.Transformed(oriented));
		}

		private static CoordinateSystem Axes(Vector3D axisX, Vector3D axisY, Vector3D axisZ)
			=> new() { Origin = new Point3D(), AxisX = axisX, AxisY = axisY, AxisZ = axisZ };
	}
}
