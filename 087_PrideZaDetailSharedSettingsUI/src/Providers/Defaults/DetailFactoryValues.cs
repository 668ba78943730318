/*
 * Builds the factory-default settings tree of each design-code root. Each GetData override first
 * takes the root from the base class's GetData, then assigns that code's sections as newly created
 * objects holding its factors. DetailFactoryDefaults holds what the codes repeat: one shape of
 * load increments and iteration limits, and the 1.0 factors of straight and continuous bar ends.
 * Its generic helpers write those into a code-specific object whose initializer already set the
 * hook factors, and return the same object.
 */
namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults;

using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.Codes.Sections.AASHTO;
using PrideZa.DetailSharedSettings.UI.Codes.Sections.AUS;
using PrideZa.DetailSharedSettings.UI.Codes.Sections.Canadian;
using PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1992_4_2018;
using ACI = PrideZa.DetailSharedSettings.UI.Codes.Sections.ACI;
using EN_1993_1_8 = PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1993_1_8_2005;
using EN_1994_1_1 = PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1994_1_1_2004;

/// <summary>
/// The factory defaults of the code roots: the shared sections of
/// <see cref="DetailUnitSystemFactoryValuesBase{TDetailRoot}"/> plus each code's factors, taken
/// from the code's standards (recommended values where a national choice exists).
/// </summary>
internal static class DetailFactoryDefaults
{
    /// <summary>
    /// Equal increments of every load (ten each); the irregular increments hold
    /// <paramref name="irregularIncrements"/> for when the user switches to them.
    /// </summary>
    public static AnalysisAndChecksWithPrestressing AnalysisAndChecks(string irregularIncrements) => new AnalysisAndChecksWithPrestressing
    {
        StopAtLimitStrainSlip = true,
        IrregularIncrements = false,
        NumberOfPrestressingIncrements = 10,
        NumberOfPermanentIncrements = 10,
        NumberOfVariableIncrements = 10,
        IrregularLoadPrestressingIncrements = irregularIncrements,
        IrregularLoadPermanentIncrements = irregularIncrements,
        IrregularLoadVariableIncrements = irregularIncrements,
        MaximumNumberOfIterations = 50,
        MaximumNumberOfLoadStepBisections = 10,
        MaximumNumberOfDivergedIterations = 10,
        MaximumNumberOfIterations3D = 100,
        MaximumNumberOfLoadStepBisections3D = 10,
        MaximumNumberOfDivergedIterations3D = 10,
    };

    /// <summary>
    /// The end types every code has anchor as a straight bar (factor 1.0); each code sets its
    /// hooks and bends (0.7: a hooked or bent end needs 0.7 of the straight anchorage length).
    /// </summary>
    public static T LongitudinalBars<T>(T bars)
        where T : AnchorageLengthReductionFactorForLongitudinalBars
    {
        // Writes into the object the caller passes, so the hook or bend factors already set by its
        // initializer stay. It returns that same instance typed as T, so the call can sit on the
        // right of an assignment without a cast.
        bars.BasicAnchorage = 1.0;
        bars.ContinuousBar = 1.0;
        bars.PerfectBond = 1.0;
        return bars;
    }

    /// <summary>
    /// Same pattern for stirrups, with SufficentlyOverlap as the third 1.0 factor; the returned
    /// object keeps its code class and every end-type factor it was given.
    /// </summary>
    public static T TransversalBars<T>(T bars)
        where T : AnchorageLengthReductionFactorForTransversalBars
    {
        bars.BasicAnchorage = 1.0;
        bars.ContinuousBar = 1.0;
        bars.SufficentlyOverlap = 1.0;
        return bars;
    }
}

