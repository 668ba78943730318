/*
 * Turns one bolt's computed check results into the report section for the European steel code,
 * writing each check as an equation with its value, a pass or fail relation against the acting
 * force or against 1, and a "where" list explaining every symbol. GetFormulas is the entry point:
 * it casts the results to BoltCheckResData and appends sections to a TexGenerator in a fixed
 * order: thin-plate validity warnings, tension, punching, shear, bearing, the three utilization
 * checks, detailing messages and failing info. Each section is built in its own FormulasBlock and
 * returned as text. Fire design switches tension, punching and shear to separate generators and
 * adds fire branches inside bearing and the utilizations. All of these rebuild the ambient and
 * fire resistances from the single stored resistance through GetAdaptingFactorForFire. The code
 * edition given to the constructor decides how k_2 is written and which bearing formula is shown.
 */
using CI;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using CI.StructModel.CodeEditions;

namespace PrideZa.Connections.Report.Formulas.EN;

/// <summary>
/// Provider for formulas generation
/// </summary>
public class BoltFormulasEN : FormulasGenerator
{
	/// <summary>
	/// Supplies localized texts such as the "Where" lead-in, the thin-plate warnings and several
	/// symbol explanations; most methods take it as a parameter, and GetFormulas passes this same
	/// instance to them.
	/// </summary>
	private IExplanationsResourceProvider _explanationsResourceProvider;
	/// <summary>
	/// Supplies the check headers (tension, punching, shear, bearing, utilizations) and most
	/// per-symbol explanations; the instance methods read this field directly, while the static
	/// generators receive the provider as an argument.
	/// </summary>
	private ICheckResultDetailsResourceProvider _checkResultDetailsResourceProvider;
	/// <summary>
	/// Used only when building the failing-info warnings at the end of GetFormulas.
	/// </summary>
	private IConnectionChecksResourceProvider _connectionCheckResultsResourceProvider;
	/// <summary>
	/// Its SteelEdition selects between the 2005 and 2024 presentations of k_2 and of the bearing
	/// resistance; only EN1993_2005 and EN1993_2024 are mapped in those switches.
	/// </summary>
	private ICodeEditionData _codeEditionData;

	/// <summary>
	/// Initializes a new instance of the <see cref="BoltFormulasEN"/> class.
	/// </summary>
	/// <param name="explanationsResourceProvider">explanationsResourceProvider</param>	
	/// <param name="checkResultDetailsResourceProvider">checkResultResourceProvider</param>	
	/// <param name="connectionChecksResourceProvider">connectionChecksResourceProvider</param>	
	/// <param name="codeEditionData">codeEditionData</param>	
	public BoltFormulasEN(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider, ICodeEditionData codeEditionData)
	{
		// Stores the four providers without checking them; every report method later dereferences
		// them, so each one must be non-null.
		_explanationsResourceProvider = explanationsResourceProvider;			
		_checkResultDetailsResourceProvider = checkResultDetailsResourceProvider;
		_connectionCheckResultsResourceProvider = connectionChecksResourceProvider;
		_codeEditionData = codeEditionData;
	}

	/// <summary>
	/// Builds the ambient tension check, F_t,Rd against F_t,Ed, as a header, one equation and the
	/// symbol explanations. It is static so that the public wrapper BoltTensileResistanceFormula
	/// can call it with any IFormulaStringUtil; GetFormulas passes this instance as f.
	/// </summary>
	private static string GetBoltTensileResistanceFormula(
		BoltCheckResData ctx, IFormulaStringUtil f, IExplanationsResourceProvider explanationsResourceProvider, 
		ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider, ICodeEditionData codeEditionData)
		{
		// The relation is chosen from the stored values, and equality counts as passing: a 100 kN
		// resistance against a 100 kN force prints ">=".
		var sign = (ctx.BoltTensionResistance >= ctx.BoltTensionForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		// The header cites the 2005 part 1-8 reference for both code editions.
		formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("TensionCheck"),
			f.CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_8__2005));
		// With horizontal tying, the denominator symbol and its explanation switch to γ_Mu and the
		// tying text, while the value listed for it is still Gamma_M2_EN.
		var gammaString = GetSafetyFactorString(ctx.IsHorizontalTying);
		var explanationText = GetSafetyFactorExplanationString(ctx.IsHorizontalTying, checkResultDetailsResourceProvider);
		// For the 2005 edition the equation keeps the symbol k_2, and a separate explanation line
		// gives its value. For 2024 the numeric K2_EN is written straight into the fraction and no
		// k_2 line is added. Both places ask UseSymbolForCoefficientK2, so they always agree.
		var kTwoString = UseSymbolForCoefficientK2(codeEditionData) ? "k_2" : f.ToStr(ctx.K2_EN, true);

		// The left side is the symbolic formula followed by the stored resistance; the right side
		// is the acting tension. Both are converted by ToStr into the report's force unit.
		formulasBlock.NewEquation($"F_{{t,Rd}} = \\frac{{ {kTwoString} \\space f_{{ub}} \\space A_s}}{{ {gammaString}}} = ",
			f.ToStr(ctx.BoltTensionResistance, ConverterType.Force), f.ForceUnitStr, sign,
			"F_{t,Ed} = ", f.ToStr(ctx.BoltTensionForce, ConverterType.Force), f.ForceUnitStr);
		// The "Where" lead-in and a blank line open the explanation list that the following
		// AddNewExplanation calls fill.
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		if (UseSymbolForCoefficientK2(codeEditionData))
		{
			formulasBlock.AddNewExplanation("k_2 = ", f.ToStr(ctx.K2_EN, ConverterType.Dimensionless), null,
				checkResultDetailsResourceProvider.GetString("Factor"));
		}
		formulasBlock.AddNewExplanation("f_{ub} = ", f.ToStr(ctx.ConnectorFu, ConverterType.Stress), f.StressUnitStr, checkResultDetailsResourceProvider.GetString("f_ub"));
		formulasBlock.AddNewExplanation("A_s = ", f.ToStr(ctx.ConnectorTensileArea, ConverterType.Area), f.AreaUnitStr, checkResultDetailsResourceProvider.GetString("A"));
		// The same key string as in the numerator is reused, so the explanation names whichever of
		// γ_M2 or γ_Mu the equation shows.
		formulasBlock.AddNewExplanation($"{gammaString} = ", f.ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			explanationText);
		// In every generator here this call follows the last AddNewExplanation and comes before
		// the closing blank line and GetFormulasBlock.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Gets whether to use the symbol 'k_2' instead of a formatted value.
	/// </summary>
	/// <returns>Returns true if symbol 'k_2' should be used, false if this symbol should not be included.</returns>
	private static bool UseSymbolForCoefficientK2(ICodeEditionData codeEditionData) =>
		codeEditionData.SteelEdition switch
		{
			SteelCodeEdition.EN1993_2005 => true,
			SteelCodeEdition.EN1993_2024 => false
		};

