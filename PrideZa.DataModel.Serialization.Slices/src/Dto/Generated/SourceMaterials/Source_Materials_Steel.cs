// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Source.Materials.Steel;

namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.Steel;

/// <summary>
/// Entity DTO for an AUS steel material. It holds the common members, Fy and Fu, two PhiOM factors,
/// and a nullable MaterialStrength identifier declared after them.
/// </summary>
internal sealed class MaterialSteelAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-aus";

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
    /// Fy and Fu are the two strength doubles that every steel material DTO in this file declares.
    /// </summary>
    public double Fy { get; set; }
    public double Fu { get; set; }
    /// <summary>
    /// PhiOMFy and PhiOMFu appear only on the AUS and CHN steel DTOs.
    /// </summary>
    public double PhiOMFy { get; set; }
    public double PhiOMFu { get; set; }
    /// <summary>Recorded <c>MaterialStrength</c> reference.</summary>
    public Guid? MaterialStrength { get; set; }
}

/// <summary>
/// CAN steel DTO, limited to the common members plus Fy and Fu. Unlike the AUS DTO, it has no
/// MaterialStrength member, so it carries no such reference.
/// </summary>
internal sealed class MaterialSteelCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-can";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
}

/// <summary>
/// CHN steel DTO. Its members match the AUS one, including the PhiOM pair and the nullable
/// MaterialStrength identifier.
/// </summary>
internal sealed class MaterialSteelCHNDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-chn";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    public double PhiOMFy { get; set; }
    public double PhiOMFu { get; set; }
    /// <summary>Recorded <c>MaterialStrength</c> reference.</summary>
    public Guid? MaterialStrength { get; set; }
}

/// <summary>
/// EN steel DTO. It adds Fy40 and Fu40, a stress-strain diagram enum, and the nullable
/// MaterialStrength identifier.
/// </summary>
internal sealed class MaterialSteelENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-en";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    /// <summary>
    /// Fy40 and Fu40 are separate doubles next to Fy and Fu. The DTO stores all four as mapped
    /// without relating them.
    /// </summary>
    public double Fy40 { get; set; }
    public double Fu40 { get; set; }
    /// <summary>
    /// The enum type comes from the domain Materials.Steel namespace imported above. The property
    /// has the same name as its type.
    /// </summary>
    public StressStrainDiagramType StressStrainDiagramType { get; set; }
    /// <summary>Recorded <c>MaterialStrength</c> reference.</summary>
    public Guid? MaterialStrength { get; set; }
}

/// <summary>
/// HKG steel DTO, which uses GammaOV factors where the AUS and CHN DTOs use PhiOM factors, and also
/// has MaterialStrength.
/// </summary>
internal sealed class MaterialSteelHKGDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-hkg";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    /// <summary>
    /// GammaOVfy and GammaOVfu are shared only by the HKG and IND steel DTOs.
    /// </summary>
    public double GammaOVfy { get; set; }
    public double GammaOVfu { get; set; }
    /// <summary>Recorded <c>MaterialStrength</c> reference.</summary>
    public Guid? MaterialStrength { get; set; }
}

/// <summary>
/// IND steel DTO, identical in members to the HKG one.
/// </summary>
internal sealed class MaterialSteelINDDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-ind";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    public double GammaOVfy { get; set; }
    public double GammaOVfu { get; set; }
    /// <summary>Recorded <c>MaterialStrength</c> reference.</summary>
    public Guid? MaterialStrength { get; set; }
}

/// <summary>
/// RUS steel DTO, with the common members, Fy, Fu and a single GammaM factor. It has no
/// MaterialStrength member.
/// </summary>
internal sealed class MaterialSteelRUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-rus";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    /// <summary>
    /// GammaM is the only factor this class adds; it defaults to 0 when unset.
    /// </summary>
    public double GammaM { get; set; }
}

/// <summary>
/// USA steel DTO. It has Fy40 and Fu40 like the EN DTO, but neither the diagram enum nor
/// MaterialStrength.
/// </summary>
internal sealed class MaterialSteelUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-steel-usa";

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
    public double Fy { get; set; }
    public double Fu { get; set; }
    /// <summary>
    /// These match the EN DTO's Fy40 and Fu40 in name and type.
    /// </summary>
    public double Fy40 { get; set; }
    public double Fu40 { get; set; }
}

/// <summary>
/// AUS steel by-name DTO, holding Name and OriginalId only.
/// </summary>
internal sealed class SteelAUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-aus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CAN steel by-name DTO with the same two members.
/// </summary>
internal sealed class SteelCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CHN steel by-name DTO.
/// </summary>
internal sealed class SteelCHNMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-chn-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// EN steel by-name DTO.
/// </summary>
internal sealed class SteelENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// HKG steel by-name DTO.
/// </summary>
internal sealed class SteelHKGMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-hkg-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// IND steel by-name DTO.
/// </summary>
internal sealed class SteelINDMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-ind-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// RUS steel by-name DTO.
/// </summary>
internal sealed class SteelRUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-rus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// USA steel by-name DTO, completing one by-name class for each of the eight steel regions.
/// </summary>
internal sealed class SteelUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-steel-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}
