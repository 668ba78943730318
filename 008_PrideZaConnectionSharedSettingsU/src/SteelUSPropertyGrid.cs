/*
 * Builds the US steel settings grid on top of the shared steel property grid, binding each row by
 * lambdas to a SteelUS model with translated names, tooltips and validators. Setup runs the base
 * setup, then adds the analysis section, then the checks section unless IsMember is set, then the
 * seismicity section when ProjectSettingsItems.ShowItem() returns true. Enum choices appear as
 * combo boxes whose options are built here or in SteelPropertyGridHelper, and SetClassTypeComboBox
 * writes them back. One material row shows the plate grade, but its setter copies the chosen grade
 * into plates, angles and channels together.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SteelCommon.Translations.SharedSettings;
using SharedParameters = PrideZa.SharedSettings.UI.Parameters.SharedSettingsPropertyParameters;
using Resources = PrideZa.SteelCommon.Translations.SharedSettings.Resources;
using PrideZa.ConnectionSharedSettings.UI.Helpers;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Grid for SteelUS settings; the category and group fields it fills, IsMember and codeType
	/// come from the SteelPropertyGrid base.
	/// </summary>
	public class SteelUSPropertyGrid : SteelPropertyGrid<SteelUS>
	{
		/// <summary>
		/// The US code type is stored here, and the material rows read it through () =&gt;
		/// this.codeType delegates, so they get whatever value the field holds when the parameter
		/// is read.
		/// </summary>
		public SteelUSPropertyGrid(IKeyBuilder keyBuilder)
			: base(keyBuilder)
		{
			this.codeType = CodeType.US;
		}

		/// <summary>
		/// The base setup runs first, so the US-specific rows are added after everything the base
		/// contributes.
		/// </summary>
		protected override void Setup(Builder<SteelUS> builder)
		{
			base.Setup(builder);
			BuildSectionAnalysis();
			if (!this.IsMember)
			{
				BuildSectionChecks();
			}
			// The seismicity section is built when ShowItem() says the optional items are shown.
			var shouldShowSeismic = ProjectSettingsItems.ShowItem();
			if (shouldShowSeismic)
			{
				BuildSectionSeismicity();
			}
			
		}

		/// <summary>
		/// Adds three steel-grade pickers to the material defaults group, each given its identifier
		/// plus TableId and ItemId, with CodeType and MaterialType.Steel parameters.
		/// </summary>
		protected override void BuildSteelMaterialDefaults()
		{
			categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
				.AddProperty(x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections,
						x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.TableId,
						x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.ItemId)
					.WithName(Resources.OpenRolledSections)
					.WithParameter(SharedParameters.CodeType, () => this.codeType)
					.WithParameter(SharedParameters.MaterialType, MaterialType.Steel);
			// The row binds to the plate grade but also lists the angle and channel table and item
			// ids; SetSteelPlatesAnglesChannels then writes one picked value to all three, so they
			// stay equal after any edit from this row.
			categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
				.AddProperty(x => x.Materials.MaterialDefaults.SteelGradePlates,
					x => x.Materials.MaterialDefaults.SteelGradePlates.TableId,
					x => x.Materials.MaterialDefaults.SteelGradePlates.ItemId,
					x => x.Materials.MaterialDefaults.SteelGradeAngles.TableId,
					x => x.Materials.MaterialDefaults.SteelGradeAngles.ItemId,
					x => x.Materials.MaterialDefaults.SteelGradeChannels.TableId,
					x => x.Materials.MaterialDefaults.SteelGradeChannels.ItemId
				).WithSetter(
					SetSteelPlatesAnglesChannels)
					.WithName(Resources.PlatesAnglesChannels)
					.WithParameter(SharedParameters.CodeType, () => this.codeType)
					.WithParameter(SharedParameters.MaterialType, MaterialType.Steel);
			// Hollow structural sections get their own independent grade row with the default
			// setter.
			categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
				.AddProperty(x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections,
						x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.TableId,
						x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.ItemId)
					.WithName(Resources.HollowStructuralSections)
					.WithParameter(SharedParameters.CodeType, () => this.codeType)
					.WithParameter(SharedParameters.MaterialType, MaterialType.Steel);
		}

		#region BuildSectionAnalysis

		/// <summary>
		/// Order fixes the layout: general analysis, then LRFD factors, ASD factors and concrete
		/// block.
		/// </summary>
		private void BuildSectionAnalysis()
		{
			BuildGroupAnalysis();
			BuildGroupCodeFactorsLRFD();
            BuildGroupCodeFactorsASD();
            BuildGroupConcreteBlock();
        }

		/// <summary>
		/// Members get only the friction coefficient, base metal capacity and bolt hole deformation
		/// rows; the combo rows appear only when IsMember is false.
		/// </summary>
		private void BuildGroupAnalysis()
		{
			if(!IsMember)
			{
				// The material model combo is added only when IsDeveModeActive() is true at setup
				// time, so toggling that mode later does not add or remove the row.
				if(IsDeveModeActive()) 
					categoryCalculation_SectionAnalysis_GroupAnalysis
						.AddProperty(x => SteelPropertyGridHelper.CreateAnalysisModelTypeCombo(x.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel),
							x => x.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel)
						.WithSetter((steel, value) => this.SetClassTypeComboBox<AnalysisMaterialModel>(value, v => steel.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel = v))
						.WithName(Resources.MaterialModel);
				// The combo is built from the current enum value each time it is read, and the
				// setter passes the picked option to SetClassTypeComboBox, which assigns it
				// through the given lambda.
				categoryCalculation_SectionAnalysis_GroupAnalysis
					.AddProperty(x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
						x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
					.WithSetter((steel, value) => this.SetClassTypeComboBox<ConeBreakoutCheckType>(value, v => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
					.WithName(Resources.ConeBreakoutResistanceCheck)
					.WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
			}
			// Must be strictly positive: 0.3 passes, 0 is rejected.
			categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
					.WithName(Resources.FrictionCoefficientPbolt)
					.WithTooltip(Resources.FrictionCoefficientPboltTT)
					.WithUnit(PGUnitType.Ratio)
					.ShouldBeGreaterThanZero();

			categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
					.WithName(Resources.BaseMetalCapacity);

			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.DeformationAtBoltHoleAtServiceLoadIsDesignConsideration)
					.WithName(Resources.BoltHoleDeformation)
					.WithTooltip(Resources.BoltHoleDeformation_TT);
		}

		/// <summary>
		/// Every LRFD factor here must lie in (0, 1]: 0.75 and 1.0 pass, while 0 or 1.05 fail.
		/// </summary>
		private void BuildGroupCodeFactorsLRFD()
		{
			// A new group is added under the analysis section rather than reusing an existing
			// group field.
			var codeFactorsLrfdGroup = categoryCalculation_SectionAnalysis.AddGroup(title: Resources.LRFDfactors);
			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts)
				.WithName(Resources.TensileShearFactor)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.CombinedTensileAndShearStrengthBolts)
				.WithName(Resources.CombinedTensileShearFactor)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.BearingAtBoltHoles)
				.WithName(Resources.BearingFactor)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.FilletWelds)
				.WithName(Resources.FilletWelds)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.MaterialResistanceFactor)
				.WithName(Resources.MaterialFyFactorLRFD)
				.WithTooltip(Resources.MaterialFyFactorLRFDTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.SlipResistantJoint)
				.WithName(Resources.BoltSlipRes)
				.WithTooltip(Resources.BoltSlipRes_LRFDTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInTension)
				.WithName(Resources.ReductionFactorTension)
				.WithTooltip(Resources.ReductionFactorTensionTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthModificationFactorForAnchorsInTension)
				.WithName(Resources.StrengthModificationFactorForAnchorsInTension)
				.WithTooltip(Resources.StrengthModificationFactorForAnchorsInTensionTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInShear)
				.WithName(Resources.ReductionFactorShear)
				.WithTooltip(Resources.ReductionFactorShearTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthModificationFactorForAnchorsInShear)
				.WithName(Resources.StrengthModificationFactorForAnchorsInShear)
				.WithTooltip(Resources.StrengthModificationFactorForAnchorsInShearTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, 1d);

			// This row is always built but hidden whenever IsDeveModeActive() is false; the hide
			// condition is a delegate, so it is evaluated by the grid rather than once at setup.
			// Its range is (0, double.MaxValue], so any positive value passes.
			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionCoefficientForReinforcement)
				.WithName(Resources.PhiSTT + " - Φs")
				.WithTooltip(Resources.PhiSTT)
				.ShouldBeInRangeMinExcludedMaxIncluded(0d, double.MaxValue)
				.MakeHiddenWhen(delegate { return !IsDeveModeActive(); });
		}



        /// <summary>
        /// ASD factors act as safety factors and must be at least 1: 2.0 and 1.0 pass, 0.9 fails.
        /// Members return before the group is even created, so they get no ASD group.
        /// </summary>
        private void BuildGroupCodeFactorsASD()
        {
            if (IsMember)
				return;
            var codeFactorsLrfdGroup = categoryCalculation_SectionAnalysis.AddGroup(title: Resources.ASDfactors);
            codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts)
                .WithName(Resources.TensileShearFactor)
                .ShouldBeGreaterThanOrEqualTo(1d);

            codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.CombinedTensileAndShearStrengthBolts)
                .WithName(Resources.CombinedTensileShearFactor)
                .ShouldBeGreaterThanOrEqualTo(1d);

            codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.BearingAtBoltHoles)
                .WithName(Resources.BearingFactor)
                .ShouldBeGreaterThanOrEqualTo(1d);

            codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.FilletWelds)
                .WithName(Resources.FilletWelds)
                .ShouldBeGreaterThanOrEqualTo(1d);

            codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.MaterialSafetyFactor)
                .WithName(Resources.MaterialFyFactor)
                .WithTooltip(Resources.MaterialFyFactorAsdTT)
                .ShouldBeGreaterThanOrEqualTo(1d);

			codeFactorsLrfdGroup.AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.SlipResistantJoint)
				.WithName(Resources.BoltSlipRes)
				.WithTooltip(Resources.BoltSlipRes_ASDTT)
				.ShouldBeGreaterThanOrEqualTo(1d);
		}

		/// <summary>
		/// The anchor length row applies to members and non-members alike and accepts 1 through 20
		/// inclusive, so 1 and 20 pass and 0.5 or 21 fail.
		/// </summary>
		private void BuildGroupConcreteBlock()
		{
			categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
				.WithName(Resources.AnchorLenStiff)
				.WithTooltip(Resources.AnchorLenStiffTT)
				.ShouldBeInRangeInclusive(1,20);

			if (!IsMember)
			{
				// The stress cut-off must lie in (0, 0.9]: 0.9 passes, 0 and 0.95 fail.
				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.ConcreteLoadedAreaStressCutOff)
					.WithName(Resources.EffectiveAreaStressCoeffAISC)
					.WithTooltip(Resources.EffectiveAreaStressCoeffAISC_TT)
					.ShouldBeInRangeMinExcludedMaxIncluded(0d, 0.9d);

				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
					.WithName(Resources.FrictionCoeff)
					.WithTooltip(Resources.FrictionCoeffTT);

				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
					.WithName(Resources.CrackedConcrete)
					.WithTooltip(Resources.CrackedConcreteTT);
			}
		}


		#endregion

		#region BuildSectionChecks

		/// <summary>
		/// Only built for non-members; both spacing values are stated as multiples of a diameter,
		/// as the appended tooltip text says.
		/// </summary>
		private void BuildSectionChecks()
		{
			// The label joins the translated text and a symbol chosen by the helper for the
			// current codeType, separated by a space.
			categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
				.WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(this.codeType))
				.WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);

			categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
				.WithName(Resources.DistanceDiameterBetweenBP)
				.WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);

			
		}

		#endregion
		#region BuildSectionSeismicity

		/// <summary>
		/// Adds a prequalified connection row, then two enum combos for frame system and connection
		/// type, all in one seismicity group.
		/// </summary>
		private void BuildSectionSeismicity()
		{
			categoryDesign_SectionSeismicity_GroupSeismicity.AddProperty(x => x.Seismicity.PrequalifiedConnection)
				.WithName(Resources.Prequalification_PrequalifiedConnection)
				.WithTooltip(Resources.Prequalification_PrequalifiedConnectionTT);

			// Built from the current FrameSystem each read; the setter hands the picked value to
			// SetClassTypeComboBox, which assigns it to Seismicity.FrameSystem.
			categoryDesign_SectionSeismicity_GroupSeismicity.AddProperty(x => CreateMomentFrameSystemCombo(x.Seismicity.FrameSystem),
					x => x.Seismicity.FrameSystem)
				.WithSetter((steel, value) => this.SetClassTypeComboBox<MomentFrameSystem>(value, v => steel.Seismicity.FrameSystem = v))
				.WithName(Resources.Prequalification_MomentFrameSystem)
				.WithTooltip(Resources.Prequalification_MomentFrameSystemTT);

			// Same pattern for ConnectionType, using the seven options from
			// CreatePrequalifiedConnectionTypeCombo.
			categoryDesign_SectionSeismicity_GroupSeismicity.AddProperty(x => CreatePrequalifiedConnectionTypeCombo(x.Seismicity.ConnectionType),
					x => x.Seismicity.ConnectionType)
				.WithSetter((steel, value) => this.SetClassTypeComboBox<PrequalifiedConnectionType>(value, v => steel.Seismicity.ConnectionType = v))
				.WithName(Resources.Prequalification_ConnectionType)
				.WithTooltip(Resources.Prequalification_ConnectionTypeTT);
		}

		#endregion

		/// <summary>
		/// Returns a combo holding two fixed options plus the option matching the current value.
		/// </summary>
		private static ComboboxPropertyValue<object, string> CreateMomentFrameSystemCombo(MomentFrameSystem type)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(MomentFrameSystem.SMF, Resources.Prequalification_MomentFrameSystemSMF),
				new ComboboxPropertyOption<object, string>(MomentFrameSystem.IMF, Resources.Prequalification_MomentFrameSystemIMF),
			};

			// List.Find returns null when no option matches, so a value outside the two listed
			// leaves the combo with no selected item.
			var selectedItem = options.Find(x => x.Value is MomentFrameSystem type1 && type1 == type);
			return new ComboboxPropertyValue<object, string>(selectedItem, options);
		}

		/// <summary>
		/// Seven fixed options in display order; the selected item is found the same way as for the
		/// frame system.
		/// </summary>
		private static ComboboxPropertyValue<object, string> CreatePrequalifiedConnectionTypeCombo(PrequalifiedConnectionType type)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.RBS, Resources.Prequalification_ConnectionTypeRBS),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BUEEP4E, Resources.Prequalification_ConnectionTypeBUEEP4E),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BSEEP4ES, Resources.Prequalification_ConnectionTypeBSEEP4ES),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BSEEP8ES, Resources.Prequalification_ConnectionTypeBSEEP8ES),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BFP, Resources.Prequalification_ConnectionTypeBFP),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.WUFW, Resources.Prequalification_ConnectionTypeWUFW),
				new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.DoubleTee, Resources.Prequalification_ConnectionTypeDoubleTee),
			};

			// Pattern matching on the boxed Value keeps the comparison typed; a value not in the
			// list gives a null selection.
			var selectedItem = options.Find(x => x.Value is PrequalifiedConnectionType type1 && type1 == type);
			return new ComboboxPropertyValue<object, string>(selectedItem, options);
		}

		/// <summary>
		/// Setter for the combined plates, angles and channels row.
		/// </summary>
		private void SetSteelPlatesAnglesChannels(SteelUS steel, object value)
		{
			// Only an MprlItemIdentifier is applied; any other value, including null, leaves all
			// three grades unchanged.
			if (value is MprlItemIdentifier mprlItemIdentifier)
			{
				steel.Materials.MaterialDefaults.SteelGradePlates = mprlItemIdentifier;
				steel.Materials.MaterialDefaults.SteelGradeAngles = mprlItemIdentifier;
				steel.Materials.MaterialDefaults.SteelGradeChannels = mprlItemIdentifier;
			}
		}
	}
}
