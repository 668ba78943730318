// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Serialization.Dto.Connection.FastenerGeometries;

/// <summary>
/// Carries the same X, Y and GridIndex as FastenerPositionDto_v1, plus a list of slotted holes
/// stored as nested value DTOs.
/// </summary>
internal sealed class FastenerPositionWithSlottedHolesDto_v1 : ValueDto
{
    public override string TypeId => "connection-fastener-position-with-slotted-holes";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
    public int GridIndex { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

internal sealed class SlottedHoleDto_v1 : ValueDto
{
    public override string TypeId => "connection-slotted-hole";

    public override int Version => 1;

    public double Angle { get; set; }
    public double SizeFactor { get; set; }
}

internal sealed class FastenerPositionDto_v1 : ValueDto
{
    public override string TypeId => "connection-fastener-position";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
    public int GridIndex { get; set; }
}

internal sealed class ReinforcementPositionDto_v1 : ValueDto
{
    public override string TypeId => "connection-reinforcement-position";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
    public int GridIndex { get; set; }
    /// <summary>
    /// Nullable, unlike the other members, so a position can be stored with no hook rotation at
    /// all.
    /// </summary>
    public double? HookRotation { get; set; }
}

internal sealed class OrthogonalGeometryDto_v1 : ValueDto
{
    public override string TypeId => "connection-orthogonal-geometry";

    public override int Version => 1;

    public bool ShearPlaneInThread { get; set; }
    public GridLayout RowsGridLayout { get; set; }
    /// <summary>
    /// Each side's layers are a single nested value DTO, not a list.
    /// </summary>
    public ValueDto TopLayers { get; set; }
    public ValueDto LeftLayers { get; set; }
    public ValueDto BottomLayers { get; set; }
    public ValueDto RightLayers { get; set; }
    public double HorizontalEdgeDistance { get; set; }
    public double VerticalEdgeDistance { get; set; }
}

internal sealed class RadialGeometryDto_v1 : ValueDto
{
    public override string TypeId => "connection-radial-geometry";

    public override int Version => 1;

    public bool ShearPlaneInThread { get; set; }
    public PolarBoltInputType PolarInput { get; set; }
    /// <summary>
    /// Radii, Counts and Angles are each a single nested value DTO, and PolarInput is stored beside
    /// them as an enum.
    /// </summary>
    public ValueDto Radii { get; set; }
    public ValueDto Counts { get; set; }
    public ValueDto Angles { get; set; }
}

internal sealed class GridPositionsDto_v1 : ValueDto
{
    public override string TypeId => "connection-grid-positions";

    public override int Version => 1;

    /// <summary>
    /// Two levels of lists of nested value DTOs; nothing here makes the inner lists equal in
    /// length.
    /// </summary>
    public List<List<ValueDto>> Values { get; set; }
}

internal sealed class PolarBoltCountsDto_v1 : ValueDto
{
    public override string TypeId => "connection-polar-bolt-counts";

    public override int Version => 1;

    /// <summary>
    /// The counts are plain ints in a list, not nested DTOs.
    /// </summary>
    public List<int> Values { get; set; }
}

internal sealed class RepeatedValueDto_v1 : ValueDto
{
    public override string TypeId => "connection-repeated-value";

    public override int Version => 1;

    public double Value { get; set; }
    public int RepeatCount { get; set; }
}