/// <summary>EN 1992-1-1, EN 1992-4, EN 1993-1-8 and EN 1994-1-1 with the recommended values.</summary>
public class DetailENFactoryValues : DetailUnitSystemFactoryValuesBase<DetailEN>
{
    /// <summary>
    /// base.GetData runs first. Each assignment after it replaces a whole section of the root, so
    /// whatever the base put into those sections is dropped.
    /// </summary>
    public override DetailEN GetData()
    {
        DetailEN root = base.GetData();
        // All three irregular lists start from the one IrregularLoadIncrementsDefaultValue string.
        // The other four roots call this helper with the same argument, so their increments start
        // identical.
        root.AnalysisAndChecks = DetailFactoryDefaults.AnalysisAndChecks(IrregularLoadIncrementsDefaultValue);
        // Traced: a bar whose straight anchorage is 500 mm anchors with a standard hook over 0.7 ×
        // 500 = 350 mm. A continuous bar keeps the full 500 mm through the 1.0 that
        // LongitudinalBars adds.
        root.AnchorageLengthReductionFactorForLongitudinalBars = DetailFactoryDefaults.LongitudinalBars(new AnchorageLengthReductionFactorForLongitudinalBarsEN
        {
            StandardBend = 0.7,
            StandardHook = 0.7,
            StandardLoop = 0.7,
            WeldedTransverseBar = 0.7,
        });
        // With TwoWeldedTransverseBars at 0.5, a 400 mm straight anchorage becomes 200 mm, against
        // 280 mm for a single welded bar at 0.7.
        root.AnchorageLengthReductionFactorForTransversalBars = DetailFactoryDefaults.TransversalBars(new AnchorageLengthReductionFactorForTransversalBarsEN
        {
            StandardBend = 0.7,
            StandardHook = 0.7,
            WeldedTransverseBar = 0.7,
            TwoWeldedTransverseBars = 0.5,
        });
        // This is the only root whose material section holds partial factors instead of φ
        // coefficients; the others assign strength reduction or Phi values.
        root.MaterialFactors = new MaterialFactorsEN
        {
            PartialFactorForConcrete = 1.5,
            PartialFactorForReinforcement = 1.15,
            LongTermEffectOnTheCompressiveStrengthCoefficient = 1.0,
            RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel = 0.9,
            RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel = 0.9,
        };
        // K1 to K5 are set in their own pairs. For example, the concrete limit stays at 0.6 while
        // K2 stays at 0.45, and clearing either Check flag leaves the stored factor as it is.
        root.StressLimitation = new StressLimitationEN
        {
            CheckMaximalTensileStressInTheTendonK1K2 = true,
            MaximalTensileStressInTheTendonK1 = 0.8,
            MaximalTensileStressInTheTendonK2 = 0.9,
            CheckMaximalTensileStressInTheTendonK7K8 = true,
            MaximalTensileStressInTheTendonK7 = 0.75,
            MaximalTensileStressInTheTendonK8 = 0.85,
            CheckMaximumCompressiveStressInConcreteK1 = true,
            MaximumCompressiveStressInConcreteK1 = 0.6,
            CheckCoefficientForCalculationOfTheStressInTheConcreteK2 = true,
            CoefficientForCalculationOfTheStressInTheConcreteK2 = 0.45,
            CheckMaximalTensileStressInTheReinforcementK3 = true,
            MaximalTensileStressInTheReinforcementK3 = 0.8,
            CheckMaximalTensileStressInTheTendonK5 = true,
            MaximalTensileStressInTheTendonK5 = 0.75,
            NeglectStressCheckForConcreteInPLA = false,
            NeglectDecompressionCheck = false,
        };
        // Only the two stirrup entries are set, 4.0 and 7.0. The longitudinal bend diameters that
        // other roots give are not assigned on the EN root.
        root.DetailingRules = new DetailingRules { MandrelDiameterOfStirrups1 = 4.0, MandrelDiameterOfStirrups2 = 7.0 };
        // Each ByCode flag has its own user value: 1.2 for the first and 1.25 for the
        // shear-failure one.
        root.EN_1992_4_Chapter4 = new Chapter4EN { GammaMsByCode = true, GammaMsUserValue = 1.2, GammaMsShearFailureByCode = true, GammaMsShearFailureUserValue = 1.25 };
        root.EN_1992_4_Chapter6 = new Chapter6EN { AlphaM = 1.0 };
        root.EN_1992_4_Chapter7 = new Chapter7EN { K6FukLessOrEqualTo500MPa = 0.6, K6FukGreaterThan500Mpa = 0.5 };
        // Each chapter object is built from an alias (EN_1993_1_8 or EN_1994_1_1), so same-named
        // classes such as Chapter2EN or Chapter6EN come from the intended namespace.
        root.EN_1993_1_8_Chapter2 = new EN_1993_1_8.Chapter2EN { GammaM2 = 1.25 };
        root.EN_1993_1_8_Chapter3 = new EN_1993_1_8.Chapter3EN { AlphaV1 = 0.6, AlphaV2 = 0.5, K2 = 0.9, ReductionFactorForCutThreads = 0.85 };
        root.EN_1993_1_8_Chapter6 = new EN_1993_1_8.Chapter6EN { AlphaBByCode = true, AlphaBUserValue = 1.0 };
        root.EN_1994_1_1_Chapter2 = new EN_1994_1_1.Chapter2EN { ShearPartialFactor = 1.25 };
        // Bolt material, headed studs in shear and anchor reinforcement default to EN_1992_4;
        // compressed anchors default to EN_1993_1_1.
        root.AnchorCheck = new AnchorCheck
        {
            AnchorBoldMaterialCode = AnchorCheckCode.EN_1992_4,
            HeadedStudsSubjectedToShearCode = AnchorCheckCode.EN_1992_4,
            AnchorReinforcementCode = AnchorCheckCode.EN_1992_4,
            AnchorCompressedCode = AnchorCheckCode.EN_1993_1_1,
        };
        return root;
    }
}

