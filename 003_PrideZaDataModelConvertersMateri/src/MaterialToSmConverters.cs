/*
 * Maps an editable PrideZa material to the structural-model IMaterial by picking a converter from
 * the material's runtime type and returning that converter's result. Convert is the only entry
 * point. It tries steel, concrete, welding, reinforcement, bolt-grade and headed-stud types in
 * that order and stops at the first match. The 41 converter instances are static fields, built
 * once when the class is first used and shared by every call. A runtime type that matches no
 * branch ends in a NotSupportedException naming that type.
 */
using System;
using PrideZa.DataModel.Converters.Materials.BoltGrade;
using PrideZa.DataModel.Converters.Materials.Concrete;
using PrideZa.DataModel.Converters.Materials.HeadedStudGrade;
using PrideZa.DataModel.Converters.Materials.Reinforcement;
using PrideZa.DataModel.Converters.Materials.Steel;
using PrideZa.DataModel.Converters.Materials.Welding;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using IMaterial = CI.StructModel.Libraries.Material.IMaterial;

namespace PrideZa.DataModel.Converters.Materials;

/// <summary>
/// The class cannot be instantiated. Its only state is the static converter fields, which are read
/// but never reassigned, so callers just call MaterialToSmConverters.Convert.
/// </summary>
public static class MaterialToSmConverters
{
	/// <summary>
	/// Eight steel converters, one per code suffix (EN, USA, AUS, CAN, CHN, RUS, HKG, IND). Each
	/// field is used by exactly one branch of Convert.
	/// </summary>
	private static readonly MaterialSteelEnToSmConverter _steelEn = new MaterialSteelEnToSmConverter();

	private static readonly MaterialSteelUsaToSmConverter _steelUsa = new MaterialSteelUsaToSmConverter();

	private static readonly MaterialSteelAusToSmConverter _steelAus = new MaterialSteelAusToSmConverter();

	private static readonly MaterialSteelCanToSmConverter _steelCan = new MaterialSteelCanToSmConverter();

	private static readonly MaterialSteelChnToSmConverter _steelChn = new MaterialSteelChnToSmConverter();

	private static readonly MaterialSteelRusToSmConverter _steelRus = new MaterialSteelRusToSmConverter();

	private static readonly MaterialSteelHkgToSmConverter _steelHkg = new MaterialSteelHkgToSmConverter();

	private static readonly MaterialSteelIndToSmConverter _steelInd = new MaterialSteelIndToSmConverter();

	/// <summary>
	/// Nine concrete converters: the same eight suffixes as steel, plus a second EN converter for
	/// the 2023 types.
	/// </summary>
	private static readonly MaterialConcreteEnToSmConverter _concreteEn = new MaterialConcreteEnToSmConverter();

	private static readonly MaterialConcreteEn2023ToSmConverter _concreteEn2023 = new MaterialConcreteEn2023ToSmConverter();

	private static readonly MaterialConcreteUsaToSmConverter _concreteUsa = new MaterialConcreteUsaToSmConverter();

	private static readonly MaterialConcreteAusToSmConverter _concreteAus = new MaterialConcreteAusToSmConverter();

	private static readonly MaterialConcreteCanToSmConverter _concreteCan = new MaterialConcreteCanToSmConverter();

	private static readonly MaterialConcreteChnToSmConverter _concreteChn = new MaterialConcreteChnToSmConverter();

	private static readonly MaterialConcreteRusToSmConverter _concreteRus = new MaterialConcreteRusToSmConverter();

	private static readonly MaterialConcreteHkgToSmConverter _concreteHkg = new MaterialConcreteHkgToSmConverter();

	private static readonly MaterialConcreteIndToSmConverter _concreteInd = new MaterialConcreteIndToSmConverter();

	/// <summary>
	/// Eight welding converters with the same suffixes as steel. Those shown build a fresh result
	/// object on each call and keep no fields, so one shared instance serves every call.
	/// </summary>
	private static readonly MaterialWeldingEnToSmConverter _weldingEn = new MaterialWeldingEnToSmConverter();

	private static readonly MaterialWeldingUsaToSmConverter _weldingUsa = new MaterialWeldingUsaToSmConverter();

	private static readonly MaterialWeldingAusToSmConverter _weldingAus = new MaterialWeldingAusToSmConverter();

	private static readonly MaterialWeldingCanToSmConverter _weldingCan = new MaterialWeldingCanToSmConverter();

	private static readonly MaterialWeldingChnToSmConverter _weldingChn = new MaterialWeldingChnToSmConverter();

