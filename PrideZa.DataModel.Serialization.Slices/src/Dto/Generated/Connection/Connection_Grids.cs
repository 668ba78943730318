// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Grids;

internal sealed class AnchorGridDto_v1 : EntityDto
{
    public override string TypeId => "connection-anchor-grid";

    public override int Version => 1;

    /// <summary>Recorded <c>Anchor</c> reference.</summary>
    public Guid? Anchor { get; set; }
    public ValueDto Geometry { get; set; }
    public bool IsExploded { get; set; }
}

internal sealed class BoltGridDto_v1 : EntityDto
{
    public override string TypeId => "connection-bolt-grid";

    public override int Version => 1;

    /// <summary>Recorded <c>BoltAssembly</c> reference.</summary>
    public Guid? BoltAssembly { get; set; }
    public ValueDto Geometry { get; set; }
    public BoltShearTransfer ShearForceTransfer { get; set; }
    public bool IsExploded { get; set; }
    public List<ValueDto> UserPositions { get; set; }
    public List<ValueDto> SlottedHoles { get; set; }
}

internal sealed class PinGridDto_v1 : EntityDto
{
    public override string TypeId => "connection-pin-grid";

    public override int Version => 1;

    /// <summary>Recorded <c>Pin</c> reference.</summary>
    public Guid? Pin { get; set; }
    public ValueDto Geometry { get; set; }
    public bool IsExploded { get; set; }
    public List<ValueDto> UserPositions { get; set; }
}
