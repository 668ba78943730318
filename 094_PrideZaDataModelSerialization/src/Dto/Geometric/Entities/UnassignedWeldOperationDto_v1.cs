using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

/// <summary>
/// A weld operation of the geometric model; the welded targets and the weld are held as ids.
/// </summary>
internal sealed class UnassignedWeldOperationDto_v1 : EntityDto
{
    public override string TypeId => "unassigned-weld-operation";

    public override int Version => 1;

    public string? Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>MemberOrPlate</c> reference.</summary>
    public Guid? MemberOrPlate { get; set; }
    /// <summary>Recorded <c>SecondPlate</c> reference.</summary>
    public Guid? SecondPlate { get; set; }
    public WeldPlacement Placement { get; set; }
    public List<int>? FirstPlateEdgeIndex { get; set; }
    public int SecondPlateEdgeIndex { get; set; }
    /// <summary>Recorded <c>Weld</c> reference.</summary>
    public Guid? Weld { get; set; }
}
