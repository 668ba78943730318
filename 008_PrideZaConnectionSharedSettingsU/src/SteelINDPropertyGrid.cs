/*
 * Builds the editable settings grid for IS-code steel connections by adding rows to category
 * groups that the class inherits from its base grid. Setup runs the base setup, then the analysis
 * groups (general analysis, code factors, concrete block), and adds the checks group only when the
 * grid is not for member design. Each row binds a path on SteelIND to a translated label and
 * tooltip, with an optional unit and validator. Combo rows build their shown option from the model
 * and pass the picked value to SetClassTypeComboBox together with a lambda that writes it back.
 * The codeType set in the constructor is what the checks labels use to look up their symbols.
 */
namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    using System.Collections.Generic;
    using SyneLin.WsLibCssService;
    using PrideZa.ConnectionBasicTypes.Data;
    using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
    using PrideZa.ConnectionSharedSettings.UI.Helpers;
    using PrideZa.PropertyGrid.Builder;
    using PrideZa.PropertyGrid.Common;
    using PrideZa.PropertyGrid.Toolkit.Units;
    using PrideZa.PropertyGrid.Toolkit.Validators;
    using PrideZa.PropertyGrid.Types;
    using PrideZa.SharedSettings;
    using PrideZa.SharedSettings.UI.Extensions;
    using PrideZa.SharedSettings.UI.Models;
    using SharedSettings = PrideZa.SteelCommon.Translations.SharedSettings.Resources;

    /// <summary>
    /// Steel IND Property grid for Section
    /// </summary>
    public class SteelINDPropertyGrid : SteelPropertyGrid<SteelIND>
    {
        /// <summary>
        /// Marks the grid as IS; BuildSectionChecks passes codeType to the label helpers, so the
        /// distance rows show the IS symbols.
        /// </summary>
        public SteelINDPropertyGrid(IKeyBuilder? keyBuilder) : base(keyBuilder)
        {
            this.codeType = CodeType.IS;
        }

        /// <summary>
        /// The base rows are set up first. For member design the whole checks group is skipped, and
        /// the analysis groups drop every row guarded by IsMember.
        /// </summary>
        protected override void Setup(Builder<SteelIND> builder)
        {
            base.Setup(builder);

            this.BuildSectionAnalysis();

            if (!this.IsMember)
            {
                this.BuildSectionChecks();
            }
        }

        /// <summary>
        /// Groups are added in this order, so code factors follow the general analysis rows and the
        /// concrete block comes last.
        /// </summary>
        private void BuildSectionAnalysis()
        {
            this.BuildGroupAnalysis();
            this.BuildGroupCodeFactors();
            this.BuildGroupConcreteBlock();
        }

        /// <summary>
        /// The two concrete combos appear only for connections; the slip-resistance friction row is
        /// added in both modes.
        /// </summary>
        private void BuildGroupAnalysis()
        {
            if (!this.IsMember)
            {
                // The getter builds a fresh combo value from the current enum, and the setter
                // hands the picked option to SetClassTypeComboBox, which assigns it through the
                // lambda.
                categoryCalculation_SectionAnalysis_GroupAnalysis
                    .AddProperty(steel => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
                        steel => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
                    .WithSetter((steel, value) => this.SetClassTypeComboBox<ConeBreakoutCheckType>(value, v => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
                    .WithName(SharedSettings.ConeBreakoutResistanceCheck)
                    .WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());

                // Uses the local two-option combo below rather than a shared helper, since the
                // choice is between IS clauses.
                categoryCalculation_SectionAnalysis_GroupAnalysis
                    .AddProperty(steel => CreateConcreteInCompressionCheckCombo(steel.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck),
                        steel => steel.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck)
                    .WithSetter((steel, value) => this.SetClassTypeComboBox<CrtCompCheckIS>(value, v => steel.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck = v))
                    .WithName(SharedSettings.CrtCompCheckIS)
                    .WithTooltip(SharedSettings.CrtCompCheckIS_TT);
            }

            // Stored on CalculationCommon rather than Calculation, and a value of 0 or below is
            // rejected, so 0.3 is kept and 0 is refused.
            categoryCalculation_SectionAnalysis_GroupAnalysis
                .AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(SharedSettings.CoeffFricPreBolts_IS)
                .WithTooltip(SharedSettings.CoeffFricPreBoltsTT_IS)
                .WithUnit(PGUnitType.Fraction)
                .ShouldBeGreaterThanZero();
        }

        /// <summary>
        /// Every partial factor must be at least 1, so 1.0 or 1.25 passes and 0.9 is rejected. The
        /// labels are literal Greek-letter strings and are not translated.
        /// </summary>
        private void BuildGroupCodeFactors()
        {
            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM0)
                .WithName("γ m0")
                .WithTooltip(SharedSettings.PartialFactorYieldIS)
                .ShouldBeGreaterThanOrEqualTo(1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM1)
                .WithName("γ m1")
                .WithTooltip(SharedSettings.PartialFactorUltStress)
                .ShouldBeGreaterThanOrEqualTo(1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMf)
                .WithName("γ mf")
                .WithTooltip(SharedSettings.PartialFactorBoltFrictIS)
                .ShouldBeGreaterThanOrEqualTo(1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMb)
                .WithName("γ mb")
                .WithTooltip(SharedSettings.PartialFactorBoltBearIS)
                .ShouldBeGreaterThanOrEqualTo(1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMw)
                .WithName("γ mw")
                .WithTooltip(SharedSettings.PartialFactorWeld)
                .ShouldBeGreaterThanOrEqualTo(1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaC)
                .WithName("γ c")
                .WithTooltip(SharedSettings.PartialSafetyFactorForConcrete)
                .ShouldBeGreaterThanOrEqualTo(1);

            // Uses the same lower limit of 1 as the material factors.
            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaInst)
                .WithName("γ inst")
                .WithTooltip(SharedSettings.InstallationSafetyFactorOfAnchorSystemInTension)
                .ShouldBeGreaterThanOrEqualTo(1);
        }

        /// <summary>
        /// Anchor length for stiffness must lie in 1 to 20 inclusive, so 20 is accepted and 21 or
        /// 0.5 is refused. It is shown for members too.
        /// </summary>
        private void BuildGroupConcreteBlock()
        {
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                .WithName(SharedSettings.AnchorLenStiff)
                .WithTooltip(SharedSettings.AnchorLenStiffTT)
                .ShouldBeInRangeInclusive(1, 20);

            if (!this.IsMember)
            {
                // This friction row has a Fraction unit but no validator, unlike the
                // slip-resistance coefficient.
                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                    .WithName(SharedSettings.CoeffFricConcrete_IS)
                    .WithTooltip(SharedSettings.CoeffFricConcreteTT_IS)
                    .WithUnit(PGUnitType.Fraction);

                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.IsCrackedConcrete)
                    .WithName(SharedSettings.CrackedConcrete)
                    .WithTooltip(SharedSettings.CrackedConcreteTT);
            }
        }

        /// <summary>
        /// Each label joins the translated text, a space and a code-specific symbol. The tooltips
        /// state whether the value is a multiple of the bolt diameter or the bore-hole diameter.
        /// </summary>
        private void BuildSectionChecks()
        {
            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
                .WithName(SharedSettings.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
                .WithTooltip(SharedSettings.DistanceDiameterBetweenTT + " " + SharedSettings.AsMultipleOfBoltDiameter);

            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.DistanceBetweenBoltsAndEdge)
                .WithName(SharedSettings.DistanceDiameterEdge + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
                .WithTooltip(SharedSettings.DistanceDiameterEdgeTT + " " + SharedSettings.AsMultipleOfBoreHoleDiameter);

            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.BoltMaximumGripLength)
                .WithName(SharedSettings.BoltMaxGripLength)
                .WithTooltip(SharedSettings.BoltMaxGripLengthTT + " " + SharedSettings.AsMultipleOfBoltDiameter);

            // Braced-system flag for frame stiffness, with the IS-specific label and the shared
            // tooltip.
            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.BracedSystem)
                .WithName(SharedSettings.StiffnessFrameBracedIS)
                .WithTooltip(SharedSettings.StiffnessFrameBracedTT);
        }

        /// <summary>
        /// Lists both clauses and selects the option whose boxed Value equals type, so IS456_2000
        /// selects the second entry. The ! only silences the nullable warning, so a type matching
        /// neither option is passed on as null.
        /// </summary>
        private static ComboboxPropertyValue<object, string> CreateConcreteInCompressionCheckCombo(CrtCompCheckIS type)
        {
            var options = new List<ComboboxPropertyOption<object, string>>
            {
                new(CrtCompCheckIS.IS800_2007, "IS 800:2007 – 7.4"),
                new(CrtCompCheckIS.IS456_2000, "IS 456:2000 – 34.4"),
            };

            // The same list instance is used both for the selected item and for the option list,
            // so the selection is one of the listed options.
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is CrtCompCheckIS v && v == type)!,
                options);
        }
    }
}
