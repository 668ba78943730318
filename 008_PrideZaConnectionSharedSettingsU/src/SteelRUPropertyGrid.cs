/*
 * Registers the editable steel settings for the Russian nominal-method code on top of the shared
 * steel property grid, adding them to category groups inherited from the base class. Setup runs
 * the base registration first and then fills the analysis, code-factor and concrete-block groups;
 * the checks section and most concrete-block entries are added only when IsMember is false.
 * Enum-like choices are shown as combo boxes built from fixed option lists, and a setter writes
 * the picked option back into the model. Numeric entries carry range validators that reject values
 * outside the limits.
 */
using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Validators;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.SteelCommon.Translations.SharedSettings;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Extensions;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;

public class SteelRUPropertyGrid : SteelPropertyGrid<SteelRU>
{
    public SteelRUPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
    {
        // The code type is assigned after the base constructor has run; it is the only state this
        // class sets itself.
        base.codeType = CodeType.CSS_RU_2022_NominalMethod;
    }

    protected override void Setup(Builder<SteelRU> builder)
    {
        // Base entries are registered before any of the RU-specific properties below are appended
        // to the inherited groups.
        base.Setup(builder);
        BuildSectionAnalysis();
        // With IsMember true the whole checks section is skipped, and of the concrete-block group
        // only the anchor length entry remains.
        if (!IsMember)
        {
            BuildSectionChecks();
        }
    }

    private void BuildSectionAnalysis()
    {
        BuildGroupAnalysis();
        BuildGroupCodeFactors();
        BuildGroupConcreteBlock();
    }

