/*
 * Four classes of string constants, each set by nameof to its own identifier, so the value of
 * every key is exactly the constant's name. A key cannot drift from its name, but renaming a
 * constant changes the key it looks up, and the resource entry has to be renamed with it. Many
 * keys recur in several classes with identical text, so a lookup in the same resources returns the
 * same entry whichever class a generator uses. Every class lists its keys in ordinal order, with
 * uppercase before lowercase.
 */
namespace PrideZa.Connections.Report.Formulas
{
	// The resource keys the formula generators of some design codes name through a class of their own; each key is the
	// name of its text in the explanations or check-result resources (PrideZa.SteelCommon.Translations).

	internal static class ResStrings
	{
		public const string AsBolt = nameof(AsBolt);
		public const string BetaF_CHN = nameof(BetaF_CHN);
		public const string CharacteristicYieldStrength = nameof(CharacteristicYieldStrength);
		public const string ConnectionCoefficient = nameof(ConnectionCoefficient);
		public const string DesignValuesUsedInAnalysis = nameof(DesignValuesUsedInAnalysis);
		public const string DesignYieldStrength = nameof(DesignYieldStrength);
		public const string Fw_CHN = nameof(Fw_CHN);
		public const string InterCheck = nameof(InterCheck);
		public const string ModulusOfElasticity = nameof(ModulusOfElasticity);
		public const string Nt = nameof(Nt);
		public const string Ntb = nameof(Ntb);
		public const string Nv = nameof(Nv);
		public const string Nvb = nameof(Nvb);
		/// <summary>
		/// OverstrengthFactor also appears in ResourceIds and StringKeyValue, but not in StringId.
		/// </summary>
		public const string OverstrengthFactor = nameof(OverstrengthFactor);
		public const string PreBoltsK_CHN = nameof(PreBoltsK_CHN);
		public const string PreloadedForceCHN = nameof(PreloadedForceCHN);
		public const string PreloadedForceCHN_NonTableValue = nameof(PreloadedForceCHN_NonTableValue);
		/// <summary>
		/// PropertiesAtElevatedTemperaturesSteel and the three ReductionFactorFor keys below it
		/// appear, with the same text, in all four classes. So do CharacteristicYieldStrength,
		/// DesignValuesUsedInAnalysis, ModulusOfElasticity and Where.
		/// </summary>
		public const string PropertiesAtElevatedTemperaturesSteel = nameof(PropertiesAtElevatedTemperaturesSteel);
		public const string ReductionFactorForProportionalLimit = nameof(ReductionFactorForProportionalLimit);
		public const string ReductionFactorForSlopeOfLinearElasticRange = nameof(ReductionFactorForSlopeOfLinearElasticRange);
		public const string ReductionFactorForYieldStrength = nameof(ReductionFactorForYieldStrength);
		public const string ShearCheck = nameof(ShearCheck);
		public const string SigmaW_CHN = nameof(SigmaW_CHN);
		public const string SlipCoeffCHN = nameof(SlipCoeffCHN);
		public const string StrainHardeningFactor = nameof(StrainHardeningFactor);
		/// <summary>
		/// Table and Tables are two separate keys, each needing its own resource entry.
		/// </summary>
		public const string Table = nameof(Table);
		public const string Tables = nameof(Tables);
		public const string TayF_CHN = nameof(TayF_CHN);
		public const string TensionCheck = nameof(TensionCheck);
		public const string WeldCheck = nameof(WeldCheck);
		public const string Where = nameof(Where);
		public const string de = nameof(de);
		public const string ftb = nameof(ftb);
	}

