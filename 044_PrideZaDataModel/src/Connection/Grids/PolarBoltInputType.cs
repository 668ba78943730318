namespace PrideZa.DataModel.Connection.Grids;

/// <summary>
/// How the positions of a radial grid are given: by the number of fasteners on each radius, or by the
/// angles between them. The converters of several editor versions name the two ways differently, so
/// each has its aliases.
/// </summary>
public enum PolarBoltInputType
{
    /// <summary>
    /// Radii and the number of fasteners on each.
    /// </summary>
    ByCount,

    /// <summary>
    /// Radii and the angles between fasteners.
    /// </summary>
    ByAngle,

    CountAndRadii = ByCount,
    Counts = ByCount,
    Numbers = ByCount,
    Repeating = ByCount,
    RadiiAndAngles = ByAngle,
    Angles = ByAngle,
    ByWidth = ByAngle,
    Individual = ByAngle,
}
