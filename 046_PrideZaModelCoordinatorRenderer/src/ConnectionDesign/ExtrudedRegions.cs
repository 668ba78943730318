/*
 * Extrudes a 2D region along Z by a depth, moves it to a bottom offset, then applies the part cuts
 * and converts the result to mesh data. Key is built from every input Build reads, with a 1e-6
 * tolerance on lengths. An outline that fails to extrude gives an empty solid.
 */
using System;
using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.Styles;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     A plate&#39;s outline extruded through its plane, starting at its bottom offset.
/// </summary>
internal static class ExtrudedRegions
{
    private const uint PartId = 0;

    public static MeshKey Key(in Inputs inputs)
    {
        var builder = new MeshKeyBuilder("extruded region");
        builder.Add(inputs.Bottom, 1e-6);
        builder.Add(inputs.Depth, 1e-6);
        // The outline and the cuts enter the key, so changing either gives a different key.
        MeshKeys.Add(ref builder, inputs.Geometry);
        PartCuts.AddTo(ref builder, inputs.Cuts);
        return builder.Build();
    }

    public static MeshData Build(Inputs inputs)
    {
        Solid solid;
        try
        {
            // The extrusion spans z 0 to Depth before the shift; PlateRenderer passes Bottom -t/2
            // and Depth t, so a plate of thickness 10 spans -5 to 5.
            solid = Extrusion
                .Extrude(
                    Polygon2D.FromRegion(inputs.Geometry, 0.3490658503988659),
                    new Vector3D(0, 0, inputs.Depth),
                    PartId)
                .Transformed(Matrix44.Translation(0, 0, inputs.Bottom));
        }
        catch (ArgumentException)
        {
            // An outline that cannot be extruded leaves nothing to show; the part stays empty.
            solid = Solid.Merge([]);
        }

        // Cuts are applied after the shift, and an empty solid still passes through them.
        return Meshes.ToMeshData(PartCuts.Apply(solid, inputs.Cuts, PartId));
    }

    public readonly record struct Inputs(
        Region2D Geometry,
        double Bottom,
        double Depth,
        PartCut[] Cuts);
}
