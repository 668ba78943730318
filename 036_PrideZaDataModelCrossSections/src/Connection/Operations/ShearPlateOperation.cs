/*
 * Describes a shear plate between Member and RelatedMember, with its plate, gap, overlap and
 * offsets, an optional notch, and the welds and bolt grid that fasten it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A plate welded to a member and bolted to the web of another [m].
/// </summary>
public record ShearPlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberTargetBase? RelatedMember
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// MemberPlateIndex is a plain int; the record does not check it against the plates of the
    /// member.
    /// </summary>
    public int MemberPlateIndex { get; init; }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public ConnectionType ConnectionType { get; init; }

    public Location Position { get; init; }

    public double Gap { get; init; }

    public double Overlap { get; init; }

    public double OffsetTop { get; init; }

    public double OffsetBottom { get; init; }

    /// <summary>
    /// Notch is a flag beside NotchOffset, and NotchOffset is stored even when Notch is false.
    /// </summary>
    public bool Notch { get; init; }

    public double NotchOffset { get; init; }

    public double Height { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    /// <summary>
    /// PlateWeld, MemberWeld and the bolt grid below are each nullable, so any mix of them may be
    /// set together with ConnectionType.
    /// </summary>
    [Aggregate]
    public WeldData? PlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? MemberWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
