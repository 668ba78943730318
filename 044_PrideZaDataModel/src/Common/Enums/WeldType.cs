namespace PrideZa.DataModel.Common.Enums;

/// <summary>
/// The kind of a weld. <see cref="Undefined"/> is the value of a weld whose kind is not set;
/// <see cref="NoWeld"/> marks a joint that is explicitly not welded.
/// </summary>
public enum WeldType
{
    Undefined,
    NoWeld,
    Fillet,

    /// <summary>A fillet on the other side of the edge than <see cref="Fillet"/>.</summary>
    FilletInv,
    DoubleFillet,
    Butt,
    Bevel,
    Plug,
    Tack,
    PartialPenetration,
    FullyMatted,
    FlareV,
    FlareBevel,
    ContactWeld,
    GrooveInFlangeFilletInWeb,
    GrooveSingleV,
    GrooveDoubleV,
    SingleWedge,
    DoubleWedge,

    /// <summary>Complete joint penetration groove weld (AISC).</summary>
    CJP,

    /// <summary>Partial joint penetration groove weld (AISC).</summary>
    PJP,
    ParallelFlank,
    Concave,
    Convex,
}
