/*
 * Builds the property-grid layout for the DetailCAN settings object on top of the base resource.
 * Setup first runs the base setup. It then creates three categories and seven single-group
 * sections, keeping each group in a field, and registers each editable DetailCAN property with a
 * label, tooltip, optional unit, range validators and hide conditions. Some properties go into
 * groups this class never assigns, such as analysisAndChecksGroup and meshSettingsGroup, so they
 * rely on state set up by the base class. A large share of the properties, including the whole
 * anchorage, tension-stiffening and anchorage-reduction sets, is registered only when
 * IsEthModeEnabled is true, so the grid has fewer rows when it is false.
 */
using System;
using System.Linq.Expressions;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.Extensions;
using PrideZa.DetailSharedSettings.UI.Helpers;
using PrideZa.DetailSharedSettings.UI.Properties;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using Resources = PrideZa.Translation.Resources;
using static CI.Mathematics.Conversions;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources;

/// <summary>
/// Represents a concrete implementation of the <see cref="DetailProjectSettingResourceBase{T}"/> class for managing detailed project settings in Canadian standards.
/// </summary>
public sealed class DetailCANResource(IKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions)
    : DetailProjectSettingResourceBase<DetailCAN>(keyBuilder, gridOptions)
{
    /// <summary>
    /// These header texts are read each time they are used, so they follow the current UI
    /// language.
    /// </summary>
    private static string clause8_HeaderSection => Properties.Resources.Clause8;
    /// <summary>
    /// Same pattern as clause8_HeaderSection: the text is read each time, so a section header takes
    /// whichever language is current when Setup calls it.
    /// </summary>
    private static string clause10_HeaderSection => Properties.Resources.Clause10;
    private static string clause18_HeaderSection => Properties.Resources.Clause18;
    private static string annexA_HeaderSection => Properties.Resources.AnnexA;
    private static string annexD_HeaderSection => Properties.Resources.AnnexD;
    private static string clause13_HeaderSection => Properties.Resources.Clause13;
    private static string clause25_HeaderSection => Properties.Resources.Clause25;



    /// <summary>
    /// These group fields are null until Setup assigns them from AddSectionWithSingleGroup. Any
    /// property added to them must come after those assignments in Setup.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> clause8_Group;
    /// <summary>
    /// Holds the clause10 section's group, which gets only the FactorAlfa property.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> clause10_Group;
    /// <summary>
    /// Holds the clause18 group, which gets the concrete stress-check switches, their limits and
    /// two disabling flags.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> clause18_Group;
    /// <summary>
    /// Holds the annexA group, which gets the eight mandrel-diameter multiples.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> annexA_Group;
    /// <summary>
    /// Holds the annexD group, which gets the two anchor strength reduction factors.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> annexD_Group;
    /// <summary>
    /// Holds the clause13 group. Unlike the groups above, it is created under the second category.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> clause13_Group;
    /// <summary>
    /// Holds the clause25 group, also under the second category, which gets the three anchor and
    /// shear calibration coefficients.
    /// </summary>
    private SharedSettingsGroup<DetailCAN> clause25_Group;


    /// <summary> 
    /// Setups the overall layout of the property grid by defining categories, sections, and groups. 
    /// </summary> 
    /// <param name="builder">The builder object used to construct the property grid layout.</param> 
    protected override void Setup(Builder<DetailCAN> builder)
    {
        // Call the base Setup method to initialize common properties 
        base.Setup(builder);

        // The first two categories are kept in locals because sections are added to them below.
        // The third category is created with no section added to it in this method.
        var category1 = builder.AddCategory(Resources.CSA_A23_3_2024);
        // category2 receives only the clause13 and clause25 sections. Every other code-specific
        // section goes under category1.
        var category2 = builder.AddCategory(Resources.CSA_S16_2024);
        // The return value is discarded, so only the category itself is created here.
        builder.AddCategory(Resources.ACI_318_19);

        // Each call creates a section with one group and returns that group. Storing it in the
        // field is what lets the property registrations below target this section.
        clause8_Group = category1.AddSectionWithSingleGroup(clause8_HeaderSection);
        // The header text is read from resources at this moment, so the section title uses the UI
        // language current during Setup.
        clause10_Group = category1.AddSectionWithSingleGroup(clause10_HeaderSection);
        // The calls run in order: five sections under category1, then two under category2.
        clause18_Group = category1.AddSectionWithSingleGroup(clause18_HeaderSection);
        // Assigned before any annexA_Group.AddProperty call below. Reordering these statements
        // after the property registrations would hit a null field.
        annexA_Group = category1.AddSectionWithSingleGroup(annexA_HeaderSection);
        // The annexD group is the last section created under category1.
        annexD_Group = category1.AddSectionWithSingleGroup(annexD_HeaderSection);
        // clause13 and clause25 are the only groups built from category2.
        clause13_Group = category2.AddSectionWithSingleGroup(clause13_HeaderSection);
        // After this line all seven group fields are set, so the rest of Setup can fill them in
        // any order.
        clause25_Group = category2.AddSectionWithSingleGroup(clause25_HeaderSection);

        // analysisAndChecks section                     
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip)
            .WithName(Properties.Resources.StopAtLimitCriteria)
            .WithTooltip(Properties.Resources.StopAtLimitCriteriaTT);

        // The IrregularIncrements flag chooses between two sets of increment inputs. The three
        // count properties hide when it is true, and the three string properties hide when it is
        // false, so only one set is visible at a time. The tooltip reuses the name resource.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularIncrements)
            .WithName(Properties.Resources.Setup_UseNonEquidistantIncrements)
            .WithTooltip(Properties.Resources.Setup_UseNonEquidistantIncrements);

        // Count of prestressing increments. The inclusive range starts at 1, so 0 fails and 1
        // passes. Double.MaxValue as the upper bound leaves it without a practical upper limit.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPrestressingIncrements)
            .WithName(Properties.Resources.Setup_NumIncrementsPrestressingLoad)
            .WithTooltip(Properties.Resources.Setup_NumIncrementsPrestressingLoadTT)
            .MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
            .ShouldBeInRangeInclusive(1, Double.MaxValue);


        // Same rules as the prestressing count: hidden while IrregularIncrements is true, and at
        // least 1.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements)
            .WithName(Properties.Resources.Setup_NumberOfIncrementsDeadLoad)
            .WithTooltip(Properties.Resources.Setup_NumberOfIncrementsDeadLoadTT)
            .MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
            .ShouldBeInRangeInclusive(1, Double.MaxValue);


        // Third count of the regular-increment set, with the same hide condition and the same
        // lower bound of 1.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements)
            .WithName(Properties.Resources.Setup_NumberOfIncrementsLiveLoad)
            .WithTooltip(Properties.Resources.Setup_NumberOfIncrementsLiveLoadTT)
            .MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
            .ShouldBeInRangeInclusive(1, Double.MaxValue);


        // String-valued counterpart of the prestressing count, shown only when IrregularIncrements
        // is true. The numbers in the string are checked against 0 to 1. The message lambda
        // ignores its argument and always formats ValueMustBeInRange with 0 and 1.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPrestressingIncrements)
            .WithName(Properties.Resources.Setup_IrregularLoadPrestressingLoad)
            .WithTooltip(Properties.Resources.Setup_IrregularLoadPrestressingLoadTT)
            .MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
            .StringNumbersShouldBeInRange(0, 1, new Func<string, string>((string _) => 
                string.Format(Properties.Resources.ValueMustBeInRange, 0, 1)), true);

        // Same string validation and 0 to 1 message as the prestressing irregular increments, for
        // the permanent load set.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements)
            .WithName(Properties.Resources.Setup_IrregularLoadDeadLoad)
            .WithTooltip(Properties.Resources.Setup_IrregularLoadDeadLoadTT)
            .MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
            .StringNumbersShouldBeInRange(0, 1, new Func<string, string>((string _) =>
                string.Format(Properties.Resources.ValueMustBeInRange, 0, 1)), true);

        // Third member of the irregular set, with the hide predicate negated as for the other two,
        // so it appears exactly when the count fields disappear.
        analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements)
            .WithName(Properties.Resources.Setup_IrregularLoadLiveLoad)
            .WithTooltip(Properties.Resources.Setup_IrregularLoadLiveLoadTT)
            .MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
            .StringNumbersShouldBeInRange(0, 1, new Func<string, string>((string _) =>
                string.Format(Properties.Resources.ValueMustBeInRange, 0, 1)), true);

        // topologyOptimization section                            
        topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels)
            .WithName(Properties.Resources.Setup_TopoLevelsOfVolumeFraction)
            .WithTooltip(Properties.Resources.Setup_TopoLevelsOfVolumeFractionTT)
            .ShouldBeInRangeInclusive(1, 10);


        // Shown as a fraction. The inclusive range means 0.10 passes, 0.09 fails and 1 passes.
        topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume)
            .WithName(Properties.Resources.Setup_TopoMinVolumeFraction)
            .WithTooltip(Properties.Resources.Setup_TopoMinVolumeFractionTT)
            .WithUnit(PGUnitType.Fraction)
            .ShouldBeInRangeInclusive(0.10, 1);

        // meshSettings section                 
        meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize)
            .WithName(Properties.Resources.MeshDensity)
            .WithTooltip(Properties.Resources.MeshDensityTT)
            .WithUnit(PGUnitType.Fraction)
            .ShouldBeInRangeInclusive(0.5, 5.0);
        // The mesh size method combo is only offered when IsEthModeEnabled is true. It is
        // registered right after the mesh density property, ahead of the other Eth-mode mesh
        // settings added near the end of Setup.
        if (IsEthModeEnabled)
        {
            // The first lambda builds the combo from the current MeshSizeMethod and the second
            // gives the bound property. The setter passes the chosen combo value to
            // SetTypeComboBox<MeshSizeMethodOption>, which writes back through the callback
            // assigning detail.MeshSettings.MeshSizeMethod.
            meshSettingsGroup
                .AddProperty(x => PropertyGridHelper.CreateMeshSizeMethodCombo(x.MeshSettings.MeshSizeMethod), x => x.MeshSettings.MeshSizeMethod)
                .WithSetter((detail, value) => PropertyGridHelper.SetTypeComboBox<MeshSizeMethodOption>(value, v => detail.MeshSettings.MeshSizeMethod = v))
                .WithName(Properties.Resources.MeshSizeMethod)
                .WithTooltip(Properties.Resources.MeshSizeMethodTT);
        }

        // Symbol labels such as this one are fixed literals, not resources, so only the tooltip
        // changes with the language. The min-excluded range rejects 0.0, accepts 0.65 and accepts
        // 1.0 itself.
        clause8_Group.AddProperty(x => x.MaterialFactors.PhiC)
            .WithName("Φ_(c)")
            .WithTooltip(Properties.Resources.Setup_ResistCANPhiCTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Same (0, 1] validation as PhiC: a value of 0 fails, 1.0 passes and 1.01 fails.
        clause8_Group.AddProperty(x => x.MaterialFactors.PhiS)
            .WithName("Φ_(s)")
            .WithTooltip(Properties.Resources.Setup_ResistCANPhiSTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Third material factor in the clause8 group, with the same (0, 1] rule.
        clause8_Group.AddProperty(x => x.MaterialFactors.PhiP)
            .WithName("Φ_(p)")
            .WithTooltip(Properties.Resources.Setup_ResistCANPhiPTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);
        // The only property in the clause10 group. It is validated to (0, 1] like the material
        // factors.
        clause10_Group.AddProperty(x => x.MaterialFactors.FactorAlfa)
            .WithName("α")
            .WithTooltip(Properties.Resources.ReductCANAlfaTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Boolean switch with no validator. The related stress limit comes next.
        clause18_Group.AddProperty(x => x.CheckStress.CheckConcreteSustainedLoad)
            .WithName(Properties.Resources.CheckConcreteSustainedLoad)
            .WithTooltip(Properties.Resources.CheckConcreteSustainedLoadCANTT);

        // Limit ratio in (0, 1]. No hide condition is attached, so it stays visible even when the
        // sustained-load check switch is off.
        clause18_Group.AddProperty(x => x.CheckStress.StressLimitConcreteSustainedLoad)
            .WithName(Properties.Resources.StressLimitSustainedLoad)
            .WithTooltip(Properties.Resources.StressLimitSustainedLoadCANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Total-load counterpart of the sustained-load switch.
        clause18_Group.AddProperty(x => x.CheckStress.CheckConcreteTotalLoad)
            .WithName(Properties.Resources.CheckConcreteTotalLoad)
            .WithTooltip(Properties.Resources.CheckConcreteTotalLoadCANTT);

        // Same (0, 1] bounds as the sustained-load limit, and likewise not tied to the switch's
        // visibility.
        clause18_Group.AddProperty(x => x.CheckStress.StressLimitConcreteTotalLoad)
            .WithName(Properties.Resources.StressLimitTotalLoad)
            .WithTooltip(Properties.Resources.StressLimitTotalLoadCANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Boolean with no validator. Its label and tooltip come from resources.
        clause18_Group.AddProperty(x => x.CheckStress.NeglectStressCheckForConcreteInBearingAreas)
            .WithName(Properties.Resources.DisableStressLimitationInBearingAreas)
            .WithTooltip(Properties.Resources.DisableStressLimitationInBearingAreasTT);
        // Last clause18 entry. The tooltip uses the CAN-specific resource variant.
        clause18_Group.AddProperty(x => x.CheckStress.NeglectDecompressionCheck)
            .WithName(Properties.Resources.DisableDecompressionCheck)
            .WithTooltip(Properties.Resources.DisableDecompressionCheckCANTT);

        // Each mandrel property is validated to (2, 20]: 2 itself fails and 20 passes. The label
        // is composed at Setup time from localized pieces and fixed symbol text.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Stirrups})")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfStirrupsCANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // First of four bar-size bands for the Rgrade labels: below 10M. The bands continue up to
        // 55M without gaps or overlaps.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsR0)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Rgrade} d_(b) < 10M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsR0CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Band from 10M to 25M with both ends included, so a 25M bar belongs here and not to the
        // next band.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsR1)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Rgrade} 10M ≤ d_(b) ≤ 25M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsR1CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Band above 25M up to 35M inclusive.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsR2)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Rgrade} 25M < d_(b) ≤ 35M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsR2CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Top Rgrade band: above 35M up to 55M.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsR3)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Rgrade} 35M < d_(b) ≤ 55M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsR3CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // The Wgrade set repeats the same four size bands and the same (2, 20] bounds as the
        // Rgrade set, starting with below 10M.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsW0)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Wgrade} d_(b) < 10M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsW0CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Wgrade band from 10M to 25M inclusive.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsW1)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Wgrade} 10M ≤ d_(b) ≤ 25M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsW1CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Wgrade band above 25M up to 35M.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsW2)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Wgrade} 25M < d_(b) ≤ 35M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsW2CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Last Wgrade band, above 35M up to 55M, closing the eight-property annexA group.
        annexA_Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBarsW3)
            .WithName($"d_(m,min) {Properties.Resources.DefinedAsMultiple} d_(b) ({Properties.Resources.Wgrade} 35M < d_(b) ≤ 55M)")
            .WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBarsW3CANTT)
            .ShouldBeInRangeMinExcludedMaxIncluded(2, 20.0);

        // Tension factor validated to (0, 1]. The label is a literal symbol.
        annexD_Group.AddProperty(x => x.AnnexD.StrengthReductionFactorForAnchorsInTension)
            .WithName("R_(N)")
            .WithTooltip(Properties.Resources.TheResistanceModificationFactorForAnchorInTensionAccordingD_5_3TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Shear counterpart of the tension factor, with the same (0, 1] rule.
        annexD_Group.AddProperty(x => x.AnnexD.StrengthReductionFactorForAnchorsInShear)
            .WithName("R_(V)")
            .WithTooltip(Properties.Resources.TheResistanceModificationFactorForAnchorInShearAccordingD_5_3TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Only factor in clause13 with the (0, 1] rule. It sits in category2's first section.
        clause13_Group.AddProperty(x => x.Clause13.StrengthReductionFactorForAnchors)
            .WithName("Φ_(ar)")
            .WithTooltip(Properties.Resources.TheResistanceFactorForAnchorAccording13_1TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Uses an inclusive range, unlike the factors around it: both 1.0 and 5.0 pass, 0.99
        // fails.
        clause13_Group.AddProperty(x => x.Clause13.ParameterCompressiveResistance)
            .WithName("n")
            .WithTooltip(Properties.Resources.TheParameterForCompressiveResistanceAccording13_3_1_1TT)
            .ShouldBeInRangeInclusive(1.0, 5.0);

        // The two k_(d) labels split at 19 mm: this one covers diameters below 19 mm, and the next
        // covers 19 mm and up, so 19 mm uses coefficient 2.
        clause25_Group.AddProperty(x => x.Clause25.AnchorDiameterCoefficient1)
            .WithName("k_(d) (d_(b) < 19 mm)")
            .WithTooltip(Properties.Resources.TheAnchorDiameterCoefficientTo19According25_4_3_1_1_1TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Same (0, 1] bounds as coefficient 1.
        clause25_Group.AddProperty(x => x.Clause25.AnchorDiameterCoefficient2)
            .WithName("k_(d) (d_(b) ≥ 19 mm)")
            .WithTooltip(Properties.Resources.TheAnchorDiameterCoefficientFrom19According25_4_3_1_1_1TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

        // Last code-specific property. The rest of Setup adds only Eth-mode properties to groups
        // this class does not create.
        clause25_Group.AddProperty(x => x.Clause25.ShearStressCalibrationCoefficient)
            .WithName("k_(n)")
            .WithTooltip(Properties.Resources.TheShearStressCalibrationCoefficientAccording25_4_3_2TT)
            .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);



        // Conditional property group for knobs 
        if (IsEthModeEnabled)
        {
            // These iteration limits use exclusive bounds, so 5 itself fails and 6 passes. The
            // tooltip reuses the name resource.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations)
                .WithName(Properties.Resources.Setup_MaxNumberIteration)
                .WithTooltip(Properties.Resources.Setup_MaxNumberIteration)
                .ShouldBeInRangeExclusive(5, Double.MaxValue);

            // Exclusive lower bound of 1: a value of 1 fails and 2 passes.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
                .WithName(Properties.Resources.Setup_MaxNumberLoadStepBisections)
                .WithTooltip(Properties.Resources.Setup_MaxNumberLoadStepBisections)
                .ShouldBeInRangeExclusive(1, Double.MaxValue);

            // Same exclusive bound of 1 as the bisection limit. This one has a separate tooltip
            // resource.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
                .WithName(Properties.Resources.Setup_MaxDivergedNewtonIteration)
                .WithTooltip(Properties.Resources.Setup_MaxDivergedNewtonIterationTT)
                .ShouldBeInRangeExclusive(1, Double.MaxValue);

            // 3D counterpart of the iteration limit, with the same exclusive bound at 5.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D)
                .WithName(Properties.Resources.Setup_MaxNumberIteration3D)
                .WithTooltip(Properties.Resources.Setup_MaxNumberIteration3D)
                .ShouldBeInRangeExclusive(5, Double.MaxValue);

            // 3D counterpart of the bisection limit, with the same exclusive bound at 1.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
                .WithName(Properties.Resources.Setup_MaxNumberLoadStepBisections3D)
                .WithTooltip(Properties.Resources.Setup_MaxNumberLoadStepBisections3D)
                .ShouldBeInRangeExclusive(1, Double.MaxValue);

            // Closes the 2D/3D pairs. Each pair shares its bounds.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
                .WithName(Properties.Resources.Setup_MaxDivergedNewtonIteration3D)
                .WithTooltip(Properties.Resources.Setup_MaxDivergedNewtonIteration3DTT)
                .ShouldBeInRangeExclusive(1, Double.MaxValue);

            // anchorageSettings section                 
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength)
                .WithName(Properties.Resources.Setup_UseBondModel)
                .WithTooltip(Properties.Resources.Setup_UseBondModelTT);

            // Registered without a unit or validator, so any value the property type holds is
            // accepted.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.RebarBondCylinderMultiplierAxial)
                .WithName(Properties.Resources.Setup_RebarCylinderMultiplierAxial)
                .WithTooltip(Properties.Resources.Setup_RebarCylinderMultiplierAxialTT);
            // Shown in Fraction units with no range check.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplier)
                .WithName(Properties.Resources.Setup_FbdCoefficient)
                .WithTooltip(Properties.Resources.Setup_FbdCoefficientTT)
                .WithUnit(PGUnitType.Fraction);
            // Same treatment as FbdMultiplier, for the smooth variant.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplierSmooth)
                .WithName(Properties.Resources.Setup_FbdCoefficientSmooth)
                .WithTooltip(Properties.Resources.Setup_FbdCoefficientSmoothTT)
                .WithUnit(PGUnitType.Fraction);
            // Fraction unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient)
                .WithName(Properties.Resources.Setup_KgFactor)
                .WithTooltip(Properties.Resources.Setup_KgFactorTT)
                .WithUnit(PGUnitType.Fraction);
            // No unit and no validator are attached.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf)
                .WithName(Properties.Resources.Setup_DiagramHardenningRf)
                .WithTooltip(Properties.Resources.Setup_DiagramHardenningRfTT);
            // Must be strictly positive: 0.0 fails and any larger finite value passes.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier)
                .WithName(Properties.Resources.Setup_AlphaStrainLimitCoefficient)
                .WithTooltip(Properties.Resources.Setup_AlphaStrainLimitCoefficientTT)
                .WithUnit(PGUnitType.Fraction)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);

            // barEndSpringHardeningCoefficient - KSN coefficient 
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient)
                .WithName(Properties.Resources.Setup_KSNCoefficient)
                .WithTooltip(Properties.Resources.Setup_KSNCoefficientTT)
                .WithUnit(PGUnitType.Fraction);

            // Tendon settings follow the same shape as the bar settings above: fraction-unit
            // multipliers without range checks.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier)
                .WithName(Properties.Resources.Setup_TndFbdCoefficient)
                .WithTooltip(Properties.Resources.Setup_TndFbdCoefficientTT)
                .WithUnit(PGUnitType.Fraction);
            // Unbonded tendon variant with Fraction unit and no bounds.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.UnbondedTendonFbdMultiplier)
                .WithName(Properties.Resources.Setup_UnbondedTndFbdCoefficient)
                .WithTooltip(Properties.Resources.Setup_UnbondedTndFbdCoefficientTT)
                .WithUnit(PGUnitType.Fraction);
            // Fraction unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
                .WithName(Properties.Resources.Setup_TndKgFactor)
                .WithTooltip(Properties.Resources.Setup_TndKgFactorTT)
                .WithUnit(PGUnitType.Fraction);
            // No unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf)
                .WithName(Properties.Resources.Setup_TndDiagramHardenningRf)
                .WithTooltip(Properties.Resources.Setup_TndDiagramHardenningRfTT);
            // No unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondStiffeningCoefficientPf)
                .WithName(Properties.Resources.Setup_TndDiagramStiffeningPf)
                .WithTooltip(Properties.Resources.Setup_TndDiagramStiffeningPfTT);
            // Strictly positive like LimitSlipMultiplier. The integer 0 here gives the same lower
            // bound as 0.0.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier)
                .WithName(Properties.Resources.Setup_TndAlphaStrainLimitCoefficient)
                .WithTooltip(Properties.Resources.Setup_TndAlphaStrainLimitCoefficientTT)
                .WithUnit(PGUnitType.Fraction)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, Double.MaxValue);
            // Fraction unit with no bounds.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient)
                .WithName(Properties.Resources.Setup_TndTransLengthCoeff)
                .WithTooltip(Properties.Resources.Setup_TndTransLengthCoeffTT)
                .WithUnit(PGUnitType.Fraction);
            // Has no unit, unlike the coefficient just above it.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
                .WithName(Properties.Resources.Setup_TndTransLengthCoeff2)
                .WithTooltip(Properties.Resources.Setup_TndTransLengthCoeff2TT);
            // Anchor multipliers from here on mostly have no unit or validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierAxial)
                .WithName(Properties.Resources.Setup_AnchorCylinderMultiplierAxial)
                .WithTooltip(Properties.Resources.Setup_AnchorCylinderMultiplierAxialTT);
            // Transversal counterpart of the axial cylinder multiplier, also unchecked.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierTransversal)
                .WithName(Properties.Resources.Setup_AnchorCylinderMultiplierTransversal)
                .WithTooltip(Properties.Resources.Setup_AnchorCylinderMultiplierTransversalTT);
            // No unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondLengthMultiplierTransversal)
                .WithName(Properties.Resources.Setup_AnchorLengthMultiplierTransversal)
                .WithTooltip(Properties.Resources.Setup_AnchorLengthMultiplierTransversalTT);
            // Fraction unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorFbdMultiplier)
                .WithName(Properties.Resources.Setup_AnchorFbdCoefficient)
                .WithTooltip(Properties.Resources.Setup_AnchorFbdCoefficientTT)
                .WithUnit(PGUnitType.Fraction);
            // No unit and no validator, unlike the bar and tendon Kg factors, which use Fraction.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondElasticStiffnessCoefficientKg)
                .WithName(Properties.Resources.Setup_AnchorKgFactor)
                .WithTooltip(Properties.Resources.Setup_AnchorKgFactorTT);
            // No unit and no validator.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondHardeningCoefficientRf)
                .WithName(Properties.Resources.Setup_AnchorDiagramHardenningRf)
                .WithTooltip(Properties.Resources.Setup_AnchorDiagramHardenningRfTT);
            // Strictly positive, matching the bar and tendon slip multipliers.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorLimitSlipMultiplier)
                .WithName(Properties.Resources.Setup_AnchorAlphaStrainLimitCoefficient)
                .WithTooltip(Properties.Resources.Setup_AnchorAlphaStrainLimitCoefficientTT)
                .WithUnit(PGUnitType.Fraction)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, Double.MaxValue);
            // The three post-anchor limits are shown in StrainPermil units and validated to
            // (0.001, 1.0]: 0.001 fails and 1.0 passes.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25)
                .WithName(Properties.Resources.Setup_PostAnchorStrainLimit25)
                .WithTooltip(Properties.Resources.Setup_PostAnchorStrainLimit25TT)
                .WithUnit(PGUnitType.StrainPermil)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0);
            // Middle of the three post-anchor limits, with identical bounds.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25to40)
                .WithName(Properties.Resources.Setup_PostAnchorStrainLimit25to40)
                .WithTooltip(Properties.Resources.Setup_PostAnchorStrainLimit25to40TT)
                .WithUnit(PGUnitType.StrainPermil)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0);
            // Last of the three post-anchor limits, with the same (0.001, 1.0] rule.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip40)
                .WithName(Properties.Resources.Setup_PostAnchorStrainLimit40)
                .WithTooltip(Properties.Resources.Setup_PostAnchorStrainLimit40TT)
                .WithUnit(PGUnitType.StrainPermil)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0);
            // Stiffness multipliers use Fraction units without range checks.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierAxial)
                .WithName(Properties.Resources.Setup_AnchorStiffnessMultiplierAxial)
                .WithTooltip(Properties.Resources.Setup_AnchorStiffnessMultiplierAxialTT)
                .WithUnit(PGUnitType.Fraction);
            // Shear counterpart of the axial stiffness multiplier.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierShear)
                .WithName(Properties.Resources.Setup_AnchorStiffnessMultiplierShear)
                .WithTooltip(Properties.Resources.Setup_AnchorStiffnessMultiplierShearTT)
                .WithUnit(PGUnitType.Fraction);
            // Last anchorage setting: fraction unit and no bounds.
            anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.ShearLugStiffnessMultiplierShear)
                .WithName(Properties.Resources.Setup_ShearLugStiffnessMultiplierShear)
                .WithTooltip(Properties.Resources.Setup_ShearLugStiffnessMultiplierShearTT)
                .WithUnit(PGUnitType.Fraction);

            //calibrationsConcreteSection  
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle)
                .WithName(Properties.Resources.Setup_ReinforcementRatioCircleDiam)
                .WithTooltip(Properties.Resources.Setup_ReinforcementRatioCircleDiamTT)
                .WithUnit(PGUnitType.Fraction);
            // Shown as a percentage and checked to be 0 or more: 0 passes and any negative value
            // fails.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping)
                .WithName(Properties.Resources.Setup_ReinforcementRatioMinOverlapping)
                .WithTooltip(Properties.Resources.Setup_ReinforcementRatioMinOverlappingTT)
                .WithUnit(PGUnitType.Percentage)
                .ShouldBeInRangeInclusive(0.0, Double.MaxValue);
            // Boolean with no validator.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
                .WithName(Properties.Resources.Setup_RatioUseGroupAveraging)
                .WithTooltip(Properties.Resources.Setup_RatioUseGroupAveragingTT);
            // Shown in Length3DCoord units with a lower bound of 0.05 included.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance)
                .WithName(Properties.Resources.Setup_RatioDiameterMaxDistance)
                .WithTooltip(Properties.Resources.Setup_RatioDiameterMaxDistanceTT)
                .WithUnit(PGUnitType.Length3DCoord)
                .ShouldBeInRangeInclusive(0.05, Double.MaxValue);
            // Lower bound 0.01 included: 0.01 passes, 0.005 fails.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient)
                .WithName(Properties.Resources.Setup_TensionStiffeningLambda)
                .WithTooltip(Properties.Resources.Setup_TensionStiffeningLambdaTT)
                .ShouldBeInRangeInclusive(0.01, Double.MaxValue);
            // Lower bound 0.1 included.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
                .WithName(Properties.Resources.Setup_TensionStiffeningNs)
                .WithTooltip(Properties.Resources.Setup_TensionStiffeningNsTT)
                .ShouldBeInRangeInclusive(0.1, Double.MaxValue);
            // Lower bound 0.1 included, the same as the stiffness multiplier above it.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
                .WithName(Properties.Resources.Setup_CrackSpacingLambda)
                .WithTooltip(Properties.Resources.Setup_CrackSpacingLambdaTT)
                .ShouldBeInRangeInclusive(0.1, Double.MaxValue);
            // Boolean with no validator.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
                .WithName(Properties.Resources.Setup_CrackEpsCm)
                .WithTooltip(Properties.Resources.Setup_CrackEpsCmTT);
            // Boolean with no validator.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
                .WithName(Properties.Resources.Setup_CrackNonAutomaticTensStiff)
                .WithTooltip(Properties.Resources.Setup_CrackNonAutomaticTensStiffTT);
            // Drives the visibility of AnchorCoefficientCa below. When this flag is true, the
            // manual value is hidden.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
                .WithName(Properties.Resources.AnchorCoefficientCaByCode)
                .WithTooltip(Properties.Resources.AnchorCoefficientCaByCodeTT);
            // Shown only when AnchorCoefficientCaByCode is false. The value must lie in [1, 20],
            // so 1 and 20 both pass.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCa)
                .MakeHiddenWhen(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode) 
                .WithName(Properties.Resources.Setup_AnchorCoefficientCa)
                .WithTooltip(Properties.Resources.Setup_AnchorCoefficientCaTT)
                .ShouldBeInRangeInclusive(1, 20);
            // Always visible. The inclusive range accepts 0.10 through 1.00.
            tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCe)
                .WithName(Properties.Resources.Setup_AnchorCoefficientCe)
                .WithTooltip(Properties.Resources.Setup_AnchorCoefficientCeTT)
                .ShouldBeInRangeInclusive(0.10, 1.00);

            // Mesh settings
            meshSettingsGroup.AddProperty(x => x.MeshSettings.MaximalSizeOfElement)
                .WithName(Properties.Resources.MaxSize)
                .WithTooltip(Properties.Resources.MaxSizeTT)
                .WithUnit(PGUnitType.Length3DCoord)
                .ShouldBeInRangeInclusive(0.0, Double.MaxValue);

            // Zero or more passes. No integer check is attached here.
            meshSettingsGroup.AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
                .WithName(Properties.Resources.MinNumberElem)
                .WithTooltip(Properties.Resources.MinNumberElemTT)
                .ShouldBeInRangeInclusive(0.0, Double.MaxValue);

            // Boolean with no validator.
            meshSettingsGroup.AddProperty(x => x.MeshSettings.StandardRestriction)
                .WithName(Properties.Resources.MeshAdvancedRestriction)
                .WithTooltip(Properties.Resources.MeshAdvancedRestrictionTT);

            // Inclusive range: 0.2 and 1.0 both pass.
            meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors)
                .WithName(Properties.Resources.MultiplierOfTheMeshRefinementAroundAnchors)
                .WithTooltip(Properties.Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT)
                .ShouldBeInRangeInclusive(0.2, 1.0);

            // Inclusive range from 1.0 to 5.0.
            meshSettingsGroup.AddProperty(x => x.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
                .WithName(Properties.Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
                .WithTooltip(Properties.Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT)
                .ShouldBeInRangeInclusive(1.0, 5.0);

            // Length3DCoord unit. Zero or more passes.
            meshSettingsGroup.AddProperty(x => x.MeshSettings.AnchorEndsRefinementLength)
                .WithName(Properties.Resources.AnchorEndsRefinementLength)
                .WithTooltip(Properties.Resources.AnchorEndsRefinementLengthTT)
                .WithUnit(PGUnitType.Length3DCoord)
                .ShouldBeInRangeInclusive(0.0, Double.MaxValue);

            // Called only when IsEthModeEnabled is true, after the Eth-mode mesh properties and
            // before the concrete model group is filled.
            AddSolidElementSizeLimits();

            // No unit and no validator.
            concreteMaterialModelGroup.AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
                .WithName(Properties.Resources.Setup_Etafc)
                .WithTooltip(Properties.Resources.Setup_EtafcTT);

            // Boolean. A separate 3D flag follows.
            concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
                .WithName(Properties.Resources.UseConcreateSoftening)
                .WithTooltip(Properties.Resources.UseConcreateSofteningTT);

            // 3D counterpart of the softening flag, with its own resources.
            concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning3D)
                .WithName(Properties.Resources.UseConcreateSoftening3D)
                .WithTooltip(Properties.Resources.UseConcreateSoftening3DTT);

            // Angle unit. The upper bound is 60 degrees converted to radians by DegreesToRadians,
            // about 1.0472, with 0 included at the low end.
            concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.CohesionAngle)
                .WithName(Properties.Resources.CohesionAngle)
                .WithTooltip(Properties.Resources.CohesionAngleTT)
                .WithUnit(PGUnitType.Angle)
                .ShouldBeInRangeInclusive(0.0, DegreesToRadians(60.0));

            // No unit and no validator.
            concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.PlasticStrainScaling3D)
                .WithName(Properties.Resources.PlasticStrainScaling3D)
                .WithTooltip(Properties.Resources.PlasticStrainScaling3DTT);


            // Cross section properties            
            crossSectionPropertiesGroup.AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth)
                .WithName(Properties.Resources.MultipleFlangeDepth)
                .WithTooltip(Properties.Resources.MultipleFlangeDepthTT)
                .WithUnit(PGUnitType.Fraction)
                .ShouldBeInRangeInclusive(0.0, 100.0);


            // Properties of reinforcement            
            reinforcementPropertiesGroup.AddProperty(x => x.ReinforcementProperties.MaximumAngle)
       .WithName(Properties.Resources.MaxAngleDiscretization)
       .WithTooltip(Properties.Resources.MaxAngleDiscretizationTT)
       .WithUnit(PGUnitType.Angle)
       .ShouldBeInRangeMinExcludedMaxIncluded(0.0174532925, 0.7853981634, SyneLin.Common.Units.Angle.Converter);


            // Anchorage length reduction factors for longitudinal bars
            longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
                .WithName(Properties.Resources.LongReinfEndTypeNone)
                .WithTooltip(Properties.Resources.LongReinfEndTypeNone)
                .WithUnit(PGUnitType.Fraction);

            // The anchorage reduction factors are shown as fractions with no range checks, and
            // each one's tooltip reuses its name resource.
            longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook90)
                .WithName(Properties.Resources.LongReinfEndType90DegreeHook)
                .WithTooltip(Properties.Resources.LongReinfEndType90DegreeHook)
                .WithUnit(PGUnitType.Fraction);

            // Same Fraction-only treatment as the 90-degree hook factor.
            longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook180)
                .WithName(Properties.Resources.LongReinfEndType180DegreeHook)
                .WithTooltip(Properties.Resources.LongReinfEndType180DegreeHook)
                .WithUnit(PGUnitType.Fraction);

            // Fraction unit and no validator.
            longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
                .WithName(Properties.Resources.LongReinfEndTypPerfectBond)
                .WithTooltip(Properties.Resources.LongReinfEndTypPerfectBond)
                .WithUnit(PGUnitType.Fraction);

            // Last longitudinal factor. The transversal group repeats the pattern below.
            longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
                .WithName(Properties.Resources.LongReinfEndTypContinuousBar)
                .WithTooltip(Properties.Resources.LongReinfEndTypContinuousBar)
                .WithUnit(PGUnitType.Fraction);


            // The transversal factors mirror the longitudinal ones: Fraction unit, no validators,
            // and the tooltip equals the name.
            transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook90)
                .WithName(Properties.Resources.StirrupEndTypeStandard90DegreeHook)
                .WithTooltip(Properties.Resources.StirrupEndTypeStandard90DegreeHook)
                .WithUnit(PGUnitType.Fraction);

            // Same treatment as the transversal 90-degree hook factor.
            transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook135)
                .WithName(Properties.Resources.StirrupEndTypeStandard135DegreeHook)
                .WithTooltip(Properties.Resources.StirrupEndTypeStandard135DegreeHook)
                .WithUnit(PGUnitType.Fraction);

            // Fraction unit and no validator.
            transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
                .WithName(Properties.Resources.StirrupEndTypeTwoContinuousBar)
                .WithTooltip(Properties.Resources.StirrupEndTypeTwoContinuousBar)
                .WithUnit(PGUnitType.Fraction);

            // Last registration in Setup, and the last of the Eth-mode block.
            transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
                .WithName(Properties.Resources.StirrupEndTypeOverlap)
                .WithTooltip(Properties.Resources.StirrupEndTypeOverlap)
                .WithUnit(PGUnitType.Fraction);
        }
    }
}
