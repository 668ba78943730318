/*
 * Turns precomputed anchor check results held in a BoltCheckResData into HTML report text, one
 * formula block per check. Each block prints the governing equation and the computed value set
 * against the acting force or unity, then a nested list explaining every symbol. Every number
 * comes from the result object, and nothing here recomputes a resistance, so the printed equations
 * only describe values obtained elsewhere. GetFormulas hands this instance and the result to
 * FormulaHelper.GenerateAndAppendFormulas, then appends supplementary reinforcement, detailing,
 * not-checked and failing messages. Each block is built in the same order: header, equation, where
 * label, explanations, GetExplanations, a blank line, then GetFormulasBlock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.CAN
{
	/// <summary>
	/// Each override builds a fresh FormulasBlock and returns its HTML, and no state is kept
	/// between calls apart from the two injected services, so the methods can be called in any
	/// order and more than once for the same result object.
	/// </summary>
	public class AnchorFormulasCAN : AnchorageFormulasGenerator
	{

		/// <summary>
		/// Supplies the localized texts looked up by key throughout: GetString for titles and
		/// symbol descriptions, and GetStringLower for the lowercase where label that introduces
		/// each nested formula.
		/// </summary>
		readonly IExplanationsResourceProvider explanationsResourceProvider;
		/// <summary>
		/// Read only in GetFormulas, where it is passed on to
		/// FormulaHelper.GenerateAndAppendFormulas along with the result and this instance.
		/// </summary>
		readonly ICodeEditionData codeEditionData;

		/// <summary>
		/// Stores both services as given, with no null check, so a missing provider surfaces only
		/// when a formula method first uses it.
		/// </summary>
		public AnchorFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
			this.codeEditionData = codeEditionData;
		}

		#region Public methods

		/// <inheritdoc />
		public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
		{
			// The relation compares resistance with force, so a unity check of 0.85 prints the
			// resistance as greater than or equal to the force, while 1.2 prints it as less than
			// the force. Exactly 1 still counts as passing.
			string htmlRel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			// The header pairs the localized title with the clause reference from
			// CodeReferenceProvider, which every check method in this class uses the same way.
			tb.NewHeader(explanationsResourceProvider.GetString("TensileRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_1_1));
			// NewEquation takes the symbolic left side, the resistance, its unit, the relation,
			// then the label, value and unit of the acting force. ToStr with a ConverterType turns
			// each raw value into the report's display units.
			tb.NewEquation($"N_{{sar}} = A_{{se,N}} \\cdot \\phi_s \\cdot f_{{uta}} \\cdot R =", ToStr(ctx.BoltTensionResistance,ConverterType.Force),   ForceUnitStr, htmlRel, $"N_f =",  ToStr(ctx.BoltTensionForce, ConverterType.Force),  ForceUnitStr, false, false);
			// Every block prints this label between the main equation and the symbol list that
			// follows.
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"),false,EquationPart.Out,"span");
			tb.AddNewExplanation($"A_{{se,N}} =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("AseN"), false, true, false);
			tb.AddNewExplanation($"\\phi_s =", ToStr(ctx.PhiS, ConverterType.Factor), null, explanationsResourceProvider.GetString("phiS"), false, true, false);
			// Only the cap written into the f_uta formula text depends on the unit system:
			// AreUnitsMetric picks the MPa or the ksi literal. The f_uta value itself is always
			// ctx.Futa.
			var equationftua = FormulasBlock.GetNewFormula($"f_{{uta}} = \\text{{min}}({(AreUnitsMetric(UnitConverterWrapper) ? "860 \\space \\text{MPa}, " : "125 \\space \\text{ksi}, ")}{ToStr(1.9)}\\cdot f_{{ya}},\\space f_u)", explanationsResourceProvider.GetStringLower("Where"));
			var explanationFYA = FormulasBlock.GetNewExplanation($"f_{{ya}} =", ToStr(ctx.Fy, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fya"), null, " ",true);
			var explanationFU = FormulasBlock.GetNewExplanation($"f_u =", ToStr(ctx.Fu, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fu"), null, " ",true);
			// The explanation nests as description, then a list holding the formula, then a
			// sublist with the f_ya and f_u rows. The same shape of description, UlWrapper,
			// formula and LiWrapper of a UlWrapper is used for every derived symbol below.
			var combinedExplanation = explanationsResourceProvider.GetString("futa") + FormulasBlock.UlWrapper(equationftua + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationFYA + explanationFU)));
			tb.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.Stress), StressUnitStr, combinedExplanation, false, true, false);
			tb.AddNewExplanation($"R =", ToStr(ctx.ResFactorSteelTension, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), false, true, false);
			// Called after all AddNewExplanation calls and before NewBlankLine and
			// GetFormulasBlock, the order kept by every method here. Its return value is not used.
			tb.GetExplanations();
			tb.NewBlankLine(1);
			// Returns the block's HTML string to the caller, which places it in the report.
			return tb.GetFormulasBlock();
		}
		

		/// <inheritdoc />
		public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
		{

			// Returns an empty string, so no block appears for this check. GetFailingInfo calls
			// the helper named for a failed cone check in tension to add its own message.
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}

			// A cone unity check of 0.9 prints the group breakout resistance as greater than or
			// equal to N_fg, and anything above 1 prints less than.
			string htmlRel = ctx.UnityCheckConeTensionRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("TensionBreakoutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_1_4));
			// Adds a note naming the anchors held in ListOfAncAnchorIDs, because the breakout
			// resistance is stated for that group rather than for one anchor.
			tb.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs));
			// The acting side is the group tension ctx.FtAnc, not the single-bolt BoltTensionForce
			// used by the steel, pullout and blowout checks.
			tb.NewEquation($"N_{{cbr}} = \\frac{{A_{{Nc}}}}{{A_{{Nc0}}}} \\cdot \\psi_{{ed,N}} \\cdot \\psi_{{ec,N}} \\cdot \\psi_{{c,N}} \\cdot N_{{br}} =", ToStr(ctx.ConeBreakoutResistance, ConverterType.Force), ForceUnitStr, htmlRel, "N_{fg} =", ToStr(ctx.FtAnc, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"N_{{fg}} =", ToStr(ctx.FtAnc, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("FtAnc"), false, true, false);
			tb.AddNewExplanation($"A_{{Nc}} =", ToStr(ctx.Anc, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Anc"), false, true, false);
			tb.AddNewExplanation($"A_{{Nc0}} =", ToStr(ctx.Anc0, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Anc0"), false, true, false);
			string heffEquation, cavMaxEquation, sEquation, heffReductionEquation;
			// When the effective embedment is reduced, the h_ef line shows the subtraction of
			// h_eff,red and gains a third sub-row for the reduction. Otherwise it shows only the
			// max of c_a,max over 1.5 and s over 3.
			if (ctx.IsHeffReduced)
			{
				heffEquation = FormulasBlock.GetNewExplanation($"h_{{ef}} = \\text{{max}}(\\frac{{c_{{a,max}}}}{{{ToStr(1.5)}}}, \\frac{{s}}{{3}}) - h_{{eff,red}} =", ToStr(ctx.Heff, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"), " ", true);
				cavMaxEquation = FormulasBlock.GetNewExplanation($"c_{{a,max}}=", ToStr(ctx.CaMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("caMax"), null, " ", true);
				sEquation = FormulasBlock.GetNewExplanation($"s =", ToStr(ctx.S_AncMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("sMax"), null, " ", true);
				heffReductionEquation = FormulasBlock.GetNewExplanation($"h_{{eff,red}} =", ToStr(ctx.HeffReduction, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("heffReduction"), null, " ", true);
				// Nests the c_a,max, s and reduction rows beneath the h_ef line, so they read as
				// the inputs of that expression.
				heffEquation += FormulasBlock.LiWrapper(FormulasBlock.UlWrapper((cavMaxEquation + sEquation + heffReductionEquation)));

			}
			else
			{
				// Same h_ef line without the reduction term. The value shown is still ctx.Heff, so
				// the text and the number both come from the result object.
				heffEquation = FormulasBlock.GetNewExplanation($"h_{{ef}} = \\text{{max}}(\\frac{{c_{{a,max}}}}{{{ToStr(1.5)}}}, \\frac{{s}}{{3}}) =", ToStr(ctx.Heff, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"), " ", true);
				cavMaxEquation = FormulasBlock.GetNewExplanation($"c_{{a,max}} =", ToStr(ctx.CaMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("caMax"), null, " ", true);
				sEquation = FormulasBlock.GetNewExplanation($"s =", ToStr(ctx.S_AncMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("sMax"), null, " ", true);
				heffEquation += FormulasBlock.LiWrapper(FormulasBlock.UlWrapper((cavMaxEquation + sEquation)));
			}
			// The edge factor formula refers to h_ef, so the h_ef derivation built above is nested
			// under it next to c_a,min.
			var equationPsiEd = FormulasBlock.GetNewFormula($"\\psi_{{ed,N}} = \\text{{min}}({ToStr(0.7)} + \\frac{{{ToStr(0.3)}\\cdot c_{{a,min}}}}{{{ToStr(1.5)}\\cdot h_{{ef}}}}, 1)", explanationsResourceProvider.GetStringLower("Where"));
			var explanationcamin = FormulasBlock.GetNewExplanation($"c_{{a,min}}=", ToStr(ctx.CaMin, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("caMin"), null, " ", true);
			// The psi_ed,N description ends in a list of the formula, then c_a,min, then the whole
			// h_ef explanation with its own sublist.
			var combinedExplanationPsiEDN = explanationsResourceProvider.GetString("psiEdn") + FormulasBlock.UlWrapper(equationPsiEd + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationcamin + heffEquation)));
			tb.AddNewExplanation("\\psi_{ed,N} =", ToStr(ctx.PsiEdn, ConverterType.Factor), null, combinedExplanationPsiEDN, true, true, false);
			tb.AddNewExplanation("\\psi_{c,N} =", ToStr(ctx.PsiCn, ConverterType.Factor), null, explanationsResourceProvider.GetString("psiCn"), false, true, false);
			// The eccentricity factor is shown as the product of separate x and y factors, each
			// with its eccentricity row.
			var equationPsiEcN = FormulasBlock.GetNewFormula($"\\psi_{{ec,N}} = \\psi_{{ecx,N}} \\cdot \\psi_{{ecy,N}}", explanationsResourceProvider.GetStringLower("Where"));
			// Each directional factor is printed with its own value from ctx, so the displayed
			// psi_ec,N is ctx.PsiEcn and is not multiplied here.
			var equationPsiEcNx = FormulasBlock.GetNewExplanation($"\\psi_{{ecx,N}} = \\frac{{1}}{{1 + \\frac{{2 \\cdot e_{{x,N}}}}{{3 \\cdot h_{{ef}}}}}} =", ToStr(ctx.PsiEcNx, ConverterType.Factor), null, explanationsResourceProvider.GetString("psiEcnX"), null, " ", true);
			var equationEccNx = FormulasBlock.GetNewExplanation($"e_{{x,N}} =", ToStr(ctx.EccNx, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("eNx"), null, " ", true);
			var equationPsiEcNy = FormulasBlock.GetNewExplanation($"\\psi_{{ecy,N}} = \\frac{{1}}{{1 + \\frac{{2 \\cdot e_{{y,N}}}}{{3 \\cdot h_{{ef}}}}}} =", ToStr(ctx.PsiEcNy, ConverterType.Factor), null, explanationsResourceProvider.GetString("psiEcnY"), null, " ", true);
			var equationEccNy = FormulasBlock.GetNewExplanation($"e_{{y,N}} =", ToStr(ctx.EccNy, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("eNy"), null, " ", true);
			// A plain h_ef row, without its derivation, reused in both the psi_ec,N list and the
			// N_br list further down.
			var equationHeff = FormulasBlock.GetNewExplanation($"h_{{ef}}=", ToStr(ctx.Heff, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("heff"), null, " ", true);
			var combinedExplanationPsiEcN = explanationsResourceProvider.GetString("psiEcn_AM") + FormulasBlock.UlWrapper(equationPsiEcN + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(equationPsiEcNx + equationEccNx + equationPsiEcNy + equationEccNy + equationHeff)));
			tb.AddNewExplanation("\\psi_{ec,N} =", ToStr(ctx.PsiEcn, ConverterType.Factor), null, combinedExplanationPsiEcN, true, true, false);

			// The basic breakout formula text uses the 1.5 exponent on h_ef. Its inputs k_c,
			// phi_c, lambda_a, f_c', h_ef and R are listed beneath it in that order.
			var equationNBr = FormulasBlock.GetNewFormula($"N_{{br}} = k_c \\cdot \\phi_c \\cdot \\lambda_a \\cdot \\sqrt{{f_c'}} \\cdot h_{{ef}}^{{{ToStr(1.5)}}} \\cdot R", explanationsResourceProvider.GetStringLower("Where"));
			var explanationCoeffKc = FormulasBlock.GetNewExplanation($"k_c=", ToStr(ctx.CoeffKc, ConverterType.Factor), null, explanationsResourceProvider.GetString("kc"), null, " ", true);
			var explanationPhiC = FormulasBlock.GetNewExplanation($"\\phi_c=", ToStr(ctx.PhiC, ConverterType.Factor), null, explanationsResourceProvider.GetString("PhiC"), null, " ", true);
			var explanationLambdaA = FormulasBlock.GetNewExplanation($"\\lambda_a=", ToStr(ctx.lambdaA, ConverterType.Factor), null, explanationsResourceProvider.GetString("lambdaA"), null, " ", true);
			var explanationFc = FormulasBlock.GetNewExplanation($"f_c'=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ", true);
			// The concrete resistance factor comes from ResFactorCrtStrength, which the pullout,
			// blowout and shear breakout blocks also use.
			var explanationRes = FormulasBlock.GetNewExplanation($"R=", ToStr(ctx.ResFactorCrtStrength, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), null, " ", true);
			var combinedExplanationNBr = explanationsResourceProvider.GetString("Nbr") + FormulasBlock.UlWrapper(equationNBr + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationCoeffKc + explanationPhiC + explanationLambdaA + explanationFc + equationHeff + explanationRes)));
			tb.AddNewExplanation("N_{br} =", ToStr(ctx.Nbr, ConverterType.Force), ForceUnitStr, combinedExplanationNBr, true, true, false);
			// The order of AddNewExplanation calls above is the order of rows in the report: N_fg,
			// areas, psi_ed,N, psi_c,N, psi_ec,N, then N_br.
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
		{
			// Pullout is compared per anchor, so the relation depends on
			// UnityCheckConcretePullOutRes and the right side is the single-bolt tension.
			string htmlRel = ctx.UnityCheckConcretePullOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("PulloutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_6));
			// N_cpr is printed as psi_c,P times N_pr, with the product taken from
			// ctx.ConcretePullOutResistance.
			tb.NewEquation($"N_{{cpr}} = \\psi_{{c,P}} \\cdot N_{{pr}} =", ToStr(ctx.ConcretePullOutResistance, ConverterType.Force), ForceUnitStr, htmlRel, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"\\psi_{{c,P}} =", ToStr(ctx.PsiCp, ConverterType.Factor), null, explanationsResourceProvider.GetString("phiCp"), false, true, false);
			// The N_pr formula text lists bearing area, phi_c, f_c' and R, and each is explained
			// beneath it from the result object.
			var equationNpr = FormulasBlock.GetNewFormula($"N_{{pr}} = 8 \\cdot A_{{brg}} \\cdot \\phi_c \\cdot f_c' \\cdot R", explanationsResourceProvider.GetStringLower("Where"));
			var explanationAbrg = FormulasBlock.GetNewExplanation($"A_{{brg}}=", ToStr(ctx.Abrg, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Abrg"), null, " ", true);
			var explanationPhiC = FormulasBlock.GetNewExplanation($"\\phi_c=", ToStr(ctx.PhiC, ConverterType.Factor), null, explanationsResourceProvider.GetString("PhiC"), null, " ", true);
			var explanationFc = FormulasBlock.GetNewExplanation($"f_c'=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ", true);
			var explanationRes = FormulasBlock.GetNewExplanation($"R=", ToStr(ctx.ResFactorCrtStrength, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), null, " ", true);
			var combinedExplanationNPR = explanationsResourceProvider.GetString("Npr") + FormulasBlock.UlWrapper(equationNpr + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationAbrg + explanationPhiC + explanationFc + explanationRes)));
			tb.AddNewExplanation("N_{pr} =", ToStr(ctx.Npr, ConverterType.Force), ForceUnitStr, combinedExplanationNPR, true, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();

		}

		/// <inheritdoc />
		public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
		{
			// Side-face blowout uses UnityCheckConcreteEdgefailureRes, with the same resistance
			// versus force relation as the other resistance checks.
			string htmlRel = ctx.UnityCheckConcreteEdgefailureRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("SidefaceBlowoutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_4));			
			// The group blowout resistance is shown as r_c times the single-anchor value N_sbr,
			// compared with the single-bolt tension.
			tb.NewEquation($"N_{{sbgr}} = r_c \\cdot N_{{sbr}} =", ToStr(ctx.ConcreteEdgeFailureResistance, ConverterType.Force), ForceUnitStr, htmlRel, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			// The r_c text shows a minimum of two ratios bounded between 0.5 and 1. The printed
			// r_c is ctx.SideFaceReduction, not evaluated here.
			var equationCr = FormulasBlock.GetNewFormula($"r_c = \\text{{min}}(\\frac{{1 + \\frac{{c_{{a2}}}}{{c_{{a1}}}}}}{{4}}, \\frac{{1 + \\frac{{s}}{{6 \\cdot c_{{a1}}}}}}{{2}}), \\space{ToStr(0.5)}\\space \\le r_c \\le1", explanationsResourceProvider.GetStringLower("Where"));
			// c_a1 and c_a2 are taken from CaMin and CaMax, and s from S_AncMin. The breakout
			// block instead uses S_AncMax for its spacing.
			var explanationCa1 = FormulasBlock.GetNewExplanation($"c_{{a1}} =", ToStr(ctx.CaMin, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca1"), null, " ", true);
			var explanationCa2 = FormulasBlock.GetNewExplanation($"c_{{a2}} =", ToStr(ctx.CaMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca2"), null, " ", true);
			var explanationS = FormulasBlock.GetNewExplanation($"s =", ToStr(ctx.S_AncMin, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("s"), null, " ", true);
			var combinedExplanationCr = explanationsResourceProvider.GetString("ancEdgeRedFactor") + FormulasBlock.UlWrapper(equationCr + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationCa1 + explanationCa2 + explanationS)));
			tb.AddNewExplanation("r_c =", ToStr(ctx.SideFaceReduction, ConverterType.Factor), null, combinedExplanationCr, true, true, false);

			// This formula is passed null where the other nested formulas pass the lowercase where
			// text. The 13.3 literal is printed through ToStr so it follows the report's number
			// format.
			var equationNsbr = FormulasBlock.GetNewFormula($"N_{{sbr}} ="+ ToStr(13.3) + "\\cdot c_{a1} \\cdot \\sqrt{A_{bgr}} \\cdot \\phi_c \\cdot \\lambda_a \\cdot \\sqrt{f_c'} \\cdot R", null);
			// The A_bgr row shows ctx.Abrg with the same description key as the pullout bearing
			// area.
			var explanationAbgr = FormulasBlock.GetNewExplanation($"A_{{bgr}} =", ToStr(ctx.Abrg, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Abrg"), null, " ", true);
			var explanationPhiC = FormulasBlock.GetNewExplanation($"\\phi_c=", ToStr(ctx.PhiC, ConverterType.Factor), null, explanationsResourceProvider.GetString("PhiC"), null, " ", true);
			var explanationLambdaA = FormulasBlock.GetNewExplanation($"\\lambda_a=", ToStr(ctx.lambdaA, ConverterType.Factor), null, explanationsResourceProvider.GetString("lambdaA"), null, " ", true);
			var explanationFc = FormulasBlock.GetNewExplanation($"f_c'=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ", true);
			var explanationRes = FormulasBlock.GetNewExplanation($"R=", ToStr(ctx.ResFactorCrtStrength, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), null, " ", true);
			// The N_sbr explanation nests the formula, then the area, phi_c, lambda_a, f_c' and R
			// rows.
			var combinedExplanationNSBR = explanationsResourceProvider.GetString("Nsbr") + FormulasBlock.UlWrapper(equationNsbr + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationAbgr + explanationPhiC + explanationLambdaA + explanationFc + explanationRes)));
			tb.AddNewExplanation("N_{sbr} =", ToStr(ctx.Nsbr, ConverterType.Force), ForceUnitStr, combinedExplanationNSBR, true, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
		{

			// Steel shear uses UnityCheckShearRes. A value of 0.7 prints resistance greater than
			// or equal to V_f, and a value above 1 prints less than.
			string htmlRel = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("ShearRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_3));			
			// With a mortar contact the equation text gains the r_m factor and an extra r_m row,
			// printed as a fixed 0.8 rather than read from ctx. Every other contact type takes the
			// plain branch.
			if (ctx.BasePlateContactType.Equals(BasePlateContactType.Mortar))
			{
				tb.NewEquation($"V_{{sar}} =  r_m \\cdot A_{{se,V}} \\cdot \\phi_s \\cdot{ToStr(0.6)}\\cdot f_{{uta}} \\cdot R =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), ForceUnitStr, htmlRel, $"V_f =",  ToStr(ctx.BoltShearForce, ConverterType.Force),  ForceUnitStr, false, false);
				tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
				// This row is added before the shared rows below, so in the mortar case r_m is
				// listed first.
				tb.AddNewExplanation($"r_m =", ToStr(0.8), null, explanationsResourceProvider.GetString("MortarJointFactor"), false, true, false);
			}
			else
			{
				// Same equation without r_m. Both branches print ctx.BoltShearResistanceAnchor, so
				// the displayed value does not change with the branch.
				tb.NewEquation($"V_{{sar}} = A_{{se,V}} \\cdot \\phi_s \\cdot{ToStr(0.6)}\\cdot f_{{uta}} \\cdot R =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), ForceUnitStr, htmlRel, $"V_f =",  ToStr(ctx.BoltShearForce, ConverterType.Force),  ForceUnitStr, false, false);
				// Both branches print the where label, so the shared rows below always follow it.
				tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			}
			
			// The shear area row shows ConnectorTensileArea, the same value the tension block
			// shows for A_se,N, under a different description key.
			tb.AddNewExplanation($"A_{{se,V}} =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("AseV"), false, true, false);
			tb.AddNewExplanation($"\\phi_s =", ToStr(ctx.PhiS, ConverterType.Factor), null, explanationsResourceProvider.GetString("phiS"), false, true, false);
			// As in the tension block, only the f_uta cap text switches between the MPa and ksi
			// literals, depending on AreUnitsMetric.
			var equationftua = FormulasBlock.GetNewFormula($"f_{{uta}} = \\text{{min}}({(AreUnitsMetric(UnitConverterWrapper) ? "860 \\space \\text{MPa}, " : "125 \\space \\text{ksi}, ")}{ToStr(1.9)}\\cdot f_{{ya}},\\space f_u)", explanationsResourceProvider.GetStringLower("Where"));
			var explanationFYA = FormulasBlock.GetNewExplanation($"f_{{ya}} =", ToStr(ctx.Fy, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fya"), null, " ",true);
			var explanationFU = FormulasBlock.GetNewExplanation($"f_u =", ToStr(ctx.Fu, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fu"), null, " ",true);
			var combinedExplanation = explanationsResourceProvider.GetString("futa") + FormulasBlock.UlWrapper(equationftua + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationFYA + explanationFU)));
			tb.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.Stress), StressUnitStr, combinedExplanation, true, true, false);
			// Shear takes its resistance factor from ResFactorSteelShear, while tension uses
			// ResFactorSteelTension.
			tb.AddNewExplanation($"R =", ToStr(ctx.ResFactorSteelShear, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
		{
			// Returns no block when the shear cone check failed or the resistance is exactly zero.
			// The zero case would otherwise print a resistance of zero against the acting force.
			if (ctx.ConcreteConeCheckInShearFailed ||ctx.ConcreteShearBreakOutResistance == 0)
			{
				return string.Empty;
			}

			FormulasBlock tb = new FormulasBlock();
			// The relation follows UnityCheckConcreteShearBreakOutRes: greater than or equal for
			// values up to 1, less than above.
			string htmlRel = ctx.UnityCheckConcreteShearBreakOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			tb.NewHeader(explanationsResourceProvider.GetString("ShearBreakoutCheck"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_2));
			// Names the anchors in ListOfAvcAnchorIDs that the shear breakout resistance is stated
			// for.
			tb.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("ShearBreakoutGroupCheck_AM"), ctx.ListOfAvcAnchorIDs));
			// The acting shear on the right is the critical segment force, which is also the first
			// explanation row.
			tb.NewEquation(
				$"V_{{cbr}} = \\frac{{A_{{Vc}}}}{{A_{{Vc0}}}} \\cdot \\Psi_{{ec,V}} \\cdot \\psi_{{ed,V}} \\cdot \\psi_{{c,V}} \\cdot \\psi_{{h,V}} \\cdot \\psi_{{\\alpha,V}} \\cdot V_{{br}} =",
				ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.Force), ForceUnitStr, htmlRel, $"V_g =",
				ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"V_g =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("Vg"), false, true, false);
			tb.AddNewExplanation($"A_{{Vc}} =", ToStr(ctx.Avc, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Avc"), false, true, false);
			tb.AddNewExplanation($"A_{{Vc0}} =", ToStr(ctx.Avc0, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("Avc0"), false, true, false);
			// The psi_ec,V formula text divides by c_a1, so the c_a1 derivation chosen below is
			// nested under it.
			var equationPsiEcv = FormulasBlock.GetNewFormula($"\\psi_{{ec,V}} = \\frac{{1}}{{1 + \\frac{{2 \\cdot e_V'}}{{3 \\cdot c_{{a1}}}}}}", explanationsResourceProvider.GetStringLower("Where"));
			var explanationEccV = FormulasBlock.GetNewExplanation($"e_V' =", ToStr(ctx.EccV, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("eV"), null, " ", true);
			string explanationCa1Reduction, equationCa1, c_a1_maxEquations, s_Equations, combinedEq;
			// A nonzero CaReduction shows c_a1 as c_a1,0 minus c_a,red, with both terms listed
			// beneath. For zero, c_a1 is shown directly.
			if (ctx.CaReduction != 0)
			{
				// The c_a1 line and the c_a1,0 row both display ctx.CaNorm.
				explanationCa1Reduction = FormulasBlock.GetNewExplanation($"c_{{a1}} = c_{{a1,0}} - c_{{a,red}} =", ToStr(ctx.CaNorm, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirectionReduced"), explanationsResourceProvider.GetStringLower("Where"), " ", true);
				// When c_a1 was capped in the A_Vc calculation, c_a1,0 is printed with the bound
				// of the max of h_a over 1.5, c_a2,max over 1.5 and s over 3. Otherwise it is a
				// plain row.
				equationCa1 = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation($"c_{{a1,0}}=", ToStr(ctx.CaNorm, ConverterType.Length), LengthUnitStr, $"\\le \\text{{max}} \\left( \\frac{{h_a}}{{{ToStr(1.5)}}}, \\frac{{c_{{a2,max}}}}{{{ToStr(1.5)}}}, \\frac{{s}}{{3}} \\right)", explanationsResourceProvider.GetString("ca1LoadDirection"), null, " ") : FormulasBlock.GetNewExplanation($"c_{{a1,0}}=", ToStr(ctx.CaNorm, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirection"), null, " ", true);
				string explanationCaRe = FormulasBlock.GetNewExplanation($"c_{{a,red}} =", ToStr(ctx.CaReduction, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca1Reduction"), null, " ", true);
				// The c_a2,max and s rows are only needed to explain that cap, so they become
				// empty strings when IsCa1ReducedInAvcCalculation is false.
				c_a1_maxEquations = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation($"c_{{a2,max}}=", ToStr(ctx.CaPerpMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("c2max"), null, " ", true) : string.Empty;
				s_Equations = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation($"s =", ToStr(ctx.SpacingShearBreakout, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("spacingMaxFastenerGroup"), null, " ", true) : string.Empty;
				// The c_a1 line heads a sublist of c_a1,0, c_a,red and, when capped, c_a2,max and
				// s.
				combinedEq = explanationCa1Reduction + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(equationCa1 + explanationCaRe + c_a1_maxEquations + s_Equations));

			}
			else
			{
				// Same capped or plain choice, labelled c_a1 because no reduction applies in this
				// branch.
				equationCa1 = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation($"c_{{a1}}=", ToStr(ctx.CaNorm, ConverterType.Length), LengthUnitStr, $"\\le \\text{{max}} \\left( \\frac{{h_a}}{{{ToStr(1.5)}}}, \\frac{{c_{{a2,max}}}}{{{ToStr(1.5)}}}, \\frac{{s}}{{3}} \\right)", explanationsResourceProvider.GetString("ca1LoadDirection"), null, " ") : FormulasBlock.GetNewExplanation($"c_{{a1}}=", ToStr(ctx.CaNorm, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirection"), null, " ", true);
				// As in the reduced branch, these rows are present only when the cap applied.
				c_a1_maxEquations = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation($"c_{{a2,max}}=", ToStr(ctx.CaPerpMax, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("c2max"), null, " ", true) : string.Empty;
				s_Equations = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation($"s =", ToStr(ctx.SpacingShearBreakout, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("spacingMaxFastenerGroup"), null, " ", true) : string.Empty;
				combinedEq = equationCa1 + (ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c_a1_maxEquations + s_Equations)) : string.Empty);
			}
			// combinedEq is reused for the psi_ec,V list here and for the psi_ed,V list below, so
			// both factors show the same c_a1 derivation.
			var combinedExplanationPsiEcn = explanationsResourceProvider.GetString("psiEcv") + FormulasBlock.UlWrapper(equationPsiEcv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationEccV + combinedEq)));
			tb.AddNewExplanation("\\psi_{ec,V} =", ToStr(ctx.PsiEcv, ConverterType.Factor), null, combinedExplanationPsiEcn, true, true, false);

			// The psi_ed,V text shows 0.7 plus 0.3 times c_a2 over 1.5 c_a1, capped at 1. The
			// printed value is ctx.PsiEdv.
			var equationPsiEdv = FormulasBlock.GetNewFormula($"\\psi_{{ed,V}} ={ToStr(0.7)} + {ToStr(0.3)}\\cdot \\frac{{c_{{a2}}}}{{{ToStr(1.5)}\\cdot c_{{a1}}}} \\le 1", explanationsResourceProvider.GetStringLower("Where"));
			// c_a2 here is CaPerp, the edge distance at right angles to the load, not the
			// CaPerpMax used in the cap above.
			var explanationCaPerp = FormulasBlock.GetNewExplanation($"c_{{a2}} =", ToStr(ctx.CaPerp, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ca2LoadDirection"), null, " ", true);
			var combinedExplanationPsiEdv = explanationsResourceProvider.GetString("psiEdv") + FormulasBlock.UlWrapper(equationPsiEdv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(combinedEq + explanationCaPerp)));
			tb.AddNewExplanation($"\\psi_{{ed,V}} =", ToStr(ctx.PsiEdv, ConverterType.Factor), null, combinedExplanationPsiEdv, true, true, false);
			tb.AddNewExplanation($"\\psi_{{c,V}} =", ToStr(ctx.PsiCv, ConverterType.Factor), null, explanationsResourceProvider.GetString("psiCv"), false, true, false);
			// The psi_h,V text is bounded below by 1, and its only listed input is the member
			// thickness h_a from ctx.Hc.
			var equationPsiHv = FormulasBlock.GetNewFormula($"\\psi_{{h,V}} = \\sqrt{{\\frac{{{ToStr(1.5)}\\cdot c_{{a1}}}}{{h_a}}}} \\ge 1", explanationsResourceProvider.GetStringLower("Where"));
			var explanationHc = FormulasBlock.GetNewExplanation($"h_a =", ToStr(ctx.Hc, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("ha_AM"), null, " ", true);
			var combinedExplanationPsiHv = explanationsResourceProvider.GetString("psiHv") + FormulasBlock.UlWrapper(equationPsiHv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationHc)));
			tb.AddNewExplanation($"\\psi_{{h,V}} =", ToStr(ctx.PsiHv, ConverterType.Factor), null, combinedExplanationPsiHv, true, true, false);
			// The psi_alpha,V text gives 1 for a load angle of 0 degrees, and for 90 degrees the
			// square root of 1 over 0.25, that is 2.
			var equationPsiAlphaV = FormulasBlock.GetNewFormula($"\\psi_{{\\alpha,V}} = \\sqrt{{\\frac{{1}}{{(\\cos \\alpha_V)^2 + ({ToStr(0.5)} \\cdot \\sin \\alpha_V)^2}}}}", explanationsResourceProvider.GetStringLower("Where"));
			// The angle is converted with ConverterType.Angle and shown in the report's angle
			// unit.
			var explanationAlphaV = FormulasBlock.GetNewExplanation($"\\alpha_V =", ToStr(ctx.AlphaV, ConverterType.Angle), AngleUnitStr, explanationsResourceProvider.GetString("AlphaV_AM"), null, " ", true);
			var combinedExplanationPsiAlphaV = explanationsResourceProvider.GetString("psiAlphaV") + FormulasBlock.UlWrapper(equationPsiAlphaV + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationAlphaV)));
			tb.AddNewExplanation($"\\psi_{{\\alpha,V}} =", ToStr(ctx.PsiAlphaV, ConverterType.Factor), null, combinedExplanationPsiAlphaV, true, true, false);

			// V_br is printed as the minimum of two expressions. The first depends on l_e and d_a,
			// and the second only on concrete strength and c_a1. The value shown is ctx.Vbr.
			var equationVbr = FormulasBlock.GetNewFormula($"V_{{br}} = \\text{{min}}({ToStr(0.58)}\\cdot (\\frac{{l_e}}{{d_a}})^{{{ToStr(0.2)}}} \\cdot \\sqrt{{d_a}} \\cdot \\phi_c \\cdot \\lambda_a \\cdot \\sqrt{{f_c'}} \\cdot c_{{a1}}^{{{ToStr(1.5)}}} \\cdot R,{ToStr(3.75)} \\cdot \\phi_c \\cdot \\lambda_a \\cdot \\sqrt{{f_c'}} \\cdot c_{{a1}}^{{{ToStr(1.5)}}} \\cdot R )", explanationsResourceProvider.GetStringLower("Where"));
			var explanationLe = FormulasBlock.GetNewExplanation($"l_e =", ToStr(ctx.ShearBearingLength, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("loadBearingLenAncShear"), null, " ", true);
			// The anchor diameter uses the Thickness converter and unit, unlike the edge
			// distances, which use Length.
			var explanationDA = FormulasBlock.GetNewExplanation($"d_a =", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("dAnc"), null, " ", true);
			var explanationPhiC = FormulasBlock.GetNewExplanation($"\\phi_c =", ToStr(ctx.PhiC, ConverterType.Factor), null, explanationsResourceProvider.GetString("PhiC"), null, " ", true);
			var explanationLambdaA = FormulasBlock.GetNewExplanation($"\\lambda_a =", ToStr(ctx.lambdaA, ConverterType.Factor), null, explanationsResourceProvider.GetString("lambdaA"), null, " ", true);
			var explanationFc = FormulasBlock.GetNewExplanation($"f_c'=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ", true);
			var explanationRes = FormulasBlock.GetNewExplanation($"R =", ToStr(ctx.ResFactorCrtStrength, ConverterType.Factor), null, explanationsResourceProvider.GetString("R"), null, " ", true);
			var combinedExplanationNBr2 = explanationsResourceProvider.GetString("Vbr") + FormulasBlock.UlWrapper(equationVbr + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationLe + explanationDA + explanationPhiC + explanationLambdaA + explanationFc + explanationRes)));
			// The rows above end with N_br equivalents for shear: psi_ec,V, psi_ed,V, psi_c,V,
			// psi_h,V, psi_alpha,V, then V_br.
			tb.AddNewExplanation("V_{br} =", ToStr(ctx.Vbr, ConverterType.Force), ForceUnitStr, combinedExplanationNBr2, true, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
		{
			// Pryout compares the shear resistance k_cp times N_cpr with the group shear, using
			// UnityCheckPryOutfailureResistanceRes for the relation.
			string htmlRel = ctx.UnityCheckPryOutfailureResistanceRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("PryoutRes"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_7));			
			// The acting shear here is ShearBreakOutForce, a different field from the critical
			// segment force shown in the shear breakout block.
			tb.NewEquation($"V_{{cpr}} = k_{{cp}} \\cdot N_{{cpr}} =", ToStr(ctx.ConcretePryOutfailureResistance, ConverterType.Force), ForceUnitStr, htmlRel, "V_g =", ToStr(ctx.ShearBreakOutForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			// k_cp and N_cpr are listed as plain rows without their own derivation.
			tb.AddNewExplanation($"k_{{cp}} =", ToStr(ctx.CoeffKcp, ConverterType.Factor), null, explanationsResourceProvider.GetString("kcp"), false, true, false);
			tb.AddNewExplanation($"N_{{cpr}} =", ToStr(ctx.Ncp, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("Ncp"), false, true, false);
			tb.AddNewExplanation($"V_g =", ToStr(ctx.ShearBreakOutForce, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("Vg"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
		{
			// The relation is reversed compared with the resistance checks because the sum is
			// compared with 1: 0.74 prints less than or equal, and 1.05 prints greater than.
			string htmlRel = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("Interaction"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_3));
			// Units and the right-hand label are null, and the right side is the constant 1, so
			// the equation reads as a dimensionless sum against unity.
			tb.NewEquation($"{{U_{{tt}}}}^{{5/3}} + {{U_{{ts}}}}^{{5/3}} =", ToStr(ctx.InteractionTensionShear, ConverterType.Factor),null, htmlRel,null, ToStr(1), null, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			// The interaction uses the largest tension and shear unity checks, not the per-check
			// values shown in the blocks above. For 0.6 and 0.5 the displayed sum would be about
			// 0.43 plus 0.32, that is 0.74.
			tb.AddNewExplanation($"U_{{tt}} =", ToStr(ctx.UnityCheckTensionMax, ConverterType.Factor), null, explanationsResourceProvider.GetString("Utt"), false, true, false);
			tb.AddNewExplanation($"U_{{ts}} =", ToStr(ctx.UnityCheckShearMax, ConverterType.Factor), null, explanationsResourceProvider.GetString("Uts"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
		{
			// The stand-off tension check cites a steel code reference instead of a concrete
			// clause. Its relation uses the same UnityCheckTension as the anchor steel tension
			// block.
			string htmlRel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffTensileRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.AISC_360_22_J3_6_Annex_3_1));
			// T_r is printed as phi times A_s times F_y, from BoltTensionResistance against the
			// single-bolt force.
			tb.NewEquation("T_r = \\phi \\cdot A_s \\cdot F_y =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, htmlRel, "T_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation("\\phi =", ToStr(ctx.Phi, ConverterType.Factor), null, explanationsResourceProvider.GetString("phi"), false, true, false);
			tb.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("As"), false, true, false);
			tb.AddNewExplanation("F_y =", ToStr(ctx.Fy, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
		{
			// Compression uses UnityCheckCompression, with the same resistance versus force
			// relation.
			string htmlRel = ctx.UnityCheckCompression <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffCompressiveRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.AISC_360_22_E3));
			// C_f is the absolute value of BoltTensionForce, so the printed compression force is
			// never negative, whatever sign the result carries.
			tb.NewEquation($"C_r = \\frac{{\\phi \\cdot A_s \\cdot F_y}}{{(1 + \\lambda^{{2 \\cdot n}})^{{\\frac1n}}}} =", ToStr(ctx.CompressionResistance, ConverterType.Force), ForceUnitStr, htmlRel, "C_f =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"\\lambda = \\sqrt{{\\frac{{F_y}}{{F_e}}}} =", ToStr(ctx.LambdaSlenderness, ConverterType.Factor), null, explanationsResourceProvider.GetString("lambdaSlender"), false, true, false);
			// The F_e text uses an effective length of 2 times l over r. The length row below
			// shows ctx.le.
			tb.AddNewExplanation($"F_e = \\frac{{\\pi^2 \\cdot E}}{{\\left(\\frac{{2 \\cdot l}}{{r}}\\right)^2}} =", ToStr(ctx.Fe, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("Fe"), false, true, false);
			tb.AddNewExplanation("l =", ToStr(ctx.le, ConverterType.Length), LengthUnitStr, explanationsResourceProvider.GetString("Lgap"), false, true, false);
			tb.AddNewExplanation($"r = \\sqrt{{\\frac{{I}}{{A_s}}}} =", ToStr(ctx.r,ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("rGyration"), false, true, false);
			tb.AddNewExplanation("I = \\frac{\\pi \\cdot {d_s}^4}{64} =", ToStr(ctx.Is, ConverterType.Length4), Length4UnitStr, explanationsResourceProvider.GetString("I"), false, true, false);
			tb.AddNewExplanation($"n = ", ToStr(ctx.CoeffN, ConverterType.Factor), null, explanationsResourceProvider.GetString("nCompRes"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
		{
			// The stand-off shear relation follows the same UnityCheckShearRes as the anchor steel
			// shear block.
			string htmlRel = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffShearRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.AISC_360_22_J3_7_Annex_3_1));
			// V_r text applies 0.66 to A_v and F_y. The value shown is BoltShearResistanceAnchor,
			// the field the anchor steel shear block also prints.
			tb.NewEquation($"V_r = \\phi \\cdot{ToStr(0.66)}\\cdot A_v \\cdot F_y =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), ForceUnitStr, htmlRel, $"V_f =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"\\phi =", ToStr(ctx.Phi, ConverterType.Factor), null, explanationsResourceProvider.GetString("phi"), false, true, false);
			// A_v is explained as 0.844 times A_s, with A_s from ConnectorTensileArea nested
			// beneath. The printed A_v is ctx.Av.
			var equationAv = FormulasBlock.GetNewFormula($"A_v ={ToStr(0.844)}\\cdot A_s",explanationsResourceProvider.GetStringLower("Where"));
			var equationAs = FormulasBlock.GetNewExplanation($"A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, explanationsResourceProvider.GetString("As"), null, " ", true);
			var combinedExplanationAvr = explanationsResourceProvider.GetString("Av") + FormulasBlock.UlWrapper(equationAv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(equationAs)));
			tb.AddNewExplanation("A_v =", ToStr(ctx.Av, ConverterType.Area), AreaUnitStr, combinedExplanationAvr, true, true, false);
			tb.AddNewExplanation("F_y =", ToStr(ctx.Fy,  ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
		{
			// Bending uses UnityCheckBending, and forces and resistance use the Moment converter
			// and unit.
			string htmlRel = ctx.UnityCheckBending <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffBendingRes"), CodeReferenceProvider.GetSteel(ReferenceSteel.AISC_360_22_F1_3));
			tb.NewEquation("M_r = \\phi \\cdot Z \\cdot F_y =", ToStr(ctx.MomentResistance,ConverterType.Moment), MomentUnitStr, htmlRel, "M_f =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation($"\\phi =", ToStr(ctx.Phi, ConverterType.Factor), null, explanationsResourceProvider.GetString("phi"), false, true, false);
			// Z is explained as d_s cubed over 6, with d_s from ConnectorDiameterReducedByThread.
			// The displayed Z is ctx.PlasticSectionModulus.
			var equationZ = FormulasBlock.GetNewFormula($"Z = \\frac{{d_s^3}}{{6}}",explanationsResourceProvider.GetStringLower("Where"));
			var equationDs = FormulasBlock.GetNewExplanation($"d_s =", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("dAnc"), null, " ", true);
			var combinedExplanationZ = explanationsResourceProvider.GetString("Z") + FormulasBlock.UlWrapper(equationZ + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(equationDs)));
			tb.AddNewExplanation("Z =", ToStr(ctx.PlasticSectionModulus,  ConverterType.Length3), Length3UnitStr, combinedExplanationZ, true, true, false);
			tb.AddNewExplanation("F_y =", ToStr(ctx.Fy,  ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <inheritdoc />
		public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
		{
			// The linear interaction is compared with 1, so a value up to 1 prints less than or
			// equal and a larger value prints greater than.
			string htmlRel = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			var tb = new FormulasBlock();
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffInteraction"), CodeReferenceProvider.GetSteel(ReferenceSteel.AISC_360_22_H2_2__c__Annex_3_1));
			// A positive BoltTensionForce selects the tension form with T_r. Zero or a negative
			// value selects the compression form with C_r, so a force of exactly 0 is shown as
			// compression.
			if (ctx.BoltTensionForce > 0)
			{
				// Both forms print the same InteractionTensionShearSteel value and differ only in
				// the equation text and rows.
				tb.NewEquation("\\frac{N_f}{T_r} + \\frac{M_f}{M_r} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Factor), null, htmlRel, null, ToStr(1), null, false, false);
				tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
				tb.AddNewExplanation("N_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("NfStandoff"),false, true, false);
				tb.AddNewExplanation("T_r =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("Tr"), false, true, false);
				tb.AddNewExplanation("M_f =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("Mf"), false, true, false);
				tb.AddNewExplanation("M_r =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("Mr"), false, true, false);

			}
			else
			{
				tb.NewEquation("\\frac{C_f}{C_r} + \\frac{M_f}{M_r} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Factor), null, htmlRel, null, ToStr(1), null, false, false);
				tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
				// In this branch the C_f row prints the absolute value of BoltTensionForce, and
				// reuses the NfStandoff description.
				tb.AddNewExplanation("C_f =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("NfStandoff"), false, true, false);
				tb.AddNewExplanation("C_r =", ToStr(ctx.CompressionResistance, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("Cr"), false, true, false);
				tb.AddNewExplanation("M_f =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("Mf"), false, true, false);
				tb.AddNewExplanation("M_r =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("Mr"), false, true, false);
			}
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}

		/// <summary>
		/// Builds the whole anchor section: the formula blocks through FormulaHelper, then
		/// supplementary reinforcement, optional detailing text, and finally the not-checked and
		/// failing messages.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// Any object that is not a BoltCheckResData, null included, fails this pattern and
			// raises ArgumentException naming the results parameter.
			if (results is not BoltCheckResData ctx)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			// All parts are appended to this one TexGenerator, whose HTML is returned at the end.
			var textBuilder = new TexGenerator();
			// Passes this instance, so the per-check blocks come from the overrides above, and
			// codeEditionData is used only here.
			FormulaHelper.GenerateAndAppendFormulas(ctx, textBuilder, this, codeEditionData);

			// Supplementary reinforcement
			textBuilder.AddCalculationDescription(CommonFormulas.GetSupplementaryReinforcementInfo(ctx, this, CodeReferenceProvider, explanationsResourceProvider));

			// Detailing
			if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksAnchor != null)
			{
				// Reached only when detailing is not OK and anchor detailing checks exist. The
				// code reference comes from InitializeDetailingCodeReference.
				textBuilder.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
			}

			// The not-checked messages are inserted first and the failing info second, each
			// through InsertFailingInfoBeforeFormulas.
			InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(ctx), textBuilder);
			InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), textBuilder);

			return textBuilder.GetHtmlContent();
		}
		
		/// <summary>
		/// Collects the failure messages in a fixed order: failed tension cone, failed shear edge,
		/// interaction with another base plate's anchors, several concrete surfaces, and mixed
		/// anchor types. Each helper adds to the list only when its case applies to ctx.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			var messages = new List<string>();
			// This covers the case where GetConeTensionBreakOutResistanceFormula returned an empty
			// string.
			CommonFormulas.AddMessageThatConeCheckInTensionFailed(messages, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatEdgeCheckInShearFailed(messages, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(messages, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(messages, ctx, explanationsResourceProvider);
			// The mixed anchor type message is given the concrete reference it should cite.
			CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(messages, ctx, CodeReferenceProvider.GetConcrete(ReferenceConcrete.ACI_318_19_17_7), explanationsResourceProvider);
			return messages;
		}

		/// <summary>
		/// Builds the notes for checks this class does not print. The list stays empty when the
		/// tension force is zero or the anchor type is neither straight, headed nor hooked rebar.
		/// </summary>
		private List<string> GetNotCheckedMessages(BoltCheckResData ctx)
		{
			var messages = new List<string>();
			// CI.Extension.IsZero decides whether any tension is present, and only then are the
			// notes about omitted tension checks relevant.
			if (!CI.Extension.IsZero(ctx.BoltTensionForce))
			{
				// A straight anchor gets the longer message from GetMessageAnchorTypeStraight,
				// which already ends with the splitting requirement.
				if (ctx.AnchorType == AnchorType.Straight)
				{
					string message = GetMessageAnchorTypeStraight();
					messages.Add(message);
				}

				// Headed anchors and hooked rebar get only the splitting requirement sentence with
				// its clause reference. The two conditions exclude each other, so no anchor
				// receives both messages.
				if (ctx.AnchorType == AnchorType.Headed || ctx.AnchorType == AnchorType.HookedRebar)
				{
					messages.Add(explanationsResourceProvider.GetString("AnchorsShallSatisfyRequirementsToPrecludeSplittingFailure") + " " + CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_3_6) + ".");
				}
			}
			return messages;
		}

		/// <inheritdoc />
		public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
		{
			// The concrete interaction is compared with 1, using InteractionTensionShearConcrete
			// for the relation.
			string htmlRel = ctx.InteractionTensionShearConcrete <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			var tb = new FormulasBlock();
			// The header is given null instead of a code reference, unlike every other block here.
			tb.NewHeader(explanationsResourceProvider.GetString("StandoffInteractionConcrete"), null);
			// The text raises the shear ratio and the tension ratio to the 5/3 power each, with
			// the minimum of the relevant concrete resistances in each denominator. Only the final
			// sum from ctx is printed.
			tb.NewEquation($"(\\frac{{V_f}}{{min(\\phi V_{{cbr}}, \\phi V_{{cpr}}}})^{{5/3}} + (\\frac{{N_f}}{{min(\\phi N_{{cbr}}, \\phi N_{{pr}}, \\phi N_{{sbr}}}})^{{5/3}} =", ToStr(ctx.InteractionTensionShearConcrete, ConverterType.Factor), null, htmlRel, null, ToStr(1), null, false, false);
			tb.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false, EquationPart.Out, "span");
			tb.AddNewExplanation("V_f =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("VfStandoff"), false, true, false);
			// N_f is shown as an absolute value, so a stand-off in compression still prints a
			// positive force here.
			tb.AddNewExplanation("N_f =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("NfStandoff"), false, true, false);
			tb.GetExplanations();
			tb.NewBlankLine(1);
			return tb.GetFormulasBlock();
		}
		#endregion

		/// <summary>
		/// Builds one HTML string: the intro sentence with the product specification note, a
		/// two-item list of pullout and bond checks with their clauses, then the blowout note and
		/// the splitting requirement.
		/// </summary>
		private string GetMessageAnchorTypeStraight()
		{
			var msg = new StringBuilder();
			msg.Append(explanationsResourceProvider.GetString("FollowingAnchorChecksInTensionAreNotProvided") + " " + explanationsResourceProvider.GetString("RelevantTechnicalProductSpecification"));
			// The 5 percent fractile note is added in parentheses before the colon that introduces
			// the list.
			msg.Append(" (" + explanationsResourceProvider.GetString("BasedOn5PercentFractileOfTests") + "):");
			var result1 = explanationsResourceProvider.GetString("PullOutFailureOfFastener") + " (" + explanationsResourceProvider.GetString("ForPostInstalledMechanicalAnchors") + ") - " + CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_6_3);
			var result2 = explanationsResourceProvider.GetString("BondStrengthOfAdhesiveAnchor") + " (" + explanationsResourceProvider.GetString("ForPostInstalledBondedAnchors") + ") - " + CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_6_5);
			// Each item is wrapped in LiWrapper before the pair is wrapped in UlWrapper, so they
			// render as a bulleted list within the message.
			msg.Append((FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(result1) + FormulasBlock.LiWrapper(result2))));
			// The br tag separates the blowout note from the splitting sentence that follows.
			msg.Append(explanationsResourceProvider.GetString("ConcreteBlowOutFailureIsProvidedOnlyForSpecifiedAnchors") + ".<br/>");
			msg.Append(explanationsResourceProvider.GetString("AnchorsShallSatisfyRequirementsToPrecludeSplittingFailure") + " " + CodeReferenceProvider.GetConcrete(ReferenceConcrete.Annex_D_5_2_3_6)+".");
			return msg.ToString();
		}
	}
}
