/*
 * Declares which settings of a DetailEN object the property grid shows and how each one is edited.
 * Setup first lets the base class build its own part. It then adds an anchor-check category and
 * one category per EN standard, each made of single-group sections whose groups are kept in
 * fields. Next it binds model properties to those groups and to inherited groups, attaching names,
 * tooltips, units, range rules and visibility conditions through fluent calls. A large block of
 * numerical, bond, mesh and material settings, plus a mesh-size-method combo, is added only when
 * IsEthModeEnabled is true.
 */
using CI.Mathematics;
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
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Sealed resource whose only behaviour beyond the base is the Setup override. The group fields
	/// declared at the bottom are assigned inside Setup and stay null until it has run, so only
	/// code running after Setup can use them.
	/// </summary>
	public sealed class DetailENResource : DetailProjectSettingResourceBase<DetailEN>
	{
		/// <summary>
		/// Passes both dependencies straight to the base and keeps nothing itself; all grid content
		/// is produced later in Setup, not during construction.
		/// </summary>
		public DetailENResource(IKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions)
			: base(keyBuilder, gridOptions)
		{ }

		/// <summary>
		/// Receives the builder for the DetailEN grid and registers every category, section, group
		/// and property this class adds. The category blocks come first because each property block
		/// adds to a group field they assign. Moving an AddProperty call above the
		/// AddSectionWithSingleGroup call for its group would dereference a null field. Properties
		/// aimed at the same group are added in the order of the calls here.
		/// </summary>
		protected override void Setup(Builder<DetailEN> builder)
		{
			// Runs before anything else here. The groups such as analysisAndChecksGroup,
			// anchorageSettingsGroup, meshSettingsGroup and topologyOptimizationGroup are not
			// declared in this sealed, non-partial class, so they are inherited. The same holds
			// for IsEthModeEnabled and AddSolidElementSizeLimits.
			base.Setup(builder);

			// The anchor-check category holds one section whose header text comes from
			// designCodeSelectionHeaderSection.
			var anchorCheckCategory = builder.AddCategory(Resources.AnchorCheck);
			// AddSectionWithSingleGroup returns the section's only group; keeping it in
			// anchorCheck_group is what lets the four combo registrations below reach it.
			anchorCheck_group = anchorCheckCategory.AddSectionWithSingleGroup(designCodeSelectionHeaderSection);

			// The EN_1992_1_1 category gets five single-group sections, for the material-factor,
			// stress-limitation and detailing-rule headers. The returned groups go into the
			// chapter fields so the property blocks further down can add to them.
			var EN_1992_1_1 = builder.AddCategory(global::PrideZa.Translation.Resources.EN_1992_1_1_Ed2_2015);
			chapter2Group = EN_1992_1_1.AddSectionWithSingleGroup(Chapter2HeaderSection);
			chapter3Group = EN_1992_1_1.AddSectionWithSingleGroup(Chapter3HeaderSection);
			chapter5Group = EN_1992_1_1.AddSectionWithSingleGroup(Chapter5HeaderSection);
			chapter7Group = EN_1992_1_1.AddSectionWithSingleGroup(Chapter7HeaderSection);
			chapter8Group = EN_1992_1_1.AddSectionWithSingleGroup(Chapter8HeaderSection);

			// Three sections for the EN_1992_4_2018 category. Its Chapter6 header reads the same
			// resource as the EN_1993_1_8_2005 Chapter6 header, so both sections carry the same
			// title but are separate groups.
			var EN_1992_4_2018 = builder.AddCategory(global::PrideZa.Translation.Resources.EN_1992_4_2018);
			EN_1992_4_2018_chapter4Group = EN_1992_4_2018.AddSectionWithSingleGroup(EN_1992_4_2018_Chapter4HeaderSection);
			EN_1992_4_2018_chapter6Group = EN_1992_4_2018.AddSectionWithSingleGroup(EN_1992_4_2018_Chapter6HeaderSection);
			EN_1992_4_2018_chapter7Group = EN_1992_4_2018.AddSectionWithSingleGroup(EN_1992_4_2018_Chapter7HeaderSection);

			// Sections for chapters 2, 3 and 6 of EN_1993_1_8_2005, each kept in its own group
			// field.
			var EN_1993_1_8_2005 = builder.AddCategory(global::PrideZa.Translation.Resources.EN_1993_1_8_2005);
			EN_1993_1_8_2005_chapter2Group = EN_1993_1_8_2005.AddSectionWithSingleGroup(EN_1993_1_8_2005_Chapter2HeaderSection);
			EN_1993_1_8_2005_chapter3Group = EN_1993_1_8_2005.AddSectionWithSingleGroup(EN_1993_1_8_2005_Chapter3HeaderSection);
			EN_1993_1_8_2005_chapter6Group = EN_1993_1_8_2005.AddSectionWithSingleGroup(EN_1993_1_8_2005_Chapter6HeaderSection);

			// Only one section is added for EN_1994_1_1_2004; its header reuses the Chapter2
			// resource also used by EN_1993_1_8_2005.
			var EN_1994_1_1_2004 = builder.AddCategory(global::PrideZa.Translation.Resources.EN_1994_1_1_2004);
			EN_1994_1_1_2004_chapter2Group = EN_1994_1_1_2004.AddSectionWithSingleGroup(EN_1994_1_1_2004_Chapter2HeaderSection);

			// AnchorCheck settings
			anchorCheck_group.AddProperty(x => PropertyGridHelper.CreateAnchorBoldMaterialCodeCombo(x.AnchorCheck.AnchorBoldMaterialCode), x => x.AnchorCheck.AnchorBoldMaterialCode)
				.WithSetter((detailEn, value) =>
				{
					// The first lambda of AddProperty builds a combo from the current
					// AnchorBoldMaterialCode and the second points at the stored value. When the
					// user picks an entry, SetTypeComboBox takes the value coming back from the
					// grid and calls the callback with an AnchorCheckCode.
					PropertyGridHelper.SetTypeComboBox<AnchorCheckCode>(value, (v) =>
					{
						// Writes through detailEn, the instance handed to the setter, rather than
						// a captured object, so one registration serves whichever DetailEN the
						// grid is bound to.
						detailEn.AnchorCheck.AnchorBoldMaterialCode = v;
					});
				})
				.WithName(Resources.AnchorBoldMaterialCode)
				.WithTooltip(Resources.AnchorBoldMaterialCodeTT);

			// Same combo pattern for the headed-stud shear code: a PropertyGridHelper factory
			// builds the choices from the current value, and the setter converts the edited value
			// back to AnchorCheckCode.
			anchorCheck_group.AddProperty(x => PropertyGridHelper.CreateHeadedStudsSubjectedToShearCodeCombo(x.AnchorCheck.HeadedStudsSubjectedToShearCode), x => x.AnchorCheck.HeadedStudsSubjectedToShearCode)
				.WithSetter((detailEn, value) =>
				{
					PropertyGridHelper.SetTypeComboBox<AnchorCheckCode>(value, (v) =>
					{
						detailEn.AnchorCheck.HeadedStudsSubjectedToShearCode = v;
					});
				})
				.WithName(Resources.HeadedStudsSubjectedToShearCode)
				.WithTooltip(Resources.HeadedStudsSubjectedToShearCodeTT);

			// Combo for the code applied to anchors made of reinforcement; its display name comes
			// from AnchorsMadeOfReinforcementCode, while the factory and property use the
			// AnchorReinforcement names.
			anchorCheck_group.AddProperty(x => PropertyGridHelper.CreateReinforcementSubjectedToCodeCombo(x.AnchorCheck.AnchorReinforcementCode), x => x.AnchorCheck.AnchorReinforcementCode)
				.WithSetter((detailEn, value) =>
				{
					PropertyGridHelper.SetTypeComboBox<AnchorCheckCode>(value, (v) =>
					{
						detailEn.AnchorCheck.AnchorReinforcementCode = v;
					});
				})
				.WithName(Resources.AnchorsMadeOfReinforcementCode)
				.WithTooltip(Resources.AnchorsMadeOfReinforcementCodeTT);

			// This combo also gets a setter, but AsReadOnly is chained on the same builder, so the
			// grid shows the compressed-anchor code with the read-only flag set, unlike the three
			// combos above.
			anchorCheck_group.AddProperty(x => PropertyGridHelper.CreateCompressedAnchorSubjectedToCodeCombo(x.AnchorCheck.AnchorCompressedCode), x => x.AnchorCheck.AnchorCompressedCode)
				.WithSetter((detailEn, value) =>
				{
					PropertyGridHelper.SetTypeComboBox<AnchorCheckCode>(value, (v) =>
					{
						detailEn.AnchorCheck.AnchorCompressedCode = v;
					});
				})
				.AsReadOnly()
				.WithName(Resources.AnchorsCompressedCode)
				.WithTooltip(Resources.AnchorsCompressedCodeTT);

			// AnalysisAndChecks startegyGroup			
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StopAtLimitCriteria)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StopAtLimitCriteriaTT);
			// IrregularIncrements drives the six increment entries that follow. The three counts
			// are hidden while it is true and the three string lists are hidden while it is false,
			// so exactly one set is visible at a time.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularIncrements)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UseNonEquidistantIncrements)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UseNonEquidistantIncrements);
			// Counts of equidistant increments for prestressing, permanent and variable load, each
			// at least 1 with double.MaxValue as the upper bound. For example, with
			// IrregularIncrements false, entering 0 fails the inclusive range rule while 1 or 20
			// passes.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPrestressingIncrements)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrementsPrestressing)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrementsPrestressingTT);
			// Permanent-load count, with the same hide condition and the same lower bound of 1 as
			// the prestressing count.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrements)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrementsTT);
			// Variable-load count, the last of the three entries shown only while
			// IrregularIncrements is false.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements)
				.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrementsVariable)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_NumIncrementsVariableTT);
			// Irregular increments are entered as a string of numbers, and the rule checks the
			// numbers in it against 0 and 1. The error text is ValueMustBeInRange with 0 and 1
			// filled in; the lambda ignores the entered string, so the message is the same for any
			// bad input. These entries appear only when IrregularIncrements is true, the inverse
			// of the counts.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPrestressingIncrements)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, (string inpStr) => string.Format(PrideZa.DetailSharedSettings.UI.Properties.Resources.ValueMustBeInRange, 0, 1), true)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadPrestressingIncrements)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadPrestressingIncrementsTT);
			// Permanent-load counterpart of the prestressing list, with the same 0 to 1 rule, the
			// same message and the same visibility condition.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, (string inpStr) => string.Format(PrideZa.DetailSharedSettings.UI.Properties.Resources.ValueMustBeInRange, 0, 1), true)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadPermanentIncrements)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadPermanentIncrementsTT);
			// Variable-load list, closing the irregular set; toggling IrregularIncrements swaps
			// these three for the three counts above.
			analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements)
				.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
				.StringNumbersShouldBeInRange(0, 1, (string inpStr) => string.Format(PrideZa.DetailSharedSettings.UI.Properties.Resources.ValueMustBeInRange, 0, 1), true)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadVariableIncrements)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_IrregularLoadVariableIncrementsTT);

			// AnchorageSettings
			anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplierSmooth)
				.WithUnit(PGUnitType.Multiplicator)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_FbdCoefficientSmooth)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_FbdCoefficientSmoothTT);

			// TopologyOptimization settings
			topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels)
				.ShouldBeInRangeInclusive(1, 10)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TopoLevelsOfVolumeFraction)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TopoLevelsOfVolumeFractionTT);
			// MinimalEffectiveVolume is shown as a multiplier and must lie in 0.1 to 1.0
			// inclusive, while the number of calculated volume levels above is limited to 1
			// through 10.
			topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume)
				.WithUnit(PGUnitType.Multiplicator)
				.ShouldBeInRangeInclusive(0.1, 1.0)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TopoMinVolumeFraction)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TopoMinVolumeFractionTT);

			// Meshing settings 
			meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize)
				.WithUnit(PGUnitType.Multiplicator)
				.ShouldBeInRangeInclusive(0.5, 5.0)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshDensity)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshDensityTT);
			// The mesh-size-method choice is offered only when IsEthModeEnabled is true. When it
			// is false the property is never registered, rather than hidden, so no visibility
			// condition can bring it back.
			if (IsEthModeEnabled)
			{
				// The combo setter follows the anchor-check pattern, converting the edited value
				// to MeshSizeMethodOption and writing it into MeshSettings of the edited detail.
				meshSettingsGroup.AddProperty(x => PropertyGridHelper.CreateMeshSizeMethodCombo(x.MeshSettings.MeshSizeMethod), x => x.MeshSettings.MeshSizeMethod)
				.WithSetter((detail, value) => PropertyGridHelper.SetTypeComboBox<MeshSizeMethodOption>(value, (v) => { detail.MeshSettings.MeshSizeMethod = v; }))
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshSizeMethod)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshSizeMethodTT);
			}

			// The names of these material factors are literal symbol strings, not resources, so
			// they read the same in every UI language. The rule excludes 0 and allows up to
			// double.MaxValue, so 0 is rejected and 1.5 is accepted.
			chapter2Group.AddProperty(x => x.MaterialFactors.PartialFactorForConcrete).WithName("γ c").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_GammaCTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// Reinforcement partial factor, under the same strictly positive rule as the concrete
			// factor above.
			chapter2Group.AddProperty(x => x.MaterialFactors.PartialFactorForReinforcement).WithName("γ s").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_GammaSTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// α cc is also strictly positive; its tooltip comes from SetupAlphaCC rather than a
			// Setup_…TT resource.
			chapter2Group.AddProperty(x => x.MaterialFactors.LongTermEffectOnTheCompressiveStrengthCoefficient).WithName("α cc").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.SetupAlphaCC).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// Two strain-limit ratios share the symbol text and the SetupEpsUdEpsUk tooltip. Each
			// name is built by interpolation with a resource in parentheses, which is what tells
			// the reinforcing and prestressing entries apart in the grid. Both must be greater
			// than 0.
			chapter3Group.AddProperty(x => x.MaterialFactors.RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel)
				.WithName($"ε ud/ε uk ({PrideZa.DetailSharedSettings.UI.Properties.Resources.MaterialFactors_Reinforcing})")
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.SetupEpsUdEpsUk)
				.ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// Prestressing-steel ratio, the second entry of the chapter 3 group, with the same
			// strictly positive rule.
			chapter3Group.AddProperty(x => x.MaterialFactors.RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel)
				.WithName($"ε ud/ε uk ({PrideZa.DetailSharedSettings.UI.Properties.Resources.MaterialFactors_Prestressing})")
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.SetupEpsUdEpsUk)
				.ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);

			// Stress-limitation entries come in pairs: a check switch followed by its k factors.
			// No MakeHiddenWhen is attached, so k1 and k2 stay visible and editable even when the
			// check is off.
			chapter5Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK1K2).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaximumTensioningStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaximumTensioningStressCheck_TT);
			// k1 and k2 share one tooltip resource and must be strictly positive; 0 fails, any
			// positive value passes.
			chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK1).WithName($"k1").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter5_K1K2_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK2).WithName($"k2").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter5_K1K2_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// Second pair: the K7K8 switch with k7 and k8, which likewise stay visible whatever
			// the switch holds.
			chapter5Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK7K8).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaximumTendonStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaximumTendonStressCheck_TT);
			chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK7).WithName($"k7").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter5_K7K8_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK8).WithName($"k8").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter5_K7K8_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);

			// The chapter 7 group lists the concrete characteristic and quasi-permanent checks
			// with k1 and k2, then a switch that disables stress limitation in PLA. After that
			// come the reinforcement and prestressing checks with k3 and k5, and finally a switch
			// that disables the decompression check. Every k factor is shown regardless of its
			// switch and must exceed 0.
			chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximumCompressiveStressInConcreteK1).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.ConcreteCharacteristicStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.ConcreteCharacteristicStressCheck_TT);
			chapter7Group.AddProperty(x => x.StressLimitation.MaximumCompressiveStressInConcreteK1).WithName($"k1").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter7_K1_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			chapter7Group.AddProperty(x => x.StressLimitation.CheckCoefficientForCalculationOfTheStressInTheConcreteK2).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.ConcreteQuasiPermanentStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.ConcreteQuasiPermanentStressCheck_TT);
			chapter7Group.AddProperty(x => x.StressLimitation.CoefficientForCalculationOfTheStressInTheConcreteK2).WithName($"k2").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter7_K2_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// NeglectStressCheckForConcreteInPLA is a plain boolean placed between the concrete
			// and the reinforcement pairs; its position in the call sequence sets its place within
			// the group.
			chapter7Group.AddProperty(x => x.StressLimitation.NeglectStressCheckForConcreteInPLA).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.DisableStressLimitationInPLA).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.DisableStressLimitationInPLATT);
			chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheReinforcementK3).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StressLimitation_ReinforcementStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StressLimitation_ReinforcementStressCheck_TT);
			chapter7Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheReinforcementK3).WithName($"k3").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter7_K3_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK5).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.PrestressingReinforcementStressCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.PrestressingReinforcementStressCheck_TT);
			chapter7Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK5).WithName($"k5").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Stresslimitation_Chapter7_K5_TT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			// Decompression switch; a boolean with no rule, closing the chapter 7 group.
			chapter7Group.AddProperty(x => x.StressLimitation.NeglectDecompressionCheck).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.DisableDecompressionCheck).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.DisableDecompressionCheckTT);

			chapter8Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups1).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MinimumMandrelDiameter + " Ø ≤ 16\u2009mm").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_DiameterOfMandrelTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);
			chapter8Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups2).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MinimumMandrelDiameter + " Ø > 16\u2009mm").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_DiameterOfMandrelTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue);

			// GammaMsByCode switches between the code value and a user value. The user value on
			// the next line is hidden while the switch is true and, when shown, must lie in 1.0 to
			// 5.0 inclusive.
			EN_1992_4_2018_chapter4Group.AddProperty(x => x.EN_1992_4_Chapter4.GammaMsByCode).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsByCode);
			EN_1992_4_2018_chapter4Group.AddProperty(x => x.EN_1992_4_Chapter4.GammaMsUserValue).MakeHiddenWhen(x => x.EN_1992_4_Chapter4.GammaMsByCode).ShouldBeInRangeInclusive(1.0, 5.0).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsUserValue).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsUserValueTT);
			// The shear-failure pair works like the one above: the toggle comes first and its user
			// value is hidden while the toggle is true.
			EN_1992_4_2018_chapter4Group.AddProperty(x => x.EN_1992_4_Chapter4.GammaMsShearFailureByCode).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsShearFailureByCodeTT).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsShearFailureByCode);
			// Shear-failure user value, visible only when GammaMsShearFailureByCode is false, with
			// the same 1.0 to 5.0 inclusive bounds; for example 0.9 fails and 1.0 passes.
			EN_1992_4_2018_chapter4Group.AddProperty(x => x.EN_1992_4_Chapter4.GammaMsShearFailureUserValue).MakeHiddenWhen(x => x.EN_1992_4_Chapter4.GammaMsShearFailureByCode).ShouldBeInRangeInclusive(1.0, 5.0).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsShearFailureUserValue).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaMsShearFailureUserValueTT);

			// αM is limited to 1.0 to 2.0 inclusive and is named with a literal symbol string.
			EN_1992_4_2018_chapter6Group.AddProperty(x => x.EN_1992_4_Chapter6.AlphaM).WithName("αM").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.TheFactorAccountingForTheDegreeOfRestraintOfTheAnchorTT).ShouldBeInRangeInclusive(1.0, 2.0);

			// Two k6 reduction factors are split at fuk 500 MPa. Both must be above 0 and at most
			// 1, so 0.6 passes and 0 fails, and they share one tooltip.
			EN_1992_4_2018_chapter7Group.AddProperty(x => x.EN_1992_4_Chapter7.K6FukLessOrEqualTo500MPa).WithName("k6 (fuk ≤ 500 MPa)").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.TheReductionFactorForTheResistanceOfTheAnchorInShearTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);
			EN_1992_4_2018_chapter7Group.AddProperty(x => x.EN_1992_4_Chapter7.K6FukGreaterThan500Mpa).WithName("k6 (fuk > 500 MPa)").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.TheReductionFactorForTheResistanceOfTheAnchorInShearTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

			// GammaM2 must lie in 1.0 to 5.0 inclusive.
			EN_1993_1_8_2005_chapter2Group.AddProperty(x => x.EN_1993_1_8_Chapter2.GammaM2).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaM2).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.GammaM2TT).ShouldBeInRangeInclusive(1.0, 5.0);
			// All four chapter 3 factors use the range above 0 up to 1. The reduction factor for
			// cut threads is the first of them.
			EN_1993_1_8_2005_chapter3Group.AddProperty(x => x.EN_1993_1_8_Chapter3.ReductionFactorForCutThreads).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.ReductionFactorForCutThreads).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.ReductionFactorForCutsThreadsTT).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);
			// αv appears twice; a resource suffix in the interpolated name tells the two entries
			// apart, and both use the AlphaVTT tooltip.
			EN_1993_1_8_2005_chapter3Group.AddProperty(x => x.EN_1993_1_8_Chapter3.AlphaV1).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0).WithName($"αv {PrideZa.DetailSharedSettings.UI.Properties.Resources.For4656And88}").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaVTT);
			EN_1993_1_8_2005_chapter3Group.AddProperty(x => x.EN_1993_1_8_Chapter3.AlphaV2).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0).WithName($"αv {PrideZa.DetailSharedSettings.UI.Properties.Resources.For485868and109}").WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaVTT);
			// K2 takes its name from FactorForNonCountersunkAnchors, under the same above-0-to-1
			// rule.
			EN_1993_1_8_2005_chapter3Group.AddProperty(x => x.EN_1993_1_8_Chapter3.K2).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.FactorForNonCountersunkAnchors).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.FactorForNonCountersunkAnchorsTT);
			// AlphaBByCode controls the AlphaBUserValue entry below: the user value is hidden
			// while the flag is true and otherwise must be above 0 and at most 1.
			EN_1993_1_8_2005_chapter6Group.AddProperty(x => x.EN_1993_1_8_Chapter6.AlphaBByCode).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaBByCode).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaBByCodeTT);
			EN_1993_1_8_2005_chapter6Group.AddProperty(x => x.EN_1993_1_8_Chapter6.AlphaBUserValue).MakeHiddenWhen(x => x.EN_1993_1_8_Chapter6.AlphaBByCode).ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaBUserValue).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AlphaBUserValueTT);

			// Unlike the other range rules here, this one uses ShouldBeInRange with a fixed
			// message from ShearPartialFactorValidation. The lambda ignores the entered string, so
			// every value rejected against the 1.0 and 5.0 bounds gets the same text.
			EN_1994_1_1_2004_chapter2Group.AddProperty(x => x.EN_1994_1_1_Chapter2.ShearPartialFactor).WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.ShearPartialFactor).WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.ShearPartialFactorTT).ShouldBeInRange(1.0, 5.0, (string _) => PrideZa.DetailSharedSettings.UI.Properties.Resources.ShearPartialFactorValidation);

			// Everything in this block is registered only when IsEthModeEnabled is true; otherwise
			// none of these properties exist in the grid. The block appends to groups already used
			// above (analysis, anchorage, mesh), so inside those groups its entries are added
			// after the earlier ones.
			if (IsEthModeEnabled)
			{
				// Iteration limit of at least 5; the bisection and diverged-iteration limits that
				// follow need only be at least 1. Each takes its name resource as its tooltip too.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations)
				.ShouldBeInRangeInclusive(5, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberIteration)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberIteration);
				// Load-step bisection limit, at least 1.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberLoadStepBisections)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberLoadStepBisections);
				// Diverged-iteration limit, at least 1; unlike the two above it has its own TT
				// tooltip resource.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxDivergedNewtonIteration)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxDivergedNewtonIterationTT);

				// 3D
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D)
				.ShouldBeInRangeInclusive(5, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberIteration3D)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberIteration3D);
				// The 3D variants repeat the same three limits with the same bounds: 5 for
				// iterations, 1 for bisections and diverged iterations.
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberLoadStepBisections3D)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxNumberLoadStepBisections3D);
				analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
				.ShouldBeInRangeInclusive(1, double.MaxValue)
				.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxDivergedNewtonIteration3D)
				.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_MaxDivergedNewtonIteration3DTT);

				// AnchorageSettings
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UseBondModel)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UseBondModelTT);
				// Bond parameters for ordinary rebars follow VerifyAnchorageLength. Apart from the
				// multiplicator units they carry no range rule, so the grid stores whatever number
				// it accepts.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.RebarBondCylinderMultiplierAxial)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RebarCylinderMultiplierAxial)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RebarCylinderMultiplierAxialTT);
				// FbdMultiplier is the mode-only counterpart of FbdMultiplierSmooth, which was
				// added outside this block and so is visible in both modes.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_FbdCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_FbdCoefficientTT);
				// Kg stiffness coefficient and the Rf hardening coefficient below have no bounds;
				// only Kg is given the multiplicator unit.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_KgFactor)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_KgFactorTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_DiagramHardenningRf)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_DiagramHardenningRfTT);
				// LimitSlipMultiplier must be strictly positive; the tendon and anchor slip
				// multipliers further down use the same rule.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AlphaStrainLimitCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AlphaStrainLimitCoefficientTT);
				// Bar-end spring hardening coefficient, shown as a multiplier without a range
				// rule.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_KSNCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_KSNCoefficientTT);
				// The tendon bond parameters mirror the rebar set above. They add a separate Fbd
				// multiplier for unbonded tendons and a stiffening coefficient Pf that has no
				// rebar counterpart here.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndFbdCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndFbdCoefficientTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.UnbondedTendonFbdMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UnbondedTndFbdCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_UnbondedTndFbdCoefficientTT);
				// Tendon Kg, Rf and Pf coefficients; only Kg is given a unit and none is
				// range-checked.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndKgFactor)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndKgFactorTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndDiagramHardenningRf)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndDiagramHardenningRfTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondStiffeningCoefficientPf)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndDiagramStiffeningPf)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndDiagramStiffeningPfTT);
				// Tendon slip multiplier, strictly positive like the rebar one.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndAlphaStrainLimitCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndAlphaStrainLimitCoefficientTT);
				// Two transmission-length coefficients, the second named Half; neither has a range
				// rule.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndTransLengthCoeff)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndTransLengthCoeffTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndTransLengthCoeff2)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TndTransLengthCoeff2TT);
				// The anchor bond parameters are the axial and transversal cylinder multipliers, a
				// transversal length multiplier, the Fbd, Kg and Rf coefficients, and a strictly
				// positive slip multiplier.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierAxial)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCylinderMultiplierAxial)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCylinderMultiplierAxialTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondCylinderMultiplierTransversal)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCylinderMultiplierTransversal)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCylinderMultiplierTransversalTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondLengthMultiplierTransversal)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorLengthMultiplierTransversal)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorLengthMultiplierTransversalTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorFbdMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorFbdCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorFbdCoefficientTT);
				// Anchor Kg, unlike the rebar and tendon Kg entries, is added without the
				// multiplicator unit.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondElasticStiffnessCoefficientKg)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorKgFactor)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorKgFactorTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorBondHardeningCoefficientRf)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorDiagramHardenningRf)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorDiagramHardenningRfTT);
				// Anchor slip multiplier, the third use of the strictly positive rule in this
				// group.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorLimitSlipMultiplier)
					.WithUnit(PGUnitType.Multiplicator)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorAlphaStrainLimitCoefficient)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorAlphaStrainLimitCoefficientTT);
				// Three post-anchor slip limits, keyed by the 25, 25to40 and 40 suffixes, are
				// shown as strain. Each must be above 0.001 and at most 1.0, so 0.001 itself is
				// rejected while 0.002 passes.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25)
					.WithUnit(PGUnitType.Strain)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit25)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit25TT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip25to40)
					.WithUnit(PGUnitType.Strain)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit25to40)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit25to40TT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.PostAnchorLimitSlip40)
					.WithUnit(PGUnitType.Strain)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.001, 1.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit40)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_PostAnchorStrainLimit40TT);
				// Anchor stiffness multipliers in the axial and shear directions, without range
				// rules.
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierAxial)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorStiffnessMultiplierAxial)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorStiffnessMultiplierAxialTT);
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.AnchorStiffnessMultiplierShear)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorStiffnessMultiplierShear)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorStiffnessMultiplierShearTT);
				// Entry of shear bond reduction for shear lugs
				anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.ShearLugStiffnessMultiplierShear)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ShearLugStiffnessMultiplierShear)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ShearLugStiffnessMultiplierShearTT);

				// Tension stiffening tab
				// Tension stiffening BEGIN
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle)
					.WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ReinforcementRatioCircleDiam)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ReinforcementRatioCircleDiamTT);
				// MinimumOverlapping is shown as a percentage and accepts 0 and above.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping)
				.WithUnit(PGUnitType.Percentage)
					.ShouldBeInRangeInclusive(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ReinforcementRatioMinOverlapping)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_ReinforcementRatioMinOverlappingTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RatioUseGroupAveraging)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RatioUseGroupAveragingTT);
				// GroupDistance is shown in millimetres, and 0.05 is passed to the rule as its
				// lower bound. The two crack-spacing coefficients below need at least 0.01 and
				// 0.1, and the stiffness multiplier at least 0.1.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance)
				.WithUnit(PGUnitType.GeometryMm)
					.ShouldBeInRangeInclusive(0.05, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RatioDiameterMaxDistance)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_RatioDiameterMaxDistanceTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient)
					.ShouldBeInRangeInclusive(0.01, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TensionStiffeningLambda)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TensionStiffeningLambdaTT);
				// Initial reinforcement stiffness multiplier, at least 0.1 with no upper bound.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
				.ShouldBeInRangeInclusive(0.1, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TensionStiffeningNs)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_TensionStiffeningNsTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
					.ShouldBeInRangeInclusive(0.1, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackSpacingLambda)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackSpacingLambdaTT);
				// Two boolean switches for the crack-width calculation, with no validation.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackEpsCm)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackEpsCmTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackNonAutomaticTensStiff)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_CrackNonAutomaticTensStiffTT);

				// AnchorCoefficientCaByCode hides the Ca entry while true; when shown, Ca must lie
				// in 1.0 to 20.0.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.AnchorCoefficientCaByCode)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AnchorCoefficientCaByCodeTT);
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCa)
					.MakeHiddenWhen(x => x.TensionStiffeningAndSLS.AnchorCoefficientCaByCode)
					.ShouldBeInRangeInclusive(1.0, 20.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCoefficientCa)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCoefficientCaTT);
				// Ce has no visibility condition, so in this mode it is always listed, limited to
				// 0.1 to 1.0.
				tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.AnchorCoefficientCe)
					.ShouldBeInRangeInclusive(0.1, 1.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCoefficientCe)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_AnchorCoefficientCeTT);

				// Tension stiffening END

				// Mesh tab
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MaximalSizeOfElement)
					.WithUnit(PGUnitType.GeometryMm)
					.ShouldBeInRangeInclusive(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaxSize)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaxSizeTT);
				// The minimum number of elements per smaller dimension accepts 0 and up;
				// StandardRestriction below is a plain switch.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
					.ShouldBeInRangeInclusive(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MinNumberElem)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MinNumberElemTT);
				meshSettingsGroup.AddProperty(x => x.MeshSettings.StandardRestriction)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshAdvancedRestriction)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MeshAdvancedRestrictionTT);
				// Refinement around anchors: the multiplier is limited to 0.2 to 1.0, and the
				// radius entry below to 1.0 to 5.0.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors)
					.ShouldBeInRangeInclusive(0.2, 1.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MultiplierOfTheMeshRefinementAroundAnchors)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT);
				meshSettingsGroup.AddProperty(x => x.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
					.ShouldBeInRangeInclusive(1.0, 5.0)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT);
				// Anchor-end refinement length is shown in millimetres and may be 0 or more.
				meshSettingsGroup.AddProperty(x => x.MeshSettings.AnchorEndsRefinementLength)
					.WithUnit(PGUnitType.GeometryMm)
					.ShouldBeInRangeInclusive(0.0, double.MaxValue)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.AnchorEndsRefinementLength)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.AnchorEndsRefinementLengthTT);
				// Inherited helper, called only in this mode and after the anchor-end refinement
				// entry, so anything it registers is added after the mesh entries above.
				AddSolidElementSizeLimits();

				// The concrete material model entries go to an inherited group; only CohesionAngle
				// among them carries a range rule.
				concreteMaterialModelGroup.AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_Etafc)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.Setup_EtafcTT);
				// Softening switches for the plain and 3D cases are separate booleans in
				// ConcreteCrushingFailureCriteria.
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.UseConcreateSoftening)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.UseConcreateSofteningTT);
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning3D)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.UseConcreateSoftening3D)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.UseConcreateSoftening3DTT);
				// CohesionAngle is stored in radians and shown with the Angle unit. The upper
				// bound is 60 degrees converted by Conversions.DegreesToRadians, about 1.047, and
				// 0 is allowed.
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.CohesionAngle)
					.WithUnit(PGUnitType.Angle)
					.ShouldBeInRangeInclusive(0.0, Conversions.DegreesToRadians(60.0))
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.CohesionAngle)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.CohesionAngleTT);
				// PlasticStrainScaling3D has no rule and closes the concrete group. After it, the
				// cross-section and reinforcement groups each get one checked entry: the
				// flange-depth multiplier must be above 0 and at most 100. The maximum
				// discretisation angle must be above 0.0174532925 and at most 0.7853981634
				// radians, that is 1 to 45 degrees, with Angle.Converter passed to the rule.
				concreteMaterialModelGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.PlasticStrainScaling3D)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.PlasticStrainScaling3D)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.PlasticStrainScaling3DTT);

				// Cross-Secion section
				crossSectionPropertiesGroup.AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth)
					.WithUnit(PGUnitType.Multiplicator)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0, 100)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MultipleFlangeDepth)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MultipleFlangeDepthTT);

				// Reinforcement section
				reinforcementPropertiesGroup.AddProperty(x => x.ReinforcementProperties.MaximumAngle)
					.WithUnit(PGUnitType.Angle)
					.ShouldBeInRangeMinExcludedMaxIncluded(0.0174532925, 0.7853981634, Angle.Converter)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaxAngleDiscretization)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.MaxAngleDiscretizationTT);

				// Additional rebar anchorages
                longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeNone)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeNone);
				// Longitudinal end types after basic anchorage are bend, hook, loop, welded
				// transverse bar, perfect bond and continuous bar. Each is a multiplier with no
				// range rule, and its resource text serves as both name and tooltip.
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardBend)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeBend)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeBend);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardHook)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeHook)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeHook);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardLoop)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeLoop)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeLoop);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.WeldedTransverseBar)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeWeldedTransverseBar)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypeWeldedTransverseBar);
				// PerfectBond and ContinuousBar close the longitudinal set; the transversal set
				// below has no perfect-bond entry but adds two welded bars and sufficient overlap.
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypPerfectBond)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypPerfectBond);
				longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
                    .WithUnit(PGUnitType.Multiplicator)
                    .WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypContinuousBar)
                    .WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.LongReinfEndTypContinuousBar);

				// Transversal rebar anchorages
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.BasicAnchorage)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeNone)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeNone);
				// The transversal end types use the StirrupEndType resources, again as both name
				// and tooltip and without range rules.
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.StandardBend)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeStandardBend)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeStandardBend);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.StandardHook)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeStandardHook)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeStandardHook);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.TwoWeldedTransverseBars)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeTwoWeldedBars)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeTwoWeldedBars);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.WeldedTransverseBar)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeWeldedTransverseBar)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeWeldedTransverseBar);
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeTwoContinuousBar)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeTwoContinuousBar);
				// Last entry added by Setup. Because the whole block sits inside IsEthModeEnabled,
				// this class adds nothing to the longitudinal and transversal anchorage groups
				// when the mode is off.
				transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
                    .WithUnit(PGUnitType.Multiplicator)
					.WithName(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeOverlap)
					.WithTooltip(PrideZa.DetailSharedSettings.UI.Properties.Resources.StirrupEndTypeOverlap);
			}
		}

		/// <summary>
		/// Group handles for the EN_1992_1_1 sections, assigned once in Setup. Chapters 2 and 3
		/// hold material factors, 5 and 7 stress limitation, and 8 detailing rules, matching the
		/// headers they were created with.
		/// </summary>
		private SharedSettingsGroup<DetailEN> chapter2Group;
		private SharedSettingsGroup<DetailEN> chapter3Group;
		private SharedSettingsGroup<DetailEN> chapter5Group;
		private SharedSettingsGroup<DetailEN> chapter7Group;
		private SharedSettingsGroup<DetailEN> chapter8Group;

		/// <summary>
		/// Groups of the EN_1992_4_2018 category; each is filled by one block of AddProperty calls
		/// in Setup.
		/// </summary>
		private SharedSettingsGroup<DetailEN> EN_1992_4_2018_chapter4Group;
		private SharedSettingsGroup<DetailEN> EN_1992_4_2018_chapter6Group;
		private SharedSettingsGroup<DetailEN> EN_1992_4_2018_chapter7Group;

		/// <summary>
		/// Groups of EN_1993_1_8_2005 and, last, the single EN_1994_1_1_2004 group; like the others
		/// they are null before Setup runs.
		/// </summary>
		private SharedSettingsGroup<DetailEN> EN_1993_1_8_2005_chapter2Group;
		private SharedSettingsGroup<DetailEN> EN_1993_1_8_2005_chapter3Group;
		private SharedSettingsGroup<DetailEN> EN_1993_1_8_2005_chapter6Group;
		private SharedSettingsGroup<DetailEN> EN_1994_1_1_2004_chapter2Group;

		/// <summary>
		/// Static header texts are read from Resources each time they are used.
		/// </summary>
		private static string Chapter2HeaderSection => Resources.Setup_MaterialFactorsEN;
		private static string Chapter3HeaderSection => Resources.Setup_MaterialFactorsEN_Part2;
		/// <summary>
		/// Both stress-limitation headers use Setup_StressLimitation resources, the second with the
		/// _Part2 suffix, so the two EN_1992_1_1 stress sections have different titles.
		/// </summary>
		private static string Chapter5HeaderSection => Resources.Setup_StressLimitation;
		private static string Chapter7HeaderSection => Resources.Setup_StressLimitation_Part2;
		private static string Chapter8HeaderSection => Resources.Setup_DetailingRulesEN;

		/// <summary>
		/// The EN_1992_4_2018 headers are plain chapter resources; Chapter6 here is the same
		/// resource as the EN_1993_1_8_2005 Chapter6 header.
		/// </summary>
		private static string EN_1992_4_2018_Chapter4HeaderSection => Resources.Chapter4;
		private static string EN_1992_4_2018_Chapter6HeaderSection => Resources.Chapter6;
		private static string EN_1992_4_2018_Chapter7HeaderSection => Resources.Chapter7;

		/// <summary>
		/// EN_1993_1_8_2005 headers; Chapter2 is reused for the EN_1994_1_1_2004 section below.
		/// </summary>
		private static string EN_1993_1_8_2005_Chapter2HeaderSection => Resources.Chapter2;
		private static string EN_1993_1_8_2005_Chapter3HeaderSection => Resources.Chapter3;
		private static string EN_1993_1_8_2005_Chapter6HeaderSection => Resources.Chapter6;

		private static string EN_1994_1_1_2004_Chapter2HeaderSection => Resources.Chapter2;

		/// <summary>
		/// Header for the anchor-check section, read from the DesignCodeSelection resource; the
		/// lower-case property name is used as it stands in Setup.
		/// </summary>
		private static string designCodeSelectionHeaderSection => Resources.DesignCodeSelection;

		/// <summary>
		/// Group of the anchor-check section holding the four code combos; it is assigned at the
		/// top of Setup, before any combo is added.
		/// </summary>
		private SharedSettingsGroup<DetailEN> anchorCheck_group;
	}
}
