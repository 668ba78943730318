// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Source.Materials.Common;
using PrideZa.DataModel.Source.Materials.Reinforcement;

namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.Reinforcement;

/// <summary>
/// Entity DTO for an AUS reinforcement material. It has the common material members, a BarSurface
/// enum, four strength and strain doubles, and a ductility class held as text.
/// </summary>
internal sealed class MaterialReinforcementAUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-aus";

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
    /// BarSurface appears on every reinforcement material DTO here. It is typed from the domain
    /// Materials.Common namespace that the using directive brings in.
    /// </summary>
    public BarSurface BarSurface { get; set; }
    public double Fsy { get; set; }
    public double Fsu { get; set; }
    public double EpsilonSy { get; set; }
    public double EpsilonSu { get; set; }
    /// <summary>
    /// A string, not an enum, so whatever text is mapped in passes through unchecked. Like Name, it
    /// is null when unassigned.
    /// </summary>
    public string DuctilityClass { get; set; }
}

/// <summary>
/// CAN reinforcement DTO. Unlike the AUS DTO, it uses a single Epssu strain member and a GradeType
/// enum instead of two strain values and a text ductility class.
/// </summary>
internal sealed class MaterialReinforcementCANDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-can";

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
    public BarSurface BarSurface { get; set; }
    public double Fsy { get; set; }
    public double Fsu { get; set; }
    public double Epssu { get; set; }
    /// <summary>
    /// GradeType comes from the domain Materials.Reinforcement namespace; when unset it defaults to
    /// the enum's zero value.
    /// </summary>
    public GradeType GradeType { get; set; }
}

/// <summary>
/// CHN reinforcement DTO, reduced to the common members plus BarSurface, Fy and Epssu.
/// </summary>
internal sealed class MaterialReinforcementCHNDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-chn";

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
    public BarSurface BarSurface { get; set; }
    /// <summary>
    /// Fy and Epssu are the only region-specific doubles on this class. The HKG, IND, RUS and USA
    /// reinforcement DTOs declare exactly the same pair.
    /// </summary>
    public double Fy { get; set; }
    public double Epssu { get; set; }
}

/// <summary>
/// EN reinforcement DTO, the widest in this file. It adds type, fabrication and class enums,
/// strength values, a diagram choice and a nested user diagram.
/// </summary>
internal sealed class MaterialReinforcementENDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-en";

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
    public BarSurface BarSurface { get; set; }
    /// <summary>
    /// Type, Fabrication and Class are domain enum types. Class is used as a type name, and the
    /// property carries the same name.
    /// </summary>
    public ReinforcementType Type { get; set; }
    public Fabrication Fabrication { get; set; }
    public Class Class { get; set; }
    public double Epsuk { get; set; }
    /// <summary>
    /// CoeffFtkByFyk is stored next to Ftk and Fyk as an independent double. The DTO keeps all
    /// three as mapped and does not derive one from the others.
    /// </summary>
    public double CoeffFtkByFyk { get; set; }
    public double Ftk { get; set; }
    public double Fyk { get; set; }
    /// <summary>
    /// DiagramType resolves through the Materials.Common using, the same enum type that the
    /// prestress DTO uses.
    /// </summary>
    public DiagramType DiagramType { get; set; }
    /// <summary>
    /// Typed as the ValueDto base, so any value DTO subclass can sit here. Being a reference, it is
    /// null when no diagram was assigned.
    /// </summary>
    public ValueDto UserDiagram { get; set; }
}

/// <summary>
/// HKG reinforcement DTO. Its members are identical to the CHN one; only the class name and TypeId
/// distinguish them.
/// </summary>
internal sealed class MaterialReinforcementHKGDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-hkg";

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
    public BarSurface BarSurface { get; set; }
    public double Fy { get; set; }
    public double Epssu { get; set; }
}

/// <summary>
/// IND reinforcement DTO, with the same members as the CHN and HKG DTOs.
/// </summary>
internal sealed class MaterialReinforcementINDDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-ind";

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
    public BarSurface BarSurface { get; set; }
    public double Fy { get; set; }
    public double Epssu { get; set; }
}

/// <summary>
/// RUS reinforcement DTO, with the same members as the CHN, HKG and IND DTOs.
/// </summary>
internal sealed class MaterialReinforcementRUSDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-rus";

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
    public BarSurface BarSurface { get; set; }
    public double Fy { get; set; }
    public double Epssu { get; set; }
}

/// <summary>
/// USA reinforcement DTO, the fifth class with the common members plus BarSurface, Fy and Epssu.
/// </summary>
internal sealed class MaterialReinforcementUSADto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-reinforcement-usa";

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
    public BarSurface BarSurface { get; set; }
    public double Fy { get; set; }
    public double Epssu { get; set; }
}

/// <summary>
/// AUS reinforcement by-name DTO, holding only Name and OriginalId and no material properties.
/// </summary>
internal sealed class ReinforcementAUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-aus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CAN reinforcement by-name DTO, which has the same two members.
/// </summary>
internal sealed class ReinforcementCANMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-can-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// CHN reinforcement by-name DTO.
/// </summary>
internal sealed class ReinforcementCHNMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-chn-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// EN reinforcement by-name DTO.
/// </summary>
internal sealed class ReinforcementENMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-en-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// HKG reinforcement by-name DTO.
/// </summary>
internal sealed class ReinforcementHKGMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-hkg-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// IND reinforcement by-name DTO.
/// </summary>
internal sealed class ReinforcementINDMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-ind-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// RUS reinforcement by-name DTO.
/// </summary>
internal sealed class ReinforcementRUSMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-rus-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}

/// <summary>
/// USA reinforcement by-name DTO, the last of eight by-name classes here. All eight share the Name
/// and OriginalId shape.
/// </summary>
internal sealed class ReinforcementUSAMaterialByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-reinforcement-usa-material-by-name";

    public override int Version => 1;

    public string Name { get; set; }
    public int OriginalId { get; set; }
}
