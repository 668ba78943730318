/*
 * Builds the property-grid layout for DetailACI settings. Setup first runs the base class's Setup.
 * It then adds two categories, labelled by the ACI_318_19 and AISC_360_22 translation resources,
 * and splits each into single-group sections whose groups are kept in the fields below. Each
 * setting is bound by a lambda to a DetailACI property and given a display name, a tooltip, and
 * optionally a unit, a range validator, or a rule that hides it depending on another setting.
 * Groups not declared in this class, such as analysisAndChecksGroup and meshSettingsGroup, also
 * receive properties, and most of the layout is added only when IsEthModeEnabled is true.
 */
using SyneLin.Common.Units;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.Extensions;
using PrideZa.DetailSharedSettings.UI.Helpers;
using PrideZa.DetailSharedSettings.UI.Properties;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using System;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Represents property grid resource for DetailACI setting class.
	/// </summary>
	public sealed class DetailACIResource : DetailProjectSettingResourceBase<DetailACI>
	{
		/// <summary>
		/// Each group field is null until Setup assigns it, and Setup assigns every one of them
		/// before adding any property to it. Code that touched these fields before Setup ran would
		/// find null.
		/// </summary>
		private SharedSettingsGroup<DetailACI> chapter17Group;
		private SharedSettingsGroup<DetailACI> chapter21Group;
		private SharedSettingsGroup<DetailACI> chapter25Group;
		private SharedSettingsGroup<DetailACI> chapterDGroup;
		private SharedSettingsGroup<DetailACI> chapterFGroup;
		private SharedSettingsGroup<DetailACI> chapterEGroup;
		private SharedSettingsGroup<DetailACI> chapterGGroup;
		private SharedSettingsGroup<DetailACI> chapter22Group;
		private SharedSettingsGroup<DetailACI> chapter24Group;

		/// <summary>
		/// These headers read their resource string each time they are used, so a later change of
		/// the resource culture updates them, like the Resources reads made inside Setup.
		/// </summary>
		private static string Chapter17HeaderSection => Resources.Chapter17;
		/// <summary>
		/// Which text titles each group is decided only by which header property is passed to
		/// AddSectionWithSingleGroup in Setup. The field and property names do not tie them
		/// together, so moving a header means changing both the call and the group that receives
		/// the properties.
		/// </summary>
		private static string Chapter21HeaderSection => Resources.Setup_MaterialFactorsACI;
		private static string Chapter22HeaderSection => Resources.Setup_MaterialFactors2ACI;
		private static string Chapter24HeaderSection => Resources.Setup_CheckStressACI;
		private static string Chapter25HeaderSection => Resources.Setup_DetailingRulesACI;
		private static string ChapterDHeaderSection => Resources.ChapterD;
		private static string ChapterEHeaderSection => Resources.ChapterE;
		private static string ChapterFHeaderSection => Resources.ChapterF;
		private static string ChapterGHeaderSection => Resources.ChapterG;

		/// <summary>
		/// Both arguments go to the base constructor unchanged. This class sets no state of its own
		/// here, so the nine chapter groups stay null until Setup runs.
		/// </summary>
		public DetailACIResource(IKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions)
			: base(keyBuilder, gridOptions)
		{
		}

		/// <summary>
		/// Gets its result only by side effects on the builder and on the group fields: it creates
		/// sections, stores their groups, then chains name, tooltip, unit, visibility and
		/// validation onto each added property. The order of AddProperty calls within a group is
		/// the order they are issued here, so moving a block moves where its properties are added.
		/// </summary>
		protected override void Setup(Builder<DetailACI> builder)
		{
			// Runs first so that whatever the base prepares is in place before this method adds
			// its own categories and uses the inherited groups.
			base.Setup(builder);

			// The fully qualified PrideZa.Translation.Resources is needed because the plain name
			// Resources resolves to the UI.Properties class imported above. The same applies to
			// the chapter 24 stress coefficient names further down.
			SectionBuilder<DetailACI> acis = builder.AddCategory(PrideZa.Translation.Resources.ACI_318_19);
			SectionBuilder<DetailACI> aisc = builder.AddCategory(PrideZa.Translation.Resources.AISC_360_22);

			// AddSectionWithSingleGroup creates a section under the given category and returns its
			// one group. That group is stored so later statements can add properties to it.
			chapter17Group = acis.AddSectionWithSingleGroup(Chapter17HeaderSection);

			// The ACI sections are created in the order 17, 21, 22, 24, 25.
			chapter21Group = acis.AddSectionWithSingleGroup(Chapter21HeaderSection);
			chapter22Group = acis.AddSectionWithSingleGroup(Chapter22HeaderSection);
			chapter24Group = acis.AddSectionWithSingleGroup(Chapter24HeaderSection);
			chapter25Group = acis.AddSectionWithSingleGroup(Chapter25HeaderSection);

			// The AISC chapter groups D, E, F and G go under the aisc category rather than acis,
			// even though they sit in the same fields list.
			chapterDGroup = aisc.AddSectionWithSingleGroup(ChapterDHeaderSection);
			chapterEGroup = aisc.AddSectionWithSingleGroup(ChapterEHeaderSection);
			chapterFGroup = aisc.AddSectionWithSingleGroup(ChapterFHeaderSection);
			chapterGGroup = aisc.AddSectionWithSingleGroup(ChapterGHeaderSection);

			// Analysis and checks group
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip)
				.WithName(Resources.StopAtLimitCriteria)
				.WithTooltip(Resources.StopAtLimitCriteriaTT);

			// This flag switches between two sets of inputs. While it is false, the three
			// increment counts below are visible. While it is true, those counts are hidden and
			// the three irregular-increment text entries are shown instead. Only one set is
			// visible at a time. The tooltip reuses the name text.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularIncrements)
				.WithName(Resources.Setup_UseNonEquidistantIncrements)
				.WithTooltip(Resources.Setup_UseNonEquidistantIncrements);

			// The inclusive lower bound of 1 rejects 0 and accepts 1. The upper bound of
			// double.MaxValue means no practical ceiling.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPrestressingIncrements)
				.WithName(Resources.Setup_NumIncrementsPrestressingLoad)
				.WithTooltip(Resources.Setup_NumIncrementsPrestressingLoadTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Uses the same hide rule and bounds as the prestressing count, so the three counts
			// appear and disappear together.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements)
				.WithName(Resources.Setup_NumberOfIncrementsDeadLoad)
				.WithTooltip(Resources.Setup_NumberOfIncrementsDeadLoadTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Completes the count set that IrregularIncrements hides. A change to the hide
			// condition must be made on all three counts to keep them in step.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements)
				.WithName(Resources.Setup_NumberOfIncrementsLiveLoad)
				.WithTooltip(Resources.Setup_NumberOfIncrementsLiveLoadTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Shown only when IrregularIncrements is true. The validator receives the bounds 0 and
			// 1 and a message factory that ignores its argument. The factory fills the
			// ValueMustBeInRange text with 0 and 1, so changing the bounds means changing both the
			// call arguments and the format arguments.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPrestressingIncrements)
				.WithName(Resources.Setup_IrregularLoadPrestressingLoad)
				.WithTooltip(Resources.Setup_IrregularLoadPrestressingLoadTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// Same visibility rule, bounds and message as the prestressing entry above.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements)
				.WithName(Resources.Setup_IrregularLoadDeadLoad)
				.WithTooltip(Resources.Setup_IrregularLoadDeadLoadTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// The last of the three irregular entries. It carries the same 0 to 1 bounds and
			// message as the other two.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements)
				.WithName(Resources.Setup_IrregularLoadLiveLoad)
				.WithTooltip(Resources.Setup_IrregularLoadLiveLoadTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// Topology optimization group
			topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels)
				.WithName(Resources.Setup_TopoLevelsOfVolumeFraction)
				.WithTooltip(Resources.Setup_TopoLevelsOfVolumeFractionTT)
				.ShouldBeInRangeInclusive(1, 10);

			// The inclusive range 0.1 to 1 accepts both ends, so 0.1 and 1 pass and 0.05 fails.
			// The unit is MultipleOfDiameter.
			topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume)
				.WithName(Resources.Setup_TopoMinVolumeFraction)
				.WithTooltip(Resources.Setup_TopoMinVolumeFractionTT)
				.WithUnit(PGUnitType.MultipleOfDiameter)
				.ShouldBeInRangeInclusive(0.1, 1);

			// Mesh settings group
			meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize)
				.WithName(Resources.MeshDensity)
				.WithTooltip(Resources.MeshDensityTT)
				.WithUnit(PGUnitType.MultipleOfDiameter)
				.ShouldBeInRangeInclusive(0.5, 5);

			// The mesh-size method selector exists only when IsEthModeEnabled is true. Otherwise
			// the mesh group holds just the density multiplier added above, plus whatever the base
			// adds.
			if (IsEthModeEnabled)
			{
				// The first lambda builds a combo object from the current MeshSizeMethod for
				// display, and the second names the bound property. Because the grid edits that
				// combo value, WithSetter converts the edited value back through
				// SetTypeComboBox<MeshSizeMethodOption>. It then writes the result into
				// detail.MeshSettings.MeshSizeMethod.
				meshSettingsGroup
				.AddProperty(x => PropertyGridHelper.CreateMeshSizeMethodCombo(x.MeshSettings.MeshSizeMethod), x => x.MeshSettings.MeshSizeMethod)
				.WithName(Resources.MeshSizeMethod)
				.WithTooltip(Resources.MeshSizeMethodTT)
				.WithSetter((detail, value) => PropertyGridHelper.SetTypeComboBox<MeshSizeMethodOption>(
					value, (v) => detail.MeshSettings.MeshSizeMethod = v));
			}

			//Check
			chapter17Group.AddProperty(x => x.Chapter17.StrengthReductionFactorForAnchorsInTension)
				.WithName($"Φa,t")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInTensionAccordingToTableTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The lower bound is excluded and the upper included. A factor of 0 is rejected, while
			// 0.65 and 1 are accepted. The display names here are literal symbols, not localized
			// resources.
			chapter17Group.AddProperty(x => x.Chapter17.StrengthReductionFactorForAnchorsInShear)
				.WithName($"Φa,v")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInShearAccordingToTableTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The ceiling of double.MaxValue makes this only a positivity check: 0 fails and any
			// positive value, even above 1, passes. The $ strings have no placeholders, so they
			// behave as plain literals.
			chapter21Group.AddProperty(x => x.MaterialFactors.StrengthReductionCoefficientForConcrete)
				 .WithName($"Φc")
				 .WithTooltip(Resources.Setup_PhiCTT)
				 .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// Same positive-only rule as Φc.
			chapter21Group.AddProperty(x => x.MaterialFactors.StrengthReductionCoefficientForReinforcement)
				 .WithName($"Φs")
				 .WithTooltip(Resources.Setup_PhiSTT)
				 .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// Same positive-only rule as the other two material reduction coefficients in this
			// group.
			chapter21Group.AddProperty(x => x.MaterialFactors.StrengthReductionCoefficientForPrestressSteel)
				 .WithName($"Φp")
				 .WithTooltip(Resources.Setup_PhiPTT)
				 .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The name joins the localized Alfa1 text with the symbol and is formatted once, when
			// Setup runs. The range is (0, 1], so 0 fails and 1 passes.
			chapter22Group.AddProperty(x => x.MaterialFactors.FactorAlfa1)
						.WithName($"{Resources.Setup_Alfa1} - α1")
						.WithTooltip(Resources.Setup_Alfa1_TT)
						.ShouldBeInRangeMinExcludedMaxIncluded(0.00, 1.0);

			// Although the value lives under CheckStress, it is placed in chapter22Group, next to
			// α1. It is a flag, so no range check applies.
			chapter22Group.AddProperty(x => x.CheckStress.NeglectStressCheckForConcreteInPLA)
				 .WithName(Resources.DisableStressLimitationInPLA)
				 .WithTooltip(Resources.DisableStressLimitationInPLATT);
			// Name and tooltip use the same translation string. The range is positive-only: 0
			// fails and anything above 0 passes.
			chapter24Group.AddProperty(x => x.CheckStress.ConcreteStressCoeffSustainedLoad)
				 .WithName(PrideZa.Translation.Resources.Setup_ConcreteStressCoeffSustainedLoad)
				 .WithTooltip(PrideZa.Translation.Resources.Setup_ConcreteStressCoeffSustainedLoad)
				 .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
			// Same text reuse and positive-only rule as the sustained-load coefficient above.
			chapter24Group.AddProperty(x => x.CheckStress.ConcreteStressCoeffTotalLoad)
				 .WithName(PrideZa.Translation.Resources.Setup_ConcreteStressCoeffTotalLoad)
				 .WithTooltip(PrideZa.Translation.Resources.Setup_ConcreteStressCoeffTotalLoad)
				 .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
			// A flag with no validator. It is the last property of chapter24Group.
			chapter24Group.AddProperty(x => x.CheckStress.NeglectDecompressionCheck)
				 .WithName(Resources.DisableDecompressionCheck)
				 .WithTooltip(Resources.DisableDecompressionCheckTT);

			// The three longitudinal mandrel settings differ only in the bar-size band written
			// into the label text. Nothing here checks bar sizes. Each value must only be greater
			// than 0, and the label adds the localized MultipleOfDiameter text.
			chapter25Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars1)
				.WithName($"Øm,min - Øs ≤ #8 ({Resources.MultipleOfDiameter} Øs)")
				.WithTooltip(Resources.Setup_DiameterOfMandrelLongReinfTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// This is the middle band of the longitudinal set. It has the same tooltip and
			// positive-only check as its neighbours.
			chapter25Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars2)
				.WithName($"Øm,min - #9 ≤ Øs ≤ #11 ({Resources.MultipleOfDiameter} Øs)")
				.WithTooltip(Resources.Setup_DiameterOfMandrelLongReinfTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// This is the top band of the longitudinal set. It shares the tooltip
			// Setup_DiameterOfMandrelLongReinfTT with the other two.
			chapter25Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars3)
				.WithName($"Øm,min - Øs ≥ #14 ({Resources.MultipleOfDiameter} Øs)")
				.WithTooltip(Resources.Setup_DiameterOfMandrelLongReinfTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The stirrup mandrel settings use a separate tooltip, Setup_DiameterOfMandrelTT, and
			// two bands instead of three.
			chapter25Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups1)
				.WithName($"Øm,min - Øs ≤ #5 ({Resources.MultipleOfDiameter} Øs)")
				.WithTooltip(Resources.Setup_DiameterOfMandrelTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// This is the upper stirrup band. It has the same positive-only check as the other
			// mandrel settings.
			chapter25Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups2)
				.WithName($"Øm,min - Øs ≥ #6 ({Resources.MultipleOfDiameter} Øs)")
				.WithTooltip(Resources.Setup_DiameterOfMandrelTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			
			// Each AISC chapter group gets exactly one factor, and each uses the (0, 1] range, so
			// 0 is rejected and 1 accepted. The tooltips are the AISC variants of the ACI anchor
			// tooltips.
			chapterDGroup.AddProperty(x => x.ChapterD.StrengthReductionFactorForAnchorsInTension)
				.WithName("Φa,t")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInTensionAccordingToTableAISCTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The compression factor has the same (0, 1] rule as the tension factor in chapter D.
			chapterEGroup.AddProperty(x => x.ChapterE.StrengthReductionFactorForAnchorsInCompression)
				.WithName("Φa,c")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInCompressionAccordingToTableAISCTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The bending factor follows the same (0, 1] rule.
			chapterFGroup.AddProperty(x => x.ChapterF.StrengthReductionFactorForAnchorsInBending)
				.WithName("Φa,b")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInBendingAccordingToTableAISCTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The shear factor in chapter G completes the four AISC groups. The tension,
			// compression, bending and shear entries all follow the same (0, 1] rule.
			chapterGGroup.AddProperty(x => x.ChapterG.StrengthReductionFactorForAnchorsInShear)
				.WithName($"Φa,v")
				.WithTooltip(Resources.TheStrengthReductionFactorForAnchorsInShearAccordingToTableAISCTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// Everything from here to the end of Setup is added only when IsEthModeEnabled is
			// true. When it is false, these inherited groups keep only what was added above or by
			// the base. The analysis group then lacks the iteration limits, and the mesh group
			// lacks the size and refinement settings.
			if (IsEthModeEnabled)
			{
				// The exclusive bounds reject the bound itself: 5 fails and 6 passes. Name and
				// tooltip reuse the same resource.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations)
					.WithName(Resources.Setup_MaxNumberIteration)
					.WithTooltip(Resources.Setup_MaxNumberIteration)
					.ShouldBeInRangeExclusive(5, double.MaxValue);

				// Exclusive lower bound of 1, so 1 fails and 2 passes.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
					.WithName(Resources.Setup_MaxNumberLoadStepBisections)
					.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections)
					.ShouldBeInRangeExclusive(1, double.MaxValue);

				// Exclusive lower bound of 1, as for the bisection limit, but with its own tooltip
				// resource.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
					.WithName(Resources.Setup_MaxDivergedNewtonIteration)
					.WithTooltip(Resources.Setup_MaxDivergedNewtonIterationTT)
					.ShouldBeInRangeExclusive(1, double.MaxValue);

				// The 3D iteration limit repeats the 2D rule, so 5 fails and 6 passes.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D)
					.WithName(Resources.Setup_MaxNumberIteration3D)
					.WithTooltip(Resources.Setup_MaxNumberIteration3D)
					.ShouldBeInRangeExclusive(5, double.MaxValue);

				// The 3D bisection limit repeats the 2D rule, so 1 fails and 2 passes.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
					.WithName(Resources.Setup_MaxNumberLoadStepBisections3D)
					.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections3D)
					.ShouldBeInRangeExclusive(1, double.MaxValue);

				// The 3D diverged-iteration limit repeats the 2D rule and has its own tooltip.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
					.WithName(Resources.Setup_MaxDivergedNewtonIteration3D)
					.WithTooltip(Resources.Setup_MaxDivergedNewtonIteration3DTT)
					.ShouldBeInRangeExclusive(1, double.MaxValue);

				//Rebar anchorage
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength)
					.WithName(Resources.Setup_UseBondModel)
					.WithTooltip(Resources.Setup_UseBondModelTT);
				// Most anchorage coefficients are added with only a name, a tooltip and sometimes
				// a unit. No range validator is attached to them, so any number the grid accepts
				// is stored.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.RebarBondCylinderMultiplierAxial)
					.WithName(Resources.Setup_RebarCylinderMultiplierAxial)
					.WithTooltip(Resources.Setup_RebarCylinderMultiplierAxialTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplier)
					.WithName(Resources.Setup_FbdCoefficient)
					.WithTooltip(Resources.Setup_FbdCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplierSmooth)
					.WithName(Resources.Setup_FbdCoefficientSmooth)
					.WithTooltip(Resources.Setup_FbdCoefficientSmoothTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient)
					.WithName(Resources.Setup_KgFactor)
					.WithTooltip(Resources.Setup_KgFactorTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf)
					.WithName(Resources.Setup_DiagramHardenningRf)
					.WithTooltip(Resources.Setup_DiagramHardenningRfTT);
				// One of the three slip multipliers in this group that have a check. It,
				// TendonLimitSlipMultiplier and AnchorLimitSlipMultiplier must each be greater
				// than 0, so 0 fails.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier)
					.WithName(Resources.Setup_AlphaStrainLimitCoefficient)
					.WithTooltip(Resources.Setup_AlphaStrainLimitCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter)
					.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient)
					.WithName(Resources.Setup_KSNCoefficient)
					.WithTooltip(Resources.Setup_KSNCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier)
					.WithName(Resources.Setup_TndFbdCoefficient)
					.WithTooltip(Resources.Setup_TndFbdCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.UnbondedTendonFbdMultiplier)
					.WithName(Resources.Setup_UnbondedTndFbdCoefficient)
					.WithTooltip(Resources.Setup_UnbondedTndFbdCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
					.WithName(Resources.Setup_TndKgFactor)
					.WithTooltip(Resources.Setup_TndKgFactorTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf)
					.WithName(Resources.Setup_TndDiagramHardenningRf)
					.WithTooltip(Resources.Setup_TndDiagramHardenningRfTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondStiffeningCoefficientPf)
					.WithName(Resources.Setup_TndDiagramStiffeningPf)
					.WithTooltip(Resources.Setup_TndDiagramStiffeningPfTT);
				// The tendon slip multiplier has the same positive-only rule as the rebar one
				// above.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier)
					.WithName(Resources.Setup_TndAlphaStrainLimitCoefficient)
					.WithTooltip(Resources.Setup_TndAlphaStrainLimitCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter)
					.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient)
					.WithName(Resources.Setup_TndTransLengthCoeff)
					.WithTooltip(Resources.Setup_TndTransLengthCoeffTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				// Unlike TendonTransmissionLengthCoefficient just above, this entry has no unit
				// set.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
					.WithName(Resources.Setup_TndTransLengthCoeff2)
					.WithTooltip(Resources.Setup_TndTransLengthCoeff2TT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierAxial)
					.WithName(Resources.Setup_AnchorCylinderMultiplierAxial)
					.WithTooltip(Resources.Setup_AnchorCylinderMultiplierAxialTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierTransversal)
					.WithName(Resources.Setup_AnchorCylinderMultiplierTransversal)
					.WithTooltip(Resources.Setup_AnchorCylinderMultiplierTransversalTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondLengthMultiplierTransversal)
					.WithName(Resources.Setup_AnchorLengthMultiplierTransversal)
					.WithTooltip(Resources.Setup_AnchorLengthMultiplierTransversalTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorFbdMultiplier)
					.WithName(Resources.Setup_AnchorFbdCoefficient)
					.WithTooltip(Resources.Setup_AnchorFbdCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondElasticStiffnessCoefficientKg)
					.WithName(Resources.Setup_AnchorKgFactor)
					.WithTooltip(Resources.Setup_AnchorKgFactorTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondHardeningCoefficientRf)
					.WithName(Resources.Setup_AnchorDiagramHardenningRf)
					.WithTooltip(Resources.Setup_AnchorDiagramHardenningRfTT);
				// The anchor slip multiplier is the third positive-only slip value.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorLimitSlipMultiplier)
					.WithName(Resources.Setup_AnchorAlphaStrainLimitCoefficient)
					.WithTooltip(Resources.Setup_AnchorAlphaStrainLimitCoefficientTT)
					.WithUnit(PGUnitType.MultipleOfDiameter)
					.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);
				// The three post-anchor limits use the Permilles unit and a (0.001, 1] range. The
				// range is compared against the property's value, so 0.001 itself fails and 1
				// passes.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25)
					.WithName(Resources.Setup_PostAnchorStrainLimit25)
					.WithTooltip(Resources.Setup_PostAnchorStrainLimit25TT)
					.WithUnit(PGUnitType.Permilles)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
				// This middle band has the same unit and (0.001, 1] range as the band before it.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25to40)
					.WithName(Resources.Setup_PostAnchorStrainLimit25to40)
					.WithTooltip(Resources.Setup_PostAnchorStrainLimit25to40TT)
					.WithUnit(PGUnitType.Permilles)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
				// This last band also has the same unit and range.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip40)
					.WithName(Resources.Setup_PostAnchorStrainLimit40)
					.WithTooltip(Resources.Setup_PostAnchorStrainLimit40TT)
					.WithUnit(PGUnitType.Permilles)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1);
				// The anchor stiffness multipliers and the shear lug one that follows use
				// MultipleOfDiameter and have no range check.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierAxial)
					.WithName(Resources.Setup_AnchorStiffnessMultiplierAxial)
					.WithTooltip(Resources.Setup_AnchorStiffnessMultiplierAxialTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierShear)
					.WithName(Resources.Setup_AnchorStiffnessMultiplierShear)
					.WithTooltip(Resources.Setup_AnchorStiffnessMultiplierShearTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.ShearLugStiffnessMultiplierShear)
					.WithName(Resources.Setup_ShearLugStiffnessMultiplierShear)
					.WithTooltip(Resources.Setup_ShearLugStiffnessMultiplierShearTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);

				//Tension stiffness and SLS
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle)
					.WithName(Resources.Setup_ReinforcementRatioCircleDiam)
					.WithTooltip(Resources.Setup_ReinforcementRatioCircleDiamTT)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				// Percentage unit with an inclusive lower bound of 0, so 0 is allowed and negative
				// values fail.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping)
					.WithName(Resources.Setup_ReinforcementRatioMinOverlapping)
					.WithTooltip(Resources.Setup_ReinforcementRatioMinOverlappingTT)
					.WithUnit(PGUnitType.Percentage)
					.ShouldBeInRangeInclusive(0, double.MaxValue);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
					.WithName(Resources.Setup_RatioUseGroupAveraging)
					.WithTooltip(Resources.Setup_RatioUseGroupAveragingTT);
				// Length unit with an inclusive minimum of 0.05, so 0.05 passes and 0.04 fails.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance)
					.WithName(Resources.Setup_RatioDiameterMaxDistance)
					.WithTooltip(Resources.Setup_RatioDiameterMaxDistanceTT)
					.WithUnit(PGUnitType.Length)
					.ShouldBeInRangeInclusive(0.05, double.MaxValue);
				// Inclusive minimum of 0.01, so 0.01 passes and 0 fails.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient)
					.WithName(Resources.Setup_TensionStiffeningLambda)
					.WithTooltip(Resources.Setup_TensionStiffeningLambdaTT)
					.ShouldBeInRangeInclusive(0.01, double.MaxValue);
				// Inclusive minimum of 0.1, so 0.1 passes and 0.09 fails.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
					.WithName(Resources.Setup_TensionStiffeningNs)
					.WithTooltip(Resources.Setup_TensionStiffeningNsTT)
					.ShouldBeInRangeInclusive(0.1, double.MaxValue);
				// Inclusive minimum of 0.1, the same as the stiffness multiplier above.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
					.WithName(Resources.Setup_CrackSpacingLambda)
					.WithTooltip(Resources.Setup_CrackSpacingLambdaTT)
					.ShouldBeInRangeInclusive(0.1, double.MaxValue);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
					.WithName(Resources.Setup_CrackEpsCm)
					.WithTooltip(Resources.Setup_CrackEpsCmTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
					.WithName(Resources.Setup_CrackNonAutomaticTensStiff)
					.WithTooltip(Resources.Setup_CrackNonAutomaticTensStiffTT);
				// This flag controls whether the manual Ca entry just below is shown.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
					.WithName(Resources.AnchorCoefficientCaByCode)
					.WithTooltip(Resources.AnchorCoefficientCaByCodeTT);
				// Hidden while AnchorCoefficientCaByCode is true, so the user edits Ca only when
				// the code value is off. The inclusive range 1 to 20 accepts both ends.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCa)
					.WithName(Resources.Setup_AnchorCoefficientCa)
					.WithTooltip(Resources.Setup_AnchorCoefficientCaTT)
					.MakeHiddenWhen(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
					.ShouldBeInRangeInclusive(1, 20);
				// Shown regardless of the Ca flag. The inclusive range 0.1 to 1 accepts both ends.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCe)
					.WithName(Resources.Setup_AnchorCoefficientCe)
					.WithTooltip(Resources.Setup_AnchorCoefficientCeTT)
					.ShouldBeInRangeInclusive(0.1, 1);

				//Mesh settings group
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MaximalSizeOfElement)
					.WithName(Resources.MaxSize)
					.WithTooltip(Resources.MaxSizeTT)
					.WithUnit(PGUnitType.Length)
					.ShouldBeInRangeInclusive(0, double.MaxValue);

				// Inclusive lower bound of 0, so 0 passes. No upper limit applies beyond
				// double.MaxValue.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
					.WithName(Resources.MinNumberElem)
					.WithTooltip(Resources.MinNumberElemTT)
					.ShouldBeInRangeInclusive(0, double.MaxValue);

				// A flag with no validator.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.StandardRestriction)
					.WithName(Resources.MeshAdvancedRestriction)
					.WithTooltip(Resources.MeshAdvancedRestrictionTT);
				// The inclusive range 0.2 to 1 accepts both ends, so 0.1 fails.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors)
					.WithName(Resources.MultiplierOfTheMeshRefinementAroundAnchors)
					.WithTooltip(Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT)
					.ShouldBeInRangeInclusive(0.2, 1);
				// The inclusive range 1 to 5 accepts both ends.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
					.WithName(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
					.WithTooltip(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT)
					.ShouldBeInRangeInclusive(1, 5);
				// Length unit with an inclusive lower bound of 0, so a length of 0 is accepted.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.AnchorEndsRefinementLength)
					.WithName(Resources.AnchorEndsRefinementLength)
					.WithTooltip(Resources.AnchorEndsRefinementLengthTT)
					.WithUnit(PGUnitType.Length)
					.ShouldBeInRangeInclusive(0, double.MaxValue);

				// Called only when IsEthModeEnabled is true, after this block's mesh properties
				// and before the concrete material model ones.
				AddSolidElementSizeLimits();

				//Concrete material model group
				concreteMaterialModelGroup.AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
					.WithName(Resources.Setup_Etafc)
					.WithTooltip(Resources.Setup_EtafcTT);
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
					.WithName(Resources.UseConcreateSoftening)
					.WithTooltip(Resources.UseConcreateSofteningTT);
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning3D)
					.WithName(Resources.UseConcreateSoftening3D)
					.WithTooltip(Resources.UseConcreateSoftening3DTT);
				// The upper bound is DegreesToRadians(60), about 1.0472, so the stored angle is
				// compared in radians. 0 is allowed, and the bound itself is accepted.
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.CohesionAngle)
					.WithName(Resources.CohesionAngle)
					.WithTooltip(Resources.CohesionAngleTT)
					.WithUnit(PGUnitType.Angular)
					.ShouldBeInRangeInclusive(0, CI.Mathematics.Conversions.DegreesToRadians(60));
				// A scaling value with no validator. It is the last concrete material model entry.
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.PlasticStrainScaling3D)
					.WithName(Resources.PlasticStrainScaling3D)
					.WithTooltip(Resources.PlasticStrainScaling3DTT);

				//Cross section properties group
				crossSectionPropertiesGroup.AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth)
					.WithName(Resources.MultipleFlangeDepth)
					.WithTooltip(Resources.MultipleFlangeDepthTT)
					.WithUnit(PGUnitType.MultipleOfDiameter)
					.ShouldBeInRangeInclusive(0, 100);

				//Reinforcement properties group
				reinforcementPropertiesGroup.AddProperty(x => x.ReinforcementProperties.MaximumAngle)
					.WithName(Resources.MaxAngleDiscretization)
					.WithTooltip(Resources.MaxAngleDiscretizationTT)
					.WithUnit(PGUnitType.Angular)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0174532925, 0.7853981634, Angle.Converter);

				//Longitudal bars anchorage
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
					.WithName(Resources.LongReinfEndTypeNone)
					.WithTooltip(Resources.LongReinfEndTypeNone)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				// The longitudinal end types all reuse the name text as tooltip, use
				// MultipleOfDiameter, and have no range check.
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook90)
					.WithName(Resources.LongReinfEndType90DegreeHook)
					.WithTooltip(Resources.LongReinfEndType90DegreeHook)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook180)
					.WithName(Resources.LongReinfEndType180DegreeHook)
					.WithTooltip(Resources.LongReinfEndType180DegreeHook)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
					.WithName(Resources.LongReinfEndTypPerfectBond)
					.WithTooltip(Resources.LongReinfEndTypPerfectBond)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
					.WithName(Resources.LongReinfEndTypContinuousBar)
					.WithTooltip(Resources.LongReinfEndTypContinuousBar)
					.WithUnit(PGUnitType.MultipleOfDiameter);

				//Transversal bars anchorage
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.BasicAnchorage)
					.WithName(Resources.StirrupEndTypeNone)
					.WithTooltip(Resources.StirrupEndTypeNone)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				// The transversal set mirrors the longitudinal one with the same unit, tooltip
				// reuse and lack of range checks. It adds a 135 degree hook and an overlap entry
				// and has no perfect-bond entry.
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook90)
					.WithName(Resources.StirrupEndTypeStandard90DegreeHook)
					.WithTooltip(Resources.StirrupEndTypeStandard90DegreeHook)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook135)
					.WithName(Resources.StirrupEndTypeStandard135DegreeHook)
					.WithTooltip(Resources.StirrupEndTypeStandard135DegreeHook)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook180)
					.WithName(Resources.StirrupEndTypeStandard180DegreeHook)
					.WithTooltip(Resources.StirrupEndTypeStandard180DegreeHook)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
					.WithName(Resources.StirrupEndTypeTwoContinuousBar)
					.WithTooltip(Resources.StirrupEndTypeTwoContinuousBar)
					.WithUnit(PGUnitType.MultipleOfDiameter);
				// The last property added under the IsEthModeEnabled block. It closes the
				// transversal anchorage group.
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
					.WithName(Resources.StirrupEndTypeOverlap)
					.WithTooltip(Resources.StirrupEndTypeOverlap)
					.WithUnit(PGUnitType.MultipleOfDiameter);
			}
		}
	}
}
