// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.BoltGrade;

/// <summary>
/// Carries only a Name and an OriginalId, the two members every bolt-grade DTO here begins with.
/// The eight regional by-name classes from AUS to USA share this exact shape and differ only in
/// class name and TypeId.
/// </summary>
internal sealed class BoltGradeAUSMaterialByNameDto_v1 : EntityDto
{
    /// <summary>
    /// A constant string containing the region code in lowercase, so each of the eight by-name
    /// classes returns a different value.
    /// </summary>
    public override string TypeId => "source-materials-bolt-grade-aus-material-by-name";

    /// <summary>
    /// Fixed at 1, as in every class here, matching the _v1 suffix.
    /// </summary>
    public override int Version => 1;

    /// <summary>
    /// A reference type, so it reads null until it is set.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Kept as an int, and an unset DTO reads 0.
    /// </summary>
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeCHNMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-chn-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeHKGMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-hkg-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeINDMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-ind-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeRUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-rus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

internal sealed class BoltGradeUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-bolt-grade-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// Full bolt-grade record. It has Name and OriginalId as in the by-name classes, then six shared
/// physical doubles and IsDefaultMaterial, then the bolt-specific Fub, Fyb and Elongation. Every
/// regional Material class in this file has this set, and only the HKG one adds members.
/// </summary>
internal sealed class MaterialBoltGradeAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-aus";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
    /// <summary>
    /// E through ThermalConductivity are plain doubles with no unit or range stated in the DTO. The
    /// DTO applies no check or conversion, and an unset member reads 0.
    /// </summary>
    public double E { get; set; }
    public double Poisson { get; set; }
    public double UnitMass { get; set; }
    public double SpecificHeatCapacity { get; set; }
    public double ThermalExpansion { get; set; }
    public double ThermalConductivity { get; set; }
    /// <summary>
    /// Reads false unless set.
    /// </summary>
    public bool IsDefaultMaterial { get; set; }
    /// <summary>
    /// In each regional Material class the bolt-specific values follow the shared ones in the same
    /// order: Fub, Fyb, Elongation.
    /// </summary>
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

internal sealed class MaterialBoltGradeCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-can";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

internal sealed class MaterialBoltGradeCHNDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-chn";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

internal sealed class MaterialBoltGradeENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-en";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

/// <summary>
/// The HKG variant has every member of the other regions plus Ps, Pt and Pbb at the end, so its
/// layout differs from all other bolt-grade Material DTOs.
/// </summary>
internal sealed class MaterialBoltGradeHKGDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-hkg";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
    /// <summary>
    /// Present only in the HKG class; no other bolt-grade DTO here has a member for Ps, Pt or Pbb.
    /// </summary>
    public double Ps { get; set; }
    public double Pt { get; set; }
    public double Pbb { get; set; }
}

internal sealed class MaterialBoltGradeINDDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-ind";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

internal sealed class MaterialBoltGradeRUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-rus";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

/// <summary>
/// Has the same members as the AUS, CAN, CHN, EN, IND and RUS classes; only the class name and
/// TypeId differ.
/// </summary>
internal sealed class MaterialBoltGradeUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-bolt-grade-usa";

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
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}