	private static readonly MaterialWeldingRusToSmConverter _weldingRus = new MaterialWeldingRusToSmConverter();

	private static readonly MaterialWeldingHkgToSmConverter _weldingHkg = new MaterialWeldingHkgToSmConverter();

	private static readonly MaterialWeldingIndToSmConverter _weldingInd = new MaterialWeldingIndToSmConverter();

	/// <summary>
	/// Reinforcement has converters for only four suffixes (EN, USA, AUS, CAN).
	/// </summary>
	private static readonly MaterialReinforcementEnToSmConverter _reinforcementEn = new MaterialReinforcementEnToSmConverter();

	private static readonly MaterialReinforcementUsaToSmConverter _reinforcementUsa = new MaterialReinforcementUsaToSmConverter();

	private static readonly MaterialReinforcementAusToSmConverter _reinforcementAus = new MaterialReinforcementAusToSmConverter();

	private static readonly MaterialReinforcementCanToSmConverter _reinforcementCan = new MaterialReinforcementCanToSmConverter();

	/// <summary>
	/// Eight bolt-grade converters with the same suffixes as steel.
	/// </summary>
	private static readonly MaterialBoltGradeEnToSmConverter _boltGradeEn = new MaterialBoltGradeEnToSmConverter();

	private static readonly MaterialBoltGradeUsaToSmConverter _boltGradeUsa = new MaterialBoltGradeUsaToSmConverter();

	private static readonly MaterialBoltGradeAusToSmConverter _boltGradeAus = new MaterialBoltGradeAusToSmConverter();

	private static readonly MaterialBoltGradeCanToSmConverter _boltGradeCan = new MaterialBoltGradeCanToSmConverter();

	private static readonly MaterialBoltGradeChnToSmConverter _boltGradeChn = new MaterialBoltGradeChnToSmConverter();

	private static readonly MaterialBoltGradeRusToSmConverter _boltGradeRus = new MaterialBoltGradeRusToSmConverter();

	private static readonly MaterialBoltGradeHkgToSmConverter _boltGradeHkg = new MaterialBoltGradeHkgToSmConverter();

	private static readonly MaterialBoltGradeIndToSmConverter _boltGradeInd = new MaterialBoltGradeIndToSmConverter();

	/// <summary>
	/// Headed-stud grades, like reinforcement, have converters for only EN, USA, AUS and CAN.
	/// </summary>
	private static readonly MaterialHeadedStudGradeEnToSmConverter _headedStudGradeEn = new MaterialHeadedStudGradeEnToSmConverter();

	private static readonly MaterialHeadedStudGradeUsaToSmConverter _headedStudGradeUsa = new MaterialHeadedStudGradeUsaToSmConverter();

	private static readonly MaterialHeadedStudGradeAusToSmConverter _headedStudGradeAus = new MaterialHeadedStudGradeAusToSmConverter();

	private static readonly MaterialHeadedStudGradeCanToSmConverter _headedStudGradeCan = new MaterialHeadedStudGradeCanToSmConverter();