    private void BuildGroupAnalysis()
    {
        // This value is read from CalculationCommon rather than Calculation, and zero or negative
        // input fails validation.
        categoryCalculation_SectionAnalysis_GroupAnalysis
            .AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
            .WithName(Resources.FrictionCoefficientPboltSNIP)
            .WithTooltip(Resources.FrictionCoefficientPboltTT)
            .ShouldBeGreaterThanZero();

        // The first lambda builds the combo shown to the user and the second points at the stored
        // field; the setter hands the picked value and an assignment lambda, typed to the enum, to
        // SetClassTypeComboBox.
        categoryCalculation_SectionAnalysis_GroupAnalysis
            .AddProperty(x => CreatePreloadedBoltsLoadTypeCombo(x.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType),
                          x => x.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType)
            .WithSetter((SteelRU steel, object value) => SetClassTypeComboBox<PreloadedBoltsLoadTypeSNIP>(value, v => steel.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType = v))
            .WithName(Resources.PreloadedBoltsLoadTypeSNIP)
            .WithTooltip(Resources.PreloadedBoltsLoadTypeSNIP_TT);

        categoryCalculation_SectionAnalysis_GroupAnalysis
            .AddProperty(x => CreateFrictionJointServiceFactorCombo(x.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor),
                          x => x.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor)
            .WithSetter((SteelRU steel, object value) => SetClassTypeComboBox<FrictionJointServiceFactorSNIP>(value, v => steel.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor = v))
            .WithName(Resources.FrictionJointServiceFactorSNIP)
            .WithTooltip(Resources.FrictionJointServiceFactorSNIP_TT);

        // Added with no validator, so any value the editor accepts is stored.
        categoryCalculation_SectionAnalysis_GroupAnalysis
            .AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.FactorForAnchorLoadingType)
            .WithName(Resources.AnchorsLoadTypeSNIP)
            .WithTooltip(Resources.AnchorsLoadTypeSNIP_TT);
    }

    /// <summary>
    /// Lists the two load types in display order and marks the one matching the current model value
    /// as selected.
    /// </summary>
    private static ComboboxPropertyValue<object, string> CreatePreloadedBoltsLoadTypeCombo(PreloadedBoltsLoadTypeSNIP type)
    {
        var options = new List<ComboboxPropertyOption<object, string>>
            {
                new(PreloadedBoltsLoadTypeSNIP.StaticLoad, Resources.LoadTypeStatic),
                new(PreloadedBoltsLoadTypeSNIP.DynamicLoad, Resources.LoadTypeDynamic)
            };
        // Options hold their values as object, so the pattern match unboxes to the enum before
        // comparing; List.Find returns null when no option matches.
        var selected = options.Find(x => x.Value is PreloadedBoltsLoadTypeSNIP t && t == type);

        return new ComboboxPropertyValue<object, string>(selected, options);
    }

    private static ComboboxPropertyValue<object, string> CreateFrictionJointServiceFactorCombo(FrictionJointServiceFactorSNIP type)
    {
        // Default is labelled through a resource as determined by the program, while the three
        // fixed factors use literal labels; for example, a model value of ZeroPointNine selects
        // the third entry, "γb = 0.9".
        var options = new List<ComboboxPropertyOption<object, string>>
            {
                new(FrictionJointServiceFactorSNIP.Default, Resources.SnipGammaB_ProgramDetermined),
                new(FrictionJointServiceFactorSNIP.OnePointZero, "γb = 1.0"),
                new(FrictionJointServiceFactorSNIP.ZeroPointNine, "γb = 0.9"),
                new(FrictionJointServiceFactorSNIP.ZeroPointEight, "γb = 0.8")
            };
        var selected = options.Find(x => x.Value is FrictionJointServiceFactorSNIP t && t == type);

        return new ComboboxPropertyValue<object, string>(selected, options);
    }

    private void BuildGroupCodeFactors()
    {
        // Both limits are inclusive, so 0.75 and 1.1 pass while 1.15 fails; this entry has a name
        // but no tooltip.
        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.ServiceFactorGammaC)
            .WithName(Resources.ServiceFactorSNIP)
            .ShouldBeInRangeInclusive(0.75, 1.1);

        // This and the next four partial factors use literal symbols as names and must be at least
        // 1, so 0.95 fails and 1 passes.
        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForConcreteGammaBt)
            .WithName("γ bt")
            .WithTooltip(Resources.PartialFactorBtSNIP)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaNp)
            .WithName("γ Np")
            .WithTooltip(Resources.PartialFactorNpSNIP)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaNc)
            .WithName("γ Nc")
            .WithTooltip(Resources.PartialFactorNcSNIP)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaVcp)
            .WithName("γ Vcp")
            .WithTooltip(Resources.PartialFactorVcpSNIP)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors
            .AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaVc)
            .WithName("γ Vc")
            .WithTooltip(Resources.PartialFactorVcSNIP)
            .ShouldBeGreaterThanOrEqualTo(1);
    } // BuildGroupCodeFactors()

    private void BuildGroupConcreteBlock()
    {
        // Registered whether or not IsMember is set, with an inclusive range of 1 to 20.
        categoryCalculation_SectionAnalysis_GroupConcreteBlock
            .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
            .WithName(Resources.AnchorLenStiff)
            .WithTooltip(Resources.AnchorLenStiffTT)
            .ShouldBeInRangeInclusive(1, 20);

        // The cracked-concrete flag, the pryout factor and the concrete friction coefficient are
        // shown only when IsMember is false.
        if (!IsMember)
        {
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
                .WithName(Resources.CrackedConcrete)
                .WithTooltip(Resources.CrackedConcreteTT);

            // Has no tooltip and no range check.
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.FactorForConcretePryoutFailure)
                .WithName(Resources.coeffPryOutK_SNIP);

            // Like the slip friction coefficient, this one is stored under CalculationCommon, and
            // no range is enforced here.
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                .WithName(Resources.FrictionFactor)
                .WithTooltip(Resources.FrictionFactorTT);
        }
    } // BuildGroupConcreteBlock()

    /// <summary>
    /// Called from Setup only when IsMember is false.
    /// </summary>
    private void BuildSectionChecks()
    {
        categoryCalculation_SectionChecks_GroupChecks
            .AddProperty(x => x.Calculation.Checks.BracedSystem)
            .WithName(Resources.StiffnessFrameBraced)
            .WithTooltip(Resources.StiffnessFrameBracedTT);

        // The tooltip joins two resource texts with a space, so the spacing limit reads as a
        // multiple of the anchor diameter.
        categoryCalculation_SectionChecks_GroupChecks
            .AddProperty(x => x.Calculation.Checks.DetailingAnchorSpacing)
            .WithName(Resources.DistanceDiameterBetweenBP)
            .WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
    } // BuildSectionChecks()
}
