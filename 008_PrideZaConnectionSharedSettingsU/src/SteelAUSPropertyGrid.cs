/*
 * Builds the Australian-code steel settings grid on top of the shared steel grid. Setup runs the
 * base setup, then adds the analysis section, whose groups are analysis, code factors and concrete
 * block, in that order. Outside member mode it also adds the checks section. Member mode is read
 * from IsMember at several points and removes the cone breakout, concrete friction, cracked
 * concrete and anchor tensile method rows as well as the whole checks section. Enum choices are
 * shown as combo boxes built from the current value, and their setters store the selected option
 * back into the model.
 */
namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    using System.Collections.Generic;
    using SyneLin.MprlModel;
    using SyneLin.WsLibCssService;
    using PrideZa.ConnectionBasicTypes.Data;
    using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
    using PrideZa.ConnectionSharedSettings.UI.Helpers;
    using PrideZa.PropertyGrid.Builder;
    using PrideZa.PropertyGrid.Common;
    using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
    using PrideZa.PropertyGrid.Toolkit.Units;
    using PrideZa.PropertyGrid.Toolkit.Validators;
    using PrideZa.PropertyGrid.Types;
    using PrideZa.SharedSettings;
    using PrideZa.SharedSettings.UI.Extensions;
    using PrideZa.SharedSettings.UI.Models;
    using PrideZa.SharedSettings.UI.Parameters;
    using PrideZa.SteelCommon.Translations.SharedSettings;

    /// <summary>
    /// Shared settings property grid for AUS steel code.
    /// </summary>
    public class SteelAUSPropertyGrid : SteelPropertyGrid<SteelAUS>
    {
        public SteelAUSPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
        {
            // Set in the constructor so that the deferred lambdas passed to WithParameter and the
            // label helpers that take codeType all read AUS when the grid is built.
            this.codeType = CodeType.AUS;
        }

        protected override void Setup(Builder<SteelAUS> builder)
        {
            // The base setup runs first, so every property registered below is added after the
            // properties that the base registers.
            base.Setup(builder);

            this.BuildSectionAnalysis();

            // In member mode the spacing and pitch checks are left out entirely, not just hidden.
            if (!this.IsMember)
            {
                this.BuildSectionChecks();
            }
        }

        protected override void BuildSteelMaterialDefaults()
        {
            // One row drives three model fields. Besides the open rolled grade, the extra
            // expressions name the table and item ids of the angle and channel grades, because the
            // custom setter writes all three.
            this.AddProperty(this.categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults, x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections, x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.TableId, x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.ItemId, x => x.Materials.MaterialDefaults.SteelGradeAngles.TableId, x => x.Materials.MaterialDefaults.SteelGradeAngles.ItemId, x => x.Materials.MaterialDefaults.SteelGradeChannels.TableId,  x => x.Materials.MaterialDefaults.SteelGradeChannels.ItemId)
                .WithSetter((steel, value) => SetOpenRolledSections(steel, value))
                .WithName(Resources.OpenRolledSections)
                .WithParameter(SharedSettingsPropertyParameters.CodeType, () => codeType)
                .WithParameter(SharedSettingsPropertyParameters.MaterialType, MaterialType.Metal_ROLLED);

            // Plates and hollow sections keep the default setter, so each of these rows changes
            // only its own grade.
            this.AddProperty(this.categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults, x => x.Materials.MaterialDefaults.SteelGradePlates, x => x.Materials.MaterialDefaults.SteelGradePlates.TableId, x => x.Materials.MaterialDefaults.SteelGradePlates.ItemId)
                .WithName(Resources.Plates)
                .WithParameter(SharedSettingsPropertyParameters.CodeType, () => codeType)
                .WithParameter(SharedSettingsPropertyParameters.MaterialType, MaterialType.Metal_ROLLED);

            this.AddProperty(this.categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.TableId, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.ItemId)
                .WithName(Resources.HollowStructuralSections)
                .WithParameter(SharedSettingsPropertyParameters.CodeType, () => codeType)
                .WithParameter(SharedSettingsPropertyParameters.MaterialType, MaterialType.Metal_ROLLED);
        }

        /// <summary>
        /// Section <c>SEC_ANALYSIS</c>: groups <c>Analysis</c>, <c>CodeFactors</c>, <c>ConcreteBlock</c> (fixed order).
        /// </summary>
        private void BuildSectionAnalysis()
        {
            this.BuildGroupAnalysis();
            this.BuildGroupCodeFactors();
            this.BuildGroupConcreteBlock();
        }

        /// <summary>
        /// Group <c>Analysis</c>: general analysis options (in member view only slip friction).
        /// </summary>
        private void BuildGroupAnalysis()
        {
            // Only the slip friction coefficient below uses this unit.
            const PGUnitType coefficientUnitType = PGUnitType.FrictionCoefficient;

            if (!IsMember)
            {
                // The combo is rebuilt from the stored breakout setting by the helper. The second
                // expression is the bound model path. The setter hands the selected value and an
                // assignment lambda to SetClassTypeComboBox, typed to ConeBreakoutCheckType.
                this.AddProperty(
                        this.categoryCalculation_SectionAnalysis_GroupAnalysis,
                        x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
                        x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
                    .WithSetter((steel, value) =>
                        SetClassTypeComboBox<ConeBreakoutCheckType>(value, v => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
                    .WithName(Resources.ConeBreakoutResistanceCheck)
                    .WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
            }

            // Shown in both member and full mode. The value must be strictly positive, so 0 is
            // rejected.
            this.AddProperty(
                    this.categoryCalculation_SectionAnalysis_GroupAnalysis,
                    x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(Resources.FrictionCoefficientPbolta)
                .WithTooltip(Resources.FrictionCoefficientPboltTT)
                .WithUnit(coefficientUnitType)
                .ShouldBeGreaterThanZero();
        }

        /// <summary>
        /// Group <c>CodeFactors</c>: partial safety / reduction factors.
        /// </summary>
        private void BuildGroupCodeFactors()
        {
            // Every code factor in this group must satisfy 0 < value ≤ 1. For example, 0.9 and 1.0
            // pass, while 0 and 1.2 fail.
            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.StructuralSteelPlyInBearing)
                .WithName(Resources.Structural_Fia)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.BoltsInTensionAndShear)
                .WithName(Resources.Bolt_Fiba)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.PreloadedBolts)
                .WithName(Resources.Bolt_Fipa)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.Welds)
                .WithName(Resources.Weld_Fiwa)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.AnchorsConcreteFailureModes)
                .WithName(Resources.Anchor_Fiara)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.ConcreteInBearing)
                .WithName(Resources.CrtBearing)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            // The reinforcement strength reduction coefficients have no upper limit beyond
            // double.MaxValue, but they must be above zero. The row is visible only while
            // IsDeveModeActive returns true, and the hide predicate ignores its argument.
            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.StrengthReductionCoefficientForReinforcementN)
                .WithName(Resources.StressReduction_SteelClassN)
                .WithTooltip(Resources.StressReduction_SteelClassN_TT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue)
                .MakeHiddenWhen(_ => !this.IsDeveModeActive());

            // Validated and hidden the same way as the class N coefficient above.
            this.AddProperty(this.categoryCalculation_SectionAnalysis_GroupCodeFactors, x => x.Calculation.Analysis.CodeFactors.StrengthReductionCoefficientForReinforcementL)
                .WithName(Resources.StressReduction_SteelClassL)
                .WithTooltip(Resources.StressReduction_SteelClassL_TT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, double.MaxValue)
                .MakeHiddenWhen(_ => !this.IsDeveModeActive());
        }

        /// <summary>
        /// Group <c>ConcreteBlock</c>: anchor length for stiffness, concrete friction, cracked concrete and anchor tensile strength calculation.
        /// </summary>
        private void BuildGroupConcreteBlock()
        {
            // Shown in both modes. Both bounds are inclusive, so 1 and 20 are accepted while 0 and
            // 21 are rejected.
            this.AddProperty(
                    this.categoryCalculation_SectionAnalysis_GroupConcreteBlock,
                    x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                .WithName(Resources.AnchorLenStiff)
                .WithTooltip(Resources.AnchorLenStiffTT)
                .ShouldBeInRangeInclusive(1, 20);

            if (!this.IsMember)
            {
                // The remaining concrete block rows appear only outside member mode. This friction
                // coefficient has no validator attached, unlike the slip friction coefficient in
                // the analysis group.
                this.AddProperty(
                        this.categoryCalculation_SectionAnalysis_GroupConcreteBlock,
                        x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                    .WithName(Resources.FrictionCoeff)
                    .WithTooltip(Resources.FrictionCoeffTT);

                this.AddProperty(
                        this.categoryCalculation_SectionAnalysis_GroupConcreteBlock,
                        x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
                    .WithName(Resources.CrackedConcrete)
                    .WithTooltip(Resources.CrackedConcreteTT);

                // Same combo pattern as the breakout check, here using the local two-option
                // factory and typed to AnchorTensileCalculationAUS.
                this.AddProperty(
                        this.categoryCalculation_SectionAnalysis_GroupConcreteBlock,
                        x => CreateAnchorTensileCalculationCombo(x.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation),
                        x => x.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation)
                    .WithSetter((steel, value) =>
                        SetClassTypeComboBox<AnchorTensileCalculationAUS>(value, v => steel.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation = v))
                    .WithName(Resources.AnchorTensileCalculationAUS)
                    .WithTooltip(Resources.AnchorTensileCalculationAUS_TT);
            }
        }


        /// <summary>
        /// Section <c>SEC_CHECKS</c>: distances and bolt pitch (omitted when shared settings are opened in member/item context).
        /// </summary>
        private void BuildSectionChecks()
        {
            // The label joins the translated text with a symbol picked from codeType, and the
            // tooltip says the value is a multiple of the bolt diameter. For example, 3 would mean
            // three bolt diameters.
            AddProperty(categoryCalculation_SectionChecks_GroupChecks, x => x.Calculation.Checks.DistanceBetweenBolts)
                .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
                .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);

            // Edge distance is also expressed as a multiple of the bolt diameter, with its own
            // code-specific symbol appended to the label.
            AddProperty(categoryCalculation_SectionChecks_GroupChecks, x => x.Calculation.Checks.DistanceBetweenBoltsAndEdge)
                .WithName(Resources.DistanceDiameterEdge + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
                .WithTooltip(Resources.DistanceDiameterEdgeTT + " " + Resources.AsMultipleOfBoltDiameter);

            // Unlike the two bolt rows, this pitch is a multiple of the anchor diameter and its
            // label carries no code symbol.
            AddProperty(categoryCalculation_SectionChecks_GroupChecks, x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
                .WithName(Resources.DistanceDiameterBetweenBP)
                .WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
        }

        private static ComboboxPropertyValue<object, string> CreateAnchorTensileCalculationCombo(AnchorTensileCalculationAUS type)
        {
            // Each option pairs an enum value with a fixed clause label. The option order here is
            // the order the combo lists them.
            List<ComboboxPropertyOption<object, string>> options =
            [
                new(AnchorTensileCalculationAUS.ASNZS5216, "AS 5216:2018 – 6.2.2"),
                new(AnchorTensileCalculationAUS.AS4100, "AS 4100:2020 – 9.2.2.2"),
            ];

            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorTensileCalculationAUS m && m == type),
                options);
        }

        private void SetOpenRolledSections(SteelAUS steel, object value)
        {
            // Any value that is not an MprlItemIdentifier is ignored, and all three grades keep
            // their previous values.
            if (value is MprlItemIdentifier capacityItem)
            {
                steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = capacityItem;
                // Angles and channels always follow the open rolled grade. Choosing a grade here
                // overwrites any grade previously stored separately for them.
                steel.Materials.MaterialDefaults.SteelGradeAngles = capacityItem;
                steel.Materials.MaterialDefaults.SteelGradeChannels = capacityItem;
            }
        }
    }
}