	/// <summary>
	/// Besides the shared keys, this class holds the temperature and heat keys, the slip keys and
	/// the message-level keys Error, Information and Warning. In ordinal order the HSS entries come
	/// before HollowSectionReduction, because uppercase S sorts before lowercase o. An
	/// alphabetical, case-insensitive order would place them the other way round.
	/// </summary>
	internal static class ResourceIds
	{
		/// <summary>
		/// These two are string keys. Converters in FormulaConstants holds ConverterType constants
		/// with the same names in the same namespace, so only the class qualifier tells the two
		/// apart.
		/// </summary>
		public const string BoltShearForce = nameof(BoltShearForce);
		public const string BoltTensionForce = nameof(BoltTensionForce);
		public const string CharacteristicUltimateStrength = nameof(CharacteristicUltimateStrength);
		public const string CharacteristicYieldStrength = nameof(CharacteristicYieldStrength);
		public const string CodesProhibitVeryHighStrengthSteelForHSS = nameof(CodesProhibitVeryHighStrengthSteelForHSS);
		public const string CorrectionFactorShadowEffect = nameof(CorrectionFactorShadowEffect);
		public const string DesignValuesUsedInAnalysis = nameof(DesignValuesUsedInAnalysis);
		public const string Error = nameof(Error);
		public const string HSSYieldStrengthIsReducedByFactor = nameof(HSSYieldStrengthIsReducedByFactor);
		public const string HSSYieldStrengthShouldNotExceed = nameof(HSSYieldStrengthShouldNotExceed);
		public const string HollowSectionReduction = nameof(HollowSectionReduction);
		public const string IncreaseOfTemperature = nameof(IncreaseOfTemperature);
		public const string Information = nameof(Information);
		public const string InitialTemperature = nameof(InitialTemperature);
		public const string ModulusOfElasticity = nameof(ModulusOfElasticity);
		public const string NetHeatFluxPerUnitAreaDesignValue = nameof(NetHeatFluxPerUnitAreaDesignValue);
		public const string NumberOfFrictionSurfaces = nameof(NumberOfFrictionSurfaces);
		public const string OverstrengthFactor = nameof(OverstrengthFactor);
		public const string PartialFactorForFireSituation = nameof(PartialFactorForFireSituation);
		public const string PartialSafetyFactor = nameof(PartialSafetyFactor);
		/// <summary>
		/// PartialSafetyFactorHT is a separate key from PartialSafetyFactor just above; the suffix
		/// is part of the text looked up.
		/// </summary>
		public const string PartialSafetyFactorHT = nameof(PartialSafetyFactorHT);
		public const string PreloadForce = nameof(PreloadForce);
		public const string PropertiesAtElevatedTemperaturesSteel = nameof(PropertiesAtElevatedTemperaturesSteel);
		public const string ReductionFactorForProportionalLimit = nameof(ReductionFactorForProportionalLimit);
		public const string ReductionFactorForSlopeOfLinearElasticRange = nameof(ReductionFactorForSlopeOfLinearElasticRange);
		public const string ReductionFactorForYieldStrength = nameof(ReductionFactorForYieldStrength);
		public const string SafetyFactor = nameof(SafetyFactor);
		public const string SectionFactorUnprotectedSteel = nameof(SectionFactorUnprotectedSteel);
		public const string SlipCheck = nameof(SlipCheck);
		public const string SlipResistance = nameof(SlipResistance);
		/// <summary>
		/// SlipResistance and SlipResistanceCoeff are distinct keys; the second is not built from
		/// the first.
		/// </summary>
		public const string SlipResistanceCoeff = nameof(SlipResistanceCoeff);
		public const string SpecificHeatOfSteel = nameof(SpecificHeatOfSteel);
		public const string SteelTemperature = nameof(SteelTemperature);
		public const string TimeInterval = nameof(TimeInterval);
		public const string UnprotectedInternalSteelwork = nameof(UnprotectedInternalSteelwork);
		public const string UtilShear = nameof(UtilShear);
		public const string VariesInTime = nameof(VariesInTime);
		public const string Warning = nameof(Warning);
		public const string Where = nameof(Where);
		public const string YieldStrengthIsReducedByFactor = nameof(YieldStrengthIsReducedByFactor);
		public const string k_s = nameof(k_s);
	}

