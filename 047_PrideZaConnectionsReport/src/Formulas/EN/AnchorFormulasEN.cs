/*
 * Turns one anchor's stored check results into HTML report sections, each showing a European-code
 * resistance formula with its substituted values and the symbols it uses. GetFormulas is the entry
 * point. It checks the input type and hands this generator and abl to
 * FormulaHelper.GenerateAndAppendFormulas. It then appends detailing and
 * supplementary-reinforcement notes and inserts the not-checked and failing messages. Every
 * section method keeps the same order on a fresh FormulasBlock: header with code reference, main
 * equation with a pass/fail relation, a "Where" line, explanation rows with nested HTML
 * sub-blocks, then GetExplanations, a blank line and GetFormulasBlock. Apart from f_ud and a
 * clamped yield strength, every value is read from BoltCheckResData rather than computed here.
 */
using CI.Connections.Data;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.Connections.PresentationLogic.CheckTables.Helpers;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using Extension = CI.Extension;
using PrideZa.ConnectionBasicTypes;


namespace PrideZa.Connections.Report.Formulas.EN;

/// <inheritdoc />
/// <summary>
/// Class provides a method for generating anchor formulas according to EN code
/// </summary>
public class AnchorFormulasEN : AnchorageFormulasGenerator
{
	/// <summary>
	/// Text source for every heading, label and note in this class. Each lookup goes through
	/// abk.GetString or abk.GetStringLower with a resource key, so the displayed wording lives in
	/// resources rather than in this code.
	/// </summary>
	private readonly IExplanationsResourceProvider abk;
	/// <summary>
	/// Read only in GetFormulas, where it is passed on to FormulaHelper.GenerateAndAppendFormulas;
	/// no section method uses it.
	/// </summary>
	private readonly ICodeEditionData abl;
	/// <summary>
	/// Both dependencies are stored as given, with no null check. A null explanations provider
	/// would first fail at the first abk.GetString call inside a section method, not here.
	/// </summary>
	public AnchorFormulasEN(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
	{
		abk = explanationsResourceProvider;
		abl = codeEditionData;
	}
	
	/// <summary>
	/// Steel tension section. The anchor type picks one of five layouts. Each shows the design
	/// resistance against N_Ed and then explains its factors. An anchor type that matches no branch
	/// still gets a header, an empty explanation flush and a blank line, so the caller always
	/// receives a non-empty block.
	/// </summary>
	public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
	{
		// The relation sign comes from the stored unity check, not from comparing the two printed
		// numbers. A check of 0.8 prints ">=" (resistance at least the load), 1.05 prints "<", and
		// exactly 1 still counts as passing.
		string relation = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		// The code reference depends on the anchor type and is resolved by AnchorsHelper against
		// the inherited CodeReferenceProvider. The shear sections use the matching shear lookup.
		string codeReference = AnchorsHelper.GetEuropeanTensionResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("TensileRes"), codeReference);

		// Straight anchors always use the shared straight-anchor layout. General anchors reach the
		// same layout only as a fallback.
		if (ctx.AnchorType.IsStraightAnchor())
		{
			AddSteelTensionResistanceForStraightAnchor(ctx, relation, formulasBlock);
		}
		else if (ctx.AnchorType.IsGeneralAnchor())
		{
			// A general anchor with user-supplied properties that are valid in tension shows only
			// the final resistance against the load, with no derivation. Missing or invalid custom
			// properties send it to the straight-anchor presentation instead.
			if (ctx.GeneralAnchorCheckResData.AreCustomPropertiesSpecified && ctx.GeneralAnchorCheckResData.IsValidTension)
			{
				formulasBlock.NewEquation(@"N_{Rd,s} =",
					ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =",
					ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr, false);
			}
			else
			{
				AddSteelTensionResistanceForStraightAnchor(ctx, relation, formulasBlock);
			}	
		}
		else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
		{
			// Washer-plate and hook anchors use the bolt-style tension form c·k2·fub·As/γM2. In
			// this form c is always written in the equation, but its explanation row still follows
			// the thread-factor test below.
			formulasBlock.NewEquation(@"F_{t,Rd} = \frac{c \cdot k_{2} \cdot f_{ub} \cdot A_{s}}{\gamma_{M2}} =",
				ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =", ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
			formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
			// isEquationPartBefore is set by the same test that adds c to the straight-anchor
			// formula: a factor of 0.85 sets it, a factor of exactly 1.0 clears it.
			formulasBlock.AddNewExplanation("c =", ToStr(ctx.ThreadReductionFactor), null,
				abk.GetString("EN_ThreadReductionFactor"), false, isEquationPartBefore: ctx.ThreadReductionFactor != 1);
			formulasBlock.AddNewExplanation("k_2 =", ToStr(ctx.CoeffK2CountersunkAnchors), null,
				abk.GetString("EN_CoeffK2CountersunkAnchors"));
			formulasBlock.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
				StressUnitStr, abk.GetString("fuf"));
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit),
				AreaUnitStr, abk.GetString("AbTensile"));
			formulasBlock.AddNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null,
				abk.GetString("GammaM2_EN"));
		}
		else if (ctx.AnchorType.IsHeadedStudAnchor())
		{
			// Headed studs show two equations, design then characteristic. N_Rk,s here uses the
			// gross area ConnectorGrossArea, while straight anchors use the tensile area.
			formulasBlock.NewEquation(@"N_{Rd,s} = \frac{N_{Rk,s}}{\gamma_{Ms}} =",
				ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =",
				ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
			formulasBlock.NewEquation(@"N_{Rk,s} = A \cdot f_{uk} =", ToStr(ctx.Nrks, ConverterType.ToForceUnit),
				ForceUnitStr);
			formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
			formulasBlock.AddNewExplanation("A =", ToStr(ctx.ConnectorGrossArea, ConverterType.ToAreaUnit),
				AreaUnitStr, abk.GetString("GrossArea"));
			formulasBlock.AddNewExplanation("f_{uk} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
				StressUnitStr, abk.GetString("TensileStressOfStudMaterial"));
			// The γMs description is the nested HTML from GetGammaMsBlock, so it is passed with
			// the block flag set, as every nested description in this class is.
			formulasBlock.AddNewExplanation(@"\gamma_{Ms} =", ToStr(ctx.GammaMsTension_EN), null, GetGammaMsBlock(ctx), true);
		}
		else if (ctx.AnchorType.IsReinforcementAnchor())
		{
			// Reinforcement anchors show F_t,Rd = A_s·f_ud. The f_ud value is computed locally by
			// GetReinforcementDesignUltimateStrength, and its description is the nested block from
			// GetGammaReinforcementFudBlock.
			formulasBlock.NewEquation(@"F_{t,Rd} = A_s \cdot f_{ud} =",
				ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =",
				ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
			formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit),
				AreaUnitStr, abk.GetString("AbTensile"));
			formulasBlock.AddNewExplanation("f_{ud} =",
				ToStr(GetReinforcementDesignUltimateStrength(ctx), ConverterType.ToStressUnit), StressUnitStr,
				GetGammaReinforcementFudBlock(ctx), isBlock: true);
		}

		// Flushes the queued explanation rows into the block. Every section method calls it after
		// its last AddNewExplanation and before GetFormulasBlock.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// Shared by straight anchors and by general anchors without valid custom tension data. It
	/// writes N_Rd,s = N_Rk,s/γMs against N_Ed, then N_Rk,s with an optional thread factor, then
	/// rows for c, A_s, f_uk and γMs into the caller's block. It does not flush; the caller does
	/// that.
	/// </summary>
	private void AddSteelTensionResistanceForStraightAnchor(BoltCheckResData ctx, string relation, FormulasBlock formulasBlock)
	{
		formulasBlock.NewEquation(@"N_{Rd,s} = \frac{N_{Rk,s}}{\gamma_{Ms}} =",
			ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =",
			ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
		// c enters the characteristic formula only when ThreadReductionFactor is not exactly 1.
		// With 0.85 the text reads "=c\cdot A_s \cdot f_{uk} =", with 1.0 the c is left out. The
		// comparison is exact double equality, so a value such as 0.9999999 still shows c.
		string c = ctx.ThreadReductionFactor != 1 ? "c" : string.Empty;
		formulasBlock.NewEquation(@"N_{Rk,s} =" + c + @"\cdot A_s \cdot f_{uk} =", ToStr(ctx.Nrks, ConverterType.ToForceUnit),
			ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("c =", ToStr(ctx.ThreadReductionFactor), null,
			abk.GetString("EN_ThreadReductionFactor"), false, isEquationPartBefore: ctx.ThreadReductionFactor != 1);
		formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit),
			AreaUnitStr, abk.GetString("AbTensile"));
		formulasBlock.AddNewExplanation("f_{uk} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("fuf"));
		formulasBlock.AddNewExplanation(@"\gamma_{Ms} =", ToStr(ctx.GammaMsTension_EN), null,
			GetGammaMsBlock(ctx), true);
	}
	
	/// <summary>
	/// Divides ConnectorFu by Gamma_M2_EN. For example, 500 MPa and 1.25 give 400 MPa. The
	/// reinforcement tension and shear sections both show this value as f_ud. Because this is
	/// double division, a zero Gamma_M2_EN gives infinity or NaN instead of throwing.
	/// </summary>
	private static double GetReinforcementDesignUltimateStrength(BoltCheckResData ctx)
	{
		var result = ctx.ConnectorFu / ctx.Gamma_M2_EN;
		return result;
	}

	/// <summary>
	/// Builds the HTML description for an f_ud row: the resource text, then a list holding the f_ud
	/// formula and, nested under it, rows for k, f_yk and γM2. Only strings are built here; the
	/// caller attaches the result to its block.
	/// </summary>
	private string GetGammaReinforcementFudBlock(BoltCheckResData ctx)
	{
		string gammaReinK = FormulasBlock.GetNewExplanation("k = ", ToStr(ctx.ReinforcementK), null, abk.GetString("EN_ReinK"), null, " ", true);

		string gammaReinFyk = FormulasBlock.GetNewExplanation("f_{yk} = ", ToStr(ctx.ConnectorFy, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("MaterialFykExplanation"), null, " ", true);

		string gammaM2 = FormulasBlock.GetNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null, abk.GetString("GammaM2_EN"), null, " ", true);


		// The formula line is given the lower-case "where" so that the nested rows read as its
		// definitions.
		string formulaForFudBlock = FormulasBlock.GetNewFormula(@"f_{ud} = \frac{k \cdot f_{yk}}{\gamma_{M2}}", abk.GetStringLower("Where"));

		// Nesting pattern used throughout: label text, then UlWrapper(formula +
		// LiWrapper(UlWrapper(rows))), so the input rows sit one list level below their formula.
		string result = abk.GetString("fuf") + FormulasBlock.UlWrapper(formulaForFudBlock + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(gammaReinK + gammaReinFyk + gammaM2)));

		return result;
	}
	
	/// <summary>
	/// Builds the description for γMs rows: the γMs = 1.2·f_uk/f_yk ≥ 1.4 formula with a nested
	/// f_yk row. f_uk is not repeated here because both callers already define it in their own
	/// explanation list. The γMs value itself comes from ctx, not from this formula.
	/// </summary>
	private string GetGammaMsBlock(BoltCheckResData ctx)
	{
		string formulaForGammaMsBlock = FormulasBlock.GetNewFormula(
			@"\gamma_{Ms} = " + ToStr(1.2, true) + @"\cdot \frac{f_{uk}}{f_{yk}} \ge" + ToStr(
				1.4, true), abk.GetStringLower("Where"));
		string fYkBlock = FormulasBlock.GetNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("fyf"), null, " ", true);
		
		string result = abk.GetString("EN_GammaMs") + FormulasBlock.UlWrapper(formulaForGammaMsBlock +
		                                                                           FormulasBlock.LiWrapper(
			                                                                           FormulasBlock.UlWrapper(
				                                                                           fYkBlock)));

		return result;
	}
	
	/// <summary>
	/// Concrete cone breakout in tension, checked for the anchor group listed in
	/// ListOfAncAnchorIDs. The load compared is FtAnc, the group force N_Ed,g. Under a single
	/// "Where" list it nests the definitions of N_Rk,c^0, A_c,N, A_c,N^0 and the ψ factors, each as
	/// its own HTML block.
	/// </summary>
	public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
	{
		// When the cone check itself failed, the caller gets an empty string and no part of this
		// section is emitted.
		if (ctx.ConcreteConeCheckInTensionFailed)
			return string.Empty;

		// Same pass/fail rule as the other sections: a cone unity check up to and including 1
		// prints ">=".
		string relation = ctx.UnityCheckConeTensionRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("TensionBreakoutRes"),
			CodeReferenceProvider.GetConcrete(ReferenceConcrete.anc));
		// A note naming the anchors in the group goes first, so the reader knows the equation
		// covers the group rather than this single anchor.
		formulasBlock.NewPlainHtml(
			CommonFormulas
				.GetNoteForGroupOfAnchors(abk.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs), true);
		formulasBlock.NewEquation("N_{Rd,c} = \\frac{N_{Rk,c}}{\\gamma_{Mc}} =", ToStr(ctx.ConeBreakoutResistance, ConverterType.ToForceUnit), ForceUnitStr, relation,
			"N_{Ed,g} =", ToStr(ctx.FtAnc, ConverterType.ToForceUnit), ForceUnitStr);
		// PSIMNCOEF is a text placeholder, not LaTeX; it must be replaced before the string is
		// used.
		string psiMN = @"N_{Rk,c}= N_{Rk,c}^0 \cdot \frac{A_{c,N}}{A_{c,N}^0} " +
		               @"\cdot \psi_{s,N} \cdot \psi_{re,N} \cdot \psi_{ec,N} PSIMNCOEF =";
		// Replacement trace: with PsiMN of 0 the product ends "\psi_{ec,N}  =", with any other
		// value it ends "\psi_{ec,N} \cdot \psi_{M,N} =". This inclusion test is separate from the
		// contact-type test that decides whether ψM,N gets its own explanation row.
		psiMN = psiMN.Replace("PSIMNCOEF", ctx.PsiMN != 0 ? @"\cdot \psi_{M,N}" : string.Empty);
		formulasBlock.NewEquation(psiMN, ToStr(ctx.Nrkc, ConverterType.ToForceUnit),
			ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("N_{Ed,g} =", ToStr(ctx.FtAnc, ConverterType.ToForceUnit), ForceUnitStr,
			abk.GetString("FtAnc"));

		// NrkcelBlock
		string HeffBlock =
			FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Heff, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("heff"), null, " ", true);
		// Both strings are assigned in each branch, so the later concatenation always has defined
		// values.
		string HeffPart, HeffReductionBlock;
		// With IsHeffReduced the h_ef formula shows the subtraction of h_eff,red, and a row for
		// the reduction is appended after h_emb, c_a,max and s_max. Otherwise the reduction row is
		// an empty string and adds nothing to the list.
		if (ctx.IsHeffReduced)
		{
			HeffPart = FormulasBlock.GetNewExplanation(
				"h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + ToStr(1.5, true) + "}, \\frac{s_{max}}{3})) - h_{eff,red} =",
				ToStr(ctx.Heff, ConverterType.ToLengthUnit), LengthUnitStr,
				abk.GetString("heff"), abk.GetStringLower("Where"), " ", true);
			HeffReductionBlock = FormulasBlock.GetNewExplanation("h_{eff,red} =", ToStr(ctx.HeffReduction, ConverterType.ToLengthUnit), 
				LengthUnitStr, abk.GetString("heffReduction"), null, " ", true);
		}
		else
		{
			HeffPart = FormulasBlock.GetNewExplanation(
				"h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + ToStr(1.5, true) + "}, \\frac{s_{max}}{3})) =",
				ToStr(ctx.Heff, ConverterType.ToLengthUnit), LengthUnitStr,
				abk.GetString("heff"), abk.GetStringLower("Where"), " ", true);
			HeffReductionBlock = string.Empty;
		}

		// h_emb, c_a,max and s_max are the inputs named in the h_ef formula, and they are listed
		// in that order beneath it.
		string HembBlock = FormulasBlock.GetNewExplanation("h_{emb} = ", ToStr(ctx.Hemb, ConverterType.ToLengthUnit),
			LengthUnitStr, abk.GetString("EmbedmentDepth"), null, " ", true);
		string caMaxBlock = FormulasBlock.GetNewExplanation("c_{a,max}= ", ToStr(ctx.CaMax, ConverterType.ToLengthUnit),
			LengthUnitStr, abk.GetString("caMax"), null, " ", true);
		string sMaxBlock = FormulasBlock.GetNewExplanation("s_{max}= ", ToStr(ctx.S_AncMax, ConverterType.ToLengthUnit),
			LengthUnitStr, abk.GetString("sMax"), null, " ", true);
		// HeffDefinition is the full h_ef formula with its inputs and is placed only inside the
		// N_Rk,c^0 block. The short value-only HeffBlock is reused under A_c,N^0, ψs,N, ψre,N,
		// ψec,N and ψM,N.
		string HeffDefinition = HeffPart + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(HembBlock + caMaxBlock + sMaxBlock + HeffReductionBlock));
		// NrkcelBlock

		// NrkcpartBlock
		string Nrkcparthtml = FormulasBlock.GetNewFormula(
			"N_{Rk,c}^0 = k_1 \\cdot \\sqrt{f_c'} \\cdot h_{ef}^{" + ToStr(1.5, true) + "}",
			abk.GetStringLower("Where"));
		
		// k1, f_c' and HeffDefinition together form the input list under N_Rk,c^0 =
		// k1·√f_c'·h_ef^1.5.
		string coeffK1 = FormulasBlock.GetNewExplanation("k_1 =", ToStr(ctx.CoeffK1ConeBreakOut), null,
			abk.GetString("coeffK1Nrkc"), null, " ", true);
		// The symbol printed is f_c', but the value is ctx.Fc, the same field the pull-out section
		// shows as f_ck.
		string Fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.ToStressUnit),
			StressUnitStr,
			abk.GetString("fc"), null, " ", true);

		// The resulting block becomes the description of the N_Rk,c^0 row, so the whole derivation
		// of N_Rk,c^0 sits under that single row.
		string Nrkcblock = abk.GetString("Nrkc") + FormulasBlock.UlWrapper(Nrkcparthtml +
		                                                                    FormulasBlock.LiWrapper(
			                                                                    FormulasBlock.UlWrapper(
				                                                                    coeffK1 +
				                                                                    Fc + HeffDefinition)));
		// NrkcpartBlock
		formulasBlock.AddNewExplanation("N_{Rk,c}^0 =", ToStr(ctx.Nrkc0, ConverterType.ToForceUnit),
			ForceUnitStr, Nrkcblock, isBlock: true);

		// AcpartBlock
		formulasBlock.AddNewExplanation("A_{c,N} =", ToStr(ctx.Acn, ConverterType.ToAreaUnit), AreaUnitStr,
			abk.GetString("Acn"));
		// A_c,N^0 = (3·h_ef)^2. For example, h_ef 200 mm gives 600² = 360000 mm². The row value is
		// ctx.Acn0.
		string Acn0Parthtml =
			FormulasBlock.GetNewFormula("A_{c,N}^0 = \\left( 3 \\cdot h_{ef} \\right)^2",
				abk.GetStringLower("Where"));

		string Acn0htmlblock = abk.GetString("Acn0") + FormulasBlock.UlWrapper(Acn0Parthtml +
		                                                                       FormulasBlock.LiWrapper(
			                                                                       FormulasBlock.UlWrapper(HeffBlock)));
		// AcpartBlock
		formulasBlock.AddNewExplanation("A_{c,N}^0 =", ToStr(ctx.Acn0, ConverterType.ToAreaUnit), AreaUnitStr,
			Acn0htmlblock, isBlock: true);

		// PsiSNPartblock
		string psiSnPart = FormulasBlock.GetNewFormula(
			"\\psi_{s,N} =" + ToStr(0.7, true) + "+" + ToStr(0.3, true) + "\\cdot \\frac{c}{" + ToStr(1.5, true) +
			"\\cdot h_{ef}} \\le 1",
			abk.GetStringLower("Where"));

		// c in ψs,N is CaMin, the smallest edge distance. Trace with c 150 and h_ef 200: 1.5·200 =
		// 300, 150/300 = 0.5, and 0.7 + 0.3·0.5 = 0.85. The row shows ctx.PsiSn, not this
		// recomputation.
		string cMin = FormulasBlock.GetNewExplanation("c=", ToStr(ctx.CaMin, ConverterType.ToLengthUnit),
			LengthUnitStr, abk.GetString("Cmin"), null, " ", true);
		string psiSnHtmlString = abk.GetString("psiSn") + FormulasBlock.UlWrapper(psiSnPart +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(cMin + HeffBlock)));
		// PsiSNPartblock
		formulasBlock.AddNewExplanation("\\psi_{s,N} =", ToStr(ctx.PsiSn), null, psiSnHtmlString, isBlock: true);

		// psiREBlock
		string psiRenPart = FormulasBlock.GetNewFormula(
			"\\psi_{re,N} =" + ToStr(0.5, true) + " + \\frac{h_{ef}}{200} \\le 1",
			abk.GetStringLower("Where"));

		// ψre,N = 0.5 + h_ef/200 ≤ 1 is shown with only the h_ef row nested, since h_ef is its
		// sole input.
		string psiRen = abk.GetString("psiRen") + FormulasBlock.UlWrapper(psiRenPart +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(HeffBlock)));
		// psiREBlock
		formulasBlock.AddNewExplanation(@"\psi_{re,N} =", ToStr(ctx.PsiRen), null, psiRen, isBlock: true);


		// PsiECNBlock
		string PsiEcNpartFormula =
			FormulasBlock.GetNewFormula(
				@"\psi_{ec,N} = \psi_{ecx,N} \cdot \psi_{ecy,N}",
				abk.GetStringLower("Where"));

		// ψecx,N = 1/(1 + 2·e_x,N/(3·h_ef)). Trace with e 60 and h_ef 200: 120/600 = 0.2, so the
		// factor is 1/1.2 ≈ 0.833. The y factor has the same form, and their product is ψec,N.
		string PsiEcNx = FormulasBlock.GetNewExplanation(
			"\\psi_{ecx,N} = \\frac{1}{1 + \\frac{2 \\cdot e_{x,N}}{3 \\cdot h_{ef}}} =",
			ToStr(ctx.PsiEcNx), null, abk.GetString("psiEcnX"), null, " ", true);
		string EccNx = FormulasBlock.GetNewExplanation("e_{x,N} =",
			ToStr(ctx.EccNx, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("eNx"), null, " ", true);

		string PsiEcNy = FormulasBlock.GetNewExplanation(
			"\\psi_{ecy,N} = \\frac{1}{1 + \\frac{2 \\cdot e_{y,N}}{3 \\cdot h_{ef}}} =",
			ToStr(ctx.PsiEcNy), null, abk.GetString("psiEcnY"), null, " ", true);
		string EccNy = FormulasBlock.GetNewExplanation("e_{y,N} =",
			ToStr(ctx.EccNy, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("eNy"), null, " ", true);

		// The x and y factors, their eccentricities and h_ef are nested under the product formula
		// in that order.
		string psiHtmlString = abk.GetString("psiEcn_AUS") +
		                       FormulasBlock.UlWrapper(PsiEcNpartFormula +
		                                               FormulasBlock.LiWrapper(
			                                               FormulasBlock.UlWrapper(PsiEcNx + EccNx
			                                                                                + PsiEcNy + EccNy +
			                                                                                HeffBlock)));
		// PsiECNBlock
		formulasBlock.AddNewExplanation("\\psi_{ec,N} =", ToStr(ctx.PsiEcn), null, psiHtmlString, isBlock: true);
		
		// PsiMN
		if (!ctx.BasePlateContactType.IsBasePlateContactGap())
		{
			// ψM,N = 2 − 2z/(3·h_ef) ≥ 1, with z read from ctx.LeverArm. Trace with z 300 and h_ef
			// 200: 600/600 = 1, so 2 − 1 = 1, which is right at the lower bound.
			string PsiMnpartFormula =
				FormulasBlock.GetNewFormula(
					"\\psi_{M,N} = 2 - \\frac{2 \\cdot z}{3 \\cdot h_{ef}} \\ge 1",
					abk.GetStringLower("Where"));
			string leverArm = FormulasBlock.GetNewExplanation("z =",
				ToStr(ctx.LeverArm, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("leverArm"), null, " ", true);


			string PsiMN = abk.GetString("psiMN") +
			               FormulasBlock.UlWrapper(PsiMnpartFormula +
			                                       FormulasBlock.LiWrapper(
				                                       FormulasBlock.UlWrapper(leverArm + HeffBlock)));

			formulasBlock.AddNewExplanation("\\psi_{M,N} =", ToStr(ctx.PsiMN), null, PsiMN, isBlock: true);
		}

		// TotalExplanation
		formulasBlock.AddNewExplanation("\\gamma_{Mc} =", ToStr(ctx.GammaMc_EN), null, abk.GetString("EN_GammaMc"));

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Selects the pull-out method. Hook and reinforcement anchors use the bond and
	/// anchorage-length derivation. Every other type that reaches this method uses the washer-plate
	/// bearing derivation, including circular, rectangular and headed stud anchors.
	/// </summary>
	public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
	{
		if (ctx.AnchorType.IsHookAnchor() || ctx.AnchorType.IsReinforcementAnchor())
		{
			return GetConcretePulloutResistanceForHookOrReinforcement(ctx);
		}
		else
		{
			return GetConcretePulloutResistanceForWasherPlate(ctx);
		}		
	}
	
	/// <summary>
	/// Bond-based pull-out for hook and reinforcement anchors. It shows N_Rd,p = A_a·σsd·l_b/l_bd,
	/// the design anchorage length against its minimum, and then nests the l_b,rqd derivation
	/// through f_bd, η1, η2 and f_ctd. Warnings about a short embedment or a hook's yield strength
	/// go before the equations.
	/// </summary>
	private string GetConcretePulloutResistanceForHookOrReinforcement(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckConcretePullOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		// Second relation, printed between l_bd and l_b,min. Trace: a minimum of 200 and a
		// design length of 400 give 0.5, which prints ">=". A zero design length makes the
		// double division infinity or NaN; both fail the test, so "<" is printed.
		string anchorageLengthRatioRelation = ctx.AnchorageLengthMinimum / ctx.AnchorageLengthDesign <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("PulloutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.kot));
		// The warning appears when the embedment depth Hemb is shorter than the design anchorage
		// length. The equations are still shown afterwards.
		if (ctx.Hemb < ctx.AnchorageLengthDesign)
		{
			formulasBlock.NewPlainHtml(WarningMessageForHookedAnchorDesignLength(ctx), true);
		}

		if (ctx.AnchorType.IsHookAnchor())
		{
			// This limit applies only to hook anchors. It is compared directly with ConnectorFy,
			// so it is in the same units as that field. The warning prints it through the
			// stress-unit converter.
			double connectorFyLimit = 3e8;
			if (ctx.ConnectorFy > connectorFyLimit)
			{
				formulasBlock.NewPlainHtml(WarningMessageForHookedAnchorMaximumYieldStrength(connectorFyLimit), true);
			}
		}

		// NRDP
		formulasBlock.NewEquation(@"N_{Rd,p} = A_{a} \cdot \sigma_{sd} \cdot \frac{l_{b}}{l_{bd}} =",
			ToStr(ctx.ConcretePullOutResistance, ConverterType.ToForceUnit), ForceUnitStr, relation,
			"N_{Ed} =", ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);

		// SigmaSD
		if (ctx.AnchorType.IsReinforcementAnchor())
		{
			// The σsd formula text depends on the anchor type, but both branches print the same
			// field, DesignStressOfAnchor.
			formulasBlock.NewEquation(@"\sigma_{sd} = \frac{k \cdot f_{yk}}{\gamma_{M2}} = ",
				ToStr(ctx.DesignStressOfAnchor, ConverterType.ToStressUnit), StressUnitStr);
		}
		else if (ctx.AnchorType.IsHookAnchor())
		{
			formulasBlock.NewEquation(@"\sigma_{sd} = \frac{c \cdot k_{2} \cdot f_{ub}}{\gamma_{M2}} =",
				ToStr(ctx.DesignStressOfAnchor, ConverterType.ToStressUnit), StressUnitStr);
		}

		// lbdplb
		formulasBlock.NewEquation(@"l_{bd} = \alpha_{1} \cdot \alpha_{2} \cdot \alpha_{3} \cdot \alpha_{4} \cdot \alpha_{5} \cdot l_{b,rqd} =",
			ToStr(ctx.AnchorageLengthDesign, ConverterType.ToLengthUnit), LengthUnitStr, 
			anchorageLengthRatioRelation, " l_{b,min} = ", ToStr(ctx.AnchorageLengthMinimum, ConverterType.ToLengthUnit),
			LengthUnitStr, false);
		
		// From here on, rows go into the queued list that GetExplanations flushes at the end of
		// the method.
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("A_{a} =", ToStr(ctx.ConnectorGrossArea, ConverterType.ToAreaUnit), AreaUnitStr, abk.GetString("Ase"));
		formulasBlock.AddNewExplanation("\\sigma_{sd} =", ToStr(ctx.DesignStressOfAnchor, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("DesignStressOfAnchor"));
		// l_b is shown as Hemb, the embedment depth, so the ratio l_b/l_bd in N_Rd,p compares the
		// actual depth with the design length.
		formulasBlock.AddNewExplanation("l_{b} =", ToStr(ctx.Hemb, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("EmbedmentDepth"));
		formulasBlock.AddNewExplanation("l_{bd} =", ToStr(ctx.AnchorageLengthDesign, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("AnchorageLengthDesign"));
		formulasBlock.AddNewExplanation(@"\phi =", ToStr(ctx.ConnectorDiameter, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("AnchorDiameter"));
		// a and c1 are built only as strings, to be nested under c_d = min(a/2, c1). Trace: a 100
		// and c1 40 give min(50, 40) = 40. The row itself shows Coefficient_cd_EN.
		string acExplanation = FormulasBlock.GetNewExplanation("a =", ToStr(ctx.ClearDistanceBetweenAnchors, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("ClearDistanceBetweenAnchors"), null, " ", true);;
		string c1Block = FormulasBlock.GetNewExplanation("c_{1} =", ToStr(ctx.ClearDistanceToConcreteBlockEdge, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("ClearDistanceToConcreteBlockEdge"), null, " ", true);;
		string cdFormula = FormulasBlock.GetNewFormula(@"c_{d} = \min( \frac{a}{2} ; c_{1} )", abk.GetStringLower("Where"));
		string htmlblock = abk.GetString("AdequateCover") + FormulasBlock.UlWrapper(cdFormula +
																			  FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(acExplanation + c1Block)));

		formulasBlock.AddNewExplanation("c_{d} =", ToStr(ctx.Coefficient_cd_EN, ConverterType.ToLengthUnit), LengthUnitStr, htmlblock, isBlock: true);

		// Alpha1
		string moreThan = FormulasBlock.GetNewFormula(@"c_{d} > 3 \phi \rightarrow \alpha_{1} = " + ToStr(0.7, true));
		string lessThan = FormulasBlock.GetNewFormula(@"c_{d} \leq 3 \phi \rightarrow \alpha_{1} = " + ToStr(1.0, true));
		string AnchorageLengthCoefficientAlpha1 = abk.GetString("CoefficientForAnchorageLength_alpha1_EN") +
			FormulasBlock.UlWrapper(moreThan + lessThan);
		// Indexes 0 to 4 of CoefficientsAlphaForDesignAnchorageLength_EN map in order to α1
		// through α5, so the collection must hold at least five entries.
		formulasBlock.AddNewExplanation("\\alpha_{1} =", ToStr(ctx.CoefficientsAlphaForDesignAnchorageLength_EN[0]),
			null, AnchorageLengthCoefficientAlpha1, isBlock: true);

		// Alpha2
		string AnchorageLengthCoefficientAlpha2 = abk.GetString("CoefficientForAnchorageLength_alpha2_EN") +
			FormulasBlock.UlWrapper(FormulasBlock.GetNewFormula(ToStr(0.7, true) + @"\leq \alpha_{2} = (" + ToStr(1.0, true) + " - " + ToStr(0.15, true) + " \\frac{c_{d} - 3 \\phi}{\\phi}) \\leq" + ToStr(1.0, true)));
		// The α2 row shows a bounded formula, 0.7 ≤ α2 ≤ 1.0. The value printed is index 1 of the
		// coefficient collection.
		formulasBlock.AddNewExplanation("\\alpha_{2} =", ToStr(ctx.CoefficientsAlphaForDesignAnchorageLength_EN[1]),
			null, AnchorageLengthCoefficientAlpha2, isBlock: true);


		// CoeffAlpha 3 4 5
		formulasBlock.AddNewExplanation("\\alpha_{3} =", ToStr(ctx.CoefficientsAlphaForDesignAnchorageLength_EN[2]),
			null, abk.GetString("CoefficientForAnchorageLength_alpha3_EN"));
		// α3 to α5 get plain text descriptions with no formula.
		formulasBlock.AddNewExplanation("\\alpha_{4} =", ToStr(ctx.CoefficientsAlphaForDesignAnchorageLength_EN[3]),
			null, abk.GetString("CoefficientForAnchorageLength_alpha4_EN"));
		formulasBlock.AddNewExplanation("\\alpha_{5} =", ToStr(ctx.CoefficientsAlphaForDesignAnchorageLength_EN[4]),
			null, abk.GetString("CoefficientForAnchorageLength_alpha5_EN"));

		// f_ctd = α_ct·f_ctk,0,05/γC, with its three inputs nested under it. The resulting block
		// is later nested inside the l_b,rqd derivation.
		string fctdPart = FormulasBlock.GetNewExplanation(@"f_{ctd} = \frac{\alpha_{ct} f_{ctk,0,05}}{\gamma_{C}} = ",
			ToStr(ctx.DesignConcreteTensileStrength, ConverterType.ToStressUnit), StressUnitStr,
				abk.GetString("DesignConcreteTensileStrength"), null, " ", true);

		// α_ct is printed as a fixed 1.0 rather than read from ctx.
		string alphaCtBlock = FormulasBlock.GetNewExplanation(@"\alpha_{ct} =", ToStr(1.0), null,
			 abk.GetString("Coefficient_alphaCt_EN"), null, " ", true);
		string fctkBlock = FormulasBlock.GetNewExplanation(@"f_{ctk,0,05} =",
			ToStr(ctx.AxialTensileStrength5Quantile, ConverterType.ToStressUnit), StressUnitStr,
				abk.GetString("AxialTensileStrength5Quantile"), null, " ", true);
		// γC shows GammaC_EN but takes its description from the same EN_GammaMc resource key used
		// for γMc rows.
		string gammaCBlock = FormulasBlock.GetNewExplanation(@"\gamma_{C} =", ToStr(ctx.GammaC_EN), null, abk.GetString("EN_GammaMc"), null, " ", true);

		string blockExplanation = fctdPart + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaCtBlock + fctkBlock + gammaCBlock));

		// This is empty only when neither anchor-type branch matches. This private method is
		// reached only through the hook-or-reinforcement test in
		// GetConcretePulloutResistanceFormula, so one branch always replaces the empty value.
		string eta1Eta2 = string.Empty;

		if (ctx.AnchorType.IsReinforcementAnchor())
		{
			eta1Eta2 = FormulasBlock.GetNewExplanation(@"f_{bd} = " + ToStr(2.25, true) + @"\eta_{1} \eta_{2} f_{ctd} = ",
				ToStr(ctx.UltimateBondStress, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("DesignUltimateBondStress"), null, " ", true);
		}
		else if (ctx.AnchorType.IsHookAnchor())
		{
			// Hook anchors show f_bd halved, with a note appended to the description. The printed
			// value is still UltimateBondStress in both cases.
			eta1Eta2 = FormulasBlock.GetNewExplanation(@"f_{bd} = \frac{" + ToStr(2.25, true) + @"\eta_{1} \eta_{2} f_{ctd}}{2} = ",
                ToStr(ctx.UltimateBondStress, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("DesignUltimateBondStress") + " (" + abk.GetString("AssumedHalfThatOfRibbedReinforcement") + ")", null, " ", true);
		}

		string Eta1Block = FormulasBlock.GetNewExplanation(@"\eta_{1} =", ToStr(ctx.Coefficient_eta1_EN), null, abk.GetString("Coefficient_eta1_EN"), null, " ", true);
		// The two length constants in the η2 formula pass through the length converter, so they
		// print in the report's length unit like the other lengths.
		string Eta2Block = FormulasBlock.GetNewExplanation(@"\eta_{2} = \min ( " + ToStr(1.0, true) + @" ; \frac{" + ToStr(0.132, ConverterType.ToLengthUnit) + " - \\phi}{" + ToStr(0.1, ConverterType.ToLengthUnit) + "} ) =",
			ToStr(ctx.Coefficient_eta2_EN), null, abk.GetString("Coefficient_eta2_EN"), null , " ", true);

		// f_bd and its η1 and η2 rows form one nested block, which is then placed alongside the
		// f_ctd block under l_b,rqd.
		string eta1Eta2Htmlblock = eta1Eta2 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(Eta1Block + Eta2Block));

		//LocalbondstrenghtofreqRoundBar

		string lboundReqFormula = FormulasBlock.GetNewFormula(@"l_{b,rqd} = (\frac{\phi}{4}) (\frac{\sigma_{sd}}{f_{bd}})", abk.GetStringLower("Where"));


		// Nesting order under l_b,rqd = (φ/4)·(σsd/f_bd): first f_bd with η1 and η2, then f_ctd
		// with its inputs. Trace: φ 20, σsd 400 and f_bd 2 give 5·200 = 1000.
		string localbondblock = abk.GetString("AnchorageLengthRequired") + FormulasBlock.UlWrapper(lboundReqFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eta1Eta2Htmlblock + blockExplanation))); ;

		formulasBlock.AddNewExplanation("l_{b,rqd}=", ToStr(ctx.AnchorageLengthRequired, ConverterType.ToLengthUnit), LengthUnitStr, localbondblock, isBlock: true);

		// l_b,min is the larger of 0.3·l_b,rqd, 10φ and a fixed length shown in the report's
		// length unit. Trace: l_b,rqd 1000 and φ 20 give 300 and 200, and the larger of those and
		// the fixed length governs.
		string lbMinFormula = FormulasBlock.GetNewFormula("l_{b,min} = \\max( " + ToStr(0.3, true) + " l_{b,rqd} ; 10 \\phi ; " + ToStr(0.1, ConverterType.ToLengthUnit) + " )");
		string lBmin = abk.GetString("AnchorageLengthMinimum") + FormulasBlock.UlWrapper(lbMinFormula);

		formulasBlock.AddNewExplanation("l_{b,min} =", ToStr(ctx.AnchorageLengthMinimum, ConverterType.ToLengthUnit), LengthUnitStr, lBmin, isBlock: true);

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// The design anchorage length is formatted with its unit and inserted into the resource
	/// template through string.Format, so the template's first placeholder receives it.
	/// </summary>
	private string WarningMessageForHookedAnchorDesignLength(BoltCheckResData ctx)
	{
		string anchorageLengthDesign = $"{ToStr(ctx.AnchorageLengthDesign, ConverterType.ToLengthUnit)} {LengthUnitStr}";
		string warningMessage = FormulasBlock.ToBold(abk.GetString("Warning")) + ": " + string.Format(abk.GetString("AnchorageLengthShouldBeAtLeastValueToEnsureSteelFailureModeThatFacilitatesPlasticDesign"), anchorageLengthDesign);
		return warningMessage;
	}

	/// <summary>
	/// Same pattern as the length warning, but it shows the yield limit in stress units and appends
	/// the steel code reference in parentheses.
	/// </summary>
	private string WarningMessageForHookedAnchorMaximumYieldStrength(double connectorYieldStrengthLimit)
	{
		string connectorYieldStrength = $"{ToStr(connectorYieldStrengthLimit, ConverterType.ToStressUnit)} {StressUnitStr}";
		string codeReference = CodeReferenceProvider.GetSteel(ReferenceSteel.Eurocode3_1_8_2005_3_6_4_1);
		string warningMessage = FormulasBlock.ToBold(abk.GetString("Warning")) + ": " + string.Format(abk.GetString("AnchorYieldStrengthSouhlBeAtMostValue"), connectorYieldStrength) + $" ({codeReference})";
		return warningMessage;
	}

	/// <summary>
	/// Bearing pull-out for washer plates and all other non-hook, non-reinforcement types: N_Rk,p =
	/// k2·A_h·f_ck. The A_h derivation depends on the washer shape. A type that is neither
	/// circular/headed-stud nor rectangular gets an A_h row with no description.
	/// </summary>
	private string GetConcretePulloutResistanceForWasherPlate(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckConcretePullOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("PulloutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.tran));
		formulasBlock.NewEquation("N_{Rd,p} = \\frac{N_{Rk,p}}{\\gamma_{Mc}} =",
			ToStr(ctx.ConcretePullOutResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed} =", ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
		
		formulasBlock.NewEquation("N_{Rk,p} = k_2 \\cdot A_h \\cdot f_{ck} =",
			ToStr(ctx.Nrkp, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("k_2 =", ToStr(ctx.CoeffK2PullOut), null,
			abk.GetString("EN_CoeffK2PullOut"));
		// d_h is shown with its limit ≤ 6·t_h + d, and rows for t_h and d are nested under it. The
		// whole piece is then nested under the circular A_h formula.
		string kqompi3 = FormulasBlock.GetNewConstrainedExplanation("d_h =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, "\\le 6 \\cdot t_h + d", abk.GetString("WasherSize"), abk.GetStringLower("Where"), " ");
		string ath =
			FormulasBlock.GetNewExplanation("t_h \\ge \\frac{d_h - d}{6} =", ToStr(ctx.WasherThickness, ConverterType.ToThicknessUnit),
				ThicknessUnitStr, abk.GetString("ThHead"), null, " ", true);
		string dblock = FormulasBlock.GetNewExplanation("d=", ToStr(ctx.ConnectorDiameter, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, abk.GetString("ShankDiameter"), null, " ", true);

		string kqompi3part = kqompi3 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ath + dblock));

		// Only the shape branches assign and read this, so it never needs a default.
		string ahhtml;
		string ahstartblock = string.Empty;

		// Circular washers and headed studs use the annulus area. Trace: d_h 40 and d 20 give
		// π/4·(1600 − 400) ≈ 942.5. The printed value is ctx.Ah.
		if (ctx.AnchorType.IsCircularWasherPlateOrHeadedStudAnchor())
		{
			ahhtml = FormulasBlock.GetNewFormula(
				@"A_h = \frac{\pi}{4} \cdot \left( d_h^2 - d^2 \right)",
				abk.GetStringLower("Where"));
			ahstartblock = abk.GetString("Ah") + FormulasBlock.UlWrapper(ahhtml + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(kqompi3part)));
		}
		else if (ctx.AnchorType.IsRectangularWasherPlateAnchor())
		{
			// Rectangular washers use a square minus the hole. Trace: a_wp 50 and d 20 give 2500 −
			// 314.2 ≈ 2185.8. Here the side length goes through the length converter, while d_h
			// above goes through the thickness converter.
			ahhtml = FormulasBlock.GetNewFormula(
				@"A_h = a_{wp}^2 - \frac{\pi}{4} \cdot d^2",
				abk.GetStringLower("Where"));
			string rectWasherSize = FormulasBlock.GetNewExplanation("a_{wp} =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("rectWasherSize"), null, " ", true);
			ahstartblock = abk.GetString("Ah") + FormulasBlock.UlWrapper(ahhtml + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rectWasherSize + dblock)));
		}
		
		// This row's description is empty when the anchor type matches neither shape branch.
		formulasBlock.AddNewExplanation("A_h=", ToStr(ctx.Ah, ConverterType.ToAreaUnit), AreaUnitStr, ahstartblock, isBlock: true);
		formulasBlock.AddNewExplanation("f_{ck} =", ToStr(ctx.Fc, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("fc"));
		formulasBlock.AddNewExplanation("\\gamma_{Mc} =", ToStr(ctx.GammaMc_EN), null, abk.GetString("EN_GammaMc"));

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Concrete blow-out section. It is checked only for anchors named in ListOfBlowOutAnchorIDs;
	/// other anchors get a short not-performed note instead of the derivation. The derivation nests
	/// N_Rk,cb^0, A_c,Nb^0 and the ψ factors under one "Where" list.
	/// </summary>
	public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
	{
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("BlowoutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.bp));

		// A null list or a list without this anchor's Id leads to the note-only section. The null
		// test comes first, so Contains is never called on null.
		if (ctx.ListOfBlowOutAnchorIDs == null || !ctx.ListOfBlowOutAnchorIDs.Contains(ctx.Id))
		{
			formulasBlock.NewPlainHtml(abk.GetString("BlowOutCheckNotPerformedInfo"), true);
			formulasBlock.GetExplanations();
			// The early exit flushes explanations and adds two blank lines before returning, so
			// the note is spaced out like a full section.
			formulasBlock.NewBlankLine(2);
			return formulasBlock.GetFormulasBlock();
		}
		
		// The pass/fail sign uses UnityCheckConcreteEdgefailureRes. The concrete interaction
		// section lists this same field as the blow-out ratio N_Ed/N_Rd,cb.
		string relation = ctx.UnityCheckConcreteEdgefailureRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(abk.GetString("BlowOutGroupCheck"), ctx.ListOfBlowOutAnchorIDs), true);
		formulasBlock.NewEquation("N_{Rd,cb} = \\frac{N_{Rk,cb}}{\\gamma_{Mc}} =",
			ToStr(ctx.ConcreteEdgeFailureResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, "N_{Ed,g} =", ToStr(ctx.FtBlowOut, ConverterType.ToForceUnit),
			ForceUnitStr);
		
		formulasBlock.NewEquation(@"N_{Rk,cb} = N_{Rk,cb}^0 \cdot \frac{A_{c,Nb}}{A_{c,Nb}^0}
									\cdot \psi_{s,Nb} \cdot \psi_{g,Nb} \cdot \psi_{ec,Nb} =",
			ToStr(ctx.Nrkcb, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("N_{Ed,g} =", ToStr(ctx.FtBlowOut, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("FtAnc"));
		string kqompi3 = FormulasBlock.GetNewConstrainedExplanation("d_h =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, "\\le 6 \\cdot t_h + d", abk.GetString("WasherSize"), abk.GetStringLower("Where"), " ");
		string ath =
			FormulasBlock.GetNewExplanation("t_h \\ge \\frac{d_h - d}{6} =", ToStr(ctx.WasherThickness, ConverterType.ToThicknessUnit),
				ThicknessUnitStr, abk.GetString("ThHead"), null, " ", true);
		string dblock = FormulasBlock.GetNewExplanation("d=", ToStr(ctx.ConnectorDiameter, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, abk.GetString("ShankDiameter"), null, " ", true);

		string kqompi3part = kqompi3 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ath + dblock));

		// Unlike the pull-out section, ahhtml here is a complete explanation label ending in "=",
		// and it becomes the A_h row nested inside N_Rk,cb^0. For shapes matching neither branch,
		// both strings stay empty and the A_h row prints with a blank label.
		string ahhtml = string.Empty;
		string ahstartblock = string.Empty;

		if (ctx.AnchorType.IsCircularWasherPlateOrHeadedStudAnchor())
		{
			ahhtml = @"A_h = \frac{\pi}{4} \cdot \left( d_h^2 - d^2 \right) =";
			ahstartblock = abk.GetString("Ah") + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(kqompi3part));            	
		}
		else if (ctx.AnchorType.IsRectangularWasherPlateAnchor())
		{
			ahhtml = @"A_h = a_{wp}^2 - \frac{\pi}{4} \cdot d^2 =";
			string rectWasherSize = FormulasBlock.GetNewExplanation("a_{wp} =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("rectWasherSize"), null, " ", true);
			ahstartblock = abk.GetString("Ah") + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rectWasherSize + dblock));
		}
		
		// NrkcbpartBlock
		string Nrkbcparthtml = FormulasBlock.GetNewFormula(
			@"N_{Rk,cb}^0 = k_5 \cdot c_1 \cdot \sqrt{A_h} \cdot \sqrt{f_c'}",
			abk.GetStringLower("Where"));

		// k5, c1, A_h and f_c' are the inputs listed under N_Rk,cb^0 = k5·c1·√A_h·√f_c'.
		string coeffK5 = FormulasBlock.GetNewExplanation("k_5=", ToStr(ctx.CoeffK5),
			null,
			abk.GetString("coeffK5Nrkcb"), null, " ", true);
		// c1blowout is reused in the A_c,Nb^0, ψs,Nb, ψg,Nb and ψec,Nb blocks, so c1 is defined
		// wherever it appears.
		string c1blowout = FormulasBlock.GetNewExplanation("c_1=", ToStr(ctx.C1blowOut, ConverterType.ToLengthUnit), LengthUnitStr,
			abk.GetString("c1"), null, " ", true);
		string blowoutAh = FormulasBlock.GetNewExplanation(ahhtml, ToStr(ctx.Ah, ConverterType.ToAreaUnit),
			AreaUnitStr, ahstartblock, null, " ", true);
		string FcBlowOut = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.ToStressUnit),
			StressUnitStr,
			abk.GetString("fc"), null, " ", true);

		string NrkcbBlockblow = abk.GetString("Nrkcb0") + FormulasBlock.UlWrapper(Nrkbcparthtml +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(coeffK5 + c1blowout + blowoutAh + FcBlowOut)));
		// NrkcbpartBlock
		formulasBlock.AddNewExplanation("N_{Rk,cb}^0 =", ToStr(ctx.Nrkcb0, ConverterType.ToForceUnit),
			ForceUnitStr, NrkcbBlockblow, isBlock: true);

		// AcpartBlock
		formulasBlock.AddNewExplanation("A_{c,Nb} =", ToStr(ctx.Acnb, ConverterType.ToAreaUnit), AreaUnitStr,
			abk.GetString("Ancb"));
		// A_c,Nb^0 = (4·c1)^2. Trace: c1 100 gives 400² = 160000.
		string Acn0Parthtml =
			FormulasBlock.GetNewFormula("A_{c,Nb}^0 = \\left( 4 \\cdot c_1  \\right)^2",
				abk.GetStringLower("Where"));

		string Acn0htmlblock = abk.GetString("Ancb0") + FormulasBlock.UlWrapper(Acn0Parthtml +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1blowout)));
		// AcpartBlock
		formulasBlock.AddNewExplanation("A_{c,Nb}^0 =", ToStr(ctx.Acnb0, ConverterType.ToAreaUnit), AreaUnitStr,
			Acn0htmlblock, isBlock: true);

		// PsiSNPartblock
		string psiSnPart = FormulasBlock.GetNewFormula(
			@"\psi_{s,N} =" + ToStr(0.7, true) + "+" + ToStr(0.3, true) + @"\cdot \frac{c_2}{2 \cdot c_1} \le 1",
			abk.GetStringLower("Where"));

		// The ψs formula for blow-out uses c2/(2·c1). Trace with c2 100 and c1 100: 0.7 + 0.3·0.5
		// = 0.85. The formula text is labelled ψs,N while the row is ψs,Nb.
		string c2blowout =
			FormulasBlock.GetNewExplanation("c_2=", ToStr(ctx.C2blowOut, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("c2"), null,
				" ", true);
		string psiSnHtmlString = abk.GetString("psiSn") + FormulasBlock.UlWrapper(psiSnPart +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1blowout + c2blowout)));

		// PsiSNPartblock
		formulasBlock.AddNewExplanation("\\psi_{s,Nb} =", ToStr(ctx.PsiSnb), null, psiSnHtmlString, isBlock: true);
	    
		// PsiGNb
		string psiGNbPart = FormulasBlock.GetNewFormula(
			@"\psi_{g,Nb} = \sqrt{n} + \left( 1 - \sqrt{n} \right)
								\cdot \frac{s_2}{4 \cdot c_1} \ge 1",
			abk.GetStringLower("Where"));

		// ψg,Nb = √n + (1 − √n)·s2/(4·c1) ≥ 1. Trace with n 4, s2 200 and c1 100: 2 + (−1)·0.5 =
		// 1.5. n goes through the number converter rather than a unit converter.
		string nGnb = FormulasBlock.GetNewExplanation("n=", ToStr(ctx.NblowOut, ConverterType.ToNumber),
			null, abk.GetString("nBlowOut"), null, " ", true);
		string s2blowout =
			FormulasBlock.GetNewExplanation("s_2=", ToStr(ctx.SblowOut, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("sMax"), null,
				" ", true);
		string psiGNbHtmlString = abk.GetString("psiGnb") + FormulasBlock.UlWrapper(psiGNbPart +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nGnb + s2blowout + c1blowout)));
		
		// PsiGNb
		formulasBlock.AddNewExplanation("\\psi_{g,Nb} =", ToStr(ctx.PsiGnb), null, psiGNbHtmlString, isBlock: true);

		// PsiECNBlock
		string PsiEcNpartFormulablow =
			FormulasBlock.GetNewFormula(
				@"\psi_{ec,Nb} = \frac{1}{1 + \frac{2 \cdot e_N}{4 \cdot c_1}} \le 1",
				abk.GetStringLower("Where"));

		// ψec,Nb = 1/(1 + 2·e_N/(4·c1)). Trace with e_N 50 and c1 100: 100/400 = 0.25, giving 0.8.
		string oneEcnx = FormulasBlock.GetNewExplanation("e_N =",
			ToStr(ctx.EccNb, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("eN"), null, " ", true);

		string psiHtmlStringblowout = abk.GetString("psiEcn_AUS") +
		                              FormulasBlock.UlWrapper(PsiEcNpartFormulablow +
		                                                      FormulasBlock.LiWrapper(
			                                                      FormulasBlock.UlWrapper(oneEcnx +
			                                                                              c1blowout)));


		// PsiECNBlock
		formulasBlock.AddNewExplanation("\\psi_{ec,Nb} =", ToStr(ctx.PsiEcnb), null, psiHtmlStringblowout, isBlock: true);

		// TotalExplanation
		formulasBlock.AddNewExplanation("\\gamma_{Mc} =", ToStr(ctx.GammaMc_EN), null, abk.GetString("EN_GammaMc"));
		
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// Selects the steel shear layout from the anchor type and, for straight anchors, the
	/// base-plate contact. Anchors in gap contact, or on mortar with a grout thickness (which the
	/// calculator checks with the lever arm), use the lever-arm form; all others use the pure
	/// shear form. Types that match no branch return an empty string.
	/// </summary>
	public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
	{
		if (ctx.AnchorType.IsStraightAnchor())
		{
			// Every other contact type takes the pure shear form.
			if (ctx.BasePlateContactType != BasePlateContactType.gap && !ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
			{
				return GetAnchorSteelShearResistanceFormulaForStraightAnchor(ctx);
			}
			else
			{
				return GetAnchorSteelShearResistanceFormulaForStraightAnchorWithLeverArm(ctx);
			}
		}
		else if (ctx.AnchorType.IsGeneralAnchor())
		{
			// General anchors with valid custom shear data get the one-line result. Otherwise they
			// fall back to the straight pure-shear form, whatever their contact type.
			if (ctx.GeneralAnchorCheckResData.AreCustomPropertiesSpecified && ctx.GeneralAnchorCheckResData.IsValidShear)
			{
				return GetAnchorSteelShearResistanceFormulaForGeneralAnchor(ctx);
			}
			else
			{
				return GetAnchorSteelShearResistanceFormulaForStraightAnchor(ctx);
			}
		}
		else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
		{
			return GetAnchorSteelShearResistanceFormulaForWasherPlateOrHookAnchor(ctx);
		}
		else if (ctx.AnchorType.IsHeadedStudAnchor())
		{
			return GetAnchorSteelShearResistanceFormulaForHeadedStudAnchor(ctx);
		}
		else if (ctx.AnchorType.IsReinforcementAnchor())
		{
			return GetAnchorSteelShearResistanceFormulaForReinforcementAnchor(ctx);
		}
		return String.Empty;
	}
	
	/// <summary>
	/// Pure steel shear. V_Rk,s = k7·V_Rk,s^0 and V_Rk,s^0 = k6·A_s·f_uk. k7 is explained through
	/// the bolt elongation A against a threshold of 0.08. For example, A = 0.12 selects 1.0 and A =
	/// 0.05 selects 0.8; the printed k7 comes from ctx.CoeffK7.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForStraightAnchor(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		string codeReference = AnchorsHelper.GetEuropeanShearResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("ShearRes"), codeReference);
		formulasBlock.NewEquation(@"V_{Rd,s} = \frac{V_{Rk,s}}{\gamma_{Ms}} =",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation, "V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);

		formulasBlock.NewEquation(@"V_{Rk,s} = k_7 \cdot V_{Rk,s}^0 =", ToStr(ctx.Vrks, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		// The alignment ampersands in the cases environment are HTML-escaped because the formula
		// text ends up inside HTML.
		string k7Formula = FormulasBlock.GetNewFormula(@"k_7 = \begin{cases}" + ToStr(0.8, true) + @" , &amp;A \lt" +
		                                               ToStr(0.08, true) + @"\\ 1.0, &amp;A \ge" + ToStr(0.08, true) +
		                                               @"\end{cases}", abk.GetStringLower("Where"));
		string elongationScrue = FormulasBlock.GetNewExplanation("A =", ToStr(ctx.BoltElongation), null, abk.GetString("BoltElongation"), null, " ", true);
		string k7html = abk.GetString("EN_CoeffK7") + FormulasBlock.UlWrapper(k7Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(elongationScrue)));

		formulasBlock.AddNewExplanation("k_7 =", ToStr(ctx.CoeffK7), null, k7html, isBlock: true);

		// The shear area and its description are chosen by the same flag. A thread in the shear
		// plane gives the tensile area, otherwise the gross area is used.
		double shearResistanceArea = GetBoltTensileArea(ctx);
		string shearResistanceAreaExplanation = GetBoltTensileAreaExplanation(ctx);
		string vrks0Formula = FormulasBlock.GetNewFormula(@"V_{Rk,s}^0 = k_6 \cdot A_s \cdot f_{uk}", abk.GetStringLower("Where"));
		string k6 = FormulasBlock.GetNewExplanation(@"k_6=", ToStr(ctx.CoeffK6), null, abk.GetString("EN_CoeffK6"), null, " ", true);
		string As = FormulasBlock.GetNewExplanation(@"A_s=", ToStr(shearResistanceArea, ConverterType.ToAreaUnit), AreaUnitStr,
			shearResistanceAreaExplanation, null, " ", true);
		string Fut = FormulasBlock.GetNewExplanation(@"f_{uk}=", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("fu"), null, " ", true);

		string Vrksft = abk.GetString("Vrks0") + FormulasBlock.UlWrapper(vrks0Formula +
		                                                                 FormulasBlock.LiWrapper(
			                                                                 FormulasBlock.UlWrapper(
				                                                                 k6 + As + Fut)));

		formulasBlock.AddNewExplanation("V_{Rk,s}^0 =", ToStr(ctx.Vrks0, ConverterType.ToForceUnit), ForceUnitStr,
			Vrksft, isBlock: true);
		formulasBlock.AddNewExplanation(@"\gamma_{Ms}=", ToStr(ctx.GammaMsShear_EN), null, abk.GetString("EN_GammaMs"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}	
	
	/// <summary>
	/// Steel shear with a lever arm, used for straight anchors in gap contact or on grout. V_Rk,s =
	/// α_M·M_Rk,s/l_a, where M_Rk,s is M_Rk,s^0 reduced by the tension ratio. Trace: M_Rk,s^0 of
	/// 500 with N_Ed/N_Rd,s of 0.4 gives 500·0.6 = 300.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForStraightAnchorWithLeverArm(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		// This form uses a fixed concrete-code reference rather than the per-type shear reference
		// used by the other shear layouts.
		formulasBlock.NewHeader(abk.GetString("ShearRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eurocode2_3_2004_3_9_2_3_b_c));
		formulasBlock.NewEquation(@"V_{Rd,s} = \frac{V_{Rk,s}}{\gamma_{Ms}} =",
			ToStr(ctx.BoltShearResistanceAnchorLeverArm, ConverterType.ToForceUnit), ForceUnitStr, relation, "V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewEquation(@"V_{Rk,s} = \frac{\alpha_M \cdot M_{Rk,s}}{l_a} =",
			ToStr(ctx.Vrks, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation(@"\alpha_M =", ToStr(ctx.AlphaM), null,
			abk.GetString("EN_AlphaM"), false);
		// N_Ed and N_Rd,s are nested under the reduction formula so that the tension ratio can be
		// read in place. N_Rd,s shows BoltTensionResistance, the value printed in the tension
		// section.
		string mrksf = FormulasBlock.GetNewFormula(@"M_{Rk,s} = M_{Rk,s}^0 \cdot \left( 1 - \frac{N_{Ed}}{N_{Rd,s}} \right)", abk.GetStringLower("Where"));
		string nEd = FormulasBlock.GetNewExplanation(@"N_{Ed} =", ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit),
			ForceUnitStr,
			abk.GetString("TensileForce"), null, " ", true);
		string nRds = FormulasBlock.GetNewExplanation(@"N_{Rd,s} = \frac{N_{Rk,s}}{\gamma_{Ms}} =", ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit),
			ForceUnitStr,
			abk.GetString("TensileStrength"), null, " ", true);
		string htmlformula = abk.GetString("Mrks") + FormulasBlock.UlWrapper(mrksf + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nEd + nRds)));

		formulasBlock.AddNewExplanation("M_{Rk,s} =", ToStr(ctx.Mrks, ConverterType.ToMomentUnit), MomentUnitStr,
			htmlformula, isBlock: true);
		
		string mrks0frmla = FormulasBlock.GetNewFormula(@"M_{Rk,s}^0 =" + ToStr(1.2, true) + @"\cdot W_{el} \cdot f_{uk}", abk.GetStringLower("Where"));

		// Both the W_el formula symbol and the diameter row switch together on ShearPlaneThread. A
		// thread in the shear plane uses d_s and ctx.ds, otherwise d and ConnectorDiameter.
		string Wel = FormulasBlock.GetNewExplanation(@"W_{el} = \frac{\pi \cdot " + (ctx.ShearPlaneThread ? "d_s" : "d") + "^3}{32} =", ToStr(ctx.Wel, ConverterType.ToCubeUnit), Length3UnitStr, abk.GetString("Wel"), null, " ", true);
		string dblock = ctx.ShearPlaneThread ?
			FormulasBlock.GetNewExplanation("d_s = ", ToStr(ctx.ds, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("ds"), null, " ", true) :
			FormulasBlock.GetNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("dBolt"), null, " ", true);
		string fuk = FormulasBlock.GetNewExplanation(@"f_{uk} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("fuf"), null, " ", true);
		string mrks0part = abk.GetString("Mrks0") + FormulasBlock.UlWrapper(mrks0frmla + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(Wel + dblock + fuk)));


		formulasBlock.AddNewExplanation("M_{Rk,s}^0 =", ToStr(ctx.Mrks0, ConverterType.ToMomentUnit), MomentUnitStr,
			mrks0part, isBlock: true);


		//l_a

		string la = @"l_a = a_3 + e_1";
		// l_a = a3 + e1 with e1 = t_g + t_fix/2. Trace: d 20 gives a3 10; t_g 30 and t_fix 40 give
		// e1 50; so l_a is 60.
		string la_la = FormulasBlock.GetNewFormula(la, abk.GetStringLower("Where"));



		string a3_la = FormulasBlock.GetNewExplanation(@"a_3 =" + ToStr(0.5, true) + @"\cdot d =", ToStr(ctx.LeverArmA3, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("leverArmA3"), null, " ", true);
		string e1_la = FormulasBlock.GetNewExplanation(@"e_1 = t_g + \frac{t_{fix}}{2} =", ToStr(ctx.LeverArmE1, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("leverArmE1"), null, " ", true);

		//tg
		string tg_e1 = FormulasBlock.GetNewExplanation(@"t_g = ", ToStr(ctx.GroutTh, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("GroutThickness"), null, " ", true);
		string tfix_e1 = FormulasBlock.GetNewExplanation(@"t_{fix} = ", ToStr(ctx.BasePlateTh, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("BasePlateTh"), null, " ", true);

		// The grout and base-plate thickness rows sit at the same level as a3 and e1, directly
		// under the l_a formula.
		string laHtml = abk.GetString("leverArmShear") + FormulasBlock.UlWrapper(la_la + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(a3_la + e1_la +
																													   tg_e1 +
																													   tfix_e1)));

		formulasBlock.AddNewExplanation("l_a =", ToStr(ctx.LeverArmShear, ConverterType.ToLengthUnit), LengthUnitStr, laHtml, isBlock: true);
		formulasBlock.AddNewExplanation(@"\gamma_{Ms}=", ToStr(ctx.GammaMsShear_EN), null, abk.GetString("EN_GammaMs"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// General anchors with custom shear properties show only V_Rd,s against V_Ed, without any
	/// derivation. The code reference still comes from the per-type lookup.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForGeneralAnchor(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		string codeReference = AnchorsHelper.GetEuropeanShearResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("ShearRes"), codeReference);
		formulasBlock.NewEquation(@"V_{Rd,s} = ",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation, "V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// Washer-plate and hook shear is the smaller of F1vb,Rd and F2vb,Rd. Each part gets its own
	/// equation and its own "Where" list, flushed separately.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForWasherPlateOrHookAnchor(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		string codeReference = AnchorsHelper.GetEuropeanShearResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("ShearRes"), codeReference);
		formulasBlock.NewEquation(@"F_{vb,Rd} = \text{min}{(F_{1vb,Rd};F_{2vb,Rd})} =",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation, "V_{Ed} =",
			ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);

		//F1vb,Rd
		formulasBlock.NewEquation(@"F_{1vb,Rd} = \frac{\alpha_{v} \cdot f_{ub} \cdot A}{\gamma_{M2}} =",
			ToStr(ctx.BoltShearResistance_EnF1vbRd, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation(@"\alpha_{v} = ", ToStr(ctx.Alpha_v_EN), null,
			abk.GetString("FactoredShearForce"));
		formulasBlock.AddNewExplanation("f_{ub} = ", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("fuf"));
		// A here shows ConnectorShearArea, but its description comes from the thread-dependent
		// helper used for A_s.
		formulasBlock.AddNewExplanation("A = ", ToStr(ctx.ConnectorShearArea, ConverterType.ToAreaUnit),
			AreaUnitStr, GetBoltTensileAreaExplanation(ctx));
		formulasBlock.AddNewExplanation(@"\gamma_{M2} = ", ToStr(ctx.Gamma_M2_EN), null,
			abk.GetString("GammaM2_EN"));
		formulasBlock.GetExplanations();

		// Empties the queued rows after the F1 list has been flushed, so the F2 list starts fresh
		// and the F1 rows are not repeated.
		formulasBlock.ClearExplanations();
		//F2vb,Rd
		double maxBoltYieldStrength = 64e7;
		double minBoltYieldStrength = 23.5e7;
		formulasBlock.NewEquation(@"F_{2vb,Rd} = \frac{\alpha_{bc} \cdot f_{ub} \cdot A_{s}}{\gamma_{M2}} =",
			ToStr(ctx.AnchorShearResistance_EnF2vbRd, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		// The coefficients in the α_bc text are fixed; the printed value is Alpha_b_Shear_EN.
		formulasBlock.AddNewExplanation(@"\alpha_{bc} = 0.44 - 0.0003 f_{yb} =", ToStr(ctx.Alpha_b_Shear_EN), null,
			abk.GetString("FactoredShearForce"));
		string boltYieldStrengthRangeFormula = FormulasBlock.GetNewFormula(ToStr(minBoltYieldStrength, ConverterType.ToStressUnit) + @"\leq f_{yb} \leq" + ToStr(maxBoltYieldStrength, ConverterType.ToStressUnit));
		string unlimitedBoltYieldStrength = abk.GetString("YieldStrengthOfAnchorBolt") + FormulasBlock.UlWrapper(boltYieldStrengthRangeFormula);
		// The displayed f_yb is ConnectorFy clamped to the bounds. Trace: 80e7 shows 64e7, 20e7
		// shows 23.5e7, and 40e7 shows unchanged.
		formulasBlock.AddNewExplanation("f_{yb} =",
			ToStr(Math.Max(minBoltYieldStrength, Math.Min(maxBoltYieldStrength, ctx.ConnectorFy)),	ConverterType.ToStressUnit), StressUnitStr, unlimitedBoltYieldStrength, isBlock: true);
		formulasBlock.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit), StressUnitStr,
			abk.GetString("fuf"));
		double shearResistanceArea = GetBoltTensileArea(ctx);
		string shearResistanceAreaExplanation = GetBoltTensileAreaExplanation(ctx);
		formulasBlock.AddNewExplanation(@"A_s =", ToStr(shearResistanceArea, ConverterType.ToAreaUnit), AreaUnitStr,
			shearResistanceAreaExplanation);
		formulasBlock.AddNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null,
			abk.GetString("GammaM2_EN"));

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Headed stud steel shear: V_Rk,s = k6·A·f_uk with gross area A. A 0.8 factor may be appended
	/// to the text.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForHeadedStudAnchor(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		string codeReference = AnchorsHelper.GetEuropeanShearResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("ShearRes"), codeReference);
		formulasBlock.NewEquation(@"V_{Rd,s} = \frac{V_{Rk,s}}{\gamma_{Ms}} =",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation,
			"V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);
		string reductionFactor = string.Empty;
		// GenericCalculatorEN decides from Heff, diameter and Fu whether the 0.8 factor is shown.
		// This affects only the formula text; the value printed is ctx.Vrks.
		if (GenericCalculatorEN.UseReductionForHeadedStudShearResistance(ctx.Heff, ctx.ConnectorDiameter, ctx.ConnectorFu))
		{
			reductionFactor = $" \\cdot {ToStr(0.8, true)}";
		}
		formulasBlock.NewEquation(@"V_{Rk,s} = k_6 \cdot A \cdot f_{uk}" + reductionFactor + " =",
			ToStr(ctx.Vrks, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation(@"k_6=", ToStr(ctx.CoeffK6), null, abk.GetString("EN_CoeffK6"));
		formulasBlock.AddNewExplanation(@"A =",
			ToStr(ctx.ConnectorGrossArea, ConverterType.ToAreaUnit),
			AreaUnitStr, abk.GetString("GrossArea"));
		formulasBlock.AddNewExplanation("f_{uk} =", ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("TensileStressOfStudMaterial"));
		formulasBlock.AddNewExplanation(@"\gamma_{Ms}=", ToStr(ctx.GammaMsShear_EN), null,
			abk.GetString("EN_GammaMs"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// Reinforcement steel shear: F_s,Rd = A_s·f_ud/√3. It reuses the f_ud value and block from the
	/// tension section, so both sections show the same f_ud.
	/// </summary>
	private string GetAnchorSteelShearResistanceFormulaForReinforcementAnchor(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		string codeReference = AnchorsHelper.GetEuropeanShearResistanceCodeReference(base.CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("ShearRes"), codeReference);
		formulasBlock.NewEquation(@"F_{s,Rd} = \frac{A_s \cdot f_{ud}}{\sqrt{3}} =",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation, "V_{Ed} =",
			ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation(@"A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit),
			AreaUnitStr, abk.GetString("AbTensile"));
		formulasBlock.AddNewExplanation("f_{ud} =",
			ToStr(GetReinforcementDesignUltimateStrength(ctx), ConverterType.ToStressUnit), StressUnitStr,
			GetGammaReinforcementFudBlock(ctx), isBlock: true);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Concrete edge breakout in shear for the group in ListOfAvcAnchorIDs. V_Rk,c is V_Rk,c^0
	/// scaled by the area ratio and five ψ factors, each nested with its inputs. c1html is reused
	/// wherever c1 appears.
	/// </summary>
	public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
	{
		// No section is emitted when the shear cone check failed or when the stored resistance is
		// exactly zero.
		if (ctx.ConcreteConeCheckInShearFailed || ctx.ConcreteShearBreakOutResistance == 0)
		{
			return string.Empty;
		}

		string relation = ctx.UnityCheckConcreteShearBreakOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("ShearBreakoutRes_EN"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.bpnef));
		formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(abk.GetString("ShearBreakoutGroupCheck_EN"), ctx.ListOfAvcAnchorIDs), true);

		formulasBlock.NewEquation("V_{Rd,c} = \\frac{V_{Rk,c}}{\\gamma_{Mc}} =", ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.ToForceUnit), ForceUnitStr, relation,
			"V_{Ed,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.ToForceUnit), ForceUnitStr);
				
		formulasBlock.NewEquation(@"V_{Rk,c} = V_{Rk,c}^0 \cdot \frac{A_{c,V}}{A_{c,V}^0}
									\cdot \psi_{s,V} \cdot \psi_{h,V} \cdot \psi_{ec,V} \cdot \psi_{\alpha,V} \cdot \psi_{re,V} =",
			ToStr(ctx.Vrkc, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("V_{Ed,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.ToForceUnit), ForceUnitStr,
			abk.GetString("Vg"));

		// VRKC0
		string Vrkcehtml = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Hemb, ConverterType.ToLengthUnit),
					LengthUnitStr, abk.GetString("EmbedmentDepth"), null, " ", true);
		// The l_f formula text depends on the diameter, as decided by GenericCalculatorEN. Either
		// way, the value printed is ctx.Lf.
		string lfHtml;
		if (GenericCalculatorEN.UseLengthParameterForSmallDiameters(ctx.ConnectorDiameter))
		{
			lfHtml = FormulasBlock.GetNewExplanation(
				"l_f = \\text{min} \\left( h_{ef}, 12 \\cdot d \\right) =", ToStr(ctx.Lf, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("Lf"), abk.GetStringLower("Where"), " ", true);
		}
		else
		{
			lfHtml = FormulasBlock.GetNewExplanation(
				"l_f = \\text{min} \\left( h_{ef}, \\text{max} \\left( 8 \\cdot d, 300 \\text{mm} \\right) \\right)=",
				ToStr(ctx.Lf, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("Lf"), abk.GetStringLower("Where"), " ", true);
		}

		string dblock = FormulasBlock.GetNewExplanation("d_{nom} =", ToStr(ctx.ConnectorDiameter, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, abk.GetString("dAnc"), null, " ", true);
		// The row nested under l_f for h_ef shows Hemb under the embedment-depth description,
		// alongside d_nom.
		string kqompi3part = lfHtml + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(Vrkcehtml + dblock));
		// VRKC0
		var vrkc0html = FormulasBlock.GetNewFormula(
			@"V_{Rk,c}^0 = k_9 \cdot d_{nom}^\alpha \cdot l_f^\beta \cdot \sqrt{f_{ck}} \cdot c_1^{" + ToStr(1.5, true) + "}",
			abk.GetStringLower("Where"));
		string k9= FormulasBlock.GetNewExplanation(@"k_9 =", ToStr(ctx.CoeffK9), null, abk.GetString("coeffK9"), null, " ", true);
		// α = 0.1·(l_f/c1)^0.5 and β = 0.1·(d_nom/c1)^0.2 are shown with values from ctx. Trace:
		// l_f 160 and c1 160 give α = 0.1.
		string alphaat = FormulasBlock.GetNewExplanation(
			@"\alpha =" + ToStr(0.1, true) + @"\cdot \left( \frac{l_f}{c_1} \right) ^{" + ToStr(0.5, true) + @"} =",
			ToStr(ctx.CoeffAlpha), null, abk.GetString("coeffAlpha"), null, " ", true);
		string betaat = FormulasBlock.GetNewExplanation(
			@"\beta =" + ToStr(0.1, true) + @"\cdot \left( \frac{d_{nom}}{c_1} \right) ^{" + ToStr(0.2, true) +
			@"} =",
			ToStr(ctx.CoeffBeta), null, abk.GetString("coeffBeta"), null, " ", true);
		string Fc = FormulasBlock.GetNewExplanation("f_{ck} =", ToStr(ctx.Fc, ConverterType.ToStressUnit),
			StressUnitStr, abk.GetString("fc"), null, " ", true);
		// When c1 was reduced in the A_c,V calculation, the c1 row shows its bound, the maximum of
		// h/1.5, c2,max/1.5 and s/3. The doubled braces in the interpolated string produce single
		// literal braces in the LaTeX.
		string c1html = ctx.IsCa1ReducedInAvcCalculation ? 
			FormulasBlock.GetNewConstrainedExplanation("c_1=", ToStr(ctx.C1, ConverterType.ToLengthUnit), LengthUnitStr,
			$"\\le \\text{{max}} \\left( \\frac{{h}}{{{ToStr(1.5, true)}}}, \\frac{{c_{{2,max}}}}{{{ToStr(1.5, true)}}}, \\frac{{s}}{{3}} \\right)",
			abk.GetString("c1ShearBreakOut"), null, " ") 
			: FormulasBlock.GetNewExplanation("c_1=", ToStr(ctx.C1, ConverterType.ToLengthUnit), LengthUnitStr,
			abk.GetString("c1ShearBreakOut"), null, " ", true);
		// Input order under V_Rk,c^0: k9, d_nom, α, the l_f block, β, f_ck, c1. d_nom appears
		// twice because the l_f block also contains it.
		string Vrkchtml = abk.GetString("Vrkc0") + FormulasBlock.UlWrapper(vrkc0html +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(k9 + dblock + alphaat + kqompi3part + betaat + Fc + c1html)));
		// VRKC0

		formulasBlock.AddNewExplanation("V_{Rk,c}^0 =", ToStr(ctx.Vrkc0, ConverterType.ToForceUnit), ForceUnitStr,
			Vrkchtml, isBlock: true);

		//AC
		formulasBlock.AddNewExplanation("A_{c,V} =", ToStr(ctx.Acv, ConverterType.ToAreaUnit), AreaUnitStr,
			abk.GetString("Acv"));
		// AC0

		string Ac0html = FormulasBlock.GetNewFormula(
			@"A_{c,V}^0 =" + ToStr(4.5, true) + @"\cdot c_1^2", abk.GetStringLower("Where"));

		// A_c,V^0 = 4.5·c1². Trace: c1 200 gives 180000.
		string Ac0blak = abk.GetString("Acv0") +
		                   FormulasBlock.UlWrapper(Ac0html + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1html)));
		// AC0
		
		formulasBlock.AddNewExplanation("A_{c,V}^0 =", ToStr(ctx.Acv0, ConverterType.ToAreaUnit), AreaUnitStr,
			Ac0blak,isBlock: true);

		//PSI SvBlock
		string psiSnTop = FormulasBlock.GetNewFormula(
			@"\psi_{s,V} =" + ToStr(0.7, true) + "+" + ToStr(0.3, true) + @"\cdot \frac{c_2}{" + ToStr(1.5, true) +
			@"\cdot c_1} \le 1", abk.GetStringLower("Where"));

		string c2block = FormulasBlock.GetNewExplanation("c_2=", ToStr(ctx.C2, ConverterType.ToLengthUnit),
			LengthUnitStr, abk.GetString("c2"), null, " ", true);
		var psiBaseBlock = c1html + c2block;
		// With a reduced c1, the h, c2,max and s rows are added under ψs,V, so the symbols in c1's
		// bound are defined somewhere in the section.
		if (ctx.IsCa1ReducedInAvcCalculation)
		{
			var c2PerpBlock = FormulasBlock.GetNewExplanation("h=", ToStr(ctx.Hc, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("hc"), null, " ", true);
			var c2PerpMaxBlock = FormulasBlock.GetNewExplanation("c_{2,max}=", ToStr(ctx.CaPerpMax, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("c2max"), null, " ", true);
			var shearBreakoutSpacingBlock = FormulasBlock.GetNewExplanation("s =", ToStr(ctx.SshearBreakout, ConverterType.ToLengthUnit),
				LengthUnitStr, abk.GetString("spacingMaxFastenerGroup"), null, " ", true);
			psiBaseBlock += c2PerpBlock + c2PerpMaxBlock + shearBreakoutSpacingBlock;
		}
		string psiSnHtmlString =
			abk.GetString("psiSn") + FormulasBlock.UlWrapper(psiSnTop + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiBaseBlock)));

		formulasBlock.AddNewExplanation("\\psi_{s,V} =", ToStr(ctx.PsiSv), null, psiSnHtmlString, isBlock: true);

		// PsiVH
		string psiHvTop = FormulasBlock.GetNewFormula(@"\psi_{h,V} = \left( \frac{" + ToStr(1.5, true) + @"\cdot c_1}{h} \right) ^{" + ToStr(0.5, true) + @"} \ge 1",
				abk.GetStringLower("Where"));

		// ψh,V = (1.5·c1/h)^0.5 ≥ 1. Trace with c1 200 and h 300: 300/300 = 1, which gives 1.
		var heightBlock = FormulasBlock.GetNewExplanation("h=", ToStr(ctx.Hc, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("hc"), null, " ", true);
		string psiHvHtmlString = abk.GetString("psiHv") + FormulasBlock.UlWrapper(psiHvTop + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heightBlock + c1html)));

		formulasBlock.AddNewExplanation("\\psi_{h,V} =", ToStr(ctx.PsiHv), null, psiHvHtmlString, isBlock: true);
		
		// PsiEcnV
		string PsiEcNpartFormulaV = FormulasBlock.GetNewFormula(@"\psi_{ec,V} = \frac{1}{1 + \frac{2 \cdot e_V}{3 \cdot c_1}} \le 1",
			abk.GetStringLower("Where"));
		
		// ψec,V = 1/(1 + 2·e_V/(3·c1)). Trace with e_V 30 and c1 200: 60/600 = 0.1, giving about
		// 0.909.
		string oneEcnx = FormulasBlock.GetNewExplanation("e_V =", ToStr(ctx.EccV, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("eV"), null, " ", true);

		string psiHtmlStringVy = abk.GetString("psiEcv") + FormulasBlock.UlWrapper(PsiEcNpartFormulaV +
			FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(oneEcnx + c1html)));

		
		// PsiECNBlock
		formulasBlock.AddNewExplanation("\\psi_{ec,V} =", ToStr(ctx.PsiEcv), null, psiHtmlStringVy, isBlock: true);

		// PsiAlphaV
		string psiAlpha = FormulasBlock.GetNewFormula(
			@"\psi_{\alpha,V} = \sqrt{\frac{1}{(\cos \alpha_V)^2 + (" + ToStr(0.5, true) + @" \cdot \sin \alpha_V)^2}} \ge 1",
			abk.GetStringLower("Where"));
		// ψα,V = √(1/(cos²α + (0.5·sin α)²)) ≥ 1. Trace: α 0° gives 1, and α 90° gives √(1/0.25) =
		// 2.
		string alphaVhtmlblock = FormulasBlock.GetNewExplanation(
			@"\alpha_V=", ToStr(ctx.AlphaV, ConverterType.ToAngleUnit), AngleUnitStr,
			abk.GetString("alphaVaus"), null, " ", true);

		string psiAlphaVstringcompil = abk.GetString("psiAlphaV") + FormulasBlock.UlWrapper(psiAlpha + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaVhtmlblock)));

		formulasBlock.AddNewExplanation("\\psi_{\\alpha,V} =", ToStr(ctx.PsiAlphaV), null, psiAlphaVstringcompil,
			isBlock: true);

		// PsiRev
		formulasBlock.AddNewExplanation("\\psi_{re,V} =", ToStr(ctx.PsiRev), null, abk.GetString("psiRev"));
		
		// GammaC
		formulasBlock.AddNewExplanation("\\gamma_{Mc}=", ToStr(ctx.GammaC_EN), null, abk.GetString("EN_GammaMc"));
		
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();

	}

	/// <summary>
	/// Pry-out for the anchor group: V_Rk,cp = k8·N_Rk,c. N_Rk,c is shown from NrkcDefault, and the
	/// load is ShearBreakOutForce. Unlike the breakout sections, there is no early return, so the
	/// section is always produced.
	/// </summary>
	public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckPryOutfailureResistanceRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("PryoutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.pryOut));
		formulasBlock.NewPlainHtml(abk.GetString("PryoutGroupCheck"), true);
		formulasBlock.NewEquation(
			"V_{Rd,cp} = \\frac{V_{Rk,cp}}{\\gamma_{Mc}} =", ToStr(ctx.ConcretePryOutfailureResistance, ConverterType.ToForceUnit),
			ForceUnitStr, relation, "V_{Ed,g} =", ToStr(ctx.ShearBreakOutForce, ConverterType.ToForceUnit),
			ForceUnitStr);
		formulasBlock.NewEquation(@"V_{Rk,cp} = k_8 \cdot N_{Rk,c} =", ToStr(ctx.Vrkcp, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("k_8 =", ToStr(ctx.CoeffK8), null,
			abk.GetString("EN_CoeffK8"));
		formulasBlock.AddNewExplanation("N_{Rk,c} =",
			ToStr(ctx.NrkcDefault, ConverterType.ToForceUnit), ForceUnitStr, abk.GetString("NrkcDefault"));
		formulasBlock.AddNewExplanation("\\gamma_{Mc}=", ToStr(ctx.GammaC_EN), null,
			abk.GetString("EN_GammaMc"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();

		return formulasBlock.GetFormulasBlock();
	}
	
	/// <summary>
	/// Returns an empty string, so this generator contributes no text for this interaction.
	/// </summary>
	public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
	{
		return string.Empty;
	}

	/// <summary>
	/// Stand-off anchor tension uses the bolt form c·k2·fub·As/γM2. The thread factor follows the
	/// same exact-1 test as the straight-anchor tension section, in both the formula and the c row.
	/// </summary>
	public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("StandoffTensileRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_3_8_HeadedConnectors));
		
		string c = ctx.ThreadReductionFactor != 1 ? "c" : string.Empty;
		formulasBlock.NewEquation(@"F_{t,Rd} = \frac{"+ c + @"\cdot k_2 \cdot f_{ub} \cdot A_s}{\gamma_{M2}} =", 
			ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, 
			"F_t =", ToStr(ctx.BoltTensionForce, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("c =", 
			ToStr(ctx.ThreadReductionFactor), null, abk.GetString("EN_ThreadReductionFactor"), false, 
			isEquationPartBefore: ctx.ThreadReductionFactor != 1);
		formulasBlock.AddNewExplanation("k_2 =", ToStr(ctx.CoeffK2StandOff_EN), null, 
			abk.GetString("CoeffK2StandOff_EN"));
		formulasBlock.AddNewExplanation("f_{ub} =", 
			ToStr(ctx.ConnectorFu, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("fu"));
		formulasBlock.AddNewExplanation("A_s =", 
			ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit), AreaUnitStr, abk.GetString("AbTensile"));
		formulasBlock.AddNewExplanation(@"\gamma_{M2} =", 
			ToStr(ctx.Gamma_M2_EN), null, abk.GetString("GammaM2_EN"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckCompression <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("StandoffCompressiveRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.StandOffCompression));
		formulasBlock.NewEquation(@"F_{c,Rd} = \frac{\chi \space \cdot \space A_s \space \cdot \space f_y}{\gamma_{M2}} =",
			ToStr(ctx.CompressionResistance, ConverterType.ToForceUnit), ForceUnitStr, relation, 
			"F_c =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		// χ is capped at 1. Its printed value is StandOffChi, and the following rows give the
		// inputs in the order used: Φ, α, λ, A_s, N_cr.
		formulasBlock.AddNewExplanation("\\chi = \\text{min} \\left( \\frac{1}{\\Phi + \\sqrt{\\Phi^2 - \\overline{\\lambda}^2}}, 1 \\right) =", ToStr(ctx.StandOffChi), null, 
			abk.GetString("StandOffKappa_EN"));
		formulasBlock.AddNewExplanation(@"\Phi =" + ToStr(0.5, true) + @"\cdot \left[ 1 + \alpha \cdot \left( \overline{\lambda} - 0.2 \right) + \overline{\lambda}^2 \right] =", ToStr(ctx.StandOffPhi), null, 
			abk.GetString("StandOffPhi_EN"));
		formulasBlock.AddNewExplanation("\\alpha =", ToStr(ctx.StandOffAlpha), null, 
			abk.GetString("StandOffAlpha"));
		formulasBlock.AddNewExplanation(@"\overline{\lambda} = \sqrt{\frac{A_s \cdot f_y}{N_{cr}}} =", ToStr(ctx.StandOffLambda), null, 
			abk.GetString("StandOffLambda_EN"));
		formulasBlock.AddNewExplanation("A_s =",
			ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit), AreaUnitStr, abk.GetString("As"));
		formulasBlock.AddNewExplanation(@"N_{cr} = \frac{\pi^2 \cdot E \cdot I}{L_{cr}^2} =", ToStr(ctx.StandOffNcr, ConverterType.ToForceUnit), 
			ForceUnitStr, abk.GetString("StandOffNcr_EN"));
		formulasBlock.AddNewExplanation("E =", ToStr(ctx.E, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("E"));
		// I = π·d_s⁴/64. Trace: d_s 20 gives π·160000/64 ≈ 7854. The printed value is ctx.Is, in
		// fourth-power length units.
		string Is = FormulasBlock.GetNewFormula(
			@"I = \frac{\pi \cdot d_s^4}{64}", abk.GetStringLower("Where"));
		string d_s = FormulasBlock.GetNewExplanation(@"d_s =", ToStr(ctx.ds, ConverterType.ToThicknessUnit),
			ThicknessUnitStr, abk.GetString("ds"), null, " ", true);
		string Isparthtml = abk.GetString("I") + FormulasBlock.UlWrapper(Is + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(d_s)));
		formulasBlock.AddNewExplanation("I =", ToStr(ctx.Is, ConverterType.ToCubeCubeUnit), Length4UnitStr,
			Isparthtml, isBlock: true);
		
		// L_cr = 2·l, where l prints StandOffGap and the L_cr row prints ctx.le.
		string Lcrstart = FormulasBlock.GetNewFormula(
			@"L_{cr} = 2 \cdot l", abk.GetStringLower("Where"));
		string l = FormulasBlock.GetNewExplanation(@"l =", ToStr(ctx.StandOffGap, ConverterType.ToLengthUnit), LengthUnitStr, abk.GetString("effLen"), null, " ", true);

		string Lcrparthtml = abk.GetString("StandOffLcr_EN") + FormulasBlock.UlWrapper(Lcrstart + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(l)));
		formulasBlock.AddNewExplanation("L_{cr} =", ToStr(ctx.le, ConverterType.ToLengthUnit), LengthUnitStr,
			Lcrparthtml, isBlock: true);

		formulasBlock.AddNewExplanation(@"f_y =",
			ToStr(ctx.ConnectorFy, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("Fy"));
		
		formulasBlock.AddNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null, 
			abk.GetString("GammaM2_EN"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	        
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Stand-off shear uses the plastic form A_v·(f_y/√3)/γM2, with A_v = 0.844·A_s shown as a
	/// nested block. Trace: A_s 245 gives about 206.8. The printed A_v is ctx.Av.
	/// </summary>
	public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("StandoffShearRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.StandOffShear));

		formulasBlock.NewEquation(@"V_{pl,Rd} = \frac{A_v \space \cdot \space f_y / \sqrt{3}}{\gamma_{M2}} =",
			ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit), ForceUnitStr, relation, "F_v =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit), ForceUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		string a_v = FormulasBlock.GetNewFormula(
			@"A_v =" + ToStr(0.844, false) + @"\cdot A_s", abk.GetStringLower("Where"));
		string a_s = FormulasBlock.GetNewExplanation(@"A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.ToAreaUnit), AreaUnitStr, abk.GetString("As"), null, " ", true);
		string av = abk.GetString("Av_EN") + FormulasBlock.UlWrapper(a_v + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(a_s)));
		
		formulasBlock.AddNewExplanation("A_v =",
			ToStr(ctx.Av, ConverterType.ToAreaUnit), AreaUnitStr, av, isBlock: true);
		formulasBlock.AddNewExplanation("f_y =",
			ToStr(ctx.ConnectorFy, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("Fy"));
		formulasBlock.AddNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null, 
			abk.GetString("GammaM2_EN"));

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Stand-off bending: M_pl,Rd = W_pl·f_y/γM2, compared against BoltMomentForce.
	/// </summary>
	public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
	{
		string relation = ctx.UnityCheckBending <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("StandoffBendingRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.StandOffBending));
		formulasBlock.NewEquation(@"M_{pl,Rd} = \frac{W_{pl} \cdot f_y}{\gamma_{M2}} =",
			ToStr(ctx.MomentResistance, ConverterType.ToMomentUnit), MomentUnitStr, relation, "M =", ToStr(ctx.BoltMomentForce, ConverterType.ToMomentUnit), MomentUnitStr);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		// The W_pl symbol switches between d_s and d on ShearPlaneThread, while the nested row
		// below always shows ctx.ds.
		string ds = ctx.ShearPlaneThread ? "d_s" : "d";

		string a_v = FormulasBlock.GetNewFormula(
			@"W_{pl} = \frac{" + ds + @"^3}{6}", abk.GetStringLower("Where"));
		string d_s = FormulasBlock.GetNewExplanation(@"d_s =", ToStr(ctx.ds, ConverterType.ToThicknessUnit), ThicknessUnitStr, abk.GetString("ds"), null, " ", true);
		string av = abk.GetString("Wpl") + FormulasBlock.UlWrapper(a_v + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(d_s)));
		formulasBlock.AddNewExplanation("W_{pl} =",
			ToStr(ctx.Wpl, ConverterType.ToCubeUnit), Length3UnitStr, av, isBlock: true);

		formulasBlock.AddNewExplanation("f_y =",
			ToStr(ctx.ConnectorFy, ConverterType.ToStressUnit), StressUnitStr, abk.GetString("Fy"));
		formulasBlock.AddNewExplanation(@"\gamma_{M2} =", ToStr(ctx.Gamma_M2_EN), null, 
			abk.GetString("GammaM2_EN"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Linear interaction for stand-off anchors. Interaction sums must stay at or below 1, so the
	/// relation here is "&lt;=" for passing and "&gt;" otherwise, the opposite sense from the
	/// resistance sections.
	/// </summary>
	public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
	{
		string relation = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("InteractionOfLoading"), null);
		// Only a strictly positive BoltTensionForce is treated as tension. Zero and negative
		// values take the compression form with F_c and F_c,Rd. Trace: −12 kN shows F_c = 12 kN.
		if (ctx.BoltTensionForce > 0)
		{
			formulasBlock.NewEquation(@"\frac{N_{Ed}}{F_{t,Rd}} + \frac{M_{Ed}}{M_{pl,Rd}} =",
				ToStr(ctx.InteractionTensionShearSteel), null, relation, null, ToStr(1.0, true), null, false);
			formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");

			formulasBlock.AddNewExplanation("N_{Ed} =",
				ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit), ForceUnitStr,
				abk.GetString("NUttSteel"));
			formulasBlock.AddNewExplanation("F_{t,Rd} =", ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit),
				ForceUnitStr, abk.GetString("DesignTensRes"));
			formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.BoltMomentForce, ConverterType.ToMomentUnit),
				MomentUnitStr, abk.GetString("DesignMoment"));
			formulasBlock.AddNewExplanation("M_{pl,Rd} =", ToStr(ctx.MomentResistance, ConverterType.ToMomentUnit),
				MomentUnitStr, abk.GetString("DesignBendRes"));
		}
		else
		{
			formulasBlock.NewEquation(@"\frac{F_c}{F_{c,Rd}} + \frac{M_{Ed}}{M_{pl,Rd}} =",
				ToStr(ctx.InteractionTensionShearSteel), null, relation, null, ToStr(1.0, true), null, false);
			formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");

			formulasBlock.AddNewExplanation("F_c =",
				ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit), ForceUnitStr,
				abk.GetString("DesignCompForce"));
			formulasBlock.AddNewExplanation("F_{c,Rd} =", ToStr(ctx.CompressionResistance, ConverterType.ToForceUnit),
				ForceUnitStr, abk.GetString("DesignCompRes"));
			formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.BoltMomentForce, ConverterType.ToMomentUnit),
				MomentUnitStr, abk.GetString("DesignMoment"));
			formulasBlock.AddNewExplanation("M_{pl,Rd} =", ToStr(ctx.MomentResistance, ConverterType.ToMomentUnit),
				MomentUnitStr, abk.GetString("DesignBendRes"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Returns an empty string, so stand-off anchors get no concrete interaction text from this
	/// generator.
	/// </summary>
	public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
	{
		return string.Empty;
	}
	
	/// <summary>
	/// Steel tension-shear interaction. Straight, general and headed stud anchors use the quadratic
	/// sum, washer plates and hooks use the linear 1.4 form, and reinforcement uses the quadratic
	/// sum with F symbols. A type matching none of these gets only the header.
	/// </summary>
	public override string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx)
	{
		string relation = ctx.InteractionTensionShearSteelBasic <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		// The header reference comes from the local switch below, not from AnchorsHelper.
		string codeReference = GetTensionShearSteelInteractionCodeReference(CodeReferenceProvider, ctx.AnchorType);
		formulasBlock.NewHeader(abk.GetString("InteractionTensShearSteel"), codeReference);

		if (ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsGeneralAnchor())
		{
			// Straight or general anchors on mortar with non-zero grout get a note that the
			// lever-arm shear equation covers the interaction, and no equation. The blank line
			// here is added before the final flush, so this case ends with two blank lines.
			if (ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
			{
				formulasBlock.NewPlainHtml(abk.GetString("SteelInteractionNotRequiredInCaseOfShearLoadWithLeverArm") + " " + abk.GetString("ItIsCoveredByShearLoadWithLeverArmEquation"), true);
				formulasBlock.NewBlankLine();
			}
			else
			{
				AddQuadraticInteractionEquationForSteel(ctx, relation, formulasBlock);
			}
		}
		else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
		{
			AddInteractionEquationForWasherPlateOrHook(ctx, relation, formulasBlock);
		}
		else if (ctx.AnchorType.IsHeadedStudAnchor())
		{
			AddQuadraticInteractionEquationForSteel(ctx, relation, formulasBlock);  
		}
		else if (ctx.AnchorType.IsReinforcementAnchor())
		{
			AddQuadraticInteractionEquationForSteelReinforcement(ctx, relation, formulasBlock);  
		}

		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Maps the anchor type to the interaction code reference: straight, Elteza_HIT_Z and headed
	/// stud anchors use a concrete-code reference, and washer-plate and hook anchors use a
	/// steel-code reference. Any other type gets an empty string, which is passed to NewHeader as is.
	/// </summary>
	private static string GetTensionShearSteelInteractionCodeReference(PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers.ICodeReferenceProvider codeReferenceProvider, AnchorType anchorType)
	{
		string codeReference;
		switch (anchorType)
		{
			case AnchorType.Straight:
			case AnchorType.Elteza_HIT_Z:
			case AnchorType.HeadedStud:
				codeReference = codeReferenceProvider.GetConcrete(ReferenceConcrete.Eurocode2_3_2004_3_2_4_6_Tension_Shear_steel_2_94);
				break;
			case AnchorType.Circular:
			case AnchorType.Rectangular:
				codeReference = codeReferenceProvider.GetSteel(ReferenceSteel.Eurocode3_1_8_2005_3_6);
				break;
			default:
				codeReference = anchorType.IsWasherPlateOrHookAnchor() ? codeReferenceProvider.GetSteel(ReferenceSteel.Eurocode3_1_8_2005_3_6) : string.Empty;
				break;
		}

		return codeReference;
	}

	/// <summary>
	/// Add formulas for check interaction of washer plate or hook anchor with shear or tensile force
	/// </summary>
	/// <param name="ctx">Check results</param>
	/// <param name="relation">Interaction value compare to 1</param>
	/// <param name="formulasBlock">FormulasBlock</param>
	private void AddInteractionEquationForWasherPlateOrHook(BoltCheckResData ctx, string relation, FormulasBlock formulasBlock)
	{
		// Linear form V/F_v + N/(1.4·F_t). Trace: V/F_v 0.3 and N/F_t 0.7 give 0.3 + 0.5 = 0.8.
		// The sum printed is InteractionTensionShearSteelBasic, not recomputed.
		formulasBlock.NewEquation(@"\frac{V_{Ed}}{F_{v,Rd}} + \frac{N_{Ed}}{1,4  \cdot F_{t,Rd}} =",
			ToStr(ctx.InteractionTensionShearSteelBasic), null, relation, null, ToStr(1.0, true), null, false);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");

		formulasBlock.AddNewExplanation("V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("VUttSteel"));
		formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("Vrks"));
		// N_Ed prints as a magnitude, so a negative stored force shows positive in every
		// interaction list here.
		formulasBlock.AddNewExplanation("N_{Ed} =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("NUttSteel"));
		formulasBlock.AddNewExplanation("F_{t,Rd} =",
			ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit), ForceUnitStr, abk.GetString("Nrks"));
	}

	/// <summary>
	/// Add formulas for check steel interaction with shear or tensile force with quadratic equation
	/// </summary>
	/// <param name="ctx">Check results</param>
	/// <param name="relation">Interaction value compare to 1</param>
	/// <param name="formulasBlock">FormulasBlock</param>
	private void AddQuadraticInteractionEquationForSteel(BoltCheckResData ctx, string relation, FormulasBlock formulasBlock)
	{
		// Quadratic form (N/N_Rd,s)² + (V/V_Rd,s)². Trace: both ratios at 0.6 give 0.36 + 0.36 =
		// 0.72, which passes.
		formulasBlock.NewEquation(
			@"\left( \frac{N_{Ed}}{N_{Rd,s}} \right) ^2 + \left( \frac{V_{Ed}}{V_{Rd,s}} \right) ^2 =",
			ToStr(ctx.InteractionTensionShearSteelBasic), null, relation, null, ToStr(1.0, true), null, false);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("N_{Ed} =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("NUttSteel"));
		formulasBlock.AddNewExplanation(@"N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("Nrks"));
		formulasBlock.AddNewExplanation("V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("VUttSteel"));
		formulasBlock.AddNewExplanation(@"V_{Rd,s} =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("Vrks"));
	}
	
	/// <summary>
	/// Add formulas for check steel interaction with shear or tensile force with quadratic equation
	/// </summary>
	/// <param name="ctx">Check results</param>
	/// <param name="relation">Interaction value compare to 1</param>
	/// <param name="formulasBlock">FormulasBlock</param>
	private void AddQuadraticInteractionEquationForSteelReinforcement(BoltCheckResData ctx, string relation, FormulasBlock formulasBlock)
	{
		// Same quadratic sum as the steel version. The symbols F_t,Rd and F_s,Rd match the
		// reinforcement tension and shear sections.
		formulasBlock.NewEquation(
			@"\left( \frac{N_{Ed}}{F_{t,Rd}} \right) ^2 + \left( \frac{V_{Ed}}{F_{s,Rd}} \right) ^2 =",
			ToStr(ctx.InteractionTensionShearSteelBasic), null, relation, null, ToStr(1.0, true), null, false);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		formulasBlock.AddNewExplanation("N_{Ed} =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("NUttSteel"));
		formulasBlock.AddNewExplanation(@"F_{t,Rd} =", ToStr(ctx.BoltTensionResistance, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("Nrks"));
		formulasBlock.AddNewExplanation("V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("VUttSteel"));
		formulasBlock.AddNewExplanation(@"F_{s,Rd} =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ToForceUnit),
			ForceUnitStr, abk.GetString("Vrks"));
	}

	/// <summary>
	/// Concrete interaction with exponent 1.5. It uses the largest tension ratio and the largest
	/// shear ratio among the concrete checks. Trace: 0.5 and 0.5 give 2·0.354 ≈ 0.707. The sum
	/// printed is InteractionTensionShearConcrete.
	/// </summary>
	public override string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx)
	{
		string relation = ctx.InteractionTensionShearConcrete <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
		var formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(abk.GetString("InteractionTensShearCrt"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eurocode2_3_2004_3_2_4_6_Tension_Shear_interaction4_3));
		formulasBlock.NewEquation(@"(\frac{N_{Ed}}{N_{Rd,i}})^{" + ToStr(1.5, true) + @"} + (\frac{V_{Ed}}{V_{Rd,i}})^{" + ToStr(1.5, true) + @"} =",
			ToStr(ctx.InteractionTensionShearConcrete), null, relation, null, ToStr(1.0, true), null, false);
		formulasBlock.NewPlainHtml(abk.GetString("Where"), false, EquationPart.Before, "span");
		// These two rows carry no value; they only state which ratio each generic symbol stands
		// for.
		formulasBlock.AddNewExplanation(@"\frac{N_{Ed}}{N_{Rd,i}}",
			null, null, abk.GetString("MaxTensionUtCrt"));
		formulasBlock.AddNewExplanation(@"\frac{V_{Ed}}{V_{Rd,i}}",
			null, null, abk.GetString("MaxShearUtCrt"));
		// The candidate ratios follow as percentages: cone, pull-out and blow-out on the tension
		// side, then edge breakout and pry-out on the shear side.
		formulasBlock.AddNewExplanation(@"\frac{N_{Ed,g}}{N_{Rd,c}} =", ToStr(ctx.UnityCheckConeTensionRes, ConverterType.ToPercentageUnitsUnit),
			CheckValueUnitStr, abk.GetString("CrtBreakoutFailure"));
		formulasBlock.AddNewExplanation(@"\frac{N_{Ed}}{N_{Rd,p}} =", ToStr(ctx.UnityCheckConcretePullOutRes, ConverterType.ToPercentageUnitsUnit),
			CheckValueUnitStr, abk.GetString("CrtPulloutFailure"));
		formulasBlock.AddNewExplanation(@"\frac{N_{Ed}}{N_{Rd,cb}} =", ToStr(ctx.UnityCheckConcreteEdgefailureRes, ConverterType.ToPercentageUnitsUnit),
			CheckValueUnitStr, abk.GetString("CrtBlowoutFailure"));
		formulasBlock.AddNewExplanation(@"\frac{V_{Ed}}{V_{Rd,c}} =", ToStr(ctx.UnityCheckConcreteShearBreakOutRes, ConverterType.ToPercentageUnitsUnit),
			CheckValueUnitStr, abk.GetString("CrtEdgeFailure"));
		formulasBlock.AddNewExplanation(@"\frac{V_{Ed}}{V_{Rd,cp}} =", ToStr(ctx.UnityCheckPryOutfailureResistanceRes, ConverterType.ToPercentageUnitsUnit),
			CheckValueUnitStr, abk.GetString("CrtPryoutFailure"));
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
	    
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Entry point for one anchor's report text. The tex generator collects the formula sections,
	/// then optional detailing and supplementary notes, then the not-checked and failing messages,
	/// and finally returns its HTML content.
	/// </summary>
	public override string GetFormulas(IBaseCheckResData results)
	{
		// Any result type other than BoltCheckResData is rejected with ArgumentException naming
		// the parameter.
		if (results is not BoltCheckResData ctx)
		{
			throw new ArgumentException("Expected BoltCheckResData", nameof(results));
		}

		var tg = new TexGenerator();
		// Passes this generator and abl, the only use of abl in the class, so the section methods
		// above are available to the helper.
		FormulaHelper.GenerateAndAppendFormulas(ctx, tg, this, abl);
		// The detailing message is added only when detailing is not OK and the detailing data
		// exists, so a null DetailingChecksAnchor produces no message.
		if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksAnchor != null)
		{
			tg.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, base.InitializeDetailingCodeReference(), abk));
		}
		
		// The supplementary reinforcement note is always requested, whatever the check results.
		tg.AddCalculationDescription(
			CommonFormulas.GetSupplementaryReinforcementInfo(ctx, this, base.CodeReferenceProvider, abk));
		
		// Not-checked messages and failing messages are inserted in two separate calls, each with
		// its own list.
		FormulasGenerator.InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(ctx), tg);
		FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), tg);
		return tg.GetHtmlContent();
	}
	
	/// <summary>
	/// Collects failing messages: five shared checks from CommonFormulas, then the local
	/// anchorage-length check. An empty list is returned when none apply.
	/// </summary>
	private List<string> GetFailingInfo(BoltCheckResData ctx)
	{
		var failingInfo = new List<string>();
		
		CommonFormulas.AddMessageThatConeCheckInTensionFailed(failingInfo, ctx, abk);
		CommonFormulas.AddMessageThatEdgeCheckInShearFailed(failingInfo, ctx, abk);
		CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(failingInfo, ctx, abk);
		CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(failingInfo, ctx, abk);
		CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(failingInfo, ctx, 
			CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eota), abk);

		// Runs last, so the anchorage-length message is the final entry in the list.
		AddMessageThatHookHasInsufficientLength(failingInfo, ctx);

		return failingInfo;
	}

	/// <summary>
	/// Only hook and reinforcement anchors are checked. When IsAnchorageLengthSufficient is false,
	/// one message is added with the minimum anchorage length in length units and a code reference.
	/// </summary>
	private void AddMessageThatHookHasInsufficientLength(List<string> failingInfo, BoltCheckResData ctx)
	{
		if (ctx.AnchorType.IsHookAnchor() || ctx.AnchorType.IsReinforcementAnchor())
		{
			if (!ctx.IsAnchorageLengthSufficient)
			{
				failingInfo.Add($"{abk.GetString("EmbedmentDepthShouldBeGreaterOrEqualTo")} {ToStr(ctx.AnchorageLengthMinimum, ConverterType.ToLengthUnit)} {LengthUnitStr}." + $" ({CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eota2761_19)})");
			}
		}
	}

	/// <summary>
	/// Lists checks this generator does not perform, but only when the anchor carries a non-zero
	/// tension force. Straight and general anchors get the full list from
	/// GetMessageAnchorTypeStraight. Washer plates and hooks get a cast-in note with a steel
	/// reference. Other types add nothing.
	/// </summary>
	private List<string> GetNotCheckedMessages(BoltCheckResData ctx)
	{
		var failingInfo = new List<string>();
		
		// Extension.IsZero decides what counts as zero force; with zero tension the returned list
		// is empty.
		if (!Extension.IsZero(ctx.BoltTensionForce))
		{
			if (ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsGeneralAnchor())
			{
				string message = GetMessageAnchorTypeStraight();
				failingInfo.Add(message);
			}
			else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
			{
				failingInfo.Add($"{abk.GetString("CastInAnchorIsAssumed")} {abk.GetString("SteelChecksArePerformedAccordingTo")} {CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_HolloBoltTensileResistance)}.");
			}
		}

		return failingInfo;
	}

	/// <summary>
	/// Builds one HTML message: an intro sentence, a bullet list of three tension checks with their
	/// code references, and a closing sentence on blow-out being given only for listed anchors.
	/// </summary>
	private string GetMessageAnchorTypeStraight()
	{
		System.Text.StringBuilder checkMessageInfo = new System.Text.StringBuilder();
		checkMessageInfo.Append($"{abk.GetString("FollowingAnchorChecksInTensionAreNotProvided")} {abk.GetString("RelevantEuropeanTechnicalProductSpecification")}:");

		string pullOut = abk.GetString("PullOutFailureOfFastener") + " (" + abk.GetString("ForPostInstalledMechanicalAnchors") + ")" + $" - {CodeReferenceProvider.GetConcrete(ReferenceConcrete.pullOut)}";
		string combinedPullOut = abk.GetString("CombinedPullOutAndConcreteFailure") + " (" + abk.GetString("ForPostInstalledBondedAnchors") + ")" + $" - {CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eurocode2_short)}";
		string concreteSplittingFailure = $"{abk.GetString("ConcreteSplittingFailure")} - {CodeReferenceProvider.GetConcrete(ReferenceConcrete.Eurocode2_3_17_11)}";

		// Each item is wrapped in its own list element before the three are joined in one list, so
		// they render as separate bullets.
		checkMessageInfo.Append($"{FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(pullOut) + FormulasBlock.LiWrapper(combinedPullOut) + FormulasBlock.LiWrapper(concreteSplittingFailure))}");
		checkMessageInfo.Append($"{abk.GetString("ConcreteBlowOutFailureIsProvidedOnlyForSpecifiedAnchors")}.");

		return checkMessageInfo.ToString();
	}

	/// <summary>
	/// A thread in the shear plane selects the tensile area, otherwise the gross area. It is paired
	/// with GetBoltTensileAreaExplanation, which tests the same flag, so value and description
	/// always match.
	/// </summary>
	private double GetBoltTensileArea(BoltCheckResData ctx)
	{
		return ctx.ShearPlaneThread ? ctx.ConnectorTensileArea : ctx.ConnectorGrossArea;
	}
	
	/// <summary>
	/// Returns the description matching GetBoltTensileArea: the tensile-area text when the thread
	/// is in the shear plane, otherwise the gross-area text.
	/// </summary>
	private string GetBoltTensileAreaExplanation(BoltCheckResData ctx)
	{
		return ctx.ShearPlaneThread ? abk.GetString("AbTensile") : abk.GetString("GrossArea");
	}
}
