// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Source.Materials.Concrete;

namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.Concrete;

/// <summary>
/// By-name concrete DTO with the same Name and OriginalId pair as the by-name bolt grades. The
/// eight regional classes differ only in class name and TypeId.
/// </summary>
internal sealed class ConcreteAUSMaterialByNameDto_v1 : EntityDto
{
    /// <summary>
    /// Each region has its own constant, so the same Name under two regions still belongs to two
    /// distinct DTO types with different ids.
    /// </summary>
    public override string TypeId => "source-materials-concrete-aus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteCHNMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-chn-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteHKGMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-hkg-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteINDMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-ind-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteRUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-rus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class ConcreteUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-concrete-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// The shared material block comes first, then the AUS concrete values Fc, Fcc, Fcm and EpsilonCp.
/// AUS is the only region here with Fcc and EpsilonCp.
/// </summary>
internal sealed class MaterialConcreteAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-aus";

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
    /// Fc appears in every concrete Material class right after IsDefaultMaterial, and the members
    /// specific to each region follow it.
    /// </summary>
    public double Fc { get; set; }
    public double Fcc { get; set; }
    public double Fcm { get; set; }
    public double EpsilonCp { get; set; }
}

/// <summary>
/// CAN stores Fr, Fct, Epscp and Epscu next to a CalculateDependentValues flag.
/// </summary>
internal sealed class MaterialConcreteCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-can";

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
    public double Fc { get; set; }
    /// <summary>
    /// Stored as given: the DTO holds the flag and the values beside it as independent members and
    /// computes nothing from them.
    /// </summary>
    public bool CalculateDependentValues { get; set; }
    public double Fr { get; set; }
    public double Fct { get; set; }
    public double Epscp { get; set; }
    public double Epscu { get; set; }
}

/// <summary>
/// The CHN, IND and RUS classes each add just Fck after Fc and differ only in class name and
/// TypeId.
/// </summary>
internal sealed class MaterialConcreteCHNDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-chn";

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
    public double Fc { get; set; }
    public double Fck { get; set; }
}

/// <summary>
/// EN has the widest member set here. It holds strength and strain doubles, StoneDiameter, three
/// bool flags, and three members typed by domain types. The DTO has one member per settable public
/// member of the domain type, so a member added to the EN domain type needs a matching member here.
/// </summary>
internal sealed class MaterialConcreteENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-en";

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
    public double Fc { get; set; }
    public bool CalculateDependentValues { get; set; }
    public double NFactor { get; set; }
    public double Fck { get; set; }
    public double Fcm { get; set; }
    public double Fctm { get; set; }
    /// <summary>
    /// Fctk_0_05 and Fctk_0_95 are two separate doubles, and each reads 0 when unset.
    /// </summary>
    public double Fctk_0_05 { get; set; }
    public double Fctk_0_95 { get; set; }
    public double StoneDiameter { get; set; }
    /// <summary>
    /// Epsc1 to Epsc3 and Epscu1 to Epscu3 are six independent doubles, and the DTO enforces no
    /// ordering or relation among them.
    /// </summary>
    public double Epsc1 { get; set; }
    public double Epsc2 { get; set; }
    public double Epsc3 { get; set; }
    public double Epscu1 { get; set; }
    public double Epscu2 { get; set; }
    public double Epscu3 { get; set; }
    public bool SilicaFume { get; set; }
    public bool PlainConcreteDiagram { get; set; }
    /// <summary>
    /// These three members use types from PrideZa.DataModel.Source.Materials.Concrete, which the
    /// using directive at the top brings in. The DTO therefore holds the domain's own types here
    /// rather than DTOs of them.
    /// </summary>
    public AggregateType AggregateType { get; set; }
    public CementClass CementClass { get; set; }
    public DiagramType DiagramType { get; set; }
}

/// <summary>
/// HKG keeps Fcu and Epscu2 after Fc. This Epscu2 is a member of this class alone, separate from
/// the Epscu2 in the EN class.
/// </summary>
internal sealed class MaterialConcreteHKGDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-hkg";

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
    public double Fc { get; set; }
    public double Fcu { get; set; }
    public double Epscu2 { get; set; }
}

internal sealed class MaterialConcreteINDDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-ind";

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
    public double Fc { get; set; }
    public double Fck { get; set; }
}

internal sealed class MaterialConcreteRUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-rus";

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
    public double Fc { get; set; }
    public double Fck { get; set; }
}

/// <summary>
/// USA adds only Eps_0 after Fc, and no other region has a member of that name.
/// </summary>
internal sealed class MaterialConcreteUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-concrete-usa";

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
    public double Fc { get; set; }
    public double Eps_0 { get; set; }
}
