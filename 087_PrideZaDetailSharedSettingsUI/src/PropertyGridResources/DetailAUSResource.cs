/*
 * Builds the property-grid page for the Australian detail settings object DetailAUS. Setup first
 * lets the base class build its part, then adds categories titled by the AnchorCheck,
 * AS_3600_2018, AS_5216_2018 and AS_4100_2020 resources, each holding single-group sections that
 * are kept in fields. Each row is bound to a member of DetailAUS through a lambda and given a
 * display name, a tooltip and, where needed, a unit, a visibility predicate and a range check.
 * Rows also go into groups inherited from the base class. IsEthModeEnabled decides how much is
 * added: when it is false, one mesh combo is left out and Setup returns right after the AS 4100
 * section, so the solver, anchorage, tension-stiffening, extra mesh, material and bar-end rows are
 * skipped.
 */
namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources
{
	using PrideZa.DetailSharedSettings.UI.Codes;
	using PrideZa.DetailSharedSettings.UI.Codes.Sections;
	using PrideZa.DetailSharedSettings.UI.Helpers;
	using PrideZa.DetailSharedSettings.UI.Properties;
	using PrideZa.PropertyGrid;
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Toolkit;
	using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.PropertyGrid.Types;
	using PrideZa.SharedSettings;
	using PrideZa.SharedSettings.UI.Extensions;
	using PrideZa.SharedSettings.UI.Models;
	using Translation = PrideZa.Translation;
	using IPropertyControlKeyBuilder = PrideZa.SharedSettings.IKeyBuilder;

	/// <summary>
	/// Grid resource for DetailAUS. All of its work happens in the Setup override, and the
	/// constructor adds nothing to what the base receives.
	/// </summary>
	public sealed class DetailAUSResource : DetailProjectSettingResourceBase<DetailAUS>
	{
		#region Fields

		/// <summary>
		/// The section headers are read each time they are used, like the names and tooltips, so
		/// they follow the current UI language.
		/// </summary>
		private static string Section2HeaderSection => Resources.Setup_AUS_Section2;

		private static string Section3HeaderSection => Resources.Setup_AUS_Section3;

		private static string Section8HeaderSection => Resources.Setup_AUS_Section8;

		private static string Section17HeaderSection => Resources.Setup_AUS_Section17;

		/// <summary>
		/// Reads Resources.Section6 rather than a Setup_AUS_ key, and heads the only section under
		/// the AS_5216_2018 category.
		/// </summary>
		private static string Section6HeaderSection => Resources.Section6;

		/// <summary>
		/// Heads the only section under the AS_4100_2020 category.
		/// </summary>
		private static string Section_4100_3HeaderSection => Resources.Section_4100_3;

		/// <summary>
		/// Heads the single section under the anchor-check category. It is a section header, not a
		/// category title.
		/// </summary>
		private static string designCodeSelectionHeaderSection => Resources.DesignCodeSelection;

		/// <summary>
		/// Holds the one group of the anchor-check category. It is null until Setup assigns it, and
		/// it only receives the tensile-resistance combo row.
		/// </summary>
		private SharedSettingsGroup<DetailAUS> anchorCheck_group;

		/// <summary>
		/// section2, section3, section8 and section17 are the four single-group sections of the
		/// AS_3600_2018 category. Like the other section fields, they are assigned in Setup before
		/// any row is added to them; adding rows before those assignments would dereference null.
		/// </summary>
		private SharedSettingsGroup<DetailAUS> section2;

		private SharedSettingsGroup<DetailAUS> section3;

		private SharedSettingsGroup<DetailAUS> section8;

		private SharedSettingsGroup<DetailAUS> section17;

		/// <summary>
		/// The only section of the AS_5216_2018 category. It carries two pairs, each a by-code
		/// switch plus a user value.
		/// </summary>
		private SharedSettingsGroup<DetailAUS> section6;

		/// <summary>
		/// The only section of the AS_4100_2020 category. It holds four factors, each limited to
		/// (0, 1].
		/// </summary>
		private SharedSettingsGroup<DetailAUS> section_4100_3;

		#endregion

		#region Construators

		/// <summary>
		/// Hands the key builder and grid options straight to the base class. No state is set here,
		/// so every field of this class stays null until Setup runs.
		/// </summary>
		public DetailAUSResource(IPropertyControlKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions)
			: base(keyBuilder, gridOptions)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the whole grid in one pass. The base rows come first, then the new categories and
		/// their sections, then rows grouped by target, and finally, only in ETH mode, the advanced
		/// rows after the early return. This is the only place the section fields are assigned.
		/// </summary>
		protected override void Setup(Builder<DetailAUS> builder)
		{
			// Comes first so the base part of the grid exists before anything here is added. The
			// groups used below, such as analysisAndChecksGroup, meshSettingsGroup and
			// anchorageSettingsGroup, are never assigned in this class.
			base.Setup(builder);


			// Each AddCategory call is followed by AddSectionWithSingleGroup, and the returned
			// group is kept in a field. Header texts come from the static properties above and are
			// read at this moment.
			var anchorCheck_category = builder.AddCategory(Resources.AnchorCheck);
			anchorCheck_group = anchorCheck_category.AddSectionWithSingleGroup(designCodeSelectionHeaderSection);

			// One category holds four sections, created in the order 2, 3, 8, 17.
			var section_category = builder.AddCategory(Translation.Resources.AS_3600_2018);
			section2 = section_category.AddSectionWithSingleGroup(Section2HeaderSection);
			section3 = section_category.AddSectionWithSingleGroup(Section3HeaderSection);
			section8 = section_category.AddSectionWithSingleGroup(Section8HeaderSection);
			section17 = section_category.AddSectionWithSingleGroup(Section17HeaderSection);

			var section6_category = builder.AddCategory(Translation.Resources.AS_5216_2018);
			section6 = section6_category.AddSectionWithSingleGroup(Section6HeaderSection);

			var section_4100_3_category = builder.AddCategory(Translation.Resources.AS_4100_2020);
			section_4100_3 = section_4100_3_category.AddSectionWithSingleGroup(Section_4100_3HeaderSection);

			// The grid edits a combo built from the current TensileResistanceAnchorsWithGap value,
			// while the second lambda names the member the row is bound to. Because the edited
			// value is the combo, WithSetter writes the choice back through SetTypeComboBox typed
			// to AnchorCheckCodeAUS.
			this.anchorCheck_group
				.AddProperty(p => PropertyGridHelper.CreateTensileResistanceAUSSubjectedToTensileCodeCombo(p.AnchorCheck.TensileResistanceAnchorsWithGap), p => p.AnchorCheck.TensileResistanceAnchorsWithGap)
				.WithSetter((detailAUS, value) =>
				{
					// The lambda assigns to the detailAUS passed in, not to a captured object, so
					// the setter acts on whichever DetailAUS the grid is editing.
					PropertyGridHelper.SetTypeComboBox<AnchorCheckCodeAUS>(value, v => detailAUS.AnchorCheck.TensileResistanceAnchorsWithGap = v);
				})
				.WithName(Resources.TensileResistanceAnchorsWithGap)
				.WithTooltip(Resources.TensileResistanceAnchorsWithGapTT);

			// A plain bool row in the inherited analysis group, with no validator.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.StopAtLimitStrainSlip)
				.WithName(Resources.StopAtLimitCriteria)
				.WithTooltip(Resources.StopAtLimitCriteriaTT);

			// IrregularIncrements decides which of the two sets below is hidden. The three count
			// rows are hidden when it is true, and the three string rows are hidden when it is
			// false, so the predicates are exact opposites.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.IrregularIncrements)
				.WithName(Resources.Setup_UseNonEquidistantIncrements)
				.WithTooltip(Resources.Setup_UseNonEquidistantIncrements);

			// Counts must be at least 1, and double.MaxValue just leaves the top open. A value of
			// 0 fails, while 1 and 1000 pass.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.NumberOfPrestressingIncrements)
				.WithName(Resources.Setup_NumIncrementsPrestressing)
				.WithTooltip(Resources.Setup_NumIncrementsPrestressingTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Same lower bound and hide condition as the prestressing count; only the member, name
			// and tooltip differ.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.NumberOfPermanentIncrements)
				.WithName(Resources.Setup_NumIncrements)
				.WithTooltip(Resources.Setup_NumberOfIncrementsPermanentLoadTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Third count row with the same rule; all three disappear together when
			// IrregularIncrements is switched on.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.NumberOfVariableIncrements)
				.WithName(Resources.Setup_NumIncrementsImposed)
				.WithTooltip(Resources.Setup_NumberOfIncrementsImposedLoadTT)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue);

			// Every number in the string must lie in [0, 1], both ends included.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.IrregularLoadPrestressingIncrements)
				.WithName(Resources.Setup_IrregularLoadPrestressingIncrements)
				.WithTooltip(Resources.Setup_IrregularLoadPrestressingIncrementsTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(min: 0, max: 1, messageSource: _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// Same check as the prestressing string above. Numbers such as 0.25 or 1 pass, while
			// 1.5 or -0.1 fail with the ValueMustBeInRange text formatted with 0 and 1.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.IrregularLoadPermanentIncrements)
				.WithName(Resources.Setup_IrregularLoadPermanentIncrements)
				.WithTooltip(Resources.Setup_IrregularLoadPermanentIncrementsTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(min: 0, max: 1, messageSource: _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// Shown only with irregular increments, like the other two strings. The message source
			// ignores its argument and always formats the same 0 to 1 text.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.IrregularLoadVariableIncrements)
				.WithName(Resources.Setup_IrregularLoadImposedIncrements)
				.WithTooltip(Resources.Setup_IrregularLoadImposedIncrementsTT)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(min: 0, max: 1, messageSource: _ => string.Format(Resources.ValueMustBeInRange, 0, 1));

			// A whole range from 1 to 10, with both ends allowed.
			this.topologyOptimizationGroup
				.AddProperty(p => p.TopologyOptimization.CalculatedVolumeLevels)
				.WithName(Resources.Setup_TopoLevelsOfVolumeFraction)
				.WithTooltip(Resources.Setup_TopoLevelsOfVolumeFractionTT)
				.ShouldBeInRangeInclusive(1, 10);

			// Shown as a fraction and limited to [0.1, 1]. A value of 0.05 fails, while 0.1 and 1
			// pass.
			this.topologyOptimizationGroup
				.AddProperty(p => p.TopologyOptimization.MinimalEffectiveVolume)
				.WithName(Resources.Setup_TopoMinVolumeFraction)
				.WithTooltip(Resources.Setup_TopoMinVolumeFractionTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeInclusive(0.1, 1);

			// Mesh density multiplier, allowed from 0.5 to 5 inclusive. It is added in every mode,
			// unlike the mesh rows after the early return.
			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.MultiplierOfDefaultMeshSize)
				.WithName(Resources.MeshDensity)
				.WithTooltip(Resources.MeshDensityTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeInclusive(0.5, 5);

			// The first of two IsEthModeEnabled checks. This one only adds the mesh-size-method
			// combo; the later check decides whether Setup returns early.
			if (IsEthModeEnabled)
			{
				// Bound like the anchor-check combo: the combo is built from the current
				// MeshSizeMethod and written back through SetTypeComboBox typed to
				// MeshSizeMethodOption.
				this.meshSettingsGroup
					.AddProperty(p => PropertyGridHelper.CreateMeshSizeMethodCombo(p.MeshSettings.MeshSizeMethod), p => p.MeshSettings.MeshSizeMethod)
					.WithSetter((detail, value) =>
					{
						PropertyGridHelper.SetTypeComboBox<MeshSizeMethodOption>(value, v => detail.MeshSettings.MeshSizeMethod = v);
					})
					.WithName(Resources.MeshSizeMethod)
					.WithTooltip(Resources.MeshSizeMethodTT);
			}

			// The four strength reduction coefficients of section 2 must be strictly positive,
			// with no practical upper bound. A value of 0 fails and any value above 0 passes.
			this.section2
				.AddProperty(p => p.MaterialFactors.StrengthReductionCoefficientForConcrete)
				.WithName(Resources.Setup_AUS_StressReduction_Concrete)
				.WithTooltip(Resources.Setup_AUS_StressReduction_Concrete_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.section2
				.AddProperty(p => p.MaterialFactors.StrengthReductionCoefficientForReinforcementN)
				.WithName(Resources.Setup_AUS_StressReduction_SteelClassN)
				.WithTooltip(Resources.Setup_AUS_StressReduction_SteelClassN_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.section2
				.AddProperty(p => p.MaterialFactors.StrengthReductionCoefficientForReinforcementL)
				.WithName(Resources.Setup_AUS_StressReduction_SteelClassL)
				.WithTooltip(Resources.Setup_AUS_StressReduction_SteelClassL_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The tooltip here comes from Translation.Resources while the name comes from this
			// project's Resources. Both are evaluated once, when this call runs.
			this.section2
				.AddProperty(p => p.MaterialFactors.StrengthReductionCoefficientForPrestressSteel)
				.WithName(Resources.Setup_AUS_StressReduction_Tendons)
				.WithTooltip(Translation.Resources.Setup_AUS_StressReduction_Tendons_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The two bool switches of section 3 carry no validator.
			this.section3
				.AddProperty(p => p.CheckStress.NeglectStressCheckForConcretePLA)
				.WithName(Resources.DisableStressLimitationInPLA)
				.WithTooltip(Resources.DisableStressLimitationInPLATT);

			this.section3
				.AddProperty(p => p.CheckStress.StressCheckForConcrete)
				.WithName(Resources.Setup_AUS_CheckStress_StressCheckForConcrete)
				.WithTooltip(Resources.Setup_AUS_CheckStress_StressCheckForConcrete_TT);

			// Factor in (0, 1]: 0 fails and 1 passes.
			this.section3
				.AddProperty(p => p.CheckStress.LimitStressFactorForLinearCreep)
				.WithName(Resources.Setup_AUS_CheckStress_LimitStressFactorForLinearCreep)
				.WithTooltip(Translation.Resources.Setup_AUS_CheckStress_LimitStressFactorForLinearCreep_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The name is the fixed text k3, not a resource, so it reads the same in every UI
			// language. The interpolated string has no holes and equals plain k3.
			this.section8
				.AddProperty(p => p.CheckStress.K3)
				.WithName($"k3")
				.WithTooltip(Resources.CoeffK3TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			this.section8
				.AddProperty(p => p.CheckStress.StressCheckForReinforcement)
				.WithName(Resources.Setup_AUS_CheckStress_StressCheckForReinforcement)
				.WithTooltip(Translation.Resources.Setup_AUS_CheckStress_StressCheckForReinforcement_TT);

			// Same (0, 1] rule as k3; the bool row between them has no check.
			this.section8
				.AddProperty(p => p.CheckStress.LimitStressFactorForReinforcement)
				.WithName(Resources.Setup_AUS_CheckStress_LimitStressFactorForReinforcement)
				.WithTooltip(Resources.Setup_AUS_CheckStress_LimitStressFactorForReinforcement_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// The five mandrel diameters must be above 0. The first four share one format resource
			// and one tooltip; a grade text or a Translation resource fills the placeholder, so
			// their names differ only by that argument.
			this.section17
				.AddProperty(p => p.DetailingRules.MandrelDiameterOfLongitudinalBars1)
				.WithName(string.Format(Resources.Setup_AUS_BendDiameter_Fitments, "500L"))
				.WithTooltip(Resources.Setup_AUS_BendDiameter_Fitments_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.section17
				.AddProperty(p => p.DetailingRules.MandrelDiameterOfLongitudinalBars2)
				.WithName(string.Format(Resources.Setup_AUS_BendDiameter_Fitments, "R250N"))
				.WithTooltip(Resources.Setup_AUS_BendDiameter_Fitments_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.section17
				.AddProperty(p => p.DetailingRules.MandrelDiameterOfLongitudinalBars3)
				.WithName(string.Format(Resources.Setup_AUS_BendDiameter_Fitments, "D500N"))
				.WithTooltip(Resources.Setup_AUS_BendDiameter_Fitments_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.section17
				.AddProperty(p => p.DetailingRules.MandrelDiameterOfStirrups1)
				.WithName(string.Format(Resources.Setup_AUS_BendDiameter_Fitments, Translation.Resources.CodeValuesEc2DictionaryChapter07_NA_7_3_1_Wmax_Ec2_2Prefix2_Text))
				.WithTooltip(Resources.Setup_AUS_BendDiameter_Fitments_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The last diameter uses its own name and tooltip resources rather than the shared
			// format.
			this.section17
				.AddProperty(p => p.DetailingRules.MandrelDiameterOfStirrups2)
				.WithName(Resources.Setup_AUS_BendDiameter_OtherReinforcement)
				.WithTooltip(Resources.Setup_AUS_BendDiameter_OtherReinforcement_TT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			#region Section 6

			// Each by-code switch hides the user value that follows it. While PhiMsByCode is true
			// the user value row is hidden; when it is false the row appears with the (0, 1]
			// limit.
			this.section6
				.AddProperty(p => p.Section6.PhiMsByCode)
				.WithName(Resources.PhiMsByCode)
				.WithTooltip(Resources.PhiMsByCodeTT);

			this.section6
				.AddProperty(p => p.Section6.PhiMsUserValue)
				.WithName(Resources.PhiMsUserValue)
				.WithTooltip(Resources.PhiMsUserValueTT)
				.MakeHiddenWhen(x => x.Section6.PhiMsByCode)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// Second switch and value pair, built the same way for shear failure. Its hide
			// predicate reads PhiMsShearFailureByCode, not PhiMsByCode.
			this.section6
				.AddProperty(p => p.Section6.PhiMsShearFailureByCode)
				.WithName(Resources.PhiMsShearFailureByCode)
				.WithTooltip(Resources.PhiMsShearFailureByCodeTT);

			this.section6
				.AddProperty(p => p.Section6.PhiMsShearFailureUserValue)
				.WithName(Resources.PhiMsShearFailureUserValue)
				.WithTooltip(Resources.PhiMsShearFailureUserValueTT)
				.MakeHiddenWhen(x => x.Section6.PhiMsShearFailureByCode)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			#endregion

			#region Section 4100-3

			// All four section 4100-3 factors use the same (0, 1] check: 0.9 passes, while 0 or
			// 1.2 fails.
			this.section_4100_3
				.AddProperty(p => p.Section_4100_3.Phiat)
				.WithName(Resources.Phiat)
				.WithTooltip(Resources.PhiatTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			this.section_4100_3
				.AddProperty(p => p.Section_4100_3.Phiac)
				.WithName(Resources.Phiac)
				.WithTooltip(Resources.PhiacTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			this.section_4100_3
				.AddProperty(p => p.Section_4100_3.Phiab)
				.WithName(Resources.Phiab)
				.WithTooltip(Resources.PhiabTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			this.section_4100_3
				.AddProperty(p => p.Section_4100_3.Phiav)
				.WithName(Resources.Phiav)
				.WithTooltip((Resources.PhiavTT))
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			#endregion

			// Without ETH mode Setup stops here, so every row below is only added when
			// IsEthModeEnabled is true. Rows placed above this line appear in both modes.
			if (!IsEthModeEnabled)
			{
				return;
			}

			// ShouldBeInRangeExclusive(5, double.MaxValue) rejects 5 itself, so the smallest
			// accepted whole count is 6.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfIterations)
				.WithName(Resources.Setup_MaxNumberIteration)
				.WithTooltip(Resources.Setup_MaxNumberIteration)
				.ShouldBeInRangeExclusive(5, double.MaxValue);

			// The bisection count excludes 1, so 2 is the smallest whole value accepted.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
				.WithName(Resources.Setup_MaxNumberLoadStepBisections)
				.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections)
				.ShouldBeInRangeExclusive(1, double.MaxValue);

			// Diverged iterations follow the same rule: 1 fails and 2 passes.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
				.WithName(Resources.Setup_MaxDivergedNewtonIteration)
				.WithTooltip(Resources.Setup_MaxDivergedNewtonIterationTT)
				.ShouldBeInRangeExclusive(1, double.MaxValue);

			// The 3D counterparts repeat the 2D limits: above 5 for iterations, and above 1 for
			// bisections and diverged iterations.
			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfIterations3D)
				.WithName(Resources.Setup_MaxNumberIteration3D)
				.WithTooltip(Resources.Setup_MaxNumberIteration3D)
				.ShouldBeInRangeExclusive(5, double.MaxValue);

			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
				.WithName(Resources.Setup_MaxNumberLoadStepBisections3D)
				.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections3D)
				.ShouldBeInRangeExclusive(1, double.MaxValue);

			this.analysisAndChecksGroup
				.AddProperty(p => p.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
				.WithName(Resources.Setup_MaxDivergedNewtonIteration3D)
				.WithTooltip(Resources.Setup_MaxDivergedNewtonIteration3DTT)
				.ShouldBeInRangeExclusive(1, double.MaxValue);

			// Bool for the bond model. Most anchorage rows that follow carry a unit but no range
			// check.
			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.VerifyAnchorageLength)
				.WithName(Resources.Setup_UseBondModel)
				.WithTooltip(Resources.Setup_UseBondModelTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.RebarBondCylinderMultiplierAxial)
				.WithName(Resources.Setup_RebarCylinderMultiplierAxial)
				.WithTooltip(Resources.Setup_RebarCylinderMultiplierAxialTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.FbdMultiplier)
				.WithName(Resources.Setup_FbdCoefficient)
				.WithTooltip(Resources.Setup_FbdCoefficientTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.FbdMultiplierSmooth)
				.WithName(Resources.Setup_FbdCoefficientSmooth)
				.WithTooltip(Resources.Setup_FbdCoefficientSmoothTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.BondElasticStiffnessCoefficient)
				.WithName(Resources.Setup_KgFactor)
				.WithTooltip(Resources.Setup_KgFactorTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.BondHardeningCoefficientRf)
				.WithName(Resources.Setup_DiagramHardenningRf)
				.WithTooltip(Resources.Setup_DiagramHardenningRfTT);

			// One of the few anchorage rows with a check: it must be above 0. The tendon and
			// anchor limit slip multipliers below use the same rule.
			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.LimitSlipMultiplier)
				.WithName(Resources.Setup_AlphaStrainLimitCoefficient)
				.WithTooltip(Resources.Setup_AlphaStrainLimitCoefficientTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.BarEndSpringHardeningCoefficient)
				.WithName(Resources.Setup_KSNCoefficient)
				.WithTooltip(Resources.Setup_KSNCoefficientTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonFbdMultiplier)
				.WithName(Resources.Setup_TndFbdCoefficient)
				.WithTooltip(Resources.Setup_TndFbdCoefficientTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.UnbondedTendonFbdMultiplier)
				.WithName(Resources.Setup_UnbondedTndFbdCoefficient)
				.WithTooltip(Resources.Setup_UnbondedTndFbdCoefficientTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
				.WithName(Resources.Setup_TndKgFactor)
				.WithTooltip(Resources.Setup_TndKgFactorTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonBondHardeningCoefficientRf)
				.WithName(Resources.Setup_TndDiagramHardenningRf)
				.WithTooltip(Resources.Setup_TndDiagramHardenningRfTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonBondStiffeningCoefficientPf)
				.WithName(Resources.Setup_TndDiagramStiffeningPf)
				.WithTooltip(Resources.Setup_TndDiagramStiffeningPfTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonLimitSlipMultiplier)
				.WithName(Resources.Setup_TndAlphaStrainLimitCoefficient)
				.WithTooltip(Resources.Setup_TndAlphaStrainLimitCoefficientTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonTransmissionLengthCoefficient)
				.WithName(Resources.Setup_TndTransLengthCoeff)
				.WithTooltip(Resources.Setup_TndTransLengthCoeffTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
				.WithName(Resources.Setup_TndTransLengthCoeff2)
				.WithTooltip(Resources.Setup_TndTransLengthCoeff2TT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorBondCylinderMultiplierAxial)
				.WithName(Resources.Setup_AnchorCylinderMultiplierAxial)
				.WithTooltip(Resources.Setup_AnchorCylinderMultiplierAxialTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorBondCylinderMultiplierTransversal)
				.WithName(Resources.Setup_AnchorCylinderMultiplierTransversal)
				.WithTooltip(Resources.Setup_AnchorCylinderMultiplierTransversalTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorBondLengthMultiplierTransversal)
				.WithName(Resources.Setup_AnchorLengthMultiplierTransversal)
				.WithTooltip(Resources.Setup_AnchorLengthMultiplierTransversalTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorFbdMultiplier)
				.WithName(Resources.Setup_AnchorFbdCoefficient)
				.WithTooltip(Resources.Setup_AnchorFbdCoefficientTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorBondElasticStiffnessCoefficientKg)
				.WithName(Resources.Setup_AnchorKgFactor)
				.WithTooltip(Resources.Setup_AnchorKgFactorTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorBondHardeningCoefficientRf)
				.WithName(Resources.Setup_AnchorDiagramHardenningRf)
				.WithTooltip(Resources.Setup_AnchorDiagramHardenningRfTT);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorLimitSlipMultiplier)
				.WithName(Resources.Setup_AnchorAlphaStrainLimitCoefficient)
				.WithTooltip(Resources.Setup_AnchorAlphaStrainLimitCoefficientTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

			// The three post-installed anchor slip limits are shown in per mille. Each must be
			// above 1/1000.0, which is 0.001, and at most 1; 0.001 itself is rejected.
			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.PostAnchorLimitSlip25)
				.WithName(Resources.Setup_PostAnchorStrainLimit25)
				.WithTooltip(Resources.Setup_PostAnchorStrainLimit25TT)
				.WithUnit(PGUnitType.Promiles)
				.ShouldBeInRangeMinExcludedMaxIncluded(1 / 1000.0, 1);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.PostAnchorLimitSlip25to40)
				.WithName(Resources.Setup_PostAnchorStrainLimit25to40)
				.WithTooltip(Resources.Setup_PostAnchorStrainLimit25to40TT)
				.WithUnit(PGUnitType.Promiles)
				.ShouldBeInRangeMinExcludedMaxIncluded(1 / 1000.0, 1);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.PostAnchorLimitSlip40)
				.WithName(Resources.Setup_PostAnchorStrainLimit40)
				.WithTooltip(Resources.Setup_PostAnchorStrainLimit40TT)
				.WithUnit(PGUnitType.Promiles)
				.ShouldBeInRangeMinExcludedMaxIncluded(1 / 1000.0, 1);

			// Stiffness multipliers for anchors and shear lugs are fraction rows with no range
			// check.
			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorStiffnessMultiplierAxial)
				.WithName(Resources.Setup_AnchorStiffnessMultiplierAxial)
				.WithTooltip(Resources.Setup_AnchorStiffnessMultiplierAxialTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.AnchorStiffnessMultiplierShear)
				.WithName(Resources.Setup_AnchorStiffnessMultiplierShear)
				.WithTooltip(Resources.Setup_AnchorStiffnessMultiplierShearTT)
				.WithUnit(PGUnitType.Fraction);

			this.anchorageSettingsGroup
				.AddProperty(p => p.AnchorageSettings.ShearLugStiffnessMultiplierShear)
				.WithName(Resources.Setup_ShearLugStiffnessMultiplierShear)
				.WithTooltip(Resources.Setup_ShearLugStiffnessMultiplierShearTT)
				.WithUnit(PGUnitType.Fraction);

			// Unlike most rows of the tension stiffening group, this diameter row has no check.
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.DiameterOfTheCircle)
				.WithName(Resources.Setup_ReinforcementRatioCircleDiam)
				.WithTooltip(Resources.Setup_ReinforcementRatioCircleDiamTT)
				.WithUnit(PGUnitType.Fraction);

			// Accepts 0 and anything above it; negative values fail.
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.MinimumOverlapping)
				.WithName(Resources.Setup_ReinforcementRatioMinOverlapping)
				.WithTooltip(Resources.Setup_ReinforcementRatioMinOverlappingTT)
				.WithUnit(PGUnitType.Absolute)
				.ShouldBeInRangeInclusive(0, double.MaxValue);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
				.WithName(Resources.Setup_RatioUseGroupAveraging)
				.WithTooltip(Resources.Setup_RatioUseGroupAveragingTT);

			// A length that must be at least 0.05, inclusive.
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.GroupDistance)
				.WithName(Resources.Setup_RatioDiameterMaxDistance)
				.WithTooltip(Resources.Setup_RatioDiameterMaxDistanceTT)
				.WithUnit(PGUnitType.Length)
				.ShouldBeInRangeInclusive(0.05, double.MaxValue);

			// The lower bounds of this row and the next two are 0.01, 0.1 and 0.1, all inclusive
			// and open at the top.
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.CrackSpacingCoefficient)
				.WithName(Resources.Setup_TensionStiffeningLambda)
				.WithTooltip(Resources.Setup_TensionStiffeningLambdaTT)
				.ShouldBeInRangeInclusive(0.01, double.MaxValue);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
				.WithName(Resources.Setup_TensionStiffeningNs)
				.WithTooltip(Resources.Setup_TensionStiffeningNsTT)
				.ShouldBeInRangeInclusive(0.1, double.MaxValue);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
				.WithName(Resources.Setup_CrackSpacingLambda)
				.WithTooltip(Resources.Setup_CrackSpacingLambdaTT)
				.ShouldBeInRangeInclusive(0.1, double.MaxValue);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
				.WithName(Resources.Setup_CrackEpsCm)
				.WithTooltip(Resources.Setup_CrackEpsCmTT);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
				.WithName(Resources.Setup_CrackNonAutomaticTensStiff)
				.WithTooltip(Resources.Setup_CrackNonAutomaticTensStiffTT);

			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
				.WithName(Resources.AnchorCoefficientCaByCode)
				.WithTooltip(Resources.AnchorCoefficientCaByCodeTT);

			// Hidden while AnchorCoefficientCaByCode is true. When entered by hand it must lie
			// from 1 to 20 inclusive.
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.AnchorCoefficientCa)
				.WithName(Resources.Setup_AnchorCoefficientCa)
				.WithTooltip(Resources.Setup_AnchorCoefficientCaTT)
				.MakeHiddenWhen(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
				.ShouldBeInRangeInclusive(1, 20);

			// Has no hide condition and is limited to [0.1, 1].
			this.tensionStiffeningAndSlsGroup
				.AddProperty(p => p.TensionStiffeningAndSLS.AnchorCoefficientCe)
				.WithName(Resources.Setup_AnchorCoefficientCe)
				.WithTooltip(Resources.Setup_AnchorCoefficientCeTT)
				.ShouldBeInRangeInclusive(0.1, 1);

			// These mesh rows join the same meshSettingsGroup as the density and method rows added
			// before the early return, so that group holds more rows in ETH mode.
			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.MaximalSizeOfElement)
				.WithName(Resources.MaxSize)
				.WithTooltip(Resources.MaxSizeTT)
				.WithUnit(PGUnitType.Length)
				.ShouldBeInRangeInclusive(0, double.MaxValue);

			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
				.WithName(Resources.MinNumberElem)
				.WithTooltip(Resources.MinNumberElemTT)
				.ShouldBeInRangeInclusive(0, double.MaxValue);

			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.StandardRestriction)
				.WithName(Resources.MeshAdvancedRestriction)
				.WithTooltip(Resources.MeshAdvancedRestrictionTT);

			// The refinement multiplier around anchors is limited to [0.2, 1], and the radius
			// multiplier below to [1, 5].
			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors)
				.WithName(Resources.MultiplierOfTheMeshRefinementAroundAnchors)
				.WithTooltip(Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT)
				.ShouldBeInRangeInclusive(0.2, 1);

			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
				.WithName(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
				.WithTooltip(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT)
				.ShouldBeInRangeInclusive(1, 5);

			this.meshSettingsGroup
				.AddProperty(p => p.MeshSettings.AnchorEndsRefinementLength)
				.WithName(Resources.AnchorEndsRefinementLength)
				.WithTooltip(Resources.AnchorEndsRefinementLengthTT)
				.WithUnit(PGUnitType.Length)
				.ShouldBeInRangeInclusive(0, double.MaxValue);

			// Called only in ETH mode, between the mesh rows and the concrete material rows.
			AddSolidElementSizeLimits();

			this.concreteMaterialModelGroup
				.AddProperty(p => p.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
				.WithName(Resources.Setup_Etafc)
				.WithTooltip(Resources.Setup_EtafcTT);

			this.concreteMaterialModelGroup
				.AddProperty(p => p.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
				.WithName(Resources.UseConcreateSoftening)
				.WithTooltip(Resources.UseConcreateSofteningTT);

			this.concreteMaterialModelGroup
				.AddProperty(p => p.ConcreteCrushingFailureCriteria.UseConcreteSoftenning3D)
				.WithName(Resources.UseConcreateSoftening3D)
				.WithTooltip(Resources.UseConcreateSoftening3DTT);

			// The cohesion angle is stored in radians: its upper bound is DegreesToRadians(60),
			// about 1.0472, and 0 is allowed.
			this.concreteMaterialModelGroup
				.AddProperty(p => p.ConcreteCrushingFailureCriteria.CohesionAngle)
				.WithName(Resources.CohesionAngle)
				.WithTooltip(Resources.CohesionAngleTT)
				.WithUnit(PGUnitType.Angle)
				.ShouldBeInRangeInclusive(0, CI.Mathematics.Conversions.DegreesToRadians(60));

			this.concreteMaterialModelGroup
				.AddProperty(p => p.ConcreteCrushingFailureCriteria.PlasticStrainScaling3D)
				.WithName(Resources.PlasticStrainScaling3D)
				.WithTooltip(Resources.PlasticStrainScaling3DTT);

			// Flange depth multiplier, limited to [0, 100] inclusive.
			this.crossSectionPropertiesGroup
				.AddProperty(p => p.CrossSectionProperties.MultiplierOfFlangeDepth)
				.WithName(Resources.MultipleFlangeDepth)
				.WithTooltip(Resources.MultipleFlangeDepthTT)
				.WithUnit(PGUnitType.Fraction)
				.ShouldBeInRangeInclusive(0, 100);

			// The bounds 0.0174532925 and 0.7853981634 are π/180 and π/4 radians, that is 1° and
			// 45°. The lower end is excluded, the upper end included, and the Angle converter is
			// passed along with them.
			this.reinforcementPropertiesGroup
				.AddProperty(p => p.ReinforcementProperties.MaximumAngle)
				.WithName(Resources.MaxAngleDiscretization)
				.WithTooltip(Resources.MaxAngleDiscretizationTT)
				.WithUnit(PGUnitType.Angle)
				.ShouldBeInRangeMinExcludedMaxIncluded(0.0174532925, 0.7853981634, SyneLin.Common.Units.Angle.Converter);

			// Reduction factors for longitudinal bar ends are fraction rows without checks, one
			// per end type. The name resource doubles as the tooltip.
			this.longitudalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
				.WithName(Resources.LongReinfEndTypeNone)
				.WithTooltip(Resources.LongReinfEndTypeNone)
				.WithUnit(PGUnitType.Fraction);

			this.longitudalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook90)
				.WithName(Resources.LongReinfEndType90DegreeHook)
				.WithTooltip(Resources.LongReinfEndType90DegreeHook)
				.WithUnit(PGUnitType.Fraction);

			this.longitudalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook180)
				.WithName(Resources.LongReinfEndType180DegreeHook)
				.WithTooltip(Resources.LongReinfEndType180DegreeHook)
				.WithUnit(PGUnitType.Fraction);

			this.longitudalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
				.WithName(Resources.LongReinfEndTypPerfectBond)
				.WithTooltip(Resources.LongReinfEndTypPerfectBond)
				.WithUnit(PGUnitType.Fraction);

			this.longitudalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
				.WithName(Resources.LongReinfEndTypContinuousBar)
				.WithTooltip(Resources.LongReinfEndTypContinuousBar)
				.WithUnit(PGUnitType.Fraction);

			// Transversal bars get six end types, including 135-degree hooks and sufficient
			// overlap. Longitudinal bars get five, which include perfect bond instead.
			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.BasicAnchorage)
				.WithName(Resources.StirrupEndTypeNone)
				.WithTooltip(Resources.StirrupEndTypeNone)
				.WithUnit(PGUnitType.Fraction);

			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.DegreeHook90)
				.WithName(Resources.StirrupEndTypeStandard90DegreeHook)
				.WithTooltip(Resources.StirrupEndTypeStandard90DegreeHook)
				.WithUnit(PGUnitType.Fraction);

			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.DegreeHook135)
				.WithName(Resources.StirrupEndTypeStandard135DegreeHook)
				.WithTooltip(Resources.StirrupEndTypeStandard135DegreeHook)
				.WithUnit(PGUnitType.Fraction);

			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.DegreeHook180)
				.WithName(Resources.StirrupEndTypeStandard180DegreeHook)
				.WithTooltip(Resources.StirrupEndTypeStandard180DegreeHook)
				.WithUnit(PGUnitType.Fraction);

			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
				.WithName(Resources.StirrupEndTypeTwoContinuousBar)
				.WithTooltip(Resources.StirrupEndTypeTwoContinuousBar)
				.WithUnit(PGUnitType.Fraction);

			// This is the last row added, and it ends Setup in ETH mode.
			this.transversalBarsAnchorageGroup
				.AddProperty(p => p.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
				.WithName(Resources.StirrupEndTypeOverlap)
				.WithTooltip(Resources.StirrupEndTypeOverlap)
				.WithUnit(PGUnitType.Fraction);
		}

		#endregion
	}
}
