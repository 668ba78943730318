/*
 * Defines the version-1 DTO shapes in which the common library references, nodes and weld data are
 * written. Each DTO pairs a fixed type id with version 1 and holds the plain members that its
 * mapper copies. A nested value is held as a ValueDto, and a reference to another entity is held
 * as a nullable id. Entity DTOs do not declare Id; their mappers set it, so it comes from
 * EntityDto.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Common.Entities;

internal sealed class NameTableMprlReferenceDto_v1 : ValueDto
{
    /// <summary>
    /// The type id and version match those reported by NameTableMprlReferenceMapper.
    /// </summary>
    public override string TypeId => "name-table-mprl-reference";

    public override int Version => 1;

    public Guid DatabaseTableUniqueId { get; set; }
    public string Name { get; set; }
}

internal sealed class UserCssReferenceDto_v1 : ValueDto
{
    public override string TypeId => "user-css-reference";

    public override int Version => 1;

    public Guid UniqueElementId { get; set; }
    public bool IsGeneralCss { get; set; }
}

internal sealed class NodeDto_v1 : EntityDto
{
    public override string TypeId => "node";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>Recorded <c>Position</c> nested value.</summary>
    public ValueDto Position { get; set; }
}

internal sealed class WeldDataDto_v1 : EntityDto
{
    public override string TypeId => "weld-data";

    public override int Version => 1;

    public double Size { get; set; }
    public WeldType Type { get; set; }
    /// <summary>Recorded <c>Material</c> reference: the welding material.</summary>
    public Guid? Material { get; set; }
}

/// <summary>
/// Repeats the WeldDataDto_v1 members instead of deriving from it, then adds Length, Gap and the
/// two offsets.
/// </summary>
internal sealed class IntermittentWeldDataDto_v1 : EntityDto
{
    public override string TypeId => "intermittent-weld-data";

    public override int Version => 1;

    public double Size { get; set; }
    public WeldType Type { get; set; }
    /// <summary>Recorded <c>Material</c> reference: the welding material.</summary>
    public Guid? Material { get; set; }
    public double Length { get; set; }
    public double Gap { get; set; }
    public double BeginOffset { get; set; }
    public double EndOffset { get; set; }
}
