/*
 * Registers the editable fields of a SteelHKG settings object with a property-grid builder for the
 * Hong Kong code. The constructor fixes codeType, and Setup runs the base registration before
 * adding this class's analysis fields and material factors. When IsMember is false, Setup also
 * adds the bolt-spacing and braced-system checks. The fillet weld method is shown as a combo box
 * built from the stored enum value, and a custom setter writes the user's choice back to the
 * settings object.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;

/// <summary>
/// Property grid for SteelHKG settings, layered on the shared SteelPropertyGrid setup.
/// </summary>
public class SteelHKGPropertyGrid : SteelPropertyGrid<SteelHKG>
{
	public SteelHKGPropertyGrid(IKeyBuilder keyBuilder)
		: base(keyBuilder)
	{
		// BuildSectionChecks later reads codeType to choose the symbol shown in the bolt-spacing
		// label.
		codeType = SyneLin.WsLibCssService.CodeType.HK;
	}

	protected override void Setup(global::PrideZa.SharedSettings.UI.Models.Builder<SteelHKG> builder)
	{
		// The base registration runs first, so this class's fields come after it in the same
		// categories.
		base.Setup(builder);
		BuildSectionAnalysis();
		// Member-level settings get only the analysis section; the checks group is added only when
		// IsMember is false.
		if (!IsMember)
		{
			BuildSectionChecks();
		}
	}

	private void BuildSectionAnalysis()
	{
		BuildGroupAnalysis();
		BuildGroupCodeFactors();
	}

	private void BuildGroupAnalysis()
	{
		// The three friction and anchor fields bind under CalculationCommon, while the weld method
		// and code factors bind under Calculation. The bolt friction coefficient must be strictly
		// above zero, so 0 is rejected.
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelHKG x) => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance).WithName(SteelCommon.Translations.SharedSettings.Resources.FrictionCoefficientPboltHK)
			.WithTooltip(SteelCommon.Translations.SharedSettings.Resources.FrictionCoefficientPboltTT_HK)
			.WithUnit(PGUnitType.CoefficientDefault)
			.ShouldBeGreaterThanZero();
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelHKG x) => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete).WithName(SteelCommon.Translations.SharedSettings.Resources.FrictionCoeffHK)
			.WithTooltip(SteelCommon.Translations.SharedSettings.Resources.FrictionCoeffTT_HK)
			.WithUnit(PGUnitType.CoefficientDefault);
		// The inclusive range accepts both 1.0 and 20.0 and rejects a value such as 20.5.
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelHKG x) => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation).WithName(SteelCommon.Translations.SharedSettings.Resources.AnchorLenStiff).WithTooltip(SteelCommon.Translations.SharedSettings.Resources.AnchorLenStiffTT)
			.ShouldBeInRangeInclusive(1.0, 20.0);
		// The first lambda builds the combo's display value from the stored enum, and the second
		// names the bound property. On edit, the setter passes the picked value to
		// SetClassTypeComboBox, whose delegate stores it as a WeldCheckMethodHK.
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelHKG x) => CreateFilletWeldCheckMethodCombo(x.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck), (SteelHKG x) => x.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck).WithSetter(delegate(SteelHKG steel, object value)
		{
			SetClassTypeComboBox(value, delegate(WeldCheckMethodHK v)
			{
				steel.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck = v;
			});
		}).WithName(SteelCommon.Translations.SharedSettings.Resources.WeldCheckMethod).WithTooltip(SteelCommon.Translations.SharedSettings.Resources.WeldCheckMethodTT);
	}

	private void BuildGroupCodeFactors()
	{
		// All three material factors share a lower bound of 1.0, so 1.0 passes and 0.95 is
		// rejected.
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelHKG x) => x.Calculation.Analysis.CodeFactors.GammaM1).WithName("γ m1").WithTooltip(SteelCommon.Translations.SharedSettings.Resources.MaterialFactorHK)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelHKG x) => x.Calculation.Analysis.CodeFactors.GammaM2).WithName("γ m2").WithTooltip(SteelCommon.Translations.SharedSettings.Resources.MaterialFactorHK)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelHKG x) => x.Calculation.Analysis.CodeFactors.GammaM).WithName("γ m").WithTooltip(SteelCommon.Translations.SharedSettings.Resources.PartialFactorC_HK)
			.ShouldBeGreaterThanOrEqualTo(1.0);
	}

	private void BuildSectionChecks()
	{
		// The label joins the translated text, a space and the code-specific symbol. The tooltip
		// says the value is a multiple of the bolt diameter.
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelHKG x) => x.Calculation.Checks.DistanceBetweenBolts).WithName(SteelCommon.Translations.SharedSettings.Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType)).WithTooltip(SteelCommon.Translations.SharedSettings.Resources.DistanceDiameterBetweenTT + " " + SteelCommon.Translations.SharedSettings.Resources.AsMultipleOfBoltDiameter);
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelHKG x) => x.Calculation.Checks.BracedSystem).WithName(SteelCommon.Translations.SharedSettings.Resources.StiffnessFrameBraced).WithTooltip(SteelCommon.Translations.SharedSettings.Resources.StiffnessFrameBracedTT);
	}

	private static ComboboxPropertyValue<object, string> CreateFilletWeldCheckMethodCombo(WeldCheckMethodHK type)
	{
		// Simplified_HK is the only option offered.
		List<ComboboxPropertyOption<object, string>> list = new List<ComboboxPropertyOption<object, string>>
		{
			new ComboboxPropertyOption<object, string>(WeldCheckMethodHK.Simplified_HK, SteelCommon.Translations.SharedSettings.Resources.WeldCheckMethodSimplified)
		};
		// Find returns the option whose value equals the stored enum. If the stored value matches
		// no option, the selected value is null.
		return new ComboboxPropertyValue<object, string>(list.Find((ComboboxPropertyOption<object, string> x) => x.Value is WeldCheckMethodHK weldCheckMethodHK && weldCheckMethodHK == type), list);
	}
}
