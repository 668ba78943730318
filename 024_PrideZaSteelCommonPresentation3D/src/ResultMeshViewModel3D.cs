/*
 * Shows one filled result mesh snapshot as a scene item that cannot be selected, highlighted or
 * picked. The constructor copies the colour groups, mesh lines, line style, value probe and value
 * formatter from the geometry. It then places the item on the scene's default layer with the
 * default coordinate system.
 */
using System.Diagnostics.CodeAnalysis;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using System.Drawing;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Generic view-model for a filled result mesh snapshot.
/// </summary>
public class ResultMeshViewModel3D : ViewModel3DBase
{
    /// <summary>
    /// Marks that the constructor assigns every required property, so callers need no object
    /// initializer.
    /// </summary>
    [SetsRequiredMembers]
    public ResultMeshViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger, ResultMeshSceneGeometry mesh)
        : base(scene, logger)
    {
        Name = mesh.Name;
        ColorGroups = mesh.ColorGroups;
        MeshLines = mesh.MeshLines;
        MeshLineColor = mesh.MeshLineColor;
        MeshLineWeight = mesh.MeshLineWeight;
        ValueProbe = mesh.ValueProbe;
        FormatValue = mesh.FormatValue;
        Layer = scene.DefaultLayer;
        LCS = CoordinateSystem.Default;
    }

    public required string Name { get; init; }

    public required IReadOnlyList<ResultMeshColorGroup> ColorGroups { get; init; }

    public required IReadOnlyList<Point3D> MeshLines { get; init; }

    /// <summary>
    /// Getter-only, so the probe and the formatter are fixed by the constructor.
    /// </summary>
    public ResultMeshValueProbe ValueProbe { get; }

    public Func<double, string> FormatValue { get; }

    public Color? MeshLineColor { get; init; }

    public float? MeshLineWeight { get; init; }

    public override bool CanBeSelected => false;

    public override bool CanBeHighlighted => false;

    public override bool CanBePicked => false;

    public override string GetName() => Name;
}
