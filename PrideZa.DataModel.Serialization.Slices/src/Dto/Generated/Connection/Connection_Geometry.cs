// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Geometry;

internal sealed class MemberDto_v1 : EntityDto
{
    public override string TypeId => "connection-member";

    public override int Version => 1;

    public bool IsBearing { get; set; }
    public MemberModelType ModelType { get; set; }
    public MemberForcesIn ForcesIn { get; set; }
    public double ForcesPosition { get; set; }
    public double ForcesPositionBegin { get; set; }
    public bool ForcesPositionPerSide { get; set; }
    /// <summary>Recorded <c>ForcesFaceMember</c> reference.</summary>
    public Guid? ForcesFaceMember { get; set; }
    public double? TheoreticalLengthY { get; set; }
    public double? TheoreticalLengthZ { get; set; }
    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    public GeometricType GeometricType { get; set; }
    public MemberDefinitionType DefinedBy { get; set; }
    public double Direction { get; set; }
    public double Pitch { get; set; }
    public double Rotation { get; set; }
    public ValueDto Offset { get; set; }
    public MemberAlignment Align { get; set; }
    /// <summary>Recorded <c>AlignedPlate</c> reference.</summary>
    public Guid? AlignedPlate { get; set; }
    /// <summary>Recorded <c>RelatedPlate</c> reference.</summary>
    public Guid? RelatedPlate { get; set; }
    public ValueDto AxisX { get; set; }
    public ValueDto AxisY { get; set; }
    public ValueDto AxisZ { get; set; }
    public ConnectedBy ConnectedBy { get; set; }
}

internal sealed class MemberPlateReferenceDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-plate-reference";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    public int PlateIndex { get; set; }
    public PlateSide Side { get; set; }
}

internal sealed class PlateDto_v1 : EntityDto
{
    public override string TypeId => "connection-plate";

    public override int Version => 1;

    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public double Thickness { get; set; }
    public List<ValueDto> ShapeOperations { get; set; }
}
