/*
 * Registers the editable settings for the SteelCAN model on top of the shared steel grid: the
 * constructor fixes the code type, and Setup runs the base setup before adding its own groups. The
 * analysis section is always built, but the cone breakout combo, concrete friction and cracked
 * concrete entries, and the whole checks section are added only when IsMember is false. Each entry
 * binds a model path and chains its name, tooltip, unit and validator onto it.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.PropertyGrid.Builder;
using Resources = PrideZa.SteelCommon.Translations.SharedSettings.Resources;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    public class SteelCANPropertyGrid : SteelPropertyGrid<SteelCAN>
    {
        /// <summary>
        /// codeType is read later by BuildSectionChecks to pick the bolt spacing symbol, so it must
        /// hold the CAN value before Setup runs.
        /// </summary>
        public SteelCANPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
        {
            codeType = SyneLin.WsLibCssService.CodeType.CAN;
        }

        #region Overrides

        protected override void Setup(Builder<SteelCAN> builder)
        {
            // The base setup runs first, and the category fields used below are inherited rather
            // than declared here.
            base.Setup(builder);

            BuildSectionAnalysis();
            
            if (!IsMember)
            {
                BuildSectionChecks();
            }
        }

        #endregion Overrides

        #region Private functions
        
        private void BuildSectionAnalysis()
        {
            BuildGroupAnalysis();
            BuildGroupCodeFactors();
            BuildGroupConcreteBlock();
        }

        private void BuildGroupAnalysis()
        {
            if (!IsMember)
            {
                // The combo is built from the current breakout value, and the setter passes the
                // raw combo value to SetClassTypeComboBox with a lambda that writes the typed
                // ConeBreakoutCheckType back into the model.
                categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty<SteelCAN, ComboboxPropertyValue<object, string>, ConeBreakoutCheckType>(
                        model => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(model.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
                        model => model.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
                   .WithSetter((steel, value) => SetClassTypeComboBox<ConeBreakoutCheckType>(value, v => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
                   .WithName(Resources.ConeBreakoutResistanceCheck)
                   .WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
            }

            // This value comes from CalculationCommon rather than Calculation. The label gets "
            // Ks" appended, the value is unitless, and it must be strictly positive, so 0 is
            // rejected.
            categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(model => model.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                    .WithName(Resources.FrictionCoefficientPbolt + " Ks")
                    .WithTooltip(Resources.FrictionCoefficientPboltTT)
                    .WithUnit(PGUnitType.NonUnit)
                    .ShouldBeGreaterThanZero();

            // This entry has no tooltip or validator, so any value the editor accepts is stored.
            categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(model => model.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
                    .WithName(Resources.BaseMetalCapacity);
        }

        private void BuildGroupCodeFactors()
        {
            // All three resistance factors accept the range (0, 1]: 0 is rejected, while 0.9 and
            // exactly 1 are accepted.
            categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(model => model.Calculation.Analysis.CodeFactors.StructuralSteelPhi)
                    .WithName(Resources.Structural_Fi)
                    .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(model => model.Calculation.Analysis.CodeFactors.BoltsPhib)
                    .WithName(Resources.Bolt_Fib)
                    .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(model => model.Calculation.Analysis.CodeFactors.WeldPhiw)
                    .WithName(Resources.Weld_Fiw)
                    .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
        }

        private void BuildGroupConcreteBlock()
        {
            // Members also see this entry. Both ends of the 1 to 20 range are valid, so 1 and 20
            // pass and 0.5 or 21 fail.
            categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(model => model.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                    .WithName(Resources.AnchorLenStiff)
                    .WithTooltip(Resources.AnchorLenStiffTT)
                    .ShouldBeInRangeInclusive(1, 20);

            if (!IsMember)
            {
                // No validator is attached, unlike the bolt friction coefficient, so zero is not
                // rejected here.
                categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(model => model.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                    .WithName(Resources.FrictionCoeff)
                    .WithTooltip(Resources.FrictionCoeffTT);

                categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(model => model.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
                    .WithName(Resources.CrackedConcrete)
                    .WithTooltip(Resources.CrackedConcreteTT);
            }
        }

        private void BuildSectionChecks()
        {
            // The label joins the resource text and the code-specific symbol with a space, and the
            // tooltip appends the AsMultipleOfBoltDiameter resource to the base hint.
            categoryCalculation_SectionChecks_GroupChecks.AddProperty(model => model.Calculation.Checks.DistanceBetweenBolts)
                    .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
                    .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);

            // This entry uses a fixed label with no code symbol, and its tooltip ends with the
            // anchor diameter resource rather than the bolt one.
            categoryCalculation_SectionChecks_GroupChecks.AddProperty(model => model.Calculation.Checks.AnchorDetailingMinimumPitch)
                    .WithName(Resources.DistanceDiameterBetweenBP)
                    .WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
        }

        #endregion Private functions
    }
}