	/// <summary>
	/// Fire variant of the tension check. The stored BoltTensionResistance is the smaller of the
	/// ambient and fire resistances, so the headline shows min{F_t,Rd, F_t,t,Rd} and both terms are
	/// rebuilt from it for the explanations. It cites the current annex and always writes k_2 and
	/// γ_M2 as symbols, whatever the edition or tying flag.
	/// </summary>
	private string GetBoltTensileResistanceFireFormula(BoltCheckResData ctx)
	{
		var sign = (ctx.BoltTensionResistance >= ctx.BoltTensionForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("TensionCheck"),
			CodeReferenceProvider.GetSteel(ReferenceSteel.CurrentAnnexEN));
		formulasBlock.NewEquation("\\mathrm{min \\{F_{t,Rd}, F_{t,t,Rd}\\}} = ",
			ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, sign,
			"F_{t,Ed} = ", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);
		// The factor k_bθ·γ_M2/γ_M,fi relates the fire resistance to the ambient one. A factor ≤ 1
		// means the fire value governs: the stored value is the fire resistance and the ambient
		// one is stored/factor. Otherwise the ambient value governs and the fire one is
		// stored·factor. Example: k_bθ 0.5, γ_M2 1.25 and γ_M,fi 1.0 give 0.625, and a stored 50
		// kN yields F_t,Rd 80 kN and F_t,t,Rd 50 kN.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltTensionResistance / adaptingFactor) : ctx.BoltTensionResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltTensionResistance : (ctx.BoltTensionResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		// The full formula appears as an explanation rather than as the headline because its value
		// is the rebuilt ambient resistance, not the stored governing one.
		formulasBlock.AddNewExplanation($"F_{{t,Rd}} = \\frac{{ k_2 \\space f_{{ub}} \\space A_s}}{{ \\gamma_{{M2}}}} = ",
			ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("TensionResistance"));
		formulasBlock.AddNewExplanation("k_2 = ", ToStr(ctx.K2_EN, ConverterType.Dimensionless), null, _checkResultDetailsResourceProvider.GetString("Factor"));
		formulasBlock.AddNewExplanation("f_{ub} = ", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, _checkResultDetailsResourceProvider.GetString("f_ub"));
		formulasBlock.AddNewExplanation("A_s = ", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, _checkResultDetailsResourceProvider.GetString("A"));
		formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactor"));
		// The fire resistance line shows resistanceFire, which equals the stored value whenever
		// the factor is at most 1.
		formulasBlock.AddNewExplanation("F_{t,t,Rd} = F_{t,Rd} \\space k_{b \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ",
			ToStr(resistanceFire, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("TensionResistanceFire"));
		formulasBlock.AddNewExplanation("k_{b \\theta} = ", ToStr(ctx.kbTheta, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("kbTheta"));
		formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Punching check B_p,Rd against F_t,Ed, the same tension force the tension check uses. The 0.6
	/// coefficient is formatted into the numerator as a number. Plate thickness and strength come
	/// from the punching-specific fields, not from the decisive bearing plate.
	/// </summary>
	private static string GetBoltPunchingResistanceFormula(
		BoltCheckResData ctx, IFormulaStringUtil f, IExplanationsResourceProvider explanationsResourceProvider,
		ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		// Punching passes when B_p,Rd ≥ F_t,Ed, equality included.
		var sign = (ctx.BoltPunchingResistance >= ctx.BoltTensionForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("PunchCheck"),
			f.CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_8__2005));
		var gammaString = GetSafetyFactorString(ctx.IsHorizontalTying);
		var explanationText = GetSafetyFactorExplanationString(ctx.IsHorizontalTying, checkResultDetailsResourceProvider);
		// The header cites the 2005 part 1-8 reference for every edition; only the safety factor
		// symbol depends on horizontal tying.
		formulasBlock.NewEquation($"B_{{p,Rd}} = \\frac{{{f.ToStr(0.6e0, true)}\\space \\pi \\space d_m \\space t_p \\space f_u}}{{ {gammaString}}} = ",
			f.ToStr(ctx.BoltPunchingResistance, ConverterType.Force), f.ForceUnitStr, sign,
			"F_{t,Ed} = ", f.ToStr(ctx.BoltTensionForce, ConverterType.Force), f.ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		// d_m is taken from BoltHeadOrNutDimension and shown in the thickness unit.
		formulasBlock.AddNewExplanation("d_m = ", f.ToStr(ctx.BoltHeadOrNutDimension, ConverterType.Thickness), f.ThicknessUnitStr, explanationsResourceProvider.GetString("BoltHeadMeanDimension"));
		formulasBlock.AddNewExplanation("t_p = ", f.ToStr(ctx.PlateThicknessForPunching, ConverterType.Thickness), f.ThicknessUnitStr, explanationsResourceProvider.GetString("PlateThicknessForPunching"));
		formulasBlock.AddNewExplanation("f_u = ", f.ToStr(ctx.PlateFuForPunching, ConverterType.Stress), f.StressUnitStr, checkResultDetailsResourceProvider.GetString("f_u"));
		formulasBlock.AddNewExplanation($"{gammaString} = ", f.ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			explanationText);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Fire variant of punching, built like the fire tension check: min{B_p,Rd, B_t,p,Rd} against
	/// F_t,Ed, with both resistances rebuilt from BoltPunchingResistance through the same adapting
	/// factor.
	/// </summary>
	private string GetBoltPunchingResistanceFireFormula(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = (ctx.BoltPunchingResistance >= ctx.BoltTensionForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("PunchCheck"),
			CodeReferenceProvider.GetSteel(ReferenceSteel.CurrentAnnexEN));
		formulasBlock.NewEquation("\\mathrm{min \\{B_{p,Rd}, B_{t,p,Rd}\\}} = ",
			ToStr(ctx.BoltPunchingResistance, ConverterType.Force), ForceUnitStr, sign,
			"F_{t,Ed} = ", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);
		// Same split as in the fire tension check. For example, a factor of 1.125 (k_bθ 0.9, γ_M2
		// 1.25, γ_M,fi 1.0) and a stored 80 kN give B_p,Rd 80 kN and B_t,p,Rd 90 kN.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltPunchingResistance / adaptingFactor) : ctx.BoltPunchingResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltPunchingResistance : (ctx.BoltPunchingResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		// Under fire the denominator is always γ_M2, even if horizontal tying is set.
		formulasBlock.AddNewExplanation($"B_{{p,Rd}} = \\frac{{{ToStr(0.6e0, true)}\\space \\pi \\space d_m \\space t_p \\space f_u}}{{ \\gamma_{{M2}}}} = ",
			ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("PunchResistance"));
		formulasBlock.AddNewExplanation("d_m = ", ToStr(ctx.BoltHeadOrNutDimension, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("BoltHeadMeanDimension"));
		formulasBlock.AddNewExplanation("t_p = ", ToStr(ctx.PlateThicknessForPunching, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("PlateThicknessForPunching"));
		formulasBlock.AddNewExplanation("f_u = ", ToStr(ctx.PlateFuForPunching, ConverterType.Stress), StressUnitStr, _checkResultDetailsResourceProvider.GetString("f_u"));
		formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactor"));
		formulasBlock.AddNewExplanation("B_{t,p,Rd} = B_{p,Rd} \\space k_{b \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ",
			ToStr(resistanceFire, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("PunchResistanceFire"));
		formulasBlock.AddNewExplanation("k_{b \\theta} = ", ToStr(ctx.kbTheta, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("kbTheta"));
		formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Ambient shear check, F_v,Rd against F_v,Ed. The numerator comes from
	/// GetShearResistanceNumerator and the factor lines from AppendShearFactorExplanations; the
	/// fire variant reuses both, so the two variants show the same factors.
	/// </summary>
	private string GetBoltShearResistanceFormula(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = (ctx.BoltShearResistance >= ctx.BoltShearForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("ShearCheck"),
			CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_8__2005));
		var gammaString = GetSafetyFactorString(ctx.IsHorizontalTying);
		var explanationText = GetSafetyFactorExplanationString(ctx.IsHorizontalTying, _checkResultDetailsResourceProvider);
		// The numerator is built at run time, so the clearance-hole factor appears in the equation
		// only when it is applied.
		formulasBlock.NewEquation($"F_{{v,Rd}} = \\frac{{ {GetShearResistanceNumerator(ctx)}}}{{ {gammaString}}} =",
			ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, sign,
			"F_{v,Ed} = ", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		AppendShearFactorExplanations(formulasBlock, ctx, explanationsResourceProvider);
		formulasBlock.AddNewExplanation($"{gammaString} = ", ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			explanationText);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Writes β_p α_v f_ub A. When the clearance-hole reduction applies, the reduction factor is
	/// prefixed as a plain number; otherwise the prefix is empty and the numerator starts at β_p.
	/// </summary>
	private string GetShearResistanceNumerator(BoltCheckResData ctx)
	{
		var reductionFactorPrefix = IsClearanceHoleReductionApplied(ctx)
			? $"{ToStr(ctx.BoltShearResistanceParametersEN.ReductionFactorClearanceHole, ConverterType.Dimensionless)} \\space "
			: string.Empty;
		return $"{reductionFactorPrefix}\\beta_p \\space \\alpha_v \\space f_{{ub}} \\space A";
	}

	/// <summary>
	/// Uses the calculator's own test on the stored factor. The numerator prefix and the
	/// explanation line both call this method, so they always agree with each other.
	/// </summary>
	private static bool IsClearanceHoleReductionApplied(BoltCheckResData ctx)
	{
		return GenericCalculatorEN.IsClearanceHoleReductionApplied(ctx.BoltShearResistanceParametersEN.ReductionFactorClearanceHole);
	}

	/// <summary>
	/// Adds the symbol lines for the shear numerator in the order they appear in it: the optional
	/// reduction factor, β_p, α_v, f_ub and A. The caller adds the γ line itself because the
	/// ambient and fire variants label it differently.
	/// </summary>
	private void AppendShearFactorExplanations(
		FormulasBlock formulasBlock,
		BoltCheckResData ctx,
		IExplanationsResourceProvider explanationsResourceProvider)
	{
		if (IsClearanceHoleReductionApplied(ctx))
		{
			// The symbol part is empty because the factor appears in the numerator as a number,
			// not as a symbol; this line pairs that number with its explanation text.
			formulasBlock.AddNewExplanation(
				string.Empty,
				ToStr(ctx.BoltShearResistanceParametersEN.ReductionFactorClearanceHole, ConverterType.Dimensionless),
				null,
				explanationsResourceProvider.GetString("ReductionFactorForClearanceHole"));
		}

		formulasBlock.AddNewExplanation("\\beta_p = ", ToStr(ctx.BoltShearResistanceParametersEN.BetaP, ConverterType.Dimensionless), null,
			explanationsResourceProvider.GetString("Beta_p_EN"));
		formulasBlock.AddNewExplanation("\\alpha_v = ", ToStr(ctx.BoltShearResistanceParametersEN.AlphaV, ConverterType.Dimensionless), null,
			explanationsResourceProvider.GetString("Alpha_v_EN"));
		formulasBlock.AddNewExplanation("f_{ub} = ", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, _checkResultDetailsResourceProvider.GetString("f_ub"));
		// The explanation for A follows ShearPlaneThread: the "A" text when the shear plane passes
		// through the thread, otherwise the "Ag" text. The value is ConnectorShearArea in both
		// cases.
		var areaExpl = ctx.ShearPlaneThread ? _checkResultDetailsResourceProvider.GetString("A") : _checkResultDetailsResourceProvider.GetString("Ag");
		formulasBlock.AddNewExplanation("A = ", ToStr(ctx.ConnectorShearArea, ConverterType.Area), AreaUnitStr, areaExpl);
	}

	/// <summary>
	/// Fire variant of the shear check, min{F_v,Rd, F_t,v,Rd} against F_v,Ed. It uses the same
	/// rebuilding of ambient and fire resistances as tension and punching, and the denominator is
	/// always γ_M2.
	/// </summary>
	private string GetBoltShearResistanceFireFormula(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = (ctx.BoltShearResistance >= ctx.BoltShearForce)
			? FormulasBlock.GetHTMLRel(">=")
			: FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("ShearCheck"),
			CodeReferenceProvider.GetSteel(ReferenceSteel.CurrentAnnexEN));
		formulasBlock.NewEquation("\\mathrm{min \\{F_{v,Rd}, F_{t,v,Rd}\\}} = ",
			ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, sign,
			"F_{v,Ed} = ", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
		// The factor and the split match the tension and punching fire sections, so all three use
		// the same k_bθ and γ values.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltShearResistance / adaptingFactor) : ctx.BoltShearResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltShearResistance : (ctx.BoltShearResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		formulasBlock.AddNewExplanation($"F_{{v,Rd}} = \\frac{{ {GetShearResistanceNumerator(ctx)}}}{{ \\gamma_{{M2}}}} = ",
			ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("ShearResistance"));
		AppendShearFactorExplanations(formulasBlock, ctx, explanationsResourceProvider);
		formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactor"));
		formulasBlock.AddNewExplanation("F_{t,v,Rd} = F_{v,Rd} \\space k_{b \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ",
			ToStr(resistanceFire, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
		formulasBlock.AddNewExplanation("k_{b \\theta} = ", ToStr(ctx.kbTheta, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("kbTheta"));
		formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	private string GetBoltBearingResistanceFormula(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		// Chooses the bearing presentation by code edition; only EN1993_2005 and EN1993_2024 have
		// arms in this switch.
		var formula = _codeEditionData.SteelEdition switch
		{
			SteelCodeEdition.EN1993_2005 => GetBoltBearingResistanceFormula2005(ctx, explanationsResourceProvider),
			SteelCodeEdition.EN1993_2024 => GetBoltBearingResistanceFormula2024(ctx, explanationsResourceProvider)
		};

		return formula;
	}

	/// <summary>
	/// Builds the 2024-edition bearing check: header, decisive-plate note, then one headline
	/// equation chosen in the order fire, thin plate, ordinary. The explanations that follow are
	/// k_m, the optional k_t, α_b, the optional α_b,red and k_b, the geometry and material values
	/// and, in fire design, the fire resistance terms.
	/// </summary>
	private string GetBoltBearingResistanceFormula2024(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = GetBearingRelation(ctx);
		var formulasBlock = new FormulasBlock(true);
		var isThinPlate = IsBearingThinPlate(ctx);
		var fireDesign = IsFireDesign(ctx);
		AppendBearingHeader(formulasBlock, fireDesign, isThinPlate);
		// The note names the decisive plate whose thickness, strength and hole type feed every
		// bearing value below.
		formulasBlock.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsResourceProvider));
		var gammaString = GetSafetyFactorString(ctx.IsHorizontalTying);
		var explanationText = GetSafetyFactorExplanationString(ctx.IsHorizontalTying, _checkResultDetailsResourceProvider);
		// With a slotted hole in the decisive plate, the numerator gains the symbol k_b and its
		// value is listed further down. The 2005 presentation writes the number itself instead.
		var holeReductionSymbol = ctx.BearingDecisivePlate.IsHoleSlotted ? "k_b \\space " : string.Empty;
		// With limited deformation, the resistance and α_b symbols carry the "red" subscript in
		// every equation, and an extra α_b,red explanation is added.
		var useLimitedDeformation = ctx.BoltBearingResistanceParametersEN.UseLimitedDeformationsDueToBearing;
		var bearingResistanceSymbol = useLimitedDeformation ? "F_{b,Rd,red}" : "F_{b,Rd}";
		var alphaBSymbol = useLimitedDeformation ? "\\alpha_{b,red}" : "\\alpha_b";
		// Fire design takes precedence: even for a thin plate the headline is the min{…, F_t,b,Rd}
		// equation, and the thin-plate formula moves into the explanations with the rebuilt
		// ambient value.
		if (fireDesign)
		{
			AppendBearingFireMinEquation(formulasBlock, ctx, sign, bearingResistanceSymbol);
		}
		else if (isThinPlate)
		{
			// Thin plates add the factor k_t to the numerator; the ordinary branch below omits it.
			formulasBlock.NewEquation($"{bearingResistanceSymbol} = \\frac{{ {holeReductionSymbol}k_m \\space {alphaBSymbol} \\space k_t \\space f_u \\space d \\space t}}{{ {gammaString}}} = ",
				ToStr(ctx.BoltBearingResistance, ConverterType.Force),
				ForceUnitStr, sign,
				"F_{b,Ed} = ", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
		}
		else
		{
			formulasBlock.NewEquation($"{bearingResistanceSymbol} = \\frac{{ {holeReductionSymbol}k_m \\space {alphaBSymbol} \\space f_u \\space d \\space t}}{{ {gammaString}}} = ",
				ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr, sign,
				"F_{b,Ed} = ", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
		}
		// Computed on every path but used only when fireDesign is true; for ambient design the
		// headline already shows BoltBearingResistance directly.
		var (resistance, resistanceFire) = GetBearingFireResistances(ctx);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		if (isThinPlate)
		{
			if (fireDesign)
			{
				// In this explanation the denominator is fixed to γ_M2, whereas the ambient
				// headlines use the tying-dependent gammaString.
				formulasBlock.AddNewExplanation($"{bearingResistanceSymbol} = \\frac{{ {holeReductionSymbol}k_m \\space {alphaBSymbol} \\space k_t \\space f_u \\space d \\space t}}{{ \\gamma_{{M2}}}} = ",
					ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BearResistance"));
			}
			AppendKmExplanation(formulasBlock, ctx);
			AppendBearingKtExplanation(formulasBlock, ctx);
		}
		else
		{
			if (fireDesign)
			{
				formulasBlock.AddNewExplanation($"{bearingResistanceSymbol} = \\frac{{ {holeReductionSymbol}k_m \\space {alphaBSymbol} \\space f_u \\space d \\space t}}{{ \\gamma_{{M2}}}} = ",
					ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BearResistance"));
			}
			AppendKmExplanation(formulasBlock, ctx);
		}
		// The α_b line uses the 2024 terms e_1/d_0, p_1/d_0 − 1/2, 3 f_ub/f_u and 3. The value
		// shown is the calculator's AlphaB and is not recomputed here.
		formulasBlock.AddNewExplanation("\\alpha_b = \\text{min}(\\dfrac{e_1}{d_0}, \\dfrac{p_1}{d_0} - \\dfrac{1}{2}, 3 \\dfrac{f_{ub}}{f_u}, 3) = ",
			ToStr(ctx.BoltBearingResistanceParametersEN.AlphaB, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("bearingFactorAlphaB"));
		if (useLimitedDeformation)
		{
			// The 0.8 multiplier appears in the α_b,red formula only when the calculator does not
			// class the decisive plate's yield strength for its thinnest range as S460 or higher.
			// For such grades the formula reads min(α_b, 2).
			var reductionStrengthFactor = GenericCalculatorEN.IsSteelGradeS460OrHigher(
				ctx.BearingDecisivePlate.YieldStrengthOfThinnestRange)
				? string.Empty
				: "0.8 \\space ";
			// Example with the 0.8 multiplier: α_b 2.3 gives min(1.84, 2) = 1.84, while α_b 3
			// gives min(2.4, 2) = 2.
			formulasBlock.AddNewExplanation($"\\alpha_{{b,red}} = \\text{{min}}({reductionStrengthFactor}\\alpha_b, 2) = ",
				ToStr(ctx.BoltBearingResistanceParametersEN.AlphaBRed, ConverterType.Dimensionless), null,
				explanationsResourceProvider.GetString("ReductionFactorForLimitedDeformation"));
		}
		if (ctx.BearingDecisivePlate.IsHoleSlotted)
		{
			// Only the SLotted hole type shows the k_b formula; other slotted-hole types list just
			// the stored Kb under the same text. As written, α_b 1.6 gives min(0.375·1.6 + 0.15,
			// 0.9) = 0.75.
			if (ctx.BoltBearingResistanceParametersEN.HoleType == BoltHoleType.SLotted)
			{
				formulasBlock.AddNewExplanation("k_b = \\text{min}(0.375 \\space \\alpha_b + 0.15, 0.9) = ",
					ToStr(ctx.BoltBearingResistanceParametersEN.Kb, ConverterType.Dimensionless), null,
					explanationsResourceProvider.GetString("ReductionFactorForSlottedHoles"));
			}
			else
			{
				formulasBlock.AddNewExplanation("k_b = ",
					ToStr(ctx.BoltBearingResistanceParametersEN.Kb, ConverterType.Dimensionless), null,
					explanationsResourceProvider.GetString("ReductionFactorForSlottedHoles"));
			}
		}
		// The shared d_0, e_1, p_1, f_ub, f_u, d, t and γ lines are appended after the
		// edition-specific factors, so both editions end their lists the same way.
		AppendBearingGeometryAndMaterialExplanations(formulasBlock, ctx, explanationsResourceProvider, gammaString, explanationText);
		if (fireDesign)
		{
			// Passes the possibly reduced symbol so the fire line names the same ambient
			// resistance as the headline.
			AppendBearingFireRecoveryExplanation(formulasBlock, ctx, resistanceFire, bearingResistanceSymbol);
		}

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Builds the 2005-edition bearing check with the same structure as the 2024 one, but with k_1
	/// and the 2005 α_b expression, the e_2 and p_2 lines, and k_b written as a number instead of a
	/// symbol.
	/// </summary>
	private string GetBoltBearingResistanceFormula2005(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = GetBearingRelation(ctx);
		var formulasBlock = new FormulasBlock(true);
		var isThinPlate = IsBearingThinPlate(ctx);
		var fireDesign = IsFireDesign(ctx);
		AppendBearingHeader(formulasBlock, fireDesign, isThinPlate);
		formulasBlock.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsResourceProvider));
		var gammaString = GetSafetyFactorString(ctx.IsHorizontalTying);
		var explanationText = GetSafetyFactorExplanationString(ctx.IsHorizontalTying, _checkResultDetailsResourceProvider);
		// There are two spellings of the same inlined Kb. The ordinary formula puts a space before
		// the symbol k_1. The thin-plate formula puts a \cdot before the inlined K1 number, so the
		// two numbers do not run together.
		var holeReductionSymbol = ctx.BearingDecisivePlate.IsHoleSlotted
			? $"{ToStr(ctx.BoltBearingResistanceParametersEN.Kb, true)}\\space "
			: string.Empty;
		var holeReductionSymbolMulti = ctx.BearingDecisivePlate.IsHoleSlotted
			? $"{ToStr(ctx.BoltBearingResistanceParametersEN.Kb, true)}\\cdot "
			: string.Empty;
		if (fireDesign)
		{
			AppendBearingFireMinEquation(formulasBlock, ctx, sign, "F_{b,Rd}");
		}
		else if (isThinPlate)
		{
			// In the thin-plate formula K1 is also inlined as a number, so this branch adds no
			// separate k_1 explanation.
			formulasBlock.NewEquation($"F_{{b,Rd}} = \\frac{{ {holeReductionSymbolMulti}{ToStr(ctx.BoltBearingResistanceParametersEN.K1, true)}\\space \\alpha_b \\space k_t \\space f_u \\space d \\space t}}{{ {gammaString}}} = ",
				ToStr(ctx.BoltBearingResistance, ConverterType.Force),
				ForceUnitStr, sign,
				"F_{b,Ed} = ", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
		}
		else
		{
			formulasBlock.NewEquation($"F_{{b,Rd}} = \\frac{{ {holeReductionSymbol}k_1 \\space \\alpha_b \\space f_u \\space d \\space t}}{{ {gammaString}}} = ",
				ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr, sign,
				"F_{b,Ed} = ", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
		}
		var (resistance, resistanceFire) = GetBearingFireResistances(ctx);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		if (isThinPlate)
		{
			if (fireDesign)
			{
				formulasBlock.AddNewExplanation($"F_{{b,Rd}} = \\frac{{ {holeReductionSymbolMulti}{ToStr(ctx.BoltBearingResistanceParametersEN.K1, true)}\\space \\alpha_b \\space k_t \\space f_u \\space d \\space t}}{{ \\gamma_{{M2}}}} = ",
					ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BearResistance"));
			}
			AppendBearingKtExplanation(formulasBlock, ctx);
		}
		else
		{
			if (fireDesign)
			{
				formulasBlock.AddNewExplanation($"F_{{b,Rd}} = \\frac{{ {holeReductionSymbol}k_1 \\space \\alpha_b \\space f_u \\space d \\space t}}{{ \\gamma_{{M2}}}} = ",
					ToStr(resistance, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BearResistance"));
			}
			// Only ordinary plates list the k_1 formula; the value shown is the stored K1. As
			// written, e_2 40, p_2 70 and d_0 22 give min(3.39, 2.75, 2.5) = 2.5.
			formulasBlock.AddNewExplanation("k_1 = \\text{min}(2.8 \\dfrac{e_2}{d_0} - 1.7, 1.4 \\dfrac{p_2}{d_0} - 1.7, 2.5) =",
				ToStr(ctx.BoltBearingResistanceParametersEN.K1, ConverterType.Dimensionless), null,
				_checkResultDetailsResourceProvider.GetString("k_1"));
		}
		// The 2005 α_b bounds are e_1/(3 d_0), p_1/(3 d_0) − 1/4, f_ub/f_u and 1. For example, e_1
		// 40 and d_0 22 make the first term 40/66 ≈ 0.606.
		formulasBlock.AddNewExplanation("\\alpha_b = \\text{min}(\\dfrac{e_1}{3 d_0}, \\dfrac{p_1}{3 d_0} - \\dfrac{1}{4}, \\dfrac{f_{ub}}{f_u}, 1) = ",
			ToStr(ctx.BoltBearingResistanceParametersEN.AlphaB, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("bearingFactorAlphaB"));
		// e_2 and p_2 are listed in both the ordinary and the thin-plate branches.
		formulasBlock.AddNewExplanation("e_2 = ", ToStr(ctx.BoltBearingResistanceParametersEN.DistanceE2, ConverterType.Length), LengthUnitStr,
			_checkResultDetailsResourceProvider.GetString("e2bearingEN"));
		formulasBlock.AddNewExplanation("p_2 = ", ToStr(ctx.BoltBearingResistanceParametersEN.SpacingP2, ConverterType.Length), LengthUnitStr,
			_checkResultDetailsResourceProvider.GetString("p2bearingEN"));
		AppendBearingGeometryAndMaterialExplanations(formulasBlock, ctx, explanationsResourceProvider, gammaString, explanationText);
		if (fireDesign)
		{
			AppendBearingFireRecoveryExplanation(formulasBlock, ctx, resistanceFire, "F_{b,Rd}");
		}

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Returns "&gt;=" when BoltBearingResistance is at least BoltBearingForce, else "&lt;". It is
	/// shared by both editions and by the fire headline.
	/// </summary>
	private static string GetBearingRelation(BoltCheckResData ctx)
	{
		return (ctx.BoltBearingResistance >= ctx.BoltBearingForce) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
	}

	/// <summary>
	/// Thin-plate status depends only on the decisive bearing plate's thickness, as tested by
	/// GenericCalculatorEN.IsThinPlate.
	/// </summary>
	private static bool IsBearingThinPlate(BoltCheckResData ctx)
	{
		return GenericCalculatorEN.IsThinPlate(ctx.BearingDecisivePlate.Thickness);
	}

	/// <summary>
	/// Single place where the bearing methods read the fire flag from the results.
	/// </summary>
	private static bool IsFireDesign(BoltCheckResData ctx)
	{
		return ctx.FireDesign;
	}

	/// <summary>
	/// Picks the header reference. Fire design cites the current annex; otherwise a thin decisive
	/// plate cites the thin-plate annex, and any other plate cites the 2005 part 1-8 reference.
	/// </summary>
	private void AppendBearingHeader(FormulasBlock formulasBlock, bool fireDesign, bool isThinPlate)
	{
		var reference = fireDesign
			? ReferenceSteel.CurrentAnnexEN
			: isThinPlate
				? ReferenceSteel.NewAnnexENForThinPlatesCalculation
				: ReferenceSteel.EN_1993_1_8__2005;
		var bearingCheckText = _checkResultDetailsResourceProvider.GetString("BearCheck");
		formulasBlock.NewHeader(bearingCheckText, CodeReferenceProvider.GetSteel(reference));
	}

	/// <summary>
	/// Writes the fire bearing headline: the minimum of the given ambient symbol (F_b,Rd or
	/// F_b,Rd,red) and F_t,b,Rd, valued at the stored BoltBearingResistance and compared with
	/// F_b,Ed.
	/// </summary>
	private void AppendBearingFireMinEquation(
		FormulasBlock formulasBlock,
		BoltCheckResData ctx,
		string relation,
		string resistanceSymbol)
	{
		formulasBlock.NewEquation($"\\mathrm{{min \\{{{resistanceSymbol}, F_{{t,b,Rd}}\\}}}} = ",
			ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr, relation,
			"F_{b,Ed} = ", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
	}

	/// <summary>
	/// Returns the ambient and fire bearing resistances rebuilt from the stored governing value, by
	/// the same rule as the other checks. For example, a factor of 0.625 and a stored 50 kN give
	/// (80 kN, 50 kN).
	/// </summary>
	private static (double resistance, double resistanceFire) GetBearingFireResistances(BoltCheckResData ctx)
	{
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = adaptingFactor <= 1
			? ctx.BoltBearingResistance / adaptingFactor
			: ctx.BoltBearingResistance;
		var resistanceFire = adaptingFactor <= 1
			? ctx.BoltBearingResistance
			: ctx.BoltBearingResistance * adaptingFactor;
		return (resistance, resistanceFire);
	}

	/// <summary>
	/// Adds the fire resistance line F_t,b,Rd = ambient · k_bθ · γ_M2/γ_M,fi, followed by the k_bθ
	/// and γ_M,fi values.
	/// </summary>
	private void AppendBearingFireRecoveryExplanation(
		FormulasBlock formulasBlock,
		BoltCheckResData ctx,
		double resistanceFire,
		string resistanceSymbol)
	{
		formulasBlock.AddNewExplanation($"F_{{t,b,Rd}} = {resistanceSymbol} \\space k_{{b \\theta}} \\frac{{ \\gamma_{{M2}}}}{{ \\gamma_{{M,fi}}}} = ",
			ToStr(resistanceFire, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BearResistanceFire"));
		formulasBlock.AddNewExplanation("k_{b \\theta} = ", ToStr(ctx.kbTheta, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("kbTheta"));
		formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
	}

	/// <summary>
	/// Shows the k_t formula min((0.8 t + 1.5)/2.5, 1.0) with the stored Kt as its value. As
	/// written, t = 1 gives 0.92, and any t of 1.25 or more reaches the cap of 1.0.
	/// </summary>
	private void AppendBearingKtExplanation(FormulasBlock formulasBlock, BoltCheckResData ctx)
	{
		formulasBlock.AddNewExplanation("k_t = \\text{min}( \\frac{0.8 t + 1.5}{2.5}, 1.0) =",
			ToStr(ctx.BoltBearingResistanceParametersEN.Kt, ConverterType.Dimensionless), null,
			_checkResultDetailsResourceProvider.GetString("k_t"));
	}

	/// <summary>
	/// k_m is shown only as a value with its text, never as a formula. This helper reads the
	/// explanations provider from the field rather than from a parameter.
	/// </summary>
	private void AppendKmExplanation(FormulasBlock formulasBlock, BoltCheckResData ctx)
	{
		formulasBlock.AddNewExplanation("k_m = ", ToStr(ctx.BoltBearingResistanceParametersEN.Km, ConverterType.Dimensionless), null,
			_explanationsResourceProvider.GetString("MaterialReductionFactor"));
	}

	/// <summary>
	/// Lists the geometry and material values common to both bearing editions. f_u and t come from
	/// the decisive bearing plate, f_ub and d from the bolt, and the γ symbol and text come from
	/// the caller, so horizontal tying is reflected.
	/// </summary>
	private void AppendBearingGeometryAndMaterialExplanations(
		FormulasBlock formulasBlock,
		BoltCheckResData ctx,
		IExplanationsResourceProvider explanationsResourceProvider,
		string gamma,
		string gammaExplanation)
	{
		formulasBlock.AddNewExplanation("d_0 = ", ToStr(ctx.BoreHoleDiameter, ConverterType.Thickness), ThicknessUnitStr,
			_checkResultDetailsResourceProvider.GetString("d0"));
		formulasBlock.AddNewExplanation("e_1 = ", ToStr(ctx.BoltBearingResistanceParametersEN.DistanceE1, ConverterType.Length), LengthUnitStr,
			_checkResultDetailsResourceProvider.GetString("e1bearingEN"));
		formulasBlock.AddNewExplanation("p_1 = ", ToStr(ctx.BoltBearingResistanceParametersEN.SpacingP1, ConverterType.Length), LengthUnitStr,
			_checkResultDetailsResourceProvider.GetString("p1bearingEN"));
		formulasBlock.AddNewExplanation("f_{ub} = ", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, _checkResultDetailsResourceProvider.GetString("f_ub"));
		formulasBlock.AddNewExplanation("f_u = ", ToStr(ctx.BearingDecisivePlate.UltimateStrength, ConverterType.Stress), StressUnitStr,
			explanationsResourceProvider.GetString("BearingPlateFu"));
		formulasBlock.AddNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, _checkResultDetailsResourceProvider.GetString("bolt_diam"));
		formulasBlock.AddNewExplanation("t = ", ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.Thickness), ThicknessUnitStr, _checkResultDetailsResourceProvider.GetString("PlateTh"));
		formulasBlock.AddNewExplanation($"{gamma} = ", ToStr(ctx.Gamma_M2_EN, ConverterType.Dimensionless), null, gammaExplanation);
	}

	/// <summary>
	/// Builds the thin-plate warning block. When no connected plate is thin, or every criterion
	/// passes, nothing is added to the block before it is returned.
	/// </summary>
	private string GetThinPlatesRangeOfValidityWarnings(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var formulasBlock = new FormulasBlock(true);
		IList<string> invalidCriteria = new List<string>();
		if (ctx.IsAnyThinPlateInConnectedPlates)
		{
			// The bolt diameter and bolt strength limits are also checked inside
			// GetInvalidCriteriaForThinPlates, so they are reported only when some connected plate
			// is thin.
			invalidCriteria.AddRange(GetInvalidCriteriaForThinPlates(ctx, explanationsResourceProvider));
		}
		if (invalidCriteria.Count != 0)
		{
			var codeReference = CodeReferenceProvider.GetSteel(ReferenceSteel.NewAnnexENForThinPlatesCalculation);
			// The resource text is a format string; its placeholder receives the thin-plate annex
			// reference.
			var ecenBearingDistancesInfo = string.Format(explanationsResourceProvider.GetString("EcenBearingDistancesInfo"), codeReference);
			formulasBlock.NewPlainHtml(ecenBearingDistancesInfo);
			foreach (var invalidCriterion in invalidCriteria)
			{
				// Each failed criterion becomes one list item, emitted with the "ul" wrapper so
				// the messages render as a bulleted list.
				var subtext = FormulasBlock.LiWrapper(invalidCriterion);
				formulasBlock.NewPlainHtml(subtext, false, EquationPart.Equation, "ul");
			}
			formulasBlock.NewBlankLine();
		}
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Tension utilization: F_t,Ed over the smallest of the tension and punching resistances, using
	/// the stored UnityCheckTension. In fire design the minimum also includes both fire
	/// resistances. The relation is "&lt;=" up to and including 1.
	/// </summary>
	private static string GetUnityCheckTension(
		BoltCheckResData ctx, IFormulaStringUtil f, IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		var sign = (ctx.UnityCheckTension <= 1)
			? FormulasBlock.GetHTMLRel("<=")
			: FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("UtilTension"));
		if (ctx.FireDesign)
		{
			// The fire denominator lists four resistances, matching the four values explained
			// below in the fire branch.
			formulasBlock.NewEquation("\\frac{F_{t,Ed}}{\\min(F_{t,Rd};\\space F_{t,t,Rd};\\space B_{p,Rd};\\space B_{t,p,Rd})} = ",
				f.ToStr(ctx.UnityCheckTension, ConverterType.Dimensionless), null,
				sign, null, f.ToStr(1.0e0, true));
		}
		else
		{
			formulasBlock.NewEquation("\\frac{F_{t,Ed}}{\\min(F_{t,Rd};\\space B_{p,Rd})} = ",
				f.ToStr(ctx.UnityCheckTension, ConverterType.Dimensionless), null,
				sign, null, f.ToStr(1.0e0, true));
		}
		// The rebuilt ambient and fire values for tension and punching share one adapting factor.
		// They are always computed but listed only in fire design, where the stored values are the
		// governing minima.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltTensionResistance / adaptingFactor) : ctx.BoltTensionResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltTensionResistance : (ctx.BoltTensionResistance * adaptingFactor);
		var resistancePunch = (adaptingFactor <= 1) ? ctx.BoltPunchingResistance / adaptingFactor : ctx.BoltPunchingResistance;
		var resistancePunchFire = (adaptingFactor <= 1) ? ctx.BoltPunchingResistance : (ctx.BoltPunchingResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		formulasBlock.AddNewExplanation("F_{t,Ed} =", f.ToStr(ctx.BoltTensionForce, ConverterType.Force), f.ForceUnitStr,
			checkResultDetailsResourceProvider.GetString("BoltTensionForce"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("F_{t,Rd} =", f.ToStr(resistance, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("TensionResistance"));
			formulasBlock.AddNewExplanation("F_{t,t,Rd} =", f.ToStr(resistanceFire, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("TensionResistanceFire"));
			formulasBlock.AddNewExplanation("B_{p,Rd} =", f.ToStr(resistancePunch, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("PunchResistance"));
			formulasBlock.AddNewExplanation("B_{t,p,Rd} =", f.ToStr(resistancePunchFire, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("PunchResistanceFire"));
		}
		else
		{
			// Ambient design lists the stored resistances unchanged, the same numbers the tension
			// and punching sections print.
			formulasBlock.AddNewExplanation("F_{t,Rd} =", f.ToStr(ctx.BoltTensionResistance, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("TensionResistance"));
			formulasBlock.AddNewExplanation("B_{p,Rd} =", f.ToStr(ctx.BoltPunchingResistance, ConverterType.Force), f.ForceUnitStr,
				checkResultDetailsResourceProvider.GetString("PunchResistance"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Shear utilization: the larger of the shear ratio F_v,Ed/F_v,Rd and the bearing ratio
	/// F_b,Ed/F_b,Rd, taken from UnityCheckShearMax. For example, ratios 0.6 and 0.8 give 0.8 and
	/// "&lt;=". In fire design each denominator becomes the minimum of the ambient and fire
	/// resistances.
	/// </summary>
	private string GetUnityCheckShear(
		BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = (ctx.UnityCheckShearMax <= 1)
			? FormulasBlock.GetHTMLRel("<=")
			: FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("UtilShear"));
		if (ctx.FireDesign)
		{
			formulasBlock.NewEquation("\\max( \\frac{F_{v,Ed}}{\\min( F_{v,Rd};F_{t,v,Rd} )} ; \\frac{F_{b,Ed}}{\\min( F_{b,Rd};F_{t,b,Rd} )} ) = ",
				ToStr(ctx.UnityCheckShearMax, ConverterType.Dimensionless), null,
				sign, null, ToStr(1.0e0, true));
		}
		else
		{
			formulasBlock.NewEquation("\\max( \\frac{F_{v,Ed}}{F_{v,Rd}} ; \\frac{F_{b,Ed}}{F_{b,Rd}} ) = ",
				ToStr(ctx.UnityCheckShearMax, ConverterType.Dimensionless), null,
				sign, null, ToStr(1.0e0, true));
		}
		// Shear and bearing values are rebuilt with the same factor as in their own sections, so
		// the numbers listed here match those sections.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltShearResistance / adaptingFactor) : ctx.BoltShearResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltShearResistance : (ctx.BoltShearResistance * adaptingFactor);
		var resistanceBearing = (adaptingFactor <= 1) ? ctx.BoltBearingResistance / adaptingFactor : ctx.BoltBearingResistance;
		var resistanceBearingFire = (adaptingFactor <= 1) ? ctx.BoltBearingResistance : (ctx.BoltBearingResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr,
			_checkResultDetailsResourceProvider.GetString("BoltShearForce"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(resistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistance"));
			formulasBlock.AddNewExplanation("F_{t,v,Rd} =", ToStr(resistanceFire, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
		}
		else
		{
			formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistance"));
		}
		// The bearing force is listed between the shear and bearing resistances, following the
		// order of the two ratios in the equation.
		formulasBlock.AddNewExplanation("F_{b,Ed} =", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr,
			_checkResultDetailsResourceProvider.GetString("BoltBearingForce"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("F_{b,Rd} =", ToStr(resistanceBearing, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("BearResistance"));
			formulasBlock.AddNewExplanation("F_{t,b,Rd} =", ToStr(resistanceBearingFire, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("BearResistanceFire"));
		}
		else
		{
			formulasBlock.AddNewExplanation("F_{b,Rd} =", ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("BearResistance"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Interaction check F_v,Ed/F_v,Rd + F_t,Ed/(1.4 F_t,Rd), using the stored
	/// InteractionTensionShear. For example, a shear ratio of 0.5 and F_t,Ed/F_t,Rd of 0.7 give 0.5
	/// + 0.5 = 1.0, which still prints "&lt;=".
	/// </summary>
	private string GetUnityCheckInteractionTensionShear(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		var sign = (ctx.InteractionTensionShear <= 1)
			? FormulasBlock.GetHTMLRel("<=")
			: FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		// Unlike the other two utilization headers, this one carries a code reference, the 2005
		// part 1-8.
		formulasBlock.NewHeader(_checkResultDetailsResourceProvider.GetString("UtilTensionShear"),
			CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_8__2005));
		if (ctx.FireDesign)
		{
			formulasBlock.NewEquation("\\frac{F_{v,Ed}} {\\mathrm{min \\{F_{v,Rd}, F_{t,v,Rd}\\}}} + \\frac{F_{t,Ed}}{" +
					1.4.ToString() + " \\space {\\mathrm{min \\{F_{t,Rd}, F_{t,t,Rd}\\}}}} = ",
				ToStr(ctx.InteractionTensionShear, ConverterType.Dimensionless), null,
				sign, null, ToStr(1.0e0, true));
		}
		else
		{
			formulasBlock.NewEquation("\\frac{F_{v,Ed}}{F_{v,Rd}} + \\frac{F_{t,Ed}}{" +
					1.4.ToString() + " \\space F_{t,Rd}} = ",
				ToStr(ctx.InteractionTensionShear, ConverterType.Dimensionless), null,
				sign, null, ToStr(1.0e0, true));
		}
		// Same split as in the other utilizations, applied here to the shear and tension
		// resistances.
		var adaptingFactor = GetAdaptingFactorForFire(ctx.kbTheta, ctx.Gamma_M2_EN, ctx.GammaMfi);
		var resistance = (adaptingFactor <= 1) ? (ctx.BoltShearResistance / adaptingFactor) : ctx.BoltShearResistance;
		var resistanceFire = (adaptingFactor <= 1) ? ctx.BoltShearResistance : (ctx.BoltShearResistance * adaptingFactor);
		var resistanceTension = (adaptingFactor <= 1) ? ctx.BoltTensionResistance / adaptingFactor : ctx.BoltTensionResistance;
		var resistanceTensionFire = (adaptingFactor <= 1) ? ctx.BoltTensionResistance : (ctx.BoltTensionResistance * adaptingFactor);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.NewBlankLine();
		formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr,
			_checkResultDetailsResourceProvider.GetString("BoltShearForce"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(resistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistance"));
			formulasBlock.AddNewExplanation("F_{t,v,Rd} =", ToStr(resistanceFire, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
		}
		else
		{
			formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("ShearResistance"));
		}
		formulasBlock.AddNewExplanation("F_{t,Ed} =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, _checkResultDetailsResourceProvider.GetString("BoltTensionForce"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("F_{t,Rd} =", ToStr(resistanceTension, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("TensionResistance"));
			formulasBlock.AddNewExplanation("F_{t,t,Rd} =", ToStr(resistanceTensionFire, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("TensionResistanceFire"));
		}
		else
		{
			formulasBlock.AddNewExplanation("F_{t,Rd} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr,
				_checkResultDetailsResourceProvider.GetString("TensionResistance"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Ratio of fire to ambient resistance, k_bθ · γ_M2 / γ_M,fi. For example, 0.5 · 1.25 / 1.0 =
	/// 0.625. Every fire section compares this ratio with 1 to decide which stored value is the
	/// fire one.
	/// </summary>
	private static double GetAdaptingFactorForFire(double kbTheta, double Gamma_M2_EN, double GammaMfi)
	{
		return (kbTheta * Gamma_M2_EN) / GammaMfi;
	}

	/// <summary>
	/// Returns only the symbol: γ_M2 normally, γ_Mu for horizontal tying.
	/// </summary>
	private static string GetSafetyFactorString(bool isHorizontalTying)
	{
		return (!isHorizontalTying) ? "\\gamma_{M2}" : "\\gamma_{Mu}";
	}

	/// <summary>
	/// Returns the matching explanation text: the "SafetyFactor" key normally, "SafetyFactorHt" for
	/// horizontal tying.
	/// </summary>
	private static string GetSafetyFactorExplanationString(bool isHorizontalTying, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		return !isHorizontalTying ? checkResultDetailsResourceProvider.GetString("SafetyFactor") : checkResultDetailsResourceProvider.GetString("SafetyFactorHt");
	}

	#region SpecialMethods
	/// <summary>
	/// TensileResistance
	/// </summary>
	public static string BoltTensileResistanceFormula(BoltCheckResData results, IFormulaStringUtil formulasGenerator,
		IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider,
		ICodeEditionData codeEditionData)
	{
		// Public static entry for callers without an instance; it forwards the arguments to the
		// private generator unchanged.
		return GetBoltTensileResistanceFormula(results, formulasGenerator, explanationsResourceProvider, checkResultDetailsResourceProvider, codeEditionData);
	}

	/// <summary>
	/// Punching
	/// </summary>
	public static string BoltPunchingResistanceFormula(BoltCheckResData results, IFormulaStringUtil formulasGenerator, IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		// Public static entry for the punching check; no logic beyond forwarding.
		return GetBoltPunchingResistanceFormula(results, formulasGenerator, explanationsResourceProvider, checkResultDetailsResourceProvider);
	}

	/// <summary>
	/// Unity check tension
	/// </summary>
	public static string UnityCheckTension(BoltCheckResData results, IFormulaStringUtil formulasGenerator, IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		// Public static entry for the tension utilization; no logic beyond forwarding.
		return GetUnityCheckTension(results, formulasGenerator, explanationsResourceProvider, checkResultDetailsResourceProvider);
	}
	#endregion

	/// <inheritdoc/>
	public override string GetFormulas(IBaseCheckResData results)
	{
		// A null result or any other result type fails the pattern and raises ArgumentException,
		// so only bolt results reach the generators below.
		if (!(results is BoltCheckResData boltResults))
		{
			throw new ArgumentException("Expected BoltCheckResData", nameof(results));
		}

		// Sections appear in the report in the order they are added below.
		TexGenerator texGenerator = new TexGenerator();

		// Thin-plate warnings come first. The call is made even when there are none, and then the
		// block it contributes has no content.
		texGenerator.AddCalculationDescription(GetThinPlatesRangeOfValidityWarnings(boltResults, _explanationsResourceProvider));

		// Only tension, punching and shear have separate fire generators; bearing and the three
		// utilization checks branch on FireDesign internally.
		if (boltResults.FireDesign)
		{
			texGenerator.AddCalculationDescription(GetBoltTensileResistanceFireFormula(boltResults));
			texGenerator.AddCalculationDescription(GetBoltPunchingResistanceFireFormula(boltResults, _explanationsResourceProvider));
			texGenerator.AddCalculationDescription(GetBoltShearResistanceFireFormula(boltResults, _explanationsResourceProvider));
		}
		else
		{
			// Passes this instance as the IFormulaStringUtil, so the static generators format with
			// the same units and code references as the instance ones.
			texGenerator.AddCalculationDescription(GetBoltTensileResistanceFormula(boltResults, this, _explanationsResourceProvider, _checkResultDetailsResourceProvider, _codeEditionData));
			texGenerator.AddCalculationDescription(GetBoltPunchingResistanceFormula(boltResults, this, _explanationsResourceProvider, _checkResultDetailsResourceProvider));
			texGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(boltResults, _explanationsResourceProvider));
		}
		// Bearing is added after the fire split because GetBoltBearingResistanceFormula handles
		// both design situations and both editions itself.
		texGenerator.AddCalculationDescription(GetBoltBearingResistanceFormula(boltResults, _explanationsResourceProvider));
		texGenerator.AddCalculationDescription(GetUnityCheckTension(boltResults, this, _explanationsResourceProvider, _checkResultDetailsResourceProvider));
		texGenerator.AddCalculationDescription(GetUnityCheckShear(boltResults, _explanationsResourceProvider));
		texGenerator.AddCalculationDescription(GetUnityCheckInteractionTensionShear(boltResults, _explanationsResourceProvider));

		// Detailing messages appear only when detailing is not OK and detailing check data exist;
		// a failed status without data adds nothing.
		if (!boltResults.IsDetailingStatusOK && boltResults.DetailingChecksBolt != null)
		{
			texGenerator.AddCalculationDescription(
				DetailingMessageFactory.GenerateDetailingMessage(boltResults, InitializeDetailingCodeReference(), _explanationsResourceProvider));
		}

		// Failing info is gathered last and handed to InsertFailingInfoBeforeFormulas together
		// with the generator that already holds every section.
		var failingInfo = GetFailingInfo(boltResults, _connectionCheckResultsResourceProvider);
		InsertFailingInfoBeforeFormulas(failingInfo, texGenerator);

		return texGenerator.GetHtmlContent();
	}

	/// <summary>
	/// Collects one message for each failed criterion of every thin plate whose AreAllCriteriaValid
	/// is false. It then adds the bolt diameter and bolt ultimate strength limits, which are tested
	/// independently of any plate.
	/// </summary>
	private IList<string> GetInvalidCriteriaForThinPlates(BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
	{
		IList<string> invalidCriteria = new List<string>();

		foreach (var thinPlateValidity in ctx.ThinPlatesValidityEN)
		{
			if (!thinPlateValidity.AreAllCriteriaValid())
			{
				foreach (var criterion in thinPlateValidity.ValidityCriteria)
				{
					// Distance messages name both the measured dimension and the limit symbol, and
					// thickness messages give only the limit value. Strength is an upper limit,
					// hence the "NotLesserOrEqualTo" text. Criteria of other types, and valid
					// ones, add nothing.
					if (criterion is ThinPlateValidityDistance distanceCriteria && !distanceCriteria.IsValid)
					{
						// The message starts with the plate name, then the localized dimension
						// text, the KaTeX symbol, the value and unit, then the limit. All lengths
						// are converted to the report's length unit by ToStr.
						invalidCriteria.Add($"{thinPlateValidity.RelatedPlateName + " : "} {explanationsResourceProvider.GetStringLower("TheDimension")} {FormulasBlock.KaTeX(criterion.ValueName + "=", "")} {ToStr(criterion.Value, ConverterType.Length)} {LengthUnitStr}" +
							$" {explanationsResourceProvider.GetString("NotGreaterOrEqualTo")} {FormulasBlock.KaTeX(distanceCriteria.LimitName + "=", "")} {ToStr(criterion.Limit, ConverterType.Length)} {LengthUnitStr}");
					}
					else if (criterion is ThinPlateValidityThickness thicknessCriteria && !thicknessCriteria.IsValid)
					{
						invalidCriteria.Add($"{thinPlateValidity.RelatedPlateName + " : "} {explanationsResourceProvider.GetString("PlateTh")} {FormulasBlock.KaTeX(criterion.ValueName + "=", "")} {ToStr(criterion.Value, ConverterType.Thickness)} {ThicknessUnitStr}" +
							$" {explanationsResourceProvider.GetString("NotGreaterOrEqualTo")} {ToStr(criterion.Limit, ConverterType.Thickness)} {ThicknessUnitStr}");
					}
					else if (criterion is ThinPlateValidityStrength strengthCriteria && !strengthCriteria.IsValid)
					{
						invalidCriteria.Add($"{thinPlateValidity.RelatedPlateName + " : "} {explanationsResourceProvider.GetStringLower("BearingPlateFu")} {FormulasBlock.KaTeX(criterion.ValueName + "=", "")} {ToStr(criterion.Value, ConverterType.Stress)} {StressUnitStr}" +
							$" {explanationsResourceProvider.GetString("NotLesserOrEqualTo")} {ToStr(criterion.Limit, ConverterType.Stress)} {StressUnitStr}");
					}
				}
			}
		}

		// The diameter limit is 0.006 in the stored length unit, with a 1e-10 tolerance. The limit
		// is converted by ToStr for display, so the message shows it in the report's thickness
		// unit.
		if (!ctx.ConnectorDiameter.IsGreaterOrEqual(0.006, 1e-10))
		{
			invalidCriteria.Add($"{explanationsResourceProvider.GetString("NomDiamBolt")} {FormulasBlock.KaTeX("d =", "")} {ToStr(ctx.ConnectorDiameter, ConverterType.Thickness)} {ThicknessUnitStr}" +
				$" {explanationsResourceProvider.GetString("NotGreaterOrEqualTo")} {ToStr(0.006, ConverterType.Thickness)} {ThicknessUnitStr}");
		}

		// Bolt ultimate strength must not exceed 10.0e8 in the stored stress unit, within a 1e-10
		// tolerance; this message uses the "NotLesserOrEqualTo" text.
		if (!ctx.ConnectorFu.IsLesserOrEqual(10.0e8, 1e-10))
		{
			invalidCriteria.Add($"{explanationsResourceProvider.GetString("UltTensStrengthBolt")} {FormulasBlock.KaTeX("f_{ub} =", "")} {ToStr(ctx.ConnectorFu, ConverterType.Stress)} {StressUnitStr}" +
				$" {explanationsResourceProvider.GetString("NotLesserOrEqualTo")} {ToStr(10.0e8, ConverterType.Stress)} {StressUnitStr}");
		}
		return invalidCriteria;
	}

	/// <summary>
	/// Returns a one-item list with the bolts-in-bending warning when IsBoltInBending is set,
	/// otherwise an empty list.
	/// </summary>
	private static List<string> GetFailingInfo(BoltCheckResData ctx, IConnectionChecksResourceProvider connectionChecksResourceProvider)
	{
		var failingInfo = new List<string>();
		if (ctx.IsBoltInBending)
		{
			failingInfo.Add(CommonFormulas.GetWarningForBoltsInBending(connectionChecksResourceProvider));
		}

		return failingInfo;
	}
}
