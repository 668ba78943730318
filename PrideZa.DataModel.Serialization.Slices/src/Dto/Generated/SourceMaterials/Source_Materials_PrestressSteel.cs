// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Source.Materials.Common;
using PrideZa.DataModel.Source.Materials.PrestressSteel;

namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.PrestressSteel;

/// <summary>
/// Entity DTO for an EN prestress-steel material. After the common material members it carries wire
/// and strand geometry, strength and strain doubles, and six enum members typed from the domain
/// Materials.Common and Materials.PrestressSteel namespaces.
/// </summary>
internal sealed class MaterialPrestressSteelENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-prestress-steel-en";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
    public double E { get; set; }
    public double Poisson { get; set; }
    public double UnitMass { get; set; }
    public double SpecificHeatCapacity { get; set; }
    public double ThermalExpansion { get; set; }
    public double ThermalConductivity { get; set; }
    public bool IsDefaultMaterial { get; set; }
    /// <summary>
    /// Apart from OriginalId, this is the only int member in the class; it defaults to 0 when
    /// unset.
    /// </summary>
    public int NumberOfWires { get; set; }
    public double Diameter { get; set; }
    public double Area { get; set; }
    public double EquivalentDiameter { get; set; }
    /// <summary>
    /// Stored only as a plain flag next to Area and EquivalentDiameter. This DTO computes nothing,
    /// so the mapped values are kept as given whatever the flag says.
    /// </summary>
    public bool CalculateDependentValues { get; set; }
    public double Fm { get; set; }
    public double Fp01 { get; set; }
    public double Agt { get; set; }
    public double Fr { get; set; }
    public double Fpk { get; set; }
    public double Fp01k { get; set; }
    public double Epsuk { get; set; }
    /// <summary>
    /// Enum members hold the domain enum types directly, not strings. An unassigned one takes the
    /// value 0 of its enum.
    /// </summary>
    public PrestressSteelType Type { get; set; }
    public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }
    public RelaxationTableType RelaxationTableType { get; set; }
    public RelaxationClassType RelaxationClass { get; set; }
    public ProductionType Production { get; set; }
    public DiagramType DiagramType { get; set; }
}

/// <summary>
/// By-name DTO for EN prestress steel, limited to Name and OriginalId.
/// </summary>
internal sealed class PrestressSteelENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-prestress-steel-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}
