/*
 * Builds the property-grid layout for the DetailAASHTO shared settings, binding each setting to a
 * row with a name, tooltip, unit, validator and sometimes a visibility rule. Setup runs the base
 * setup first, then adds an AASHTO category with five single-group sections and an ACI category
 * with one section, and keeps each section's group in a field so rows can be added to it later in
 * the same method. Rows also go into inherited groups that this class does not declare. Most
 * solver, anchorage, crack-width, mesh, material and anchorage-length rows are added only when the
 * inherited IsEthModeEnabled flag is true at the moment Setup runs. Some rows hide or show
 * depending on toggles of the same DetailAASHTO object.
 */
using System;
using SyneLin.Common.Units;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.Extensions;
using PrideZa.DetailSharedSettings.UI.Helpers;
using PrideZa.DetailSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources
{
    /// <summary>
    /// Shared settings resource for Detail AASHTO
    /// </summary>
    public sealed class DetailAASHTOResource : DetailProjectSettingResourceBase<DetailAASHTO>
    {
        /// <summary>
        /// Each header text is read from the resources each time it is used, so a later change of
        /// UI culture relabels these section headers, like the names passed straight into Setup.
        /// </summary>
        static string Article5_5HeaderSection => Properties.Resources.Article5_5;
        static string Article5_6HeaderSection => Properties.Resources.Article5_6;
        static string Article5_9HeaderSection => Properties.Resources.Article5_9;
        static string Article5_10HeaderSection => Properties.Resources.Article5_10;
        static string Article6_5HeaderSection => Properties.Resources.Article6_5;
        static string Chapter17HeaderSection => Properties.Resources.Chapter17;

        #region Setup AASHTO

        /// <summary>
        /// Each group field is assigned in Setup and stays null until Setup has run; five of the
        /// groups belong to the AASHTO category and chapter17Group to the ACI one.
        /// </summary>
        SharedSettingsGroup<DetailAASHTO> article5_5Group;
        SharedSettingsGroup<DetailAASHTO> article5_6Group;
        SharedSettingsGroup<DetailAASHTO> article5_9Group;
        SharedSettingsGroup<DetailAASHTO> article5_10Group;
        SharedSettingsGroup<DetailAASHTO> article6_5Group;
        SharedSettingsGroup<DetailAASHTO> chapter17Group;

        /// <summary>
        /// Passes the key builder and grid options to the base unchanged; no rows or groups of this
        /// class exist after construction, since all of them are built in Setup.
        /// </summary>
        public DetailAASHTOResource(IKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions)
            : base(keyBuilder, gridOptions)
        {
        }

        /// <summary>
        /// Every row is one chain: the AddProperty lambda picks the value, WithName and WithTooltip
        /// label it, and any trailing validator fixes the accepted range. Rows inside the two
        /// IsEthModeEnabled blocks exist only if the flag is true during this call; nothing here
        /// adds or removes them when the flag changes later.
        /// </summary>
        protected override void Setup(Builder<DetailAASHTO> builder)
        {
            // base.Setup runs before anything else, so whatever the base registers comes first.
            // The inherited groups used below, such as analysisAndChecksGroup and
            // meshSettingsGroup, are used only after it has run.
            base.Setup(builder);

            // The categories are added in the order AASHTO, then ACI; every article section below
            // hangs off builderAASHTO.
            SectionBuilder<DetailAASHTO> builderAASHTO = builder.AddCategory(PrideZa.Translation.Resources.AASHTO_LRFD_2024);
            // Only the Chapter 17 section is placed under this ACI category.
            SectionBuilder<DetailAASHTO> builderACI = builder.AddCategory(PrideZa.Translation.Resources.ACI_318_19);

            // Each call creates a section that holds exactly one group and returns that group. The
            // group is kept in the matching field, and the sections are created in the order 5.5,
            // 5.6, 5.9, 5.10, 6.5.
            article5_5Group = builderAASHTO.AddSectionWithSingleGroup(Article5_5HeaderSection);
            article5_6Group = builderAASHTO.AddSectionWithSingleGroup(Article5_6HeaderSection);
            article5_9Group = builderAASHTO.AddSectionWithSingleGroup(Article5_9HeaderSection);
            article5_10Group = builderAASHTO.AddSectionWithSingleGroup(Article5_10HeaderSection);
            article6_5Group = builderAASHTO.AddSectionWithSingleGroup(Article6_5HeaderSection);

            // Chapter 17 sits under the ACI category, yet its rows are filled in before those of
            // Article 6.5 further down.
            chapter17Group = builderACI.AddSectionWithSingleGroup(Chapter17HeaderSection);

            // ANALYSIS AND CHECKS
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip).WithName(Resources.StopAtLimitCriteria).WithTooltip(Resources.StopAtLimitCriteriaTT);
            // IrregularIncrements switches between two input modes. While it is false, the three
            // whole-number increment counts show and the three irregular lists hide; while it is
            // true, the reverse holds, so exactly one set is visible at a time.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularIncrements).WithName(Resources.Setup_UseNonEquidistantIncrements).WithTooltip(Resources.Setup_UseNonEquidistantIncrements);

            // Counts accept any value from 1 upward, both ends included: 0 fails and 1 passes.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPrestressingIncrements).WithName(Resources.Setup_NumIncrementsPrestressingLoad).WithTooltip(Resources.Setup_NumIncrementsPrestressingLoadTT).MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements).ShouldBeInRangeInclusive(1, double.MaxValue);
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements).WithName(Resources.Setup_NumberOfIncrementsDeadLoad).WithTooltip(Resources.Setup_NumberOfIncrementsDeadLoadTT).MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements).ShouldBeInRangeInclusive(1, double.MaxValue);
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements).WithName(Resources.Setup_NumberOfIncrementsLiveLoad).WithTooltip(Resources.Setup_NumberOfIncrementsLiveLoadTT).MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements).ShouldBeInRangeInclusive(1, double.MaxValue);
            // The bounds 0 and 1 go to the string validator together with an error text formatted
            // from ValueMustBeInRange with the same two numbers, so the message always quotes the
            // range that is checked. The message lambda ignores its argument, so every bad entry
            // gets the same text.
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPrestressingIncrements).WithName(Resources.Setup_IrregularLoadPrestressingLoad).WithTooltip(Resources.Setup_IrregularLoadPrestressingLoadTT).MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements).StringNumbersShouldBeInRange(0, 1, _ => string.Format(Properties.Resources.ValueMustBeInRange, 0, 1), true, false);
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements).WithName(Resources.Setup_IrregularLoadDeadLoad).WithTooltip(Resources.Setup_IrregularLoadDeadLoadTT).MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements).StringNumbersShouldBeInRange(0, 1, _ => string.Format(Properties.Resources.ValueMustBeInRange, 0, 1), true, false);
            analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements).WithName(Resources.Setup_IrregularLoadLiveLoad).WithTooltip(Resources.Setup_IrregularLoadLiveLoadTT).MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements).StringNumbersShouldBeInRange(0, 1, _ => string.Format(Properties.Resources.ValueMustBeInRange, 0, 1), true, false);

            // Volume levels accept 1 to 10, both ends included.
            topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels).WithName(Resources.Setup_TopoLevelsOfVolumeFraction).WithTooltip(Properties.Resources.Setup_TopoLevelsOfVolumeFractionTT).ShouldBeInRangeInclusive(1, 10);
            // The bounds 0.1 and 1 are written as raw numbers, while the row is shown with the
            // Percents unit.
            topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume).WithName(Resources.Setup_TopoMinVolumeFraction).WithTooltip(Resources.Setup_TopoMinVolumeFractionTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeInclusive(0.1, 1);

            // MESH SETTINGS
            meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize).WithName(Resources.MeshDensity).WithTooltip(Resources.MeshDensityTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeInclusive(0.5, 5);
            // Only the mesh-size-method row depends on the flag at this point; all other
            // flag-gated rows are added in the later block, after every article row.
            if (IsEthModeEnabled)
            {
                // The first lambda builds the displayed combo from the current MeshSizeMethod, and
                // the second names the bound property. The setter passes the chosen combo value to
                // SetTypeComboBox<MeshSizeMethodOption> together with a callback that assigns
                // detail.MeshSettings.MeshSizeMethod.
                meshSettingsGroup.AddProperty(x => PropertyGridHelper.CreateMeshSizeMethodCombo(x.MeshSettings.MeshSizeMethod), x => x.MeshSettings.MeshSizeMethod)
                    .WithName(Resources.MeshSizeMethod).WithTooltip(Resources.MeshSizeMethodTT)
                    .WithSetter((detail, value) => PropertyGridHelper.SetTypeComboBox<MeshSizeMethodOption>(value, v => detail.MeshSettings.MeshSizeMethod = v));
            }

            // MATERIAL FACTORS
            // 5.5: RESISTANCE FACTORS
            article5_5Group.AddProperty(x => x.MaterialFactors.PhiC).WithName("Φc").WithTooltip(Resources.Setup_ResistPhiCTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            // Resistance factors use a half-open range, with 0 excluded and 1 included, so 0.9 and
            // 1 pass while 0 and 1.05 fail. Their names are fixed Greek symbols rather than
            // resources, so they stay the same in every culture.
            article5_5Group.AddProperty(x => x.MaterialFactors.PhiS).WithName("Φs").WithTooltip(Resources.Setup_ResistPhiSTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            // Φp takes the same (0, 1] range as Φc and Φs.
            article5_5Group.AddProperty(x => x.MaterialFactors.PhiP).WithName("Φp").WithTooltip(Resources.Setup_ResistPhiPTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            // 5.6: MATERIAL FACTORS
            article5_6Group.AddProperty(x => x.MaterialFactors.FactorAlfa1).WithName($"{Properties.Resources.ReductAlfa1} - α1").WithTooltip(Resources.ReductAlfa1_TT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);


            // 5.9: STRESS CHECK
            article5_9Group.AddProperty(x => x.CheckStress.CheckPrestressingSteel).WithName(Resources.CheckPrestressingSteel).WithTooltip(Properties.Resources.CheckPrestressingSteelTT);
            // Pre- and post-tensioning stress limits accept (0, 1]. They stay visible when
            // CheckPrestressingSteel is off, since no MakeHiddenWhen links them to it.
            article5_9Group.AddProperty(x => x.CheckStress.StressLimitPreTendon).WithName(Resources.StressLimitPreTendon).WithTooltip(Resources.StressLimitPreTendonTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            article5_9Group.AddProperty(x => x.CheckStress.StressLimitPostTendon).WithName(Resources.StressLimitPostTendon).WithTooltip(Resources.StressLimitPostTendonTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            article5_9Group.AddProperty(x => x.CheckStress.CheckConcreteSustainedLoad).WithName(Resources.CheckConcreteSustainedLoad).WithTooltip(Resources.CheckConcreteSustainedLoadTT);
            // The sustained and total load limits each follow their own check toggle in row order,
            // but neither one hides when its toggle is off; both accept (0, 1].
            article5_9Group.AddProperty(x => x.CheckStress.StressLimitConcreteSustainedLoad).WithName(Resources.StressLimitSustainedLoad).WithTooltip(Resources.StressLimitSustainedLoadTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            article5_9Group.AddProperty(x => x.CheckStress.CheckConcreteTotalLoad).WithName(Resources.CheckConcreteTotalLoad).WithTooltip(Resources.CheckConcreteTotalLoadTT);
            article5_9Group.AddProperty(x => x.CheckStress.StressLimitConcreteTotalLoad).WithName(Resources.StressLimitTotalLoad).WithTooltip(Resources.StressLimitTotalLoadTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            // The two neglect toggles carry no validator or visibility rule.
            article5_9Group.AddProperty(x => x.CheckStress.NeglectStressCheckForConcreteInBearingAreas).WithName(Resources.DisableStressLimitationInBearingAreas).WithTooltip(Resources.DisableStressLimitationInBearingAreasTT);
            article5_9Group.AddProperty(x => x.CheckStress.NeglectDecompressionCheck).WithName(Resources.DisableDecompressionCheck).WithTooltip(Resources.DisableDecompressionCheckTT);

            // 5.10: DETAILING RULES
            article5_10Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups).WithName($"dm,min {Resources.DefinedAsMultiple} db ({Properties.Resources.Stirrups} #3 ≤ db ≤ #8)").WithTooltip(Properties.Resources.Setup_MandrelDiameterOfStirrupsTT).ShouldBeInRangeMinExcludedMaxIncluded(2, 20);

            // Mandrel multiples accept (2, 20], so 2 fails while 2.5 and 20 pass. The bar size
            // bands #3 to #8, above #8 to #11 and above #11 to #18 appear only in the row names;
            // all three rows check the same range.
            article5_10Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars1).WithName($"dm,min {Properties.Resources.DefinedAsMultiple} db (#3 ≤ db ≤ #8)").WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBars1TT).ShouldBeInRangeMinExcludedMaxIncluded(2, 20);

            // Same (2, 20] range as the row above; only the property and the size band in the
            // label differ.
            article5_10Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars2).WithName($"dm,min {Properties.Resources.DefinedAsMultiple} db (#8 < db ≤ #11)").WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBars2TT).ShouldBeInRangeMinExcludedMaxIncluded(2, 20);

            article5_10Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars3).WithName($"dm,min {Properties.Resources.DefinedAsMultiple} db (#11 < db ≤ #18)").WithTooltip(Properties.Resources.Setup_MandrelDiameterOfLongitudinalBars3TT).ShouldBeInRangeMinExcludedMaxIncluded(2, 20);

            // Chapter 17 anchor factors accept (0, 1]. The label Φa,v also appears under Article
            // 6.5, where it is bound to its own property in Chapter_6_5.
            chapter17Group.AddProperty(x => x.Chapter17.StrengthReductionFactorForAnchorsInTension).WithName($"Φa,t").WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInTensionAccordingToTableTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            chapter17Group.AddProperty(x => x.Chapter17.StrengthReductionFactorForAnchorsInShear).WithName($"Φa,v").WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInShearAccordingToTableTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);


            // 6.5: SHEAR LUG DESIGN RESISTANCE FACTORS
            article6_5Group.AddProperty(x => x.Chapter_6_5.StrengthReductionFactorForAnchorsInCompression).WithName($"Φa,c").WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInCompressionAccordingToTableAASHTOTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            // Article 6.5 factors take the same (0, 1] range as the other strength reduction
            // factors.
            article6_5Group.AddProperty(x => x.Chapter_6_5.StrengthReductionFactorForAnchorsInBending).WithName($"Φa,b").WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInBendingAccordingToTableAASHTOTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
            article6_5Group.AddProperty(x => x.Chapter_6_5.StrengthReductionFactorForAnchorsInShear).WithName($"Φa,v").WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInShearAccordingToTableAASHTOTT).ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            // The second flag-gated block adds rows only to inherited groups. They are added after
            // all code-article rows, so in analysisAndChecksGroup and meshSettingsGroup they
            // follow the rows added earlier in this method.
            if (IsEthModeEnabled)
            {
                // ANALYSIS AND CHECKS
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations).WithName(Resources.Setup_MaxNumberIteration).WithTooltip(Resources.Setup_MaxNumberIteration).ShouldBeInRangeExclusive(5, double.MaxValue);
                // Exclusive ranges drop both ends. Iteration counts must exceed 5, so 5 fails and
                // 6 passes; load-step bisections and diverged iterations must exceed 1.
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections).WithName(Resources.Setup_MaxNumberLoadStepBisections).WithTooltip(Resources.Setup_MaxNumberLoadStepBisections).ShouldBeInRangeExclusive(1, double.MaxValue);
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations).WithName(Resources.Setup_MaxDivergedNewtonIteration).WithTooltip(Resources.Setup_MaxDivergedNewtonIterationTT).ShouldBeInRangeExclusive(1, double.MaxValue);
                // The 3D counterparts repeat the 2D limits: above 5 for iterations, and above 1
                // for bisections and diverged iterations.
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D).WithName(Properties.Resources.Setup_MaxNumberIteration3D).WithTooltip(Resources.Setup_MaxNumberIteration3D).ShouldBeInRangeExclusive(5, double.MaxValue);
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D).WithName(Resources.Setup_MaxNumberLoadStepBisections3D).WithTooltip(Resources.Setup_MaxNumberLoadStepBisections3D).ShouldBeInRangeExclusive(1, double.MaxValue);
                analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D).WithName(Properties.Resources.Setup_MaxDivergedNewtonIteration3D).WithTooltip(Resources.Setup_MaxDivergedNewtonIteration3DTT).ShouldBeInRangeExclusive(1, double.MaxValue);

                // ANCHORAGE
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength).WithName(Resources.Setup_UseBondModel).WithTooltip(Resources.Setup_UseBondModelTT);
                // Most anchorage rows carry no validator, so any number is accepted. Only the
                // limit-slip multipliers and the post-anchor limits below are range-checked.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.RebarBondCylinderMultiplierAxial).WithName(Resources.Setup_RebarCylinderMultiplierAxial).WithTooltip(Resources.Setup_RebarCylinderMultiplierAxialTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplier).WithName(Resources.Setup_FbdCoefficient).WithTooltip(Resources.Setup_FbdCoefficientTT).WithUnit(PGUnitType.Percents);
                // The Fbd multipliers for ribbed and smooth bars are separate rows, both shown in
                // Percents and unchecked.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplierSmooth).WithName(Resources.Setup_FbdCoefficientSmooth).WithTooltip(Resources.Setup_FbdCoefficientSmoothTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient).WithName(Resources.Setup_KgFactor).WithTooltip(Resources.Setup_KgFactorTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf).WithName(Resources.Setup_DiagramHardenningRf).WithTooltip(Resources.Setup_DiagramHardenningRfTT);
                // Limit-slip multipliers must be strictly positive: 0 fails, and anything above it
                // up to double.MaxValue passes.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier).WithName(Resources.Setup_AlphaStrainLimitCoefficient).WithTooltip(Resources.Setup_AlphaStrainLimitCoefficientTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient).WithName(Resources.Setup_KSNCoefficient).WithTooltip(Resources.Setup_KSNCoefficientTT).WithUnit(PGUnitType.Percents);
                // The tendon rows mirror the rebar rows above with their own properties; only
                // TendonLimitSlipMultiplier has a range.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier).WithName(Resources.Setup_TndFbdCoefficient).WithTooltip(Resources.Setup_TndFbdCoefficientTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.UnbondedTendonFbdMultiplier).WithName(Resources.Setup_UnbondedTndFbdCoefficient).WithTooltip(Resources.Setup_UnbondedTndFbdCoefficientTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg).WithName(Resources.Setup_TndKgFactor).WithTooltip(Resources.Setup_TndKgFactorTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf).WithName(Resources.Setup_TndDiagramHardenningRf).WithTooltip(Resources.Setup_TndDiagramHardenningRfTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondStiffeningCoefficientPf).WithName(Resources.Setup_TndDiagramStiffeningPf).WithTooltip(Resources.Setup_TndDiagramStiffeningPfTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier).WithName(Resources.Setup_TndAlphaStrainLimitCoefficient).WithTooltip(Resources.Setup_TndAlphaStrainLimitCoefficientTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient).WithName(Resources.Setup_TndTransLengthCoeff).WithTooltip(Resources.Setup_TndTransLengthCoeffTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf).WithName(Resources.Setup_TndTransLengthCoeff2).WithTooltip(Resources.Setup_TndTransLengthCoeff2TT);
                // The anchor bond rows follow the same pattern again, with the axial and
                // transversal multipliers left unchecked.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierAxial).WithName(Resources.Setup_AnchorCylinderMultiplierAxial).WithTooltip(Resources.Setup_AnchorCylinderMultiplierAxialTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierTransversal).WithName(Resources.Setup_AnchorCylinderMultiplierTransversal).WithTooltip(Resources.Setup_AnchorCylinderMultiplierTransversalTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondLengthMultiplierTransversal).WithName(Resources.Setup_AnchorLengthMultiplierTransversal).WithTooltip(Resources.Setup_AnchorLengthMultiplierTransversalTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorFbdMultiplier).WithName(Resources.Setup_AnchorFbdCoefficient).WithTooltip(Resources.Setup_AnchorFbdCoefficientTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondElasticStiffnessCoefficientKg).WithName(Resources.Setup_AnchorKgFactor).WithTooltip(Resources.Setup_AnchorKgFactorTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondHardeningCoefficientRf).WithName(Resources.Setup_AnchorDiagramHardenningRf).WithTooltip(Resources.Setup_AnchorDiagramHardenningRfTT);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorLimitSlipMultiplier).WithName(Resources.Setup_AnchorAlphaStrainLimitCoefficient).WithTooltip(Resources.Setup_AnchorAlphaStrainLimitCoefficientTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
                // Post-anchor limits are shown in promille and accept (0.001, 1], so 0.001 fails
                // and 0.002 passes. The three rows differ only in property and label.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25).WithName(Resources.Setup_PostAnchorStrainLimit25).WithTooltip(Resources.Setup_PostAnchorStrainLimit25TT).WithUnit(PGUnitType.Promille).ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25to40).WithName(Resources.Setup_PostAnchorStrainLimit25to40).WithTooltip(Resources.Setup_PostAnchorStrainLimit25to40TT).WithUnit(PGUnitType.Promille).ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip40).WithName(Resources.Setup_PostAnchorStrainLimit40).WithTooltip(Resources.Setup_PostAnchorStrainLimit40TT).WithUnit(PGUnitType.Promille).ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
                // Anchor and shear-lug stiffness multipliers are shown in Percents and have no
                // range check.
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierAxial).WithName(Resources.Setup_AnchorStiffnessMultiplierAxial).WithTooltip(Resources.Setup_AnchorStiffnessMultiplierAxialTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierShear).WithName(Resources.Setup_AnchorStiffnessMultiplierShear).WithTooltip(Resources.Setup_AnchorStiffnessMultiplierShearTT).WithUnit(PGUnitType.Percents);
                anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.ShearLugStiffnessMultiplierShear).WithName(Resources.Setup_ShearLugStiffnessMultiplierShear).WithTooltip(Resources.Setup_ShearLugStiffnessMultiplierShearTT).WithUnit(PGUnitType.Percents);

                // CRACK WIDTH
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle).WithName(Resources.Setup_ReinforcementRatioCircleDiam)
                    .WithTooltip(Resources.Setup_ReinforcementRatioCircleDiamTT).WithUnit(PGUnitType.Percents);
                // Minimum overlapping uses the NumberTimes unit and accepts 0 and up.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping).WithName(Resources.Setup_ReinforcementRatioMinOverlapping)
                    .WithTooltip(Resources.Setup_ReinforcementRatioMinOverlappingTT).WithUnit(PGUnitType.NumberTimes).ShouldBeInRangeInclusive(0, double.MaxValue);
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup).WithName(Resources.Setup_RatioUseGroupAveraging)
                    .WithTooltip(Resources.Setup_RatioUseGroupAveragingTT);
                // Group distance is shown in millimetres and must be at least 0.05.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance).WithName(Resources.Setup_RatioDiameterMaxDistance).
                    WithTooltip(Resources.Setup_RatioDiameterMaxDistanceTT).WithUnit(PGUnitType.Millimeters).ShouldBeInRangeInclusive(0.05, double.MaxValue);
                // The lambda coefficients have inclusive lower bounds: 0.01 for crack spacing, and
                // 0.1 for the initial reinforcement stiffness multiplier and the crack-width
                // spacing coefficient.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient).WithName(Resources.Setup_TensionStiffeningLambda)
                    .WithTooltip(Resources.Setup_TensionStiffeningLambdaTT).ShouldBeInRangeInclusive(0.01, double.MaxValue);
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier).WithName(Resources.Setup_TensionStiffeningNs)
                    .WithTooltip(Resources.Setup_TensionStiffeningNsTT).ShouldBeInRangeInclusive(0.1, double.MaxValue);
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient).WithName(Resources.Setup_CrackSpacingLambda)
                    .WithTooltip(Resources.Setup_CrackSpacingLambdaTT).ShouldBeInRangeInclusive(0.1, double.MaxValue);

                // These two crack-width toggles carry no validator or visibility rule.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness).WithName(Resources.Setup_CrackEpsCm)
                    .WithTooltip(Resources.Setup_CrackEpsCmTT);
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension).WithName(Resources.Setup_CrackNonAutomaticTensStiff)
                    .WithTooltip(Resources.Setup_CrackNonAutomaticTensStiffTT);
                // AnchorCoefficientCaByCode controls whether the Ca row below is visible.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
                    .WithName(Resources.AnchorCoefficientCaByCode)
                    .WithTooltip(Resources.AnchorCoefficientCaByCodeTT);
                // Ca hides while AnchorCoefficientCaByCode is true. When shown, it must lie
                // between 1 and 20 inclusive.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCa)
                    .WithName(Resources.Setup_AnchorCoefficientCa).WithTooltip(Resources.Setup_AnchorCoefficientCaTT)
                    .MakeHiddenWhen(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
                    .ShouldBeInRangeInclusive(1.0, 20.0);
                // Ce has no visibility rule and always accepts 0.1 to 1 inclusive, whatever the Ca
                // toggle says.
                tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCe)
                    .WithName(Resources.Setup_AnchorCoefficientCe)
                    .WithTooltip(Resources.Setup_AnchorCoefficientCeTT)
                    .ShouldBeInRangeInclusive(0.1, 1);

                // MESH SETTINGS
                meshSettingsGroup.AddProperty(x => x.MeshSettings.MaximalSizeOfElement).WithName(Resources.MaxSize).WithTooltip(Resources.MaxSizeTT).WithUnit(PGUnitType.Millimeters).ShouldBeInRangeInclusive(0, double.MaxValue);
                // Element count accepts 0 and up, both ends included.
                meshSettingsGroup.AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension).WithName(Resources.MinNumberElem).WithTooltip(Resources.MinNumberElemTT).ShouldBeInRangeInclusive(0, double.MaxValue);
                // The standard restriction toggle has no validator.
                meshSettingsGroup.AddProperty(x => x.MeshSettings.StandardRestriction).WithName(Resources.MeshAdvancedRestriction).WithTooltip(Resources.MeshAdvancedRestrictionTT);
                // The refinement multiplier accepts 0.2 to 1, and the radius multiple below
                // accepts 1 to 5, both ranges inclusive.
                meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors).WithName(Resources.MultiplierOfTheMeshRefinementAroundAnchors).WithTooltip(Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT).ShouldBeInRangeInclusive(0.2, 1);
                meshSettingsGroup.AddProperty(x => x.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier).WithName(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier).WithTooltip(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT).ShouldBeInRangeInclusive(1, 5);
                // Anchor end refinement length is shown in millimetres and accepts 0 and up.
                meshSettingsGroup.AddProperty(x => x.MeshSettings.AnchorEndsRefinementLength).WithName(Resources.AnchorEndsRefinementLength).WithTooltip(Resources.AnchorEndsRefinementLengthTT).WithUnit(PGUnitType.Millimeters).ShouldBeInRangeInclusive(0, double.MaxValue);
                // Called only inside this flag-gated block, after the mesh rows above.
                AddSolidElementSizeLimits();

                // CONCRETE MATERIAL MODEL
                concreteMaterialModelGroup.AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation).WithName(Resources.Setup_Etafc).WithTooltip(Resources.Setup_EtafcTT);
                // The plain and 3D softening toggles are separate rows with no link between them.
                concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning).WithName(Resources.UseConcreateSoftening).WithTooltip(Resources.UseConcreateSofteningTT);
                concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning3D).WithName(Resources.UseConcreateSoftening3D).WithTooltip(Resources.UseConcreateSoftening3DTT);
                // The upper bound is 60 degrees converted to radians, about 1.047, so the stored
                // angle is compared in radians. A value of 0 is allowed.
                concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.CohesionAngle).WithName(Resources.CohesionAngle).WithTooltip(Resources.CohesionAngleTT).WithUnit(PGUnitType.Angle).ShouldBeInRangeInclusive(0, CI.Mathematics.Conversions.DegreesToRadians(60));
                // No validator is attached to the 3D plastic strain scaling.
                concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.PlasticStrainScaling3D).WithName(Resources.PlasticStrainScaling3D).WithTooltip(Resources.PlasticStrainScaling3DTT);

                // CROSS SECTION PROPERTIES
                crossSectionPropertiesGroup.AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth).WithName(Resources.MultipleFlangeDepth).WithTooltip(Resources.MultipleFlangeDepthTT).WithUnit(PGUnitType.Percents).ShouldBeInRangeInclusive(0, 100);

                // REINFORCEMENT PROPERTIES
                reinforcementPropertiesGroup.AddProperty(x => x.ReinforcementProperties.MaximumAngle).WithName(Resources.MaxAngleDiscretization).WithTooltip(Resources.MaxAngleDiscretizationTT).WithUnit(PGUnitType.Angle).ShouldBeInRangeMinExcludedMaxIncluded(0.0174532925, 0.7853981634, Angle.Converter);

                // ANCHORAGE LENGTH REDUCTION
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage).WithName(Resources.LongReinfEndTypeNone).WithTooltip(Resources.LongReinfEndTypeNone).WithUnit(PGUnitType.Percents);
                // One row per longitudinal bar end type, each in Percents with no range check.
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook90).WithName(Resources.LongReinfEndType90DegreeHook).WithTooltip(Resources.LongReinfEndType90DegreeHook).WithUnit(PGUnitType.Percents);
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook180).WithName(Resources.LongReinfEndType180DegreeHook).WithTooltip(Resources.LongReinfEndType180DegreeHook).WithUnit(PGUnitType.Percents);
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond).WithName(Resources.LongReinfEndTypPerfectBond).WithTooltip(Resources.LongReinfEndTypPerfectBond).WithUnit(PGUnitType.Percents);
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar).WithName(Resources.LongReinfEndTypContinuousBar).WithTooltip(Resources.LongReinfEndTypContinuousBar).WithUnit(PGUnitType.Percents);

                // The stirrup rows mirror this for end types: 90 and 135 degree hooks, continuous
                // bar and overlap, also unchecked.
                transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook90).WithName(Resources.StirrupEndTypeStandard90DegreeHook).WithTooltip(Resources.StirrupEndTypeStandard90DegreeHook).WithUnit(PGUnitType.Percents);
                transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook135).WithName(Resources.StirrupEndTypeStandard135DegreeHook).WithTooltip(Resources.StirrupEndTypeStandard135DegreeHook).WithUnit(PGUnitType.Percents);
                transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar).WithName(Resources.StirrupEndTypeTwoContinuousBar).WithTooltip(Resources.StirrupEndTypeTwoContinuousBar).WithUnit(PGUnitType.Percents);
                transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap).WithName(Resources.StirrupEndTypeOverlap).WithTooltip(Resources.StirrupEndTypeOverlap).WithUnit(PGUnitType.Percents);

            }
        }
        #endregion
    }
}
