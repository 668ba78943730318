namespace PrideZa.ModelCoordinator.Renderer;

using Common.MeshGeometry;
using Common.Presentation3D.ViewModels;
using Common.Renderer.Adapter;
using Common.Renderer.Core;

// One ball marker; the radius is supplied by the caller.
internal static class Balls
{
	private const int Segments = 20;

	public static void Describe(Description description, int id, double radius, System.Numerics.Vector4 color, CategoryMask categories, bool wanted)
	{
		description.Part(
			id,
			Key(radius),
			radius,
			Build,
			CoordinateSystem.Default, color, categories, Material.Lit, SizeOnScreen.Default, true, wanted);
	}

	private static MeshKey Key(double radius)
	{
		var key = new MeshKeyBuilder("ball");
		// Radius and segment count form the mesh key, so balls of equal size share one mesh, and
		// another size or tessellation gets its own.
		key.Add(radius, 1e-6);
		key.Add(Segments);
		return key.Build();
	}

	// The sphere is centred at the origin; the position carries the world centre.
	private static MeshData Build(double radius) => Meshes.ToMeshData(Primitives.Sphere(radius, Segments, 0u));
}
