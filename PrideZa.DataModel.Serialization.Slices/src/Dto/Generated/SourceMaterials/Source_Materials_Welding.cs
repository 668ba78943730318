// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.Welding;

/// <summary>
/// Entity DTO for an AUS welding material, with the common material members plus Fy and Fu and
/// nothing further.
/// </summary>
internal sealed class MaterialWeldingAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-aus";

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
    /// Fy and Fu are declared on every welding material DTO in this file. Most regions add members
    /// after them, but AUS does not.
    /// </summary>
    public double Fy { get; set; }
    public double Fu { get; set; }
}

/// <summary>
/// CAN welding DTO, member for member the same as the AUS one.
/// </summary>
internal sealed class MaterialWeldingCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-can";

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
/// CHN welding DTO. After Fy and Fu it adds two more doubles and a text Loading member.
/// </summary>
internal sealed class MaterialWeldingCHNDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-chn";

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
    public double Ffw { get; set; }
    /// <summary>
    /// The name is kept exactly as declared, lowercase first letter included, and it is typed
    /// double like Ffw above it.
    /// </summary>
    public double fuw { get; set; }
    /// <summary>
    /// Plain string, so any text mapped in is kept as is; it is null when unassigned.
    /// </summary>
    public string Loading { get; set; }
}

/// <summary>
/// EN welding DTO. It adds a BetaW value, a modified BetaWMod value, and a flag choosing between
/// them.
/// </summary>
internal sealed class MaterialWeldingENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-en";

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
    public double BetaW { get; set; }
    public double BetaWMod { get; set; }
    /// <summary>
    /// Stored beside both BetaW and BetaWMod. The DTO keeps both doubles whatever the flag holds,
    /// so neither is cleared when the flag changes.
    /// </summary>
    public bool UseBetaWMod { get; set; }
}

/// <summary>
/// HKG welding DTO, whose only addition to the common members and Fy and Fu is one boolean.
/// </summary>
internal sealed class MaterialWeldingHKGDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-hkg";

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
    /// Defaults to false when not assigned.
    /// </summary>
    public bool EnElectrode { get; set; }
}

/// <summary>
/// IND welding DTO, with the same members as the AUS, CAN and USA welding DTOs.
/// </summary>
internal sealed class MaterialWeldingINDDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-ind";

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
/// RUS welding DTO. It adds a Rwun double, a text WeldingType and a FlatPosition flag.
/// </summary>
internal sealed class MaterialWeldingRUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-rus";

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
    public double Rwun { get; set; }
    /// <summary>
    /// A string rather than an enum, unlike WeldDataDto_v1's Type below, which uses the WeldType
    /// enum.
    /// </summary>
    public string WeldingType { get; set; }
    public bool FlatPosition { get; set; }
}

/// <summary>
/// USA welding DTO, limited to the common members plus Fy and Fu.
/// </summary>
internal sealed class MaterialWeldingUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-welding-usa";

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
/// Entity DTO for weld data. It has no Name or OriginalId; it holds a size, a WeldType enum from
/// Common.Enums, and a nullable Material identifier declared after them.
/// </summary>
internal sealed class WeldDataDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-weld-data";

    public override int Version => 1;

    /// <summary>
    /// Plain double; it is 0 when unset.
    /// </summary>
    public double Size { get; set; }
    public WeldType Type { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
}

/// <summary>
/// AUS welding by-name DTO, with Name and OriginalId only.
/// </summary>
internal sealed class WeldingAUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-aus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CAN welding by-name DTO.
/// </summary>
internal sealed class WeldingCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CHN welding by-name DTO.
/// </summary>
internal sealed class WeldingCHNMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-chn-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// EN welding by-name DTO.
/// </summary>
internal sealed class WeldingENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// HKG welding by-name DTO.
/// </summary>
internal sealed class WeldingHKGMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-hkg-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// IND welding by-name DTO.
/// </summary>
internal sealed class WeldingINDMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-ind-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// RUS welding by-name DTO.
/// </summary>
internal sealed class WeldingRUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-rus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// USA welding by-name DTO, the last of the eight welding by-name classes. All eight have the same
/// two members.
/// </summary>
internal sealed class WeldingUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-welding-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}
