using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

/// <summary>
/// A cut operation of the geometric model; the member, the cutting object and the welds are held as ids.
/// </summary>
internal sealed class UnassignedCutOperationDto_v1 : EntityDto
{
    public override string TypeId => "unassigned-cut-operation";

    public override int Version => 1;

    public string? Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference: the member target that is cut.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>CutBy</c> reference: the target that cuts.</summary>
    public Guid? CutBy { get; set; }
    public CuttingMethod CuttingMethod { get; set; }
    public CuttingPlane CuttingPlane { get; set; }
    public CuttingDirection Direction { get; set; }
    public double Offset { get; set; }
    public bool ExtendMember { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
}
