using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Scene inputs for a weld: beads, strips and hatch lines.
/// </summary>
public sealed class WeldSceneGeometry
{
    public required string Name { get; init; }

    /// <summary>
    /// Beads and Strips must be set but may be empty lists. Hatch defaults to an empty list when it
    /// is not set.
    /// </summary>
    public required IReadOnlyList<WeldBead> Beads { get; init; }

    public required IReadOnlyList<WeldStrip> Strips { get; init; }

    /// <summary>
    /// Copied into WeldViewModel3D.IsContact, which is init-only there.
    /// </summary>
    public bool IsContact { get; init; }

    /// <summary>
    /// Hatch lines of the weld.
    /// </summary>
    public IReadOnlyList<LineSegment3D> Hatch { get; init; } = [];
}

/// <summary>
/// Weld bead given by its begin and end points.
/// </summary>
/// <param name="Begin">Points at the beginning of the bead.</param>
/// <param name="End">Points at the end of the bead.</param>
public sealed record WeldBead(IReadOnlyList<Point3D> Begin, IReadOnlyList<Point3D> End);

/// <summary>
/// Strip of a weld between two sides, optionally marked as self-intersecting.
/// </summary>
public sealed record WeldStrip(IReadOnlyList<Point3D> Side1, IReadOnlyList<Point3D> Side2, bool SelfIntersecting = false);
