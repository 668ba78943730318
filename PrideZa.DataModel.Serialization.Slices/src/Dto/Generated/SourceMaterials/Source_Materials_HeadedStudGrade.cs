// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.HeadedStudGrade;

/// <summary>
/// Entity DTO with only the two identifying members of the AUS headed-stud-grade by-name type;
/// unlike MaterialHeadedStudGradeAUSDto_v1 further down, it has no elastic, thermal or strength
/// members.
/// </summary>
internal sealed class HeadedStudGradeAUSMaterialByNameDto_v1 : EntityDto
{
    /// <summary>
    /// Constant key that overrides EntityDto's TypeId. Each class in these files returns its own
    /// string; here the "aus" segment marks the region.
    /// </summary>
    public override string TypeId => "source-materials-headed-stud-grade-aus-material-by-name";

    /// <summary>
    /// Version 1 pairs with the _v1 suffix of the class name.
    /// </summary>
    public override int Version => 1;

    /// <summary>
    /// Name has no initializer, so it stays null until something assigns it. OriginalId, being an
    /// int, defaults to 0.
    /// </summary>
    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// Has the same two members and Version as the AUS by-name DTO; only the class name and the "can"
/// segment of its TypeId set it apart.
/// </summary>
internal sealed class HeadedStudGradeCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-headed-stud-grade-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// EN counterpart of the by-name DTOs above, with the identical Name and OriginalId pair.
/// </summary>
internal sealed class HeadedStudGradeENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-headed-stud-grade-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// USA counterpart of the by-name DTOs, again with only Name and OriginalId.
/// </summary>
internal sealed class HeadedStudGradeUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-headed-stud-grade-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// Entity DTO for a full AUS headed-stud-grade material. It holds the common Name and OriginalId,
/// then elastic, mass and thermal doubles, the IsDefaultMaterial flag, and three stud-specific
/// doubles at the end.
/// </summary>
internal sealed class MaterialHeadedStudGradeAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-headed-stud-grade-aus";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
    /// <summary>
    /// None of these doubles has an initializer, so on a DTO built without mapping they read as 0.
    /// </summary>
    public double E { get; set; }
    public double Poisson { get; set; }
    public double UnitMass { get; set; }
    public double SpecificHeatCapacity { get; set; }
    public double ThermalExpansion { get; set; }
    public double ThermalConductivity { get; set; }
    /// <summary>
    /// Defaults to false when not assigned.
    /// </summary>
    public bool IsDefaultMaterial { get; set; }
    /// <summary>
    /// Fub, Fyb and Elongation are what this type adds beyond the common material members. The CAN,
    /// EN and USA headed-stud-grade material DTOs add the same three.
    /// </summary>
    public double Fub { get; set; }
    public double Fyb { get; set; }
    public double Elongation { get; set; }
}

/// <summary>
/// Same member list as the AUS material DTO; only the class name and TypeId differ.
/// </summary>
internal sealed class MaterialHeadedStudGradeCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-headed-stud-grade-can";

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
/// EN headed-stud-grade material DTO, member for member the same as the AUS and CAN ones.
/// </summary>
internal sealed class MaterialHeadedStudGradeENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-headed-stud-grade-en";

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
/// USA headed-stud-grade material DTO with the same twelve members as the other three regions.
/// </summary>
internal sealed class MaterialHeadedStudGradeUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-headed-stud-grade-usa";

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
