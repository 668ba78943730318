// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Connection.Fasteners;

/// <summary>
/// Has every member of BoltAssemblyDto_v1 plus ProjectedDepth and EmbedmentDepth; in storage the
/// two are told apart by TypeId.
/// </summary>
internal sealed class AnchorAssemblyDto_v1 : EntityDto
{
    public override string TypeId => "connection-anchor-assembly";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>Recorded <c>BoltGrade</c> reference.</summary>
    public Guid? BoltGrade { get; set; }
    public double Diameter { get; set; }
    public double Borehole { get; set; }
    public double HeadDiameter { get; set; }
    public double DiagonalHeadDiameter { get; set; }
    public double HeadHeight { get; set; }
    public double GrossArea { get; set; }
    public double TensileStressArea { get; set; }
    public double NutThickness { get; set; }
    public double WasherThickness { get; set; }
    /// <summary>
    /// WasherAtHead and WasherAtNut are separate flags, so a washer can be recorded at either end,
    /// at both or at neither. WasherThickness stays a single value shared by both ends.
    /// </summary>
    public bool WasherAtHead { get; set; }
    public bool WasherAtNut { get; set; }
    public double ProjectedDepth { get; set; }
    public double EmbedmentDepth { get; set; }
}

internal sealed class BoltAssemblyDto_v1 : EntityDto
{
    public override string TypeId => "connection-bolt-assembly";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>Recorded <c>BoltGrade</c> reference.</summary>
    public Guid? BoltGrade { get; set; }
    public double Diameter { get; set; }
    public double Borehole { get; set; }
    public double HeadDiameter { get; set; }
    public double DiagonalHeadDiameter { get; set; }
    public double HeadHeight { get; set; }
    public double GrossArea { get; set; }
    public double TensileStressArea { get; set; }
    public double NutThickness { get; set; }
    public double WasherThickness { get; set; }
    public bool WasherAtHead { get; set; }
    public bool WasherAtNut { get; set; }
}

/// <summary>
/// A pin refers to a Material, whereas the bolt and anchor assemblies refer to a BoltGrade.
/// </summary>
internal sealed class PinDto_v1 : EntityDto
{
    public override string TypeId => "connection-pin";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public double Diameter { get; set; }
    public double HoleDiameter { get; set; }
    /// <summary>
    /// PinCapDiameter and PinCapThickness are separate doubles, and they are present whatever this
    /// flag holds.
    /// </summary>
    public bool HasPinCap { get; set; }
    public double PinCapDiameter { get; set; }
    public double PinCapThickness { get; set; }
    public double PinOverlap { get; set; }
}
