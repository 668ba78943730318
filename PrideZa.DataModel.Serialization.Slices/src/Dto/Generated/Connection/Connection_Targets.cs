// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Targets;

/// <summary>
/// Each target DTO in this file is an entity DTO with exactly one Guid? reference, and some add an
/// int PlateIndex. This one records its reference under SourceOperation rather than Operation.
/// </summary>
internal sealed class ConcreteBlockTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-concrete-block-target";

    public override int Version => 1;

    /// <summary>Recorded <c>SourceOperation</c> reference.</summary>
    public Guid? SourceOperation { get; set; }
}

internal sealed class MemberPlateTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-plate-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>
    /// PlateIndex is an int beside the Member reference. It defaults to 0, so a DTO whose index was
    /// never set reads as index 0.
    /// </summary>
    public int PlateIndex { get; set; }
}

internal sealed class MemberTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
}

/// <summary>
/// TypeId keeps the full type name in kebab case, so NegativeVolumeMemberPlateTarget gives
/// "connection-negative-volume-member-plate-target".
/// </summary>
internal sealed class NegativeVolumeMemberPlateTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-negative-volume-member-plate-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    public int PlateIndex { get; set; }
}

internal sealed class NegativeVolumeMemberTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-negative-volume-member-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
}

internal sealed class PlateTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-plate-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    /// <summary>
    /// Has the same fields as NegativeVolumeMemberPlateTargetDto_v1,
    /// StiffeningMemberPlateTargetDto_v1 and StubMemberPlateTargetDto_v1. Only the class and its
    /// TypeId tell them apart.
    /// </summary>
    public int PlateIndex { get; set; }
}

internal sealed class StiffeningMemberPlateTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-stiffening-member-plate-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    public int PlateIndex { get; set; }
}

internal sealed class StiffeningMemberTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-stiffening-member-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    /// <summary>
    /// RemainingPart is the only member among the targets that is neither a reference nor an index.
    /// It holds the ConnectedBy enum from the Geometry namespace imported above.
    /// </summary>
    public ConnectedBy RemainingPart { get; set; }
}

internal sealed class StubMemberPlateTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-stub-member-plate-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
    public int PlateIndex { get; set; }
}

internal sealed class StubMemberTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-stub-member-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
}

/// <summary>
/// Has the same single Operation field as NegativeVolumeMemberTargetDto_v1 and
/// StubMemberTargetDto_v1, so only the class and TypeId differ.
/// </summary>
internal sealed class WorkPlaneTargetDto_v1 : EntityDto
{
    public override string TypeId => "connection-work-plane-target";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference.</summary>
    public Guid? Operation { get; set; }
}
