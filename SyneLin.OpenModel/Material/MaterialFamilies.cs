using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	/// <summary>Structural steel; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MatSteelEc2))]
	[XmlInclude(typeof(MatSteelAISC))]
	[XmlInclude(typeof(MatSteelAUS))]
	[XmlInclude(typeof(MatSteelCISC))]
	[XmlInclude(typeof(MatSteelIND))]
	[XmlInclude(typeof(MatSteelHKG))]
	[XmlInclude(typeof(MatSteelCHN))]
	[XmlInclude(typeof(MatSteelRUS))]
	public abstract partial class MatSteel : Material
	{
	}

	public partial class MatSteelEc2 : MatSteel
	{
	}

	public partial class MatSteelAISC : MatSteel
	{
	}

	public partial class MatSteelAUS : MatSteel
	{
	}

	public partial class MatSteelCISC : MatSteel
	{
	}

	public partial class MatSteelIND : MatSteel
	{
	}

	public partial class MatSteelHKG : MatSteel
	{
	}

	public partial class MatSteelCHN : MatSteel
	{
	}

	public partial class MatSteelRUS : MatSteel
	{
	}

	/// <summary>Concrete; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MatConcreteEc2))]
	[XmlInclude(typeof(MatConcreteACI))]
	[XmlInclude(typeof(MatConcreteAUS))]
	[XmlInclude(typeof(MatConcreteCAN))]
	[XmlInclude(typeof(MatConcreteCHN))]
	[XmlInclude(typeof(MatConcreteHKG))]
	[XmlInclude(typeof(MatConcreteIND))]
	[XmlInclude(typeof(MatConcreteRUS))]
	public abstract partial class MatConcrete : Material
	{
	}

	public partial class MatConcreteEc2 : MatConcrete
	{
	}

	public partial class MatConcreteACI : MatConcrete
	{
	}

	public partial class MatConcreteAUS : MatConcrete
	{
	}

	public partial class MatConcreteCAN : MatConcrete
	{
	}

	public partial class MatConcreteCHN : MatConcrete
	{
	}

	public partial class MatConcreteHKG : MatConcrete
	{
	}

	public partial class MatConcreteIND : MatConcrete
	{
	}

	public partial class MatConcreteRUS : MatConcrete
	{
	}

	/// <summary>Reinforcement steel; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MatReinforcementEc2))]
	[XmlInclude(typeof(MatReinforcementACI))]
	[XmlInclude(typeof(MatReinforcementAUS))]
	[XmlInclude(typeof(MatReinforcementCAN))]
	[XmlInclude(typeof(MatReinforcementCHN))]
	[XmlInclude(typeof(MatReinforcementHKG))]
	[XmlInclude(typeof(MatReinforcementIND))]
	[XmlInclude(typeof(MatReinforcementRUS))]
	public abstract partial class MatReinforcement : Material
	{
	}

	public partial class MatReinforcementEc2 : MatReinforcement
	{
	}

	public partial class MatReinforcementACI : MatReinforcement
	{
	}

	public partial class MatReinforcementAUS : MatReinforcement
	{
	}

	public partial class MatReinforcementCAN : MatReinforcement
	{
	}

	public partial class MatReinforcementCHN : MatReinforcement
	{
	}

	public partial class MatReinforcementHKG : MatReinforcement
	{
	}

	public partial class MatReinforcementIND : MatReinforcement
	{
	}

	public partial class MatReinforcementRUS : MatReinforcement
	{
	}

	/// <summary>Prestressing steel; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MatPrestressSteelEc2))]
	public abstract partial class MatPrestressSteel : Material
	{
	}

	public partial class MatPrestressSteelEc2 : MatPrestressSteel
	{
	}

	/// <summary>Weld metal; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MatWeldingEc2))]
	[XmlInclude(typeof(MatWeldingAISC))]
	[XmlInclude(typeof(MatWeldingAUS))]
	[XmlInclude(typeof(MatWeldingCISC))]
	[XmlInclude(typeof(MatWeldingCHN))]
	[XmlInclude(typeof(MatWeldingHKG))]
	[XmlInclude(typeof(MatWeldingIS))]
	[XmlInclude(typeof(MatWeldingRUS))]
	public abstract partial class MatWelding : Material
	{
	}

	public partial class MatWeldingEc2 : MatWelding
	{
	}

	public partial class MatWeldingAISC : MatWelding
	{
	}

	public partial class MatWeldingAUS : MatWelding
	{
	}

	public partial class MatWeldingCISC : MatWelding
	{
	}

	public partial class MatWeldingCHN : MatWelding
	{
	}

	public partial class MatWeldingHKG : MatWelding
	{
	}

	public partial class MatWeldingIS : MatWelding
	{
	}

	public partial class MatWeldingRUS : MatWelding
	{
	}

	/// <summary>Bolt grade; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MaterialBoltGradeEc2))]
	[XmlInclude(typeof(MaterialBoltGradeAISC))]
	[XmlInclude(typeof(MaterialBoltGradeAUS))]
	[XmlInclude(typeof(MaterialBoltGradeCISC))]
	[XmlInclude(typeof(MaterialBoltGradeCHN))]
	[XmlInclude(typeof(MaterialBoltGradeHKG))]
	[XmlInclude(typeof(MaterialBoltGradeIND))]
	[XmlInclude(typeof(MaterialBoltGradeRUS))]
	[XmlInclude(typeof(MaterialHeadedStudGrade))]
	public abstract partial class MaterialBoltGrade : Material
	{
	}

	public partial class MaterialBoltGradeEc2 : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeAISC : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeAUS : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeCISC : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeCHN : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeHKG : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeIND : MaterialBoltGrade
	{
	}

	public partial class MaterialBoltGradeRUS : MaterialBoltGrade
	{
	}

	/// <summary>Headed stud grade; the design-code variants derive from it.</summary>
	[XmlInclude(typeof(MaterialHeadedStudGradeEc2))]
	[XmlInclude(typeof(MaterialHeadedStudGradeAISC))]
	[XmlInclude(typeof(MaterialHeadedStudGradeAUS))]
	[XmlInclude(typeof(MaterialHeadedStudGradeCAN))]
	public abstract partial class MaterialHeadedStudGrade : MaterialBoltGrade
	{
	}

	public partial class MaterialHeadedStudGradeEc2 : MaterialHeadedStudGrade
	{
	}

	public partial class MaterialHeadedStudGradeAISC : MaterialHeadedStudGrade
	{
	}

	public partial class MaterialHeadedStudGradeAUS : MaterialHeadedStudGrade
	{
	}

	public partial class MaterialHeadedStudGradeCAN : MaterialHeadedStudGrade
	{
	}

}