	/// <summary>
	/// Each converter returns its own concrete material type, and this method returns it widened to
	/// IMaterial. Each candidate type costs one as-cast and one null test. For example, a
	/// MaterialWeldingCAN fails the 8 steel and 9 concrete casts, then welding EN, USA and AUS, and
	/// matches on the 21st check. A MaterialHeadedStudGradeCAN is the 41st and last check.
	/// </summary>
	public static IMaterial Convert(MaterialBase material)
	{
		// The as operator also succeeds for subclasses, so branch order decides the result. A type
		// that derives from a type tested earlier is handled by the earlier branch. A branch for a
		// derived type must therefore sit above its base type's branch.
		MaterialSteelEN materialSteelEN = material as MaterialSteelEN;
		if (materialSteelEN != null)
		{
			// The converter receives the already cast reference, typed exactly as its Convert
			// parameter, so no second cast is needed.
			return _steelEn.Convert(materialSteelEN);
		}
		MaterialSteelUSA materialSteelUSA = material as MaterialSteelUSA;
		if (materialSteelUSA != null)
		{
			return _steelUsa.Convert(materialSteelUSA);
		}
		MaterialSteelAUS materialSteelAUS = material as MaterialSteelAUS;
		if (materialSteelAUS != null)
		{
			return _steelAus.Convert(materialSteelAUS);
		}
		MaterialSteelCAN materialSteelCAN = material as MaterialSteelCAN;
		if (materialSteelCAN != null)
		{
			return _steelCan.Convert(materialSteelCAN);
		}
		MaterialSteelCHN materialSteelCHN = material as MaterialSteelCHN;
		if (materialSteelCHN != null)
		{
			return _steelChn.Convert(materialSteelCHN);
		}
		MaterialSteelRUS materialSteelRUS = material as MaterialSteelRUS;
		if (materialSteelRUS != null)
		{
			return _steelRus.Convert(materialSteelRUS);
		}
		MaterialSteelHKG materialSteelHKG = material as MaterialSteelHKG;
		if (materialSteelHKG != null)
		{
			return _steelHkg.Convert(materialSteelHKG);
		}
		MaterialSteelIND materialSteelIND = material as MaterialSteelIND;
		if (materialSteelIND != null)
		{
			return _steelInd.Convert(materialSteelIND);
		}
		// Concrete covers the same eight codes as steel, and EN also in its 2023 edition.
		MaterialConcreteEN materialConcreteEN = material as MaterialConcreteEN;
		if (materialConcreteEN != null)
		{
			return _concreteEn.Convert(materialConcreteEN);
		}
		// This check runs only when the material is not a MaterialConcreteEN. An EN2023 material
		// reaches this branch only if its type does not derive from MaterialConcreteEN.
		MaterialConcreteEN2023 materialConcreteEN2023 = material as MaterialConcreteEN2023;
		if (materialConcreteEN2023 != null)
		{
			return _concreteEn2023.Convert(materialConcreteEN2023);
		}
		MaterialConcreteUSA materialConcreteUSA = material as MaterialConcreteUSA;
		if (materialConcreteUSA != null)
		{
			return _concreteUsa.Convert(materialConcreteUSA);
		}
		MaterialConcreteAUS materialConcreteAUS = material as MaterialConcreteAUS;
		if (materialConcreteAUS != null)
		{
			return _concreteAus.Convert(materialConcreteAUS);
		}
		MaterialConcreteCAN materialConcreteCAN = material as MaterialConcreteCAN;
		if (materialConcreteCAN != null)
		{
			return _concreteCan.Convert(materialConcreteCAN);
		}
		MaterialConcreteCHN materialConcreteCHN = material as MaterialConcreteCHN;
		if (materialConcreteCHN != null)
		{
			return _concreteChn.Convert(materialConcreteCHN);
		}
		MaterialConcreteRUS materialConcreteRUS = material as MaterialConcreteRUS;
		if (materialConcreteRUS != null)
		{
			return _concreteRus.Convert(materialConcreteRUS);
		}
		MaterialConcreteHKG materialConcreteHKG = material as MaterialConcreteHKG;
		if (materialConcreteHKG != null)
		{
			return _concreteHkg.Convert(materialConcreteHKG);
		}
		MaterialConcreteIND materialConcreteIND = material as MaterialConcreteIND;
		if (materialConcreteIND != null)
		{
			return _concreteInd.Convert(materialConcreteIND);
		}
		// Welding materials are tested only after every steel and concrete branch has failed.
		MaterialWeldingEN materialWeldingEN = material as MaterialWeldingEN;
		if (materialWeldingEN != null)
		{
			return _weldingEn.Convert(materialWeldingEN);
		}
		MaterialWeldingUSA materialWeldingUSA = material as MaterialWeldingUSA;
		if (materialWeldingUSA != null)
		{
			return _weldingUsa.Convert(materialWeldingUSA);
		}
		MaterialWeldingAUS materialWeldingAUS = material as MaterialWeldingAUS;
		if (materialWeldingAUS != null)
		{
			return _weldingAus.Convert(materialWeldingAUS);
		}
		MaterialWeldingCAN materialWeldingCAN = material as MaterialWeldingCAN;
		if (materialWeldingCAN != null)
		{
			return _weldingCan.Convert(materialWeldingCAN);
		}
		MaterialWeldingCHN materialWeldingCHN = material as MaterialWeldingCHN;
		if (materialWeldingCHN != null)
		{
			return _weldingChn.Convert(materialWeldingCHN);
		}
		MaterialWeldingRUS materialWeldingRUS = material as MaterialWeldingRUS;
		if (materialWeldingRUS != null)
		{
			return _weldingRus.Convert(materialWeldingRUS);
		}
		MaterialWeldingHKG materialWeldingHKG = material as MaterialWeldingHKG;
		if (materialWeldingHKG != null)
		{
			return _weldingHkg.Convert(materialWeldingHKG);
		}
		MaterialWeldingIND materialWeldingIND = material as MaterialWeldingIND;
		if (materialWeldingIND != null)
		{
			return _weldingInd.Convert(materialWeldingIND);
		}
		// Only four reinforcement types are checked. A reinforcement material of any other type
		// finds no branch and ends at the exception below.
		MaterialReinforcementEN materialReinforcementEN = material as MaterialReinforcementEN;
		if (materialReinforcementEN != null)
		{
			return _reinforcementEn.Convert(materialReinforcementEN);
		}
		MaterialReinforcementUSA materialReinforcementUSA = material as MaterialReinforcementUSA;
		if (materialReinforcementUSA != null)
		{
			return _reinforcementUsa.Convert(materialReinforcementUSA);
		}
		MaterialReinforcementAUS materialReinforcementAUS = material as MaterialReinforcementAUS;
		if (materialReinforcementAUS != null)
		{
			return _reinforcementAus.Convert(materialReinforcementAUS);
		}
		MaterialReinforcementCAN materialReinforcementCAN = material as MaterialReinforcementCAN;
		if (materialReinforcementCAN != null)
		{
			return _reinforcementCan.Convert(materialReinforcementCAN);
		}
		MaterialBoltGradeEN materialBoltGradeEN = material as MaterialBoltGradeEN;
		if (materialBoltGradeEN != null)
		{
			return _boltGradeEn.Convert(materialBoltGradeEN);
		}
		MaterialBoltGradeUSA materialBoltGradeUSA = material as MaterialBoltGradeUSA;
		if (materialBoltGradeUSA != null)
		{
			return _boltGradeUsa.Convert(materialBoltGradeUSA);
		}
		MaterialBoltGradeAUS materialBoltGradeAUS = material as MaterialBoltGradeAUS;
		if (materialBoltGradeAUS != null)
		{
			return _boltGradeAus.Convert(materialBoltGradeAUS);
		}
		MaterialBoltGradeCAN materialBoltGradeCAN = material as MaterialBoltGradeCAN;
		if (materialBoltGradeCAN != null)
		{
			return _boltGradeCan.Convert(materialBoltGradeCAN);
		}
		MaterialBoltGradeCHN materialBoltGradeCHN = material as MaterialBoltGradeCHN;
		if (materialBoltGradeCHN != null)
		{
			return _boltGradeChn.Convert(materialBoltGradeCHN);
		}
		MaterialBoltGradeRUS materialBoltGradeRUS = material as MaterialBoltGradeRUS;
		if (materialBoltGradeRUS != null)
		{
			return _boltGradeRus.Convert(materialBoltGradeRUS);
		}
		MaterialBoltGradeHKG materialBoltGradeHKG = material as MaterialBoltGradeHKG;
		if (materialBoltGradeHKG != null)
		{
			return _boltGradeHkg.Convert(materialBoltGradeHKG);
		}
		MaterialBoltGradeIND materialBoltGradeIND = material as MaterialBoltGradeIND;
		if (materialBoltGradeIND != null)
		{
			return _boltGradeInd.Convert(materialBoltGradeIND);
		}
		// Like reinforcement, only four headed-stud types are checked before the chain gives up.
		MaterialHeadedStudGradeEN materialHeadedStudGradeEN = material as MaterialHeadedStudGradeEN;
		if (materialHeadedStudGradeEN != null)
		{
			return _headedStudGradeEn.Convert(materialHeadedStudGradeEN);
		}
		MaterialHeadedStudGradeUSA materialHeadedStudGradeUSA = material as MaterialHeadedStudGradeUSA;
		if (materialHeadedStudGradeUSA != null)
		{
			return _headedStudGradeUsa.Convert(materialHeadedStudGradeUSA);
		}
		MaterialHeadedStudGradeAUS materialHeadedStudGradeAUS = material as MaterialHeadedStudGradeAUS;
		if (materialHeadedStudGradeAUS != null)
		{
			return _headedStudGradeAus.Convert(materialHeadedStudGradeAUS);
		}
		MaterialHeadedStudGradeCAN materialHeadedStudGradeCAN = material as MaterialHeadedStudGradeCAN;
		if (materialHeadedStudGradeCAN != null)
		{
			return _headedStudGradeCan.Convert(materialHeadedStudGradeCAN);
		}
		// Reached for any runtime type not listed above. The message uses the type's short name,
		// without its namespace. A null material also gets here, because every as-cast yields
		// null, but then material.GetType() throws NullReferenceException before this exception is
		// built.
		throw new NotSupportedException("User-edit conversion is not supported for " + material.GetType().Name + ".");
	}
}
