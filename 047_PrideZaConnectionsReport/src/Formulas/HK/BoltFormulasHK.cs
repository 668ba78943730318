/*
 * Turns a bolt check result into an HTML calculation report for the Hong Kong code. GetFormulas is
 * the only entry point. It casts the result, adds a fire-design note if one applies, and then
 * appends five sections in a fixed order: tension, shear, bolt bearing, connected-part bearing and
 * tension–shear interaction. After those it adds a detailing message and any failing-info
 * warnings. Each private section method builds its own FormulasBlock in the same pattern: a header
 * with a code reference, one equation comparing resistance with force, a "Where" list of
 * explanations flushed by GetExplanations, and a blank line. All numbers are read from the result
 * object; the methods only format them and pick the relation symbol.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;

namespace PrideZa.Connections.Report.Formulas.HK;

public class BoltFormulasHK : FormulasGenerator
{
	/// <summary>
	/// Supplies the localized labels and explanation texts by key; every section uses it.
	/// </summary>
	private IExplanationsResourceProvider _explanationsResourceProvider;
	/// <summary>
	/// Used only for the bolts-in-bending warning in GetFailingInfo.
	/// </summary>
	private IConnectionChecksResourceProvider _connectionChecksResourceProvider;

	/// <summary>
	/// Both providers are stored without null checks, so a null provider fails on its first
	/// GetString call instead of here.
	/// </summary>
	public BoltFormulasHK(IExplanationsResourceProvider explanationsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider)
	{
		_explanationsResourceProvider = explanationsResourceProvider;
		_connectionChecksResourceProvider = connectionChecksResourceProvider;
	}

	private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
	{
		// The relation symbol comes from the unity check, not from comparing the two printed
		// values. Unity ≤ 1 prints P_t ≥ F_tot; anything above prints P_t < F_tot. For example,
		// unity exactly 1.0 still prints ≥.
		string pass = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("TensionCheck"), PrideZa.SteelCommon.Translations.CodeReferences.HK.BoltTension);
		// Each value is formatted with the ConverterType for its quantity and paired with the
		// matching unit string; keep the two in step when changing a quantity.
		formulas.NewEquation("P_t = A_s \\cdot p_t =", ToStr(ctx.BoltTensionResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, pass, "F_{tot} =", ToStr(ctx.BoltTensionForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);
		// Here A_s is the tensile stress area (ConnectorTensileArea), not the gross area that the
		// shear check labels A_s.
		formulas.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, _explanationsResourceProvider.GetString("TensStressArea"));
		formulas.AddNewExplanation("p_t =", ToStr(ctx.Pt_HK, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("TensStrength"));
		formulas.GetExplanations(); // insert all added explanations
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
	{
		string pass = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("ShearCheck"), PrideZa.SteelCommon.Translations.CodeReferences.HK.BoltShear);
		// SHEARAREA and BETAP are placeholders in the equation text, and both are replaced below
		// on every path. Dropping either replacement would leave the raw placeholder in the
		// report.
		formulas.NewEquation("P_s = SHEARAREA \\cdot p_s BETAP =", ToStr(ctx.BoltShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, pass, "F_s =", ToStr(ctx.BoltShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);
		// When ShearPlaneThread is set, the shear area is A_t, taken from the tensile stress area.
		// Otherwise it is A_s, taken from the gross area. Both fill the same slot in the equation.
		if (ctx.ShearPlaneThread)
		{
			formulas.ReplaceSubstring("SHEARAREA", "A_t");
			formulas.AddNewExplanation("A_t =", ToStr(ctx.ConnectorTensileArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, _explanationsResourceProvider.GetString("At_HK"));
		}
		else
		{
			formulas.ReplaceSubstring("SHEARAREA", "A_s");
			formulas.AddNewExplanation("A_s =", ToStr(ctx.ConnectorGrossArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, _explanationsResourceProvider.GetString("As_HK"));
		}

		formulas.AddNewExplanation("p_s =", ToStr(ctx.Ps_HK, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("DesignShearStrength"));

		// A NaN BetaPacking means no packing factor: the β_p term is removed from the equation and
		// no β_p explanation is added. Otherwise the explanation nests the β_p formula with its d
		// and t_pa definitions. For example, d = 20 and t_pa = 10 give 180 / 190 ≈ 0.947. The
		// printed value is still BetaPacking from the result.
		if (!double.IsNaN(ctx.BetaPacking))
		{
			string formula = FormulasBlock.GetNewFormula("\\beta_p = \\dfrac{9 \\, d}{8 \\, d + 3 \\, t_{pa}}", _explanationsResourceProvider.GetStringLower("Where"));
			string explanation1 = FormulasBlock.GetNewExplanation("d =", ToStr(ctx.ConnectorDiameter, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("dNom"));
			string explanation2 = FormulasBlock.GetNewExplanation("t_{pa} =", ToStr(ctx.FillerPlatesPackTh, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("tPa_HK"));
			string explanation3 = _explanationsResourceProvider.GetString("betaP_HK") + FormulasBlock.UlWrapper(formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanation1 + explanation2)));
			// The unit is null because β_p is a dimensionless ratio.
			formulas.AddNewExplanation("\\beta_p =", ToStr(ctx.BetaPacking, SyneLin.Connections.Data.ConverterType.Ratio), null, explanation3, true);
			formulas.ReplaceSubstring("BETAP", @"\cdot \beta_p");
		}
		else
		{
			formulas.ReplaceSubstring("BETAP", string.Empty);
		}

		formulas.GetExplanations(); // insert all added explanations
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	private string GetBoltBearingResistanceFormula(BoltCheckResData ctx)
	{
		string pass = ctx.UnityCheckBearing_Bolt <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("BearCheck_Bolt"), PrideZa.SteelCommon.Translations.CodeReferences.HK.BearBolt);
		// Bolt bearing uses FastenerBearingDecisivePlate, while the connected-part check below
		// uses BearingDecisivePlate. The note and t_p in each section must come from the same
		// plate.
		formulas.NewSimpleNote(FormulaHelpers.CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.FastenerBearingDecisivePlate.Name, _explanationsResourceProvider));
		formulas.NewEquation("P_{bb} = d \\cdot t_p \\cdot p_{bb} =", ToStr(ctx.BearingResistance_Bolt, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, pass, "F_b =", ToStr(ctx.BearingForce_Bolt, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);
		formulas.AddNewExplanation("d =", ToStr(ctx.ConnectorDiameter, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("NomDiamBolt"));
		formulas.AddNewExplanation("t_p =", ToStr(ctx.FastenerBearingDecisivePlate.Thickness, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("ThConPlate"));
		formulas.AddNewExplanation("p_{bb} =", ToStr(ctx.Pbb_HK, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("BearStrengthBolt"));
		formulas.GetExplanations(); // insert all added explanations
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	private string ConPartsBearingResistanceFormula(BoltCheckResData ctx)
	{
		string pass = ctx.UnityCheckBearing_ConParts <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("BearCheck_ConParts"), PrideZa.SteelCommon.Translations.CodeReferences.HK.BearConParts);
		formulas.NewSimpleNote(FormulaHelpers.CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, _explanationsResourceProvider));

		// The four constants are joined with the formatted coefficients 0.5, 1.5 and 2. Together
		// they render min{k_bs·d·t_p·p_bs, 0.5·k_bs·e·t·p_bs, 1.5·l_c·t_p·U_s ≤ 2·d·t_p·U_b}. The
		// double backslash ends each Bmatrix row, so the pieces must stay in this order.
		const string formula1 = @"P_{bs} = \text{min} \begin{Bmatrix} k_{bs} \cdot d \cdot t_p \cdot p_{bs} \\";
		const string formula2 = @"\cdot k_{bs} \cdot e \cdot t \cdot p_{bs} \\";
		const string formula3 = @"\cdot l_c \cdot t_p \cdot U_s \le";
		const string formula4 = @"\cdot d \cdot t_p \cdot U_b \end{Bmatrix} =";
		// Only the governing value BearingResistance_ConParts is printed; the individual terms of
		// the min are not evaluated here.
		formulas.NewEquation(formula1 + ToStr(0.5, true) + formula2 + ToStr(1.5, true) + formula3 + ToStr(2, false) + formula4, ToStr(ctx.BearingResistance_ConParts, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, pass, "F_b =", ToStr(ctx.BearingForce_ConParts, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);
		formulas.AddNewExplanation("k_{bs} =", ToStr(ctx.BoltHoleBearResRedFactor, SyneLin.Connections.Data.ConverterType.Ratio), null, _explanationsResourceProvider.GetString("HoleCoeff"));
		formulas.AddNewExplanation("d =", ToStr(ctx.ConnectorDiameter, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("NomDiamBolt"));
		formulas.AddNewExplanation("t_p =", ToStr(ctx.BearingDecisivePlate.Thickness, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("ThConPlate"));
		formulas.AddNewExplanation("p_{bs} =", ToStr(ctx.CriticalPlateBearingStrength_ConParts, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("BearStrengthConParts"));
		formulas.AddNewExplanation("e =", ToStr(ctx.BoltMinEdgeDist, SyneLin.Connections.Data.ConverterType.Length2), LengthUnitStr, _explanationsResourceProvider.GetString("EdgeDist"));
		formulas.AddNewExplanation("l_c =", ToStr(ctx.BoltMinInterDist, SyneLin.Connections.Data.ConverterType.Length2), LengthUnitStr, _explanationsResourceProvider.GetString("InterDist"));
		formulas.AddNewExplanation("U_s =", ToStr(ctx.BearingDecisivePlate.UltimateStrength, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("MinTensStrengthConPlate"));
		formulas.AddNewExplanation("Y_s =", ToStr(ctx.BearingDecisivePlate.YieldStrength, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("CharYieldStrengthConPlate"));
		formulas.AddNewExplanation("U_b =", ToStr(ctx.ConnectorFu, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("SpecMinTensStrengthBolt"));
		formulas.GetExplanations(); // insert all added explanations
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
	{
		// Unlike the resistance checks, this compares a ratio with 1.0. The relation therefore
		// reads ≤ when passing and > when failing.
		string pass = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("InterCheck"), PrideZa.SteelCommon.Translations.CodeReferences.HK.BoltInterTensShear);
		// Example: F_s = 50, P_s = 100, F_tot = 70 and P_t = 100 give 50/140 + 70/140 ≈ 0.86,
		// printed as ≤ 1.0. The shown ratio itself is InteractionTensionShear from the result, and
		// the unit arguments are null because it is dimensionless.
		formulas.NewEquation(@"\frac{F_s}{" + ToStr(1.4, true) + @"\cdot P_s} + \frac{F_{tot}}{" + ToStr(1.4, true) + @"\cdot P_t} =", ToStr(ctx.InteractionTensionShear, SyneLin.Connections.Data.ConverterType.Ratio), null, pass, null, ToStr(1.0, true));

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);
		// The forces and resistances explained here are the same result fields printed in the
		// tension and shear sections, so the values match across sections.
		formulas.AddNewExplanation("F_s =", ToStr(ctx.BoltShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("ShearForceBolt"));
		formulas.AddNewExplanation("P_s =", ToStr(ctx.BoltShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("ShearResBolt"));
		formulas.AddNewExplanation("F_{tot} =", ToStr(ctx.BoltTensionForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("TotApliedTens"));
		formulas.AddNewExplanation("P_t =", ToStr(ctx.BoltTensionResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("TensileResBolt"));
		formulas.GetExplanations(); // insert all added explanations
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	public override string GetFormulas(ConnectionBasicTypes.IBaseCheckResData results)
	{
		// A null result and any other result type both make as yield null, so both throw
		// ArgumentException.
		BoltCheckResData checkContext = results as BoltCheckResData;
		if (checkContext == null)
		{
			throw new ArgumentException($"Expected {nameof(BoltCheckResData)}", nameof(results));
		}

		TexGenerator formulas = new TexGenerator();

		// The fire-design note is added first so that it precedes all the checks.
		if (checkContext.FireDesign)
		{
			formulas.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetFireDesignNoteForBolts(checkContext, this, this._explanationsResourceProvider));
		}

		// Each call builds an independent block from the same result, and the sections appear in
		// the report in this call order.
		formulas.AddCalculationDescription(GetBoltTensileResistanceFormula(checkContext));
		formulas.AddCalculationDescription(GetBoltShearResistanceFormula(checkContext));
		formulas.AddCalculationDescription(GetBoltBearingResistanceFormula(checkContext));
		formulas.AddCalculationDescription(ConPartsBearingResistanceFormula(checkContext));
		formulas.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(checkContext));

		// The detailing message is added only when detailing failed and DetailingChecksBolt is
		// present. A failed status with null detailing data adds nothing.
		if (!checkContext.IsDetailingStatusOK && checkContext.DetailingChecksBolt != null)
		{
			formulas.AddCalculationDescription(FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(checkContext, this.InitializeDetailingCodeReference(), this._explanationsResourceProvider));
		}

		// Warnings are handed over only after all sections are built; when the bolt is not in
		// bending, the list passed is empty.
		InsertFailingInfoBeforeFormulas(GetFailingInfo(checkContext), formulas);
		return formulas.GetHtmlContent();
	}

	/// <summary>
	/// Returns an empty list unless IsBoltInBending is set, in which case the list holds the single
	/// bending warning.
	/// </summary>
	private List<string> GetFailingInfo(BoltCheckResData ctx)
	{
		var failingInfo = new List<string>();

		if (ctx.IsBoltInBending)
		{
			failingInfo.Add(FormulaHelpers.CommonFormulas.GetWarningForBoltsInBending(this._connectionChecksResourceProvider));
		}

		return failingInfo;
	}
}