/// <summary>ACI 318-19 with the AISC 360-22 factors of anchors.</summary>
public class DetailACIFactoryValues : DetailUnitSystemFactoryValuesBase<DetailACI>
{
    /// <summary>
    /// Same sequence as the EN root: the base root first, then each code section replaced whole.
    /// </summary>
    public override DetailACI GetData()
    {
        DetailACI root = base.GetData();
        root.AnalysisAndChecks = DetailFactoryDefaults.AnalysisAndChecks(IrregularLoadIncrementsDefaultValue);
        root.AnchorageLengthReductionFactorForLongitudinalBars = DetailFactoryDefaults.LongitudinalBars(new AnchorageLengthReductionFactorForLongitudinalBarsACI { DegreeHook90 = 0.7, DegreeHook180 = 0.7 });
        // The ACI stirrup class has a 135-degree hook besides 90 and 180 degrees; the initializer
        // sets all three to 0.7.
        root.AnchorageLengthReductionFactorForTransversalBars = DetailFactoryDefaults.TransversalBars(new AnchorageLengthReductionFactorForTransversalBarsACI { DegreeHook90 = 0.7, DegreeHook135 = 0.7, DegreeHook180 = 0.7 });
        // Concrete starts at 0.65 and both steel factors at 0.9; FactorAlfa1 is 0.85, the same
        // value the AASHTO root uses.
        root.MaterialFactors = new MaterialFactorsACI
        {
            StrengthReductionCoefficientForConcrete = 0.65,
            StrengthReductionCoefficientForReinforcement = 0.9,
            StrengthReductionCoefficientForPrestressSteel = 0.9,
            FactorAlfa1 = 0.85,
        };
        // The longitudinal entries rise 6.0, 8.0, 10.0, and the two stirrup entries are 4.0 and
        // 6.0.
        root.DetailingRules = new DetailingRulesACI
        {
            MandrelDiameterOfLongitudinalBars1 = 6.0,
            MandrelDiameterOfLongitudinalBars2 = 8.0,
            MandrelDiameterOfLongitudinalBars3 = 10.0,
            MandrelDiameterOfStirrups1 = 4.0,
            MandrelDiameterOfStirrups2 = 6.0,
        };
        // 0.45 for sustained load and 0.6 for total load is the same pair the AASHTO, CAN and AUS
        // roots use.
        root.CheckStress = new CheckStresACI
        {
            ConcreteStressCoeffSustainedLoad = 0.45,
            ConcreteStressCoeffTotalLoad = 0.6,
            NeglectDecompressionCheck = false,
            NeglectStressCheckForConcreteInPLA = false,
        };
        // Chapter 17 anchors take 0.7 in tension and shear, while each of the four AISC chapter
        // objects below takes 0.9 for its single action.
        root.Chapter17 = new ACI.Chapter17ACI { StrengthReductionFactorForAnchorsInTension = 0.7, StrengthReductionFactorForAnchorsInShear = 0.7 };
        root.ChapterD = new ACI.ChapterDAISC { StrengthReductionFactorForAnchorsInTension = 0.9 };
        root.ChapterE = new ACI.ChapterEAISC { StrengthReductionFactorForAnchorsInCompression = 0.9 };
        root.ChapterF = new ACI.ChapterFAISC { StrengthReductionFactorForAnchorsInBending = 0.9 };
        root.ChapterG = new ACI.ChapterGAISC { StrengthReductionFactorForAnchorsInShear = 0.9 };
        return root;
    }
}

