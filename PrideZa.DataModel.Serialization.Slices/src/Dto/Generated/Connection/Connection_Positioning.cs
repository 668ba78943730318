// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Positioning;

/// <summary>
/// Is an entity DTO, unlike the plate editor operations, which are value DTOs. It holds three angle
/// doubles beside five nested values typed as the ValueDto base, so each of those properties can
/// hold any ValueDto subclass, each carrying its own TypeId and Version.
/// </summary>
internal sealed class AddedMemberJointPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-added-member-joint-positioning";

    public override int Version => 1;

    public double AngleAlpha { get; set; }
    public double AngleBeta { get; set; }
    public double RotationRx { get; set; }
    public ValueDto InsertPoint { get; set; }
    public ValueDto Eccentricity { get; set; }
    /// <summary>
    /// PlacementDefinition holds the domain enum StiffeningMemberPlacement itself rather than a DTO
    /// of it, so this DTO shares that enum's definition with the domain.
    /// </summary>
    public StiffeningMemberPlacement PlacementDefinition { get; set; }
    public ValueDto AxisX { get; set; }
    public ValueDto AxisY { get; set; }
    public ValueDto AxisZ { get; set; }
}

internal sealed class AddedMemberOnMemberPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-added-member-on-member-positioning";

    public override int Version => 1;

    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    /// <summary>Recorded <c>OnPlate</c> reference.</summary>
    public Guid? OnPlate { get; set; }
    /// <summary>
    /// OnMember and OnPlate are both nullable, so a DTO can record either reference, both or
    /// neither. AddedMemberPlateIndex and PlateEdgeIndex are plain ints beside them and read 0 when
    /// never set.
    /// </summary>
    public int AddedMemberPlateIndex { get; set; }
    public PlateFunction MountType { get; set; }
    public Location MountLocation { get; set; }
    public int PlateEdgeIndex { get; set; }
    public double PositionX { get; set; }
    public double Rotation { get; set; }
    public double Pitch { get; set; }
    public ValueDto Eccentricity { get; set; }
}

/// <summary>
/// Holds the same fields as AddedMemberOnMemberPositioningDto_v1, minus OnMember and plus PositionY
/// beside PositionX.
/// </summary>
internal sealed class AddedMemberOnPlatePositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-added-member-on-plate-positioning";

    public override int Version => 1;

    /// <summary>Recorded <c>OnPlate</c> reference.</summary>
    public Guid? OnPlate { get; set; }
    public int AddedMemberPlateIndex { get; set; }
    public PlateFunction MountType { get; set; }
    public Location MountLocation { get; set; }
    public int PlateEdgeIndex { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double Rotation { get; set; }
    public double Pitch { get; set; }
    public ValueDto Eccentricity { get; set; }
}

internal sealed class ConcreteBlockPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-concrete-block-positioning";

    public override int Version => 1;

    /// <summary>
    /// Picks the concrete block by an int index, not by a Guid like the references elsewhere in
    /// this file. ConcreteSurface is also a plain int, not an enum.
    /// </summary>
    public int ConcreteBlockIndex { get; set; }
    public int ConcreteSurface { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double RotationAngle { get; set; }
}

internal sealed class CoordinateSystemPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-coordinate-system-positioning";

    public override int Version => 1;

    /// <summary>
    /// CoordinateSystem is the only member: a nested ValueDto that is null until set.
    /// </summary>
    public ValueDto CoordinateSystem { get; set; }
}

internal sealed class JointPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-joint-positioning";

    public override int Version => 1;

    public ValueDto Offset { get; set; }
    public ValueDto Rotation { get; set; }
}

internal sealed class MemberLcsPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-lcs-positioning";

    public override int Version => 1;

    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    public ValueDto Offset { get; set; }
    public ValueDto Rotation { get; set; }
    /// <summary>
    /// InputMethod holds a WorkPlaneMethod enum. NormalVector is stored beside it whatever
    /// InputMethod holds.
    /// </summary>
    public WorkPlaneMethod InputMethod { get; set; }
    public ValueDto NormalVector { get; set; }
}

internal sealed class MemberPositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-positioning";

    public override int Version => 1;

    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    /// <summary>
    /// Uses the member names Function and Location where the added-member DTOs use MountType and
    /// MountLocation for the same enum types, PlateFunction and Location.
    /// </summary>
    public int PlateOnMemberIndex { get; set; }
    public PlateFunction Function { get; set; }
    public Location Location { get; set; }
    public double PositionX { get; set; }
    public double Pitch { get; set; }
    public double RotationAngle { get; set; }
}

internal sealed class PlateOnPlatePositioningDto_v1 : EntityDto
{
    public override string TypeId => "connection-plate-on-plate-positioning";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    public int PlateIndex { get; set; }
    public PlateFunction Function { get; set; }
    public Location Location { get; set; }
    public int PlateEdgeIndex { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double Pitch { get; set; }
    public double RotationAngle { get; set; }
}
