using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.Styles;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     The upright cylinder that stands in for a fastener's shaft or cap, placed in the default
///     coordinate system with its origin moved along <c>Z</c>.
/// </summary>
internal static class Cylinders
{
    private const uint PartId = 0;

    /// <summary>
    /// The key must cover every field of Inputs that Build reads. A field left out here would let
    /// cylinders that differ in that field share one cached mesh.
    /// </summary>
    public static MeshKey Key(in Inputs inputs)
    {
        var builder = new MeshKeyBuilder("cylinder");
        builder.Add(inputs.Radius, 1e-6);
        builder.Add(inputs.Height, 1e-6);
        builder.Add(inputs.Slices);
        return builder.Build();
    }

    public static MeshData Build(Inputs inputs)
    {
        // Build reads only its inputs, so a mesh cached under the same key is interchangeable with
        // a fresh build.
        return Meshes.ToMeshData(Primitives.Cylinder(inputs.Radius, inputs.Height, inputs.Slices, PartId));
    }

    /// <summary>
    ///     Adds one upright cylinder whose origin sits <paramref name="along" /> above
    ///     <paramref name="at" />.
    /// </summary>
    public static void Upright(Description description, int id, Point3D at, double along, in Inputs cylinder, Vector4 color, bool wanted)
    {
        // Only the origin's Z is shifted by along; X and Y come from at, and the axes stay the
        // default ones, so the cylinder is always upright.
        description.Part(
            id,
            Key(in cylinder),
            cylinder,
            Build,
            CoordinateSystem.Default with { Origin = new Point3D(at.X, at.Y, at.Z + along) },
            color,
            SceneCategories.Physical,
            Material.Lit,
            SizeOnScreen.Default,
            pickable: true,
            wanted);
    }

    /// <param name="Radius">The cylinder&#39;s radius.</param>
    /// <param name="Height">The cylinder&#39;s height.</param>
    /// <param name="Slices">The segment count around its axis.</param>
    public readonly record struct Inputs(double Radius, double Height, int Slices);
}