/// <summary>AASHTO LRFD 2024 with the ACI 318 chapter 17 factors of anchors.</summary>
public class DetailAASHTOFactoryValues : DetailUnitSystemFactoryValuesBase<DetailAASHTO>
{
    public override DetailAASHTO GetData()
    {
        DetailAASHTO root = base.GetData();
        root.AnalysisAndChecks = DetailFactoryDefaults.AnalysisAndChecks(IrregularLoadIncrementsDefaultValue);
        root.AnchorageLengthReductionFactorForLongitudinalBars = DetailFactoryDefaults.LongitudinalBars(new AnchorageLengthReductionFactorForLongitudinalBarsAASHTO { DegreeHook90 = 0.7, DegreeHook180 = 0.7 });
        // Only 90 and 135 degrees are set on the AASHTO stirrup class; the ACI and AUS stirrup
        // classes also receive a 180-degree value.
        root.AnchorageLengthReductionFactorForTransversalBars = DetailFactoryDefaults.TransversalBars(new AnchorageLengthReductionFactorForTransversalBarsAASHTO { DegreeHook90 = 0.7, DegreeHook135 = 0.7 });
        // PhiP is 1.0 here, where the ACI root's prestress factor is 0.9; PhiC is 0.7 against the
        // ACI root's 0.65.
        root.MaterialFactors = new MaterialFactorsAASHTO { PhiC = 0.7, PhiS = 0.9, PhiP = 1.0, FactorAlfa1 = 0.85 };
        // This root has a single stirrup entry, where the EN, ACI and AUS roots set two.
        root.DetailingRules = new DetailingRulesAASHTO
        {
            MandrelDiameterOfStirrups = 4.0,
            MandrelDiameterOfLongitudinalBars1 = 6.0,
            MandrelDiameterOfLongitudinalBars2 = 8.0,
            MandrelDiameterOfLongitudinalBars3 = 10.0,
        };
        // Pre and post tendon limits differ, 0.75 and 0.8, under the single CheckPrestressingSteel
        // flag.
        root.CheckStress = new CheckStresAASHTO
        {
            CheckPrestressingSteel = true,
            StressLimitPreTendon = 0.75,
            StressLimitPostTendon = 0.8,
            CheckConcreteSustainedLoad = true,
            StressLimitConcreteSustainedLoad = 0.45,
            CheckConcreteTotalLoad = true,
            StressLimitConcreteTotalLoad = 0.6,
            NeglectStressCheckForConcreteInBearingAreas = false,
            NeglectDecompressionCheck = false,
        };
        // The class is spelled out with its AASHTO namespace; the ACI root's class of the same
        // name is reached through the ACI alias.
        root.Chapter17 = new Codes.Sections.AASHTO.Chapter17ACI { StrengthReductionFactorForAnchorsInTension = 0.7, StrengthReductionFactorForAnchorsInShear = 0.7 };
        // Bending and shear keep 1.0, while compression takes 0.9.
        root.Chapter_6_5 = new Chapter_6_5_LRFD { StrengthReductionFactorForAnchorsInCompression = 0.9, StrengthReductionFactorForAnchorsInBending = 1.0, StrengthReductionFactorForAnchorsInShear = 1.0 };
        return root;
    }
}

/// <summary>CSA A23.3 with the CSA S16 factors of anchor rods.</summary>
public class DetailCANFactoryValues : DetailUnitSystemFactoryValuesBase<DetailCAN>
{
    public override DetailCAN GetData()
    {
        DetailCAN root = base.GetData();
        root.AnalysisAndChecks = DetailFactoryDefaults.AnalysisAndChecks(IrregularLoadIncrementsDefaultValue);
        root.AnchorageLengthReductionFactorForLongitudinalBars = DetailFactoryDefaults.LongitudinalBars(new AnchorageLengthReductionFactorForLongitudinalBarsCAN { DegreeHook90 = 0.7, DegreeHook180 = 0.7 });
        root.AnchorageLengthReductionFactorForTransversalBars = DetailFactoryDefaults.TransversalBars(new AnchorageLengthReductionFactorForTransversalBarsCAN { DegreeHook90 = 0.7, DegreeHook135 = 0.7 });
        // FactorAlfa is 0.8 here, unlike the FactorAlfa1 of 0.85 on the ACI and AASHTO roots.
        root.MaterialFactors = new MaterialFactorsCAN { PhiC = 0.65, PhiS = 0.85, PhiP = 0.9, FactorAlfa = 0.8 };
        // The R and W series each run 4.0, 6.0, 8.0, 10.0 from entry 0 to 3, and the single
        // stirrup entry is 4.0.
        root.DetailingRules = new DetailingRulesCAN
        {
            MandrelDiameterOfLongitudinalBarsR0 = 4.0,
            MandrelDiameterOfLongitudinalBarsR1 = 6.0,
            MandrelDiameterOfLongitudinalBarsR2 = 8.0,
            MandrelDiameterOfLongitudinalBarsR3 = 10.0,
            MandrelDiameterOfLongitudinalBarsW0 = 4.0,
            MandrelDiameterOfLongitudinalBarsW1 = 6.0,
            MandrelDiameterOfLongitudinalBarsW2 = 8.0,
            MandrelDiameterOfLongitudinalBarsW3 = 10.0,
            MandrelDiameterOfStirrups = 4.0,
        };
        root.CheckStress = new CheckStressCAN
        {
            CheckConcreteSustainedLoad = true,
            StressLimitConcreteSustainedLoad = 0.45,
            CheckConcreteTotalLoad = true,
            StressLimitConcreteTotalLoad = 0.6,
            NeglectStressCheckForConcreteInBearingAreas = false,
            NeglectDecompressionCheck = false,
        };
        // Both Annex D anchor factors start at 1.0, unlike the 0.7 of the ACI and AASHTO chapter
        // 17 objects.
        root.AnnexD = new AnnexD { StrengthReductionFactorForAnchorsInTension = 1.0, StrengthReductionFactorForAnchorsInShear = 1.0 };
        root.Clause13 = new Clause13 { StrengthReductionFactorForAnchors = 0.67, ParameterCompressiveResistance = 1.34 };
        root.Clause25 = new Clause25 { AnchorDiameterCoefficient1 = 1.0, AnchorDiameterCoefficient2 = 0.9, ShearStressCalibrationCoefficient = 0.55 };
        return root;
    }
}

