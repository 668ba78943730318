/*
 * Builds the property grid for the steel connection settings model SteelCHN, adding rows to
 * category groups that the SteelPropertyGrid base class provides. Setup runs the base setup first,
 * then fills the analysis section (general analysis, code factors, concrete block) and, only when
 * the grid is not for a member, the checks section. The IsMember flag also drops the cone breakout
 * row and the whole concrete block group. The codeType set in the constructor is what the check
 * labels use to pick their symbols.
 */
using CI.StructModel.Libraries.Material;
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
using System.Collections.Generic;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;

public class SteelCHNPropertyGrid : SteelPropertyGrid<SteelCHN>
{
	/// <summary>
	/// The key builder is passed straight to the base class.
	/// </summary>
	public SteelCHNPropertyGrid(IKeyBuilder keyBuilder)
		: base(keyBuilder)
	{
		// This value feeds ProjectSettingsLabelHelper in BuildSectionChecks, so changing it
		// changes the symbols shown after the check labels.
		codeType = (CodeType)7;
	}

	protected override void Setup(Builder<SteelCHN> builder)
	{
		// The base setup runs before any row is added here, since the category groups used below
		// belong to the base class.
		base.Setup(builder);
		BuildSectionAnalysis();
		// When IsMember is true, the checks section is never built, so none of its five rows
		// appear.
		if (!base.IsMember)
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
		// The cone breakout combo is left out for members, so member grids start this group with
		// the friction coefficient.
		if (!base.IsMember)
		{
			// The first lambda builds the combo shown to the user and the second names the model
			// property. The setter hands the picked value to SetClassTypeComboBox with a delegate
			// that writes the ConeBreakoutCheckType back into AnalysisGeneral.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelCHN x) => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance), (SteelCHN x) => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance).WithSetter((SteelCHN steel, object value) =>
			{
				SetClassTypeComboBox(value, delegate(ConeBreakoutCheckType v)
				{
					steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v;
				});
			})
				.WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.ConeBreakoutResistanceCheck)
				.WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
		}
		// This row reads from CalculationCommon, not Calculation like the other rows here.
		// ShouldBeGreaterThanZero rejects 0 and negative values, so 0.3 is accepted and 0 is not.
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelCHN x) => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.FrictionCoefficientPbolta)
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.FrictionCoefficientPboltTT)
			.WithUnit(PGUnitType.Coefficient)
			.ShouldBeGreaterThanZero();
		// The combo comes from CreateWeldLoadTypeCombo below. The setter passes the picked option
		// through SetClassTypeComboBox, which writes a WeldLoadTypeCHN into WeldLoading.
		categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty((SteelCHN x) => CreateWeldLoadTypeCombo(x.Calculation.Analysis.AnalysisGeneral.WeldLoading), (SteelCHN x) => x.Calculation.Analysis.AnalysisGeneral.WeldLoading).WithSetter((SteelCHN steel, object value) =>
		{
			SetClassTypeComboBox(value, delegate(WeldLoadTypeCHN v)
			{
				steel.Calculation.Analysis.AnalysisGeneral.WeldLoading = v;
			});
		}).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.WeldLoadTypeCHN)
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.WeldLoadTypeCHN_TT);
	}

	private void BuildGroupCodeFactors()
	{
		// The five partial safety factors each use a fixed Greek symbol as the row name. Each one
		// must be at least 1.0, so 1.0 and 1.5 pass and 0.9 is rejected.
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelCHN x) => x.Calculation.Analysis.CodeFactors.GammaRsN).WithName("γ Rs,N")
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.PartialSafetyFactorForSteelFailureInTension)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelCHN x) => x.Calculation.Analysis.CodeFactors.GammaRsV).WithName("γ Rs,V")
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.PartialSafetyFactorForSteelFailureInShear)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelCHN x) => x.Calculation.Analysis.CodeFactors.GammaRcN).WithName("γ Rc,N")
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.PartialSafetyFactorForConcreteBreakoutInTension)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelCHN x) => x.Calculation.Analysis.CodeFactors.GammaRcV).WithName("γ Rc,V")
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.PartialSafetyFactorForConcreteEdgeFailure)
			.ShouldBeGreaterThanOrEqualTo(1.0);
		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty((SteelCHN x) => x.Calculation.Analysis.CodeFactors.GammaRcp).WithName("γ Rcp")
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.PartialSafetyFactorForConcretePryoutFailure)
			.ShouldBeGreaterThanOrEqualTo(1.0);
	}

	private void BuildGroupConcreteBlock()
	{
		// For members this group gets no rows at all, because both concrete flags are added only
		// here.
		if (!base.IsMember)
		{
			categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty((SteelCHN x) => x.Calculation.Analysis.ConcreteBlock.IsCrackedConcrete).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.CrackedConcrete)
				.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.CrackedConcreteTT);
			categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty((SteelCHN x) => x.Calculation.Analysis.ConcreteBlock.IsReinforcedConcrete).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.ReinforcedConcretePad)
				.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.ReinforcedConcretePadTT);
		}
	}

	private void BuildSectionChecks()
	{
		// Each label joins a translated text, a space and a symbol chosen by codeType. Each
		// tooltip joins its own text with the AsMultipleOfBoreHoleDiameter text, and no range
		// validator is attached to these rows.
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelCHN x) => x.Calculation.Checks.DistanceBetweenBolts).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.DistanceDiameterBetweenTT + " " + PrideZa.SteelCommon.Translations.SharedSettings.Resources.AsMultipleOfBoreHoleDiameter);
		// The three edge-distance rows all take the same symbol from
		// GetDistanceBetweenBoltAndEdgeSymbol, so only the translated text tells them apart.
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelCHN x) => x.Calculation.Checks.BoltToEdgeDistanceParallelToLoad).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistParToLoadCHN + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistParToLoadCHN_TT + " " + PrideZa.SteelCommon.Translations.SharedSettings.Resources.AsMultipleOfBoreHoleDiameter);
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelCHN x) => x.Calculation.Checks.BoltToEdgeDistancePerpendicularToLoadBearing).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistPerpToLoadBearingCHN + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistPerpToLoadBearingCHN_TT + " " + PrideZa.SteelCommon.Translations.SharedSettings.Resources.AsMultipleOfBoreHoleDiameter);
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelCHN x) => x.Calculation.Checks.BoltToEdgeDistancePerpendicularToLoadPreloaded).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistPerpToLoadPreloadedCHN + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.BoltToEdgeDistPerpToLoadPreloadedCHN_TT + " " + PrideZa.SteelCommon.Translations.SharedSettings.Resources.AsMultipleOfBoreHoleDiameter);
		// BracedSystem takes its label and tooltip from resources, with no symbol added.
		categoryCalculation_SectionChecks_GroupChecks.AddProperty((SteelCHN x) => x.Calculation.Checks.BracedSystem).WithName(PrideZa.SteelCommon.Translations.SharedSettings.Resources.StiffnessFrameBraced)
			.WithTooltip(PrideZa.SteelCommon.Translations.SharedSettings.Resources.StiffnessFrameBracedTT);
	}

	/// <summary>
	/// This combo lists exactly two choices, static and dynamic, and marks as selected the one that
	/// matches the given type.
	/// </summary>
	private static ComboboxPropertyValue<object, string> CreateWeldLoadTypeCombo(WeldLoadTypeCHN type)
	{
		List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
		{
			new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.LoadTypeStatic, PrideZa.SteelCommon.Translations.SharedSettings.Resources.LoadTypeStatic),
			new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.LoadTypeDynamic, PrideZa.SteelCommon.Translations.SharedSettings.Resources.LoadTypeDynamic)
		};
		// List.Find returns null when no option holds a WeldLoadTypeCHN equal to type, so the
		// combo is built with no selected option. The is check runs before the cast so the cast
		// only happens on option values that are WeldLoadTypeCHN.
		return new ComboboxPropertyValue<object, string>(options.Find((ComboboxPropertyOption<object, string> x) => x.Value is WeldLoadTypeCHN && (WeldLoadTypeCHN)x.Value == type), options);
	}
}
