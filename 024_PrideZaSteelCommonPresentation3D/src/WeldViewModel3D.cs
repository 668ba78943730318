/*
 * Shows one weld in the scene, built from a WeldSceneGeometry, and inherits highlight forwarding
 * to the scene from its base. Name and Beads pass through SetProperty and can be reassigned after
 * construction. Strips, Hatch and IsContact are init-only and are copied once in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// View-model of one weld in the scene.
/// </summary>
public class WeldViewModel3D : SteelComponentViewModel3DBase
{
    /// <summary>
    /// Remains unset until the constructor assigns Name from the geometry.
    /// </summary>
    private string name;
    private IReadOnlyList<WeldBead> beads = [];

    /// <summary>
    /// Strips of the weld.
    /// </summary>
    public IReadOnlyList<WeldStrip> Strips { get; init; } = [];

    /// <summary>
    /// Hatch lines of the weld.
    /// </summary>
    public IReadOnlyList<LineSegment3D> Hatch { get; init; } = [];

    /// <summary>
    /// Lets callers construct the weld without an initializer, because the constructor assigns Name
    /// and Beads.
    /// </summary>
    [SetsRequiredMembers]
    public WeldViewModel3D(ISteelComponentSceneViewModel3D scene, IIdeaStructuredLogger logger, WeldSceneGeometry weld)
        : base(scene, logger)
    {
        Name = weld.Name;
        LCS = CoordinateSystem.Default;
        Layer = scene.DefaultLayer;
        Beads = weld.Beads;
        Strips = weld.Strips;
        IsContact = weld.IsContact;
        Hatch = weld.Hatch;
    }

    public required string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public required IReadOnlyList<WeldBead> Beads
    {
        get => beads;
        set => SetProperty(ref beads, value);
    }

    public bool IsContact { get; init; }

    /// <summary>
    /// Null here; derived types override this to give the weld a fixed colour.
    /// </summary>
    public virtual Color? FixedColor => null;

    public override string GetName() => Name;
}
