// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Anchors;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Anchors;

/// <summary>
/// Entity DTO for a general anchor. ThreadedRodDto_v1 has the same members, so only the TypeId
/// string tells the two stored shapes apart.
/// </summary>
internal sealed class GeneralAnchorDto_v1 : EntityDto
{
    public override string TypeId => "connection-general-anchor";

    public override int Version => 1;

    public double AnchorLength { get; set; }
    /// <summary>Recorded <c>AnchorAssembly</c> reference.</summary>
    public Guid? AnchorAssembly { get; set; }
    /// <summary>
    /// Positions are kept as a list of nested value DTOs and not as raw coordinates.
    /// </summary>
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

/// <summary>
/// Unlike most anchors here, it refers to a Material instead of an AnchorAssembly and has no
/// SlottedHoles list.
/// </summary>
internal sealed class HeadedStudDto_v1 : EntityDto
{
    public override string TypeId => "connection-headed-stud";

    public override int Version => 1;

    public double Diameter { get; set; }
    public double HeadDiameter { get; set; }
    public double AnchorLength { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public List<ValueDto> UserPositions { get; set; }
}

internal sealed class HookedAnchorDto_v1 : EntityDto
{
    public override string TypeId => "connection-hooked-anchor";

    public override int Version => 1;

    public double AnchorLength { get; set; }
    public double HookLength { get; set; }
    /// <summary>Recorded <c>AnchorAssembly</c> reference.</summary>
    public Guid? AnchorAssembly { get; set; }
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

/// <summary>
/// Holds its own bar data, such as diameter, hook and mandrel sizes, plus a Material reference
/// instead of pointing at an AnchorAssembly.
/// </summary>
internal sealed class ReinforcementDto_v1 : EntityDto
{
    public override string TypeId => "connection-reinforcement";

    public override int Version => 1;

    public double Diameter { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public ReinforcementAnchorShape Shape { get; set; }
    public double EmbedmentDepth { get; set; }
    public double HookLength { get; set; }
    public double MandrelDiameter { get; set; }
    /// <summary>
    /// Plain doubles, unlike UserPositions below, which holds nested value DTOs.
    /// </summary>
    public List<double> HookRotations { get; set; }
    public List<ValueDto> UserPositions { get; set; }
}

internal sealed class ThreadedRodDto_v1 : EntityDto
{
    public override string TypeId => "connection-threaded-rod";

    public override int Version => 1;

    public double AnchorLength { get; set; }
    /// <summary>Recorded <c>AnchorAssembly</c> reference.</summary>
    public Guid? AnchorAssembly { get; set; }
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

/// <summary>
/// Has the same members as WasherPlateRectangularDto_v1; in storage the circular and rectangular
/// kinds differ only by TypeId.
/// </summary>
internal sealed class WasherPlateCircularDto_v1 : EntityDto
{
    public override string TypeId => "connection-washer-plate-circular";

    public override int Version => 1;

    public double AnchorLength { get; set; }
    public double PlateSize { get; set; }
    /// <summary>Recorded <c>AnchorAssembly</c> reference.</summary>
    public Guid? AnchorAssembly { get; set; }
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

internal sealed class WasherPlateRectangularDto_v1 : EntityDto
{
    public override string TypeId => "connection-washer-plate-rectangular";

    public override int Version => 1;

    public double AnchorLength { get; set; }
    public double PlateSize { get; set; }
    /// <summary>Recorded <c>AnchorAssembly</c> reference.</summary>
    public Guid? AnchorAssembly { get; set; }
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}