	/// <summary>
	/// Entries ending _HK or _HKG keep that suffix in the key text. The lowercase keys fw_HK,
	/// weldSigma, weldTaux and weldTauy sort after all the capitalised ones. MinTensStrength,
	/// MinTensStrengthElectrode and MinimumTensileStrength are three separate keys.
	/// </summary>
	internal static class StringId
	{
		public const string CharacteristicYieldStrength = nameof(CharacteristicYieldStrength);
		public const string Coeff = nameof(Coeff);
		public const string DesignStressFilletWeld = nameof(DesignStressFilletWeld);
		public const string DesignValuesUsedInAnalysis = nameof(DesignValuesUsedInAnalysis);
		public const string Ftot_HK = nameof(Ftot_HK);
		public const string HoleCoeff = nameof(HoleCoeff);
		public const string InterCheck = nameof(InterCheck);
		public const string MinTensStrength = nameof(MinTensStrength);
		public const string MinTensStrengthElectrode = nameof(MinTensStrengthElectrode);
		public const string MinimumTensileStrength = nameof(MinimumTensileStrength);
		public const string ModulusOfElasticity = nameof(ModulusOfElasticity);
		public const string PartialSafetyFactor = nameof(PartialSafetyFactor);
		public const string ProofLoad_HK = nameof(ProofLoad_HK);
		public const string PropertiesAtElevatedTemperaturesSteel = nameof(PropertiesAtElevatedTemperaturesSteel);
		public const string ReductionFactorForProportionalLimit = nameof(ReductionFactorForProportionalLimit);
		public const string ReductionFactorForSlopeOfLinearElasticRange = nameof(ReductionFactorForSlopeOfLinearElasticRange);
		public const string ReductionFactorForYieldStrength = nameof(ReductionFactorForYieldStrength);
		public const string ShearCheck = nameof(ShearCheck);
		public const string ShearForceBolt = nameof(ShearForceBolt);
		public const string ShearForceWeld = nameof(ShearForceWeld);
		public const string SigmaW_HKG = nameof(SigmaW_HKG);
		public const string SlipFactorConParts = nameof(SlipFactorConParts);
		public const string SlipResPreBolt = nameof(SlipResPreBolt);
		public const string SpecMinProofLoad_HK = nameof(SpecMinProofLoad_HK);
		public const string Table = nameof(Table);
		public const string Th = nameof(Th);
		public const string WeldCheck = nameof(WeldCheck);
		public const string WeldFL_HK = nameof(WeldFL_HK);
		public const string WeldFT_HK = nameof(WeldFT_HK);
		public const string WeldPL_HK = nameof(WeldPL_HK);
		public const string WeldTheta_HK = nameof(WeldTheta_HK);
		public const string Where = nameof(Where);
		public const string fw_HK = nameof(fw_HK);
		public const string weldSigma = nameof(weldSigma);
		public const string weldTaux = nameof(weldTaux);
		public const string weldTauy = nameof(weldTauy);
	}

	/// <summary>
	/// Entries ending _IS keep that suffix in the key text, and fck_IS and fyColumnBase_IS come
	/// last because they start in lowercase.
	/// </summary>
	internal static class StringKeyValue
	{
		public const string A1_IS = nameof(A1_IS);
		public const string A2_IS = nameof(A2_IS);
		public const string Aeff_IS = nameof(Aeff_IS);
		public const string BasePlateTh = nameof(BasePlateTh);
		public const string CharacteristicYieldStrength = nameof(CharacteristicYieldStrength);
		public const string CompressiveForce = nameof(CompressiveForce);
		public const string ConcreteBlockBearingRes = nameof(ConcreteBlockBearingRes);
		public const string CrtBearingRes_IS = nameof(CrtBearingRes_IS);
		public const string DesignValuesUsedInAnalysis = nameof(DesignValuesUsedInAnalysis);
		public const string EffectiveAreaOverlap = nameof(EffectiveAreaOverlap);
		public const string ModulusOfElasticity = nameof(ModulusOfElasticity);
		public const string OverstrengthFactor = nameof(OverstrengthFactor);
		/// <summary>
		/// PartSafetyFactorResYield is a key of its own, not an alias of PartialSafetyFactor.
		/// PartialSafetyFactor, on the line below, is shared with ResourceIds and StringId.
		/// </summary>
		public const string PartSafetyFactorResYield = nameof(PartSafetyFactorResYield);
		public const string PartialSafetyFactor = nameof(PartialSafetyFactor);
		public const string PropertiesAtElevatedTemperaturesSteel = nameof(PropertiesAtElevatedTemperaturesSteel);
		public const string ReductionFactorForProportionalLimit = nameof(ReductionFactorForProportionalLimit);
		public const string ReductionFactorForSlopeOfLinearElasticRange = nameof(ReductionFactorForSlopeOfLinearElasticRange);
		public const string ReductionFactorForYieldStrength = nameof(ReductionFactorForYieldStrength);
		public const string Where = nameof(Where);
		public const string fck_IS = nameof(fck_IS);
		public const string fyColumnBase_IS = nameof(fyColumnBase_IS);
	}
}