/// <summary>AS 3600:2018, AS 5216 and AS 4100:2020.</summary>
public class DetailAUSFactoryValues : DetailUnitSystemFactoryValuesBase<DetailAUS>
{
    /// <summary>
    /// Same sequence again: the base root first, then the AUS sections replaced one by one.
    /// </summary>
    public override DetailAUS GetData()
    {
        DetailAUS root = base.GetData();
        root.AnalysisAndChecks = DetailFactoryDefaults.AnalysisAndChecks(IrregularLoadIncrementsDefaultValue);
        root.AnchorageLengthReductionFactorForLongitudinalBars = DetailFactoryDefaults.LongitudinalBars(new AnchorageLengthReductionFactorForLongitudinalBarsAUS { DegreeHook90 = 0.7, DegreeHook180 = 0.7 });
        root.AnchorageLengthReductionFactorForTransversalBars = DetailFactoryDefaults.TransversalBars(new AnchorageLengthReductionFactorForTransversalBarsAUS { DegreeHook90 = 0.7, DegreeHook135 = 0.7, DegreeHook180 = 0.7 });
        // The reinforcement has two factors: N at 0.8 and L at 0.64.
        root.MaterialFactors = new MaterialFactorsAUS
        {
            StrengthReductionCoefficientForConcrete = 0.6,
            StrengthReductionCoefficientForReinforcementN = 0.8,
            StrengthReductionCoefficientForReinforcementL = 0.64,
            StrengthReductionCoefficientForPrestressSteel = 0.8,
        };
        // The first two longitudinal entries share 3.0 and the third is 4.0; the stirrup entries
        // are 4.0 and 5.0.
        root.DetailingRules = new DetailingRulesAUS
        {
            MandrelDiameterOfLongitudinalBars1 = 3.0,
            MandrelDiameterOfLongitudinalBars2 = 3.0,
            MandrelDiameterOfLongitudinalBars3 = 4.0,
            MandrelDiameterOfStirrups1 = 4.0,
            MandrelDiameterOfStirrups2 = 5.0,
        };
        // K3 and LimitStressFactorForReinforcement both start at 0.8 but are separate properties,
        // so changing one leaves the other at 0.8.
        root.CheckStress = new CheckStressAUS
        {
            NeglectStressCheckForConcretePLA = false,
            StressCheckForConcrete = true,
            LimitStressFactorForLinearCreep = 0.45,
            K3 = 0.8,
            StressCheckForReinforcement = true,
            LimitStressFactorForReinforcement = 0.8,
        };
        root.Section6 = new Section6AUS { PhiMsByCode = true, PhiMsUserValue = 0.8, PhiMsShearFailureByCode = true, PhiMsShearFailureUserValue = 0.75 };
        // Phiat and Phiav start at 0.8, and Phiac and Phiab at 0.9.
        root.Section_4100_3 = new Section_4100_3AUS { Phiat = 0.8, Phiac = 0.9, Phiab = 0.9, Phiav = 0.8 };
        // The one AUS anchor clause choice defaults to AS_5216_6_2_2.
        root.AnchorCheck = new AnchorCheckAUS { TensileResistanceAnchorsWithGap = AnchorCheckCodeAUS.AS_5216_6_2_2 };
        return root;
    }
}
