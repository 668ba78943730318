using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A cut of a member by another member, a plate or a work plane.
/// </summary>
public record CutOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        set => SetRef(value);
    }

    [Aggregate]
    public TargetBase? CutBy
    {
        get => GetRefNullable<TargetBase>();
        set => SetRef(value);
    }

    public CuttingMethod CuttingMethod { get; set; }

    public CuttingPlane CuttingPlane { get; set; }

    public CuttingDirection Direction { get; set; }

    public double Offset { get; set; }

    /// <summary>
    /// True when the cut member is first extended up to the cutting object.
    /// </summary>
    public bool ExtendMember { get; set; }

    [Aggregate]
    public WeldData? WebsWeld
    {
        get => GetRefNullable<WeldData>();
        set => SetRef(value);
    }

    [Aggregate]
    public WeldData? FlangesWeld
    {
        get => GetRefNullable<WeldData>();
        set => SetRef(value);
    }
}
