/*
 * Turns one anchor-bolt result into HTML snippets that state each Indian-code anchor check as a
 * KaTeX equation. Each snippet shows the computed value, compares it with the design load and adds
 * nested "where" lists that define every symbol. Every public override builds a fresh
 * FormulasBlock in the same order: header with code reference, main equation, a "Where" label,
 * explanation rows, GetExplanations, a blank line, then GetFormulasBlock for the HTML. GetFormulas
 * drives the whole report by handing this object and the code edition to FormulaHelper, then adds
 * supplementary reinforcement info and the not-checked and failing notes. All numbers arrive
 * already computed in BoltCheckResData, so the methods here only choose formula variants and
 * format values.
 */
using CI;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using System;
using System.Collections.Generic;
using System.Text;
using PrideZa.SteelCommon.Translations.Providers;
using CI.Connections.Data;

namespace PrideZa.Connections.Report.Formulas.IS
{
	/// <summary>
	/// Supplies the IS variants of the AnchorageFormulasGenerator formula methods. Several
	/// overrides return an empty string, so those checks add no block to the report. The same
	/// checks are named instead in the text built by GetNotCheckedMessages.
	/// </summary>
	public class AnchorFormulasIS : AnchorageFormulasGenerator
	{
		/// <summary>
		/// Source of nearly every label and explanation text. GetStringLower is used for the
		/// lowercase "where" lead-in that follows a nested formula.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;
		/// <summary>
		/// Read only for the γc and γinst labels inside the two γMc explanation blocks.
		/// </summary>
		private ISharedSettingsResourceProvider sharedSettingsResourceProvider;
		/// <summary>
		/// Not read by any formula method; it is only forwarded to FormulaHelper in GetFormulas.
		/// </summary>
		private ICodeEditionData codeEditionData;

		public AnchorFormulasIS(
			IExplanationsResourceProvider explanationsResourceProvider,
			ISharedSettingsResourceProvider sharedSettingsResourceProvider,
			ICodeEditionData codeEditionData)
		{
			// Stored without null checks, so a null provider throws NullReferenceException at its
			// first GetString call rather than here.
			this.explanationsResourceProvider = explanationsResourceProvider;
			this.sharedSettingsResourceProvider = sharedSettingsResourceProvider;
			this.codeEditionData = codeEditionData;
		}

		//********************************* TENSION FORMULAS **********************************
		#region Tension

		public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
		{
			// The relation is chosen from the stored unity check, not from the two printed forces.
			// A tension check of 0.8 prints N_Rd,s ≥ N_Ld and 1.05 prints N_Rd,s < N_Ld, even when
			// rounding makes the two numbers look equal.
			string ulcLeft = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString("TensileRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_Tension);
			// One row holds the resistance formula, its value and unit, the relation, then the
			// load symbol, value and unit. The trailing "=" in each TeX fragment is there so the
			// value follows directly.
			formulasBlock.NewEquation("N_{Rd,s} = \\frac{N_{Rk,s}}{\\gamma_{Ms}} =",
				ToStr(ctx.BoltTensionResistance, ConverterType.force), ForceUnitStr,
				ulcLeft, "N_{Ld} =", ToStr(ctx.BoltTensionForce, ConverterType.force), ForceUnitStr, break1: false, break2: false);
			// N_Rk,s = A_s·f_u. For example, A_s = 245 and f_u = 800 give 196 000 in consistent
			// units; ToStr then converts the stored value to the display unit.
			formulasBlock.NewEquation("N_{Rk,s} = A_s \\cdot f_{u} =", ToStr(ctx.Nrks, ConverterType.force), ForceUnitStr, break1: false);
			// The "Where" label must come before the first AddNewExplanation so that it heads the
			// list of symbol rows.
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("N_{Rk,s} =", ToStr(ctx.Nrks, ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("CharacteristicResistanceOfFastenerInCaseOfSteelFailure"), break2: false);
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.area), AreaUnitStr,
				explanationsResourceProvider.GetString("AbTensile"), break2: false);
			formulasBlock.AddNewExplanation("f_{u} =", ToStr(ctx.ConnectorFu, ConverterType.stress), StressUnitStr,
				explanationsResourceProvider.GetString("UltimateStrengthOfAnchorBolt"), break2: false);
			// The printed value is ctx.GammaMsTension_IS. The nested block only shows the formula
			// behind it and does not recompute it.
			formulasBlock.AddNewExplanation("\\gamma_{Ms} =", ToStr(ctx.GammaMsTension_IS, ConverterType.NoEffect), null, GetGammaMsBlockForTension(ctx));
			// Every method calls GetExplanations once, after its last AddNewExplanation and before
			// NewBlankLine and GetFormulasBlock, so new rows belong above this call.
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			// Each call builds its own FormulasBlock, so no state carries over between checks or
			// between calls.
			return formulasBlock.GetFormulasBlock();
		}

        /// <summary>
        /// Builds the γMs explanation for tension, shared with the standoff compression block. It
        /// shows γMs = 1.2/(f_y/f_u) ≥ 1.4 with f_y and f_u listed beneath. For example, f_y = 640
        /// and f_u = 800 give a ratio of 0.8 and 1.2/0.8 = 1.5, which is above the 1.4 floor.
        /// </summary>
        private string GetGammaMsBlockForTension(BoltCheckResData ctx)
		{
			string title = FormulasBlock.GetNewFormula("\\gamma_{Ms} = " +
				"\\frac{" + ToStr(1.2, true) + "}"
				+ "{\\frac{f_{y}}{f_{u}}}"
				+ " \\ge" + ToStr(1.4, true), explanationsResourceProvider.GetStringLower("Where"));
			string fyStr = FormulasBlock.GetNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("YieldStrengthOfAnchorBolt"));
			string fuStr = FormulasBlock.GetNewExplanation("f_{u} =", ToStr(ctx.ConnectorFu, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("UltimateStrengthOfAnchorBolt"));

			// Nesting pattern used throughout: label text, then a list whose item is the formula,
			// followed by an inner list of the symbols that formula uses.
			return explanationsResourceProvider.GetString("PartialSafetyFactorSteelFailureTensionLoad") +
							FormulasBlock.UlWrapper(title +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fyStr + fuStr)));
		}

		//Concrete in tension - Breakout Failure
		public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
		{
			// A failed cone check prints no equations. GetFailingInfo reports that failure through
			// CommonFormulas.AddMessageThatConeCheckInTensionFailed on the same result.
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}

			// The load compared here is the group tension FtAnc, not the single-bolt force used in
			// the steel check.
			string ulcLeft = ctx.UnityCheckConeTensionRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("TensionBreakoutRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_TensionBreakout);
			// Places a note naming the anchors of the breakout group (ListOfAncAnchorIDs) above
			// the equations.
			formulasBlockCalculation.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs), true);
			formulasBlockCalculation.NewEquation("N_{Rd,c} = \\frac{N_{Rk,c}}{\\gamma_{Mc}} =",
				ToStr(ctx.ConeBreakoutResistance, ConverterType.force), ForceUnitStr,
				ulcLeft, "N_{Ld,g} =", ToStr(ctx.FtAnc, ConverterType.force), ForceUnitStr, break1: false, break2: false);

			// With a gap base-plate contact the ψ_M,N factor is dropped from the printed product.
			// The same IsBasePlateContactGap test at the ψ_M,N row decides whether its explanation
			// appears, so both places must change together.
			string factorPsiMN = ctx.BasePlateContactType.IsBasePlateContactGap() ? string.Empty : "\\cdot \\psi_{M,N}";
			string fsuSpacingInfluence = "N_{Rk,c} = N_{Rk,c}^0 \\cdot \\frac{A_{c,N}}{A_{c,N}^0} \\cdot \\psi_{s,N} \\cdot \\psi_{re,N} \\cdot \\psi_{ec,N} " + factorPsiMN + " =";
			formulasBlockCalculation.NewEquation(fsuSpacingInfluence, ToStr(ctx.Nrkc, ConverterType.force), ForceUnitStr, break1: false);

			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlockCalculation.AddNewExplanation("N_{Ld,g} =", ToStr(ctx.FtAnc, ConverterType.force), ForceUnitStr, explanationsResourceProvider.GetString("FtAnc"), break2: false);

			// Stays empty unless the effective depth is reduced, so appending it to the symbol
			// list below adds nothing in the normal case.
			string ulTextHeffReduced = string.Empty;
			string hefLine;
			// Reduced depth prints the formula with "− h_ef,red" and adds a row for the reduction.
			// Unreduced example: h_emb = 300, c'_max = 150, s'_max = 300 gives max(100, 100) =
			// 100, then min(300, 100) = 100.
			if (ctx.IsHeffReduced)
			{
				hefLine = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c'_{max}}{" + ToStr(1.5, true) + "}, \\frac{s'_{max}}{3})) - h_{ef,red} =", ToStr(ctx.Heff, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"));
				ulTextHeffReduced = FormulasBlock.GetNewExplanation("h_{ef,red} =", ToStr(ctx.HeffReduction, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("heffReduction"));
			}
			else
			{
				hefLine = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c'_{max}}{" + ToStr(1.5, true) + "}, \\frac{s'_{max}}{3})) =", ToStr(ctx.Heff, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"));
			}

			string ulHemb = FormulasBlock.GetNewExplanation("h_{emb} = ", ToStr(ctx.Hemb, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("EmbedmentDepth"));
			string ulCaMax = FormulasBlock.GetNewExplanation("c'_{max}= ", ToStr(ctx.CaMax, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("caMax"));
			string ulSAncMax = FormulasBlock.GetNewExplanation("s'_{max}= ", ToStr(ctx.S_AncMax, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("sMax"));
			// h_ef line followed by an indented list of h_emb, c'_max, s'_max and, when reduced,
			// h_ef,red.
			string ulcEdgeSpacingMax = hefLine + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ulHemb + ulCaMax + ulSAncMax + ulTextHeffReduced));

			// The factor shown comes from GenericCalculatorIS for the cracked or uncracked state,
			// so the printed coefficient follows the same selection as the calculation.
			double coefficient = GenericCalculatorIS.GetCoefficientForNrkc0(ctx.CrackedConcrete);
			// Prints N⁰_Rk,c = k·√f_ck·h_ef^1.5. With f_ck = 25 and h_ef = 100 the tail is 5·1000
			// = 5000, times the coefficient k.
			string strFormulaNc0r = FormulasBlock.GetNewFormula("N_{Rk,c}^0 = " + ToStr(coefficient, true) + " \\cdot \\sqrt{f_{ck}} \\cdot h_{ef}^{" + ToStr(1.5, true) + "}", explanationsResourceProvider.GetStringLower("Where"));
			string strFck = FormulasBlock.GetNewExplanation("f_{ck} =", ToStr(ctx.ConcreteCubeStrength, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("CharacteristicCubeCompressionStrengthOfConcrete"));
			// Three levels deep: the N⁰ formula, then f_ck and the h_ef line, and under h_ef its
			// own inputs.
			string strNc0 = explanationsResourceProvider.GetString("Nrkc") + FormulasBlock.UlWrapper(strFormulaNc0r + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strFck + ulcEdgeSpacingMax)));
			formulasBlockCalculation.AddNewExplanation("N_{Rk,c}^0 =", ToStr(ctx.Nrkc0, ConverterType.force), ForceUnitStr, strNc0);

			formulasBlockCalculation.AddNewExplanation("A_{c,N} =", ToStr(ctx.Acn, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("Acn"), break2: false);

			// A short h_ef row without sub-inputs, reused under A⁰_c,N and in the ψ_M,N lever-arm
			// branch.
			string hefline = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Heff, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("heff"));
			// A⁰_c,N = (3·h_ef)². For example, h_ef = 100 gives 300² = 90 000.
			string strFA0cN = FormulasBlock.GetNewFormula("A_{c,N}^0 = \\left( " + ToStr(3, true) + " \\cdot h_{ef} \\right)^2", explanationsResourceProvider.GetStringLower("Where"));
			string ulltextA0cN = explanationsResourceProvider.GetString("Acn0") + FormulasBlock.UlWrapper(strFA0cN + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hefline)));
			formulasBlockCalculation.AddNewExplanation("A_{c,N}^0 =", ToStr(ctx.Acn0, ConverterType.area), AreaUnitStr, ulltextA0cN);

			// c'_cr,N = 1.5·h_ef. For example, h_ef = 100 gives 150, which is the divisor in
			// ψ_s,N.
			string cCrNtxt = FormulasBlock.GetNewExplanation("c'_{cr,N} = " + ToStr(1.5, true) + "\\cdot h_{ef} =", ToStr(ctx.EdgeDistanceCcrn, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("cCrN_SNIP"));
			// ψ_s,N = 0.7 + 0.3·c'/c'_cr,N, capped at 1. With c' = 75 and c'_cr,N = 150: 0.7 +
			// 0.15 = 0.85. Once c' ≥ c'_cr,N the factor is 1.
			string fPsiS = FormulasBlock.GetNewFormula("\\psi_{s,N} =" + ToStr(0.7, true) + " + " + ToStr(0.3, true) + "\\cdot \\frac{c'}{c'_{cr,N}} \\le 1", explanationsResourceProvider.GetStringLower("Where"));
			string textPsiCmin = FormulasBlock.GetNewExplanation("c'=", ToStr(ctx.CaMin, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("Cmin"));
			string textultPsiS = explanationsResourceProvider.GetString("psiSn") + FormulasBlock.UlWrapper(fPsiS + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(textPsiCmin + cCrNtxt)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{s,N} =", ToStr(ctx.PsiSn, ConverterType.NoEffect), null, textultPsiS);

			// ψ_re,N = 0.5 + h_emb/200, capped at 1. For example, h_emb = 60 gives 0.8, and any
			// h_emb of 100 or more gives 1.
			string fPsiRe = FormulasBlock.GetNewFormula("\\psi_{re,N} =" + ToStr(0.5, true) + " + \\frac{h_{emb}}{200} \\le 1", explanationsResourceProvider.GetStringLower("Where"));
			string textUlPsiRe = explanationsResourceProvider.GetString("psiRen") + FormulasBlock.UlWrapper(fPsiRe + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ulHemb)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{re,N} =", ToStr(ctx.PsiRen, ConverterType.NoEffect), null, textUlPsiRe);

			// s'_cr,N = 3·h_ef. It is listed under ψ_ec,N because both eccentricity factors divide
			// by it.
			string ulTextSCrN = FormulasBlock.GetNewExplanation("s'_{cr,N} = " + ToStr(3, true) + "\\cdot h_{ef} =", ToStr(ctx.SpacingScrn, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("sCrN_SNIP"));
			string strTextPsiEcN = FormulasBlock.GetNewFormula("\\psi_{ec,N} = \\psi_{ec,N,x} \\cdot \\psi_{ec,N,y}", explanationsResourceProvider.GetStringLower("Where"));
			// ψ_ec,N,x = 1/(1 + 2·e_N,x/s'_cr,N). With e_N,x = 50 and s'_cr,N = 300: 1/(1 + 0.333)
			// = 0.75. Zero eccentricity gives 1.
			string textUlPsiEcNx = FormulasBlock.GetNewExplanation("\\psi_{ec,N,x} = \\frac{1}{1 + 2 \\cdot \\frac{e_{N,x}}{s'_{cr,N}}} =", ToStr(ctx.PsiEcNx, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("psiEcnX"));
			string textUlPsiEcNy = FormulasBlock.GetNewExplanation("\\psi_{ec,N,y} = \\frac{1}{1 + 2 \\cdot \\frac{e_{N,y}}{s'_{cr,N}}} =", ToStr(ctx.PsiEcNy, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("psiEcnY"));
			string ulTextEcnX = FormulasBlock.GetNewExplanation("e_{N,x} =", ToStr(ctx.EccNx, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("eNx"));
			string ulTextEcnY = FormulasBlock.GetNewExplanation("e_{N,y} =", ToStr(ctx.EccNy, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("eNy"));
			// Both directional factors and their eccentricities are listed, and the product ψ_ec,N
			// is printed from ctx.PsiEcn.
			string ulTextPsiEcN = explanationsResourceProvider.GetString("psiEcn_AUS") + FormulasBlock.UlWrapper(strTextPsiEcN + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(textUlPsiEcNx + ulTextEcnX + textUlPsiEcNy + ulTextEcnY + ulTextSCrN)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{ec,N} =", ToStr(ctx.PsiEcn, ConverterType.NoEffect), null, ulTextPsiEcN);

			if (!ctx.BasePlateContactType.IsBasePlateContactGap())
			{
				string ulTextPsiMN;
				// GenericCalculatorIS decides from c', h_ef, the resultant compression, FtAnc and
				// the lever arm whether ψ_M,N is taken as 1. If so, the three criteria are listed,
				// and the label states that any one of them suffices.
				if (GenericCalculatorIS.ShouldBeFactorPsiMNConsideredAsOne(ctx.CaMin, ctx.Heff, ctx.ResultantCompressionForce, ctx.FtAnc, ctx.LeverArm))
				{
					string strPsiMN_1 = FormulasBlock.GetNewFormula("\\psi_{M,N} = " + ToStr(1, true), explanationsResourceProvider.GetString("OneOfFollowingCriteriaIsMet"));
					string strinPsiMN__1 = FormulasBlock.GetNewFormula("c' \\lt " + ToStr(1.5, true) + "\\cdot h_{ef}");
					string strinPsiMN__2 = FormulasBlock.GetNewFormula("\\frac{N_{c}^{\\prime\\prime}}{N_{Ld}} \\lt " + ToStr(0.8, true));
					string strinPsiMN__3 = FormulasBlock.GetNewFormula("\\frac{z}{h_{ef}} \\ge " + ToStr(1.5, true));
					ulTextPsiMN = explanationsResourceProvider.GetString("psiMNExplanation") + FormulasBlock.UlWrapper(strPsiMN_1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strinPsiMN__1 + strinPsiMN__2 + strinPsiMN__3)));
				}
				else
				{
					// Otherwise ψ_M,N = 2 − z/h_ef, floored at 1. For example, z = 80 and h_ef =
					// 100 give 1.2, and any z ≥ h_ef gives 1.
					string strPsiMN = FormulasBlock.GetNewFormula("\\psi_{M,N} = 2 - \\frac{z}{h_{ef}} \\ge 1", explanationsResourceProvider.GetStringLower("Where"));
					string strZ = FormulasBlock.GetNewExplanation("z =", ToStr(ctx.LeverArm, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("leverArm"));
					ulTextPsiMN = explanationsResourceProvider.GetString("psiMNExplanation") + FormulasBlock.UlWrapper(strPsiMN + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strZ + hefline)));
				}
				// The printed value is always ctx.PsiMN; the branch above only changes which
				// derivation is shown.
				formulasBlockCalculation.AddNewExplanation("\\psi_{M,N} =", ToStr(ctx.PsiMN, ConverterType.NoEffect), string.Empty, ulTextPsiMN);
			}

			// Tension breakout uses ctx.GammaMc_IS, explained as the product γc·γinst.
			formulasBlockCalculation.AddNewExplanation("\\gamma_{Mc} =", ToStr(ctx.GammaMc_IS, ConverterType.NoEffect), string.Empty, GetGammaMcBlockForTension(ctx));
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();
			return formulasBlockCalculation.GetFormulasBlock();
		}

        /// <summary>
        /// Shows γMc = γc·γinst with both values taken from the result. For example, γc = 1.5 and
        /// γinst = 1.2 give 1.8.
        /// </summary>
        private string GetGammaMcBlockForTension(BoltCheckResData ctx)
		{
			string title = FormulasBlock.GetNewFormula("\\gamma_{Mc} = " +
				"\\gamma_{c} \\cdot \\gamma_{inst}", explanationsResourceProvider.GetStringLower("Where"));
			string gammacStr = FormulasBlock.GetNewExplanation("\\gamma_{c} =", ToStr(ctx.GammaC_IS, ConverterType.NoEffect),
				string.Empty, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForConcrete"));
			string instStr = FormulasBlock.GetNewExplanation("\\gamma_{inst} =", ToStr(ctx.GammaInst_IS, ConverterType.NoEffect),
				string.Empty, sharedSettingsResourceProvider.GetString("InstallationSafetyFactorOfAnchorSystemInTension"));

			return explanationsResourceProvider.GetString("PartialSafetyFactorForConcreteFailure") +
							FormulasBlock.UlWrapper(title +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(gammacStr + instStr)));
		}

		//Concrete in tension - Pullout Failure
		public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
		{
			// Returns an empty string, so pull-out has no block. It is named in the not-checked
			// note whenever tension is non-zero.
			return string.Empty;
		}

		#endregion TENSION

		//*************************************  SHEAR FORMULAS ***************************************************
		#region Shear

		public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
		{
			// Only Mortar contact selects the lever-arm shear variant; every other contact type,
			// gap included, prints the plain steel shear.
			if (ctx.BasePlateContactType != BasePlateContactType.Mortar)
				return GetAnchorSteelShearResistanceFormulaWithoutLeverArm(ctx);
			else
				return GetAnchorSteelShearResistanceFormulaWithLeverArm(ctx);
		}

		/// <summary>
		/// Plain steel shear: V_Rd,s = V_Rk,s/γMs with V_Rk,s = k1·V⁰_Rk,s. This variant is also
		/// reused for standoff anchors in shear.
		/// </summary>
		private string GetAnchorSteelShearResistanceFormulaWithoutLeverArm(BoltCheckResData ctx)
		{
			// The relation is chosen from UnityCheckShearRes, as in the tension check.
			string ulcLeft = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("ShearRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_Shear);
			formulasBlockCalculation.NewEquation("V_{Rd,s} = \\frac{V_{Rk,s}}{\\gamma_{Ms}} =",
				ToStr(ctx.BoltShearResistanceAnchor, ConverterType.force), ForceUnitStr,
				ulcLeft, "V_{Ld} =", ToStr(ctx.BoltShearForce, ConverterType.force), ForceUnitStr, break1: false, break2: false);
			formulasBlockCalculation.NewEquation("V_{Rk,s} = k_1 \\cdot V_{Rk,s}^0 =", ToStr(ctx.Vrks, ConverterType.force), ForceUnitStr, break1: false);
			// V⁰_Rk,s = 0.5·A_s·f_u. With A_s = 245 and f_u = 800 this gives 98 000 in consistent
			// units.
			formulasBlockCalculation.NewEquation("V_{Rk,s}^0 = " + ToStr(0.5, true) + "\\cdot A_s \\cdot f_{u} =", ToStr(ctx.Vrks0, ConverterType.force), ForceUnitStr, break1: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlockCalculation.AddNewExplanation("V_{Rk,s} =", ToStr(ctx.Vrks, ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("CharacteristicResistanceOfFastenerInCaseOfSteelFailure"), break2: false);
			// k1 is printed as the literal 1 and is not read from the result.
			formulasBlockCalculation.AddNewExplanation("k_1 =", ToStr(1, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("ProductDependentFactor"), break2: false);
			formulasBlockCalculation.AddNewExplanation("V_{Rk,s}^0 =", ToStr(ctx.Vrks0, ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("Vrks0"), break2: false);
			formulasBlockCalculation.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.area), AreaUnitStr,
				explanationsResourceProvider.GetString("AbTensile"), break2: false);
			formulasBlockCalculation.AddNewExplanation("f_{u} =", ToStr(ctx.ConnectorFu, ConverterType.stress), StressUnitStr,
				explanationsResourceProvider.GetString("UltimateStrengthOfAnchorBolt"), break2: false);
			// Depending on f_y and f_u, γMs is shown either with its formula or as a plain label.
			AddGammaMsExplanation(formulasBlockCalculation, ctx);
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();

			// The warning appears only when f_u exceeds 1e9 in the stored stress units. The
			// threshold itself is passed through ToStr below, so it appears in the user's unit.
			if (ctx.ConnectorFu > 1e9)
			{
				formulasBlockCalculation.NewSimpleNote(explanationsResourceProvider.GetString("Warning") +
					": " + explanationsResourceProvider.GetString("SteelStrengthForShearMayNotBeAccurateUseSteelStrengthFromAR"));
				// Inline KaTeX for "f_u >" followed by the converted threshold and unit, in
				// parentheses after the warning text.
				formulasBlockCalculation.NewSimpleNote("(" + FormulasBlock.KaTeX("f_{u} \\gt", "") + "  " + ToStr(1e9, ConverterType.stress) + " " + StressUnitStr + ")");
				formulasBlockCalculation.NewBlankLine();
			}
			return formulasBlockCalculation.GetFormulasBlock();
		}

		/// <summary>
		/// Shear with lever arm, used for mortar contact: V_Rk,s = α_M·M_Rk,s/l. The bending
		/// resistance already includes the tension reduction, so the tension force appears in this
		/// block.
		/// </summary>
		private string GetAnchorSteelShearResistanceFormulaWithLeverArm(BoltCheckResData ctx)
		{
			string ulcLeft = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("ShearRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_Shear_LeverArm);
			formulasBlockCalculation.NewEquation("V_{Rd,s} = \\frac{V_{Rk,s}}{\\gamma_{Ms}} =",
				ToStr(ctx.BoltShearResistanceAnchorLeverArm, ConverterType.force), ForceUnitStr,
				ulcLeft, "V_{Ld} =", ToStr(ctx.BoltShearForce, ConverterType.force), ForceUnitStr, break1: false, break2: false);
			formulasBlockCalculation.NewEquation("V_{Rk,s} = \\frac{\\alpha_M \\cdot M_{Rk,s}}{l} =", ToStr(ctx.Vrks, ConverterType.force), ForceUnitStr, break1: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlockCalculation.AddNewExplanation("V_{Rk,s} =", ToStr(ctx.Vrks, ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("CharacteristicResistanceOfFastenerInCaseOfSteelFailureWithLeverArm"), break2: false);
			formulasBlockCalculation.AddNewExplanation("\\alpha_M =", ToStr(ctx.AlphaM, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("EN_AlphaM"), break2: false);

			// M_Rk,s = M⁰_Rk,s·(1 − N_Ld/N_Rd,s). For example, N_Ld/N_Rd,s = 0.4 leaves
			// 0.6·M⁰_Rk,s, and zero tension leaves M⁰ unchanged.
			string strMrks = FormulasBlock.GetNewFormula("M_{Rk,s} = M_{Rk,s}^0 \\cdot \\left( 1 - \\frac{N_{Ld}}{N_{Rd,s}} \\right)", explanationsResourceProvider.GetStringLower("Where"));
			string strNld = FormulasBlock.GetNewExplanation("N_{Ld} =", ToStr(ctx.BoltTensionForce, ConverterType.force), ForceUnitStr, explanationsResourceProvider.GetString("TensileForce"));
			string strNrds = FormulasBlock.GetNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, ConverterType.force), ForceUnitStr, explanationsResourceProvider.GetString("TensileStrength"));
			string strForMrks = explanationsResourceProvider.GetString("Mrks") + FormulasBlock.UlWrapper(strMrks + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strNld + strNrds)));

			// Moments are converted with ConverterType.force_length and labelled with
			// MomentUnitStr.
			formulasBlockCalculation.AddNewExplanation("M_{Rk,s} =", ToStr(ctx.Mrks, ConverterType.force_length), MomentUnitStr, strForMrks);
			formulasBlockCalculation.AddNewExplanation("M_{Rk,s}^0 =", ToStr(ctx.Mrks0, ConverterType.force_length), MomentUnitStr, GetMrks0Block(ctx));
			// The lever-arm explanation is shared with the standoff compression block, where l
			// feeds the buckling length.
			formulasBlockCalculation.AddNewExplanation("l =", ToStr(ctx.LeverArmShear, ConverterType.length), LengthUnitStr, GetLeverArmBlock(ctx));
			AddGammaMsExplanation(formulasBlockCalculation, ctx);
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();
			return formulasBlockCalculation.GetFormulasBlock();
		}
		/// <summary>
		/// Shows l = 0.5·d_a + t_g + t_p/2 with its three inputs. For example, d_a = 20, t_g = 30
		/// and t_p = 20 give 10 + 30 + 10 = 50.
		/// </summary>
		private string GetLeverArmBlock(BoltCheckResData ctx)
		{
			string formLeverArm = FormulasBlock.GetNewFormula("l =" + ToStr(0.5, true) + "\\cdot d_a + t_g + \\frac{t_p}{2} =", explanationsResourceProvider.GetStringLower("Where"));
			string daStr = FormulasBlock.GetNewExplanation("d_a = ", ToStr(ctx.ConnectorDiameter, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));
			string tgStr = FormulasBlock.GetNewExplanation("t_g = ", ToStr(ctx.GroutTh, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("GroutThickness"));
			string tpStr = FormulasBlock.GetNewExplanation("t_p = ", ToStr(ctx.BasePlateTh, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("BasePlateTh"));
			return explanationsResourceProvider.GetString("leverArmShear") +
							FormulasBlock.UlWrapper(formLeverArm +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(daStr + tgStr + tpStr)));
		}
		/// <summary>
		/// Shows M⁰_Rk,s = 1.2·Z_el·f_u. ShearPlaneThread switches both the Z_el formula and the
		/// listed diameter to the thread-reduced d_a,r, so the two ternaries must test the same
		/// flag.
		/// </summary>
		private string GetMrks0Block(BoltCheckResData ctx)
		{
			string fromMrks0 = FormulasBlock.GetNewFormula("M_{Rk,s}^0 =" + ToStr(1.2, true) + "\\cdot Z_{el} \\cdot f_{u}", explanationsResourceProvider.GetStringLower("Where"));
			// Z_el = π·d³/32. For example, d = 20 gives π·8000/32 ≈ 785.4, and the value printed
			// is ctx.ElasticSectionModulus.
			string zelStr = FormulasBlock.GetNewExplanation(ctx.ShearPlaneThread ? "Z_{el} = \\frac{\\pi \\cdot d_{a,r}^3}{32} =" : "Z_{el} = \\frac{\\pi \\cdot d_a^3}{32} =",
				ToStr(ctx.ElasticSectionModulus, ConverterType.volume), Length3UnitStr, explanationsResourceProvider.GetString("Wel"));

			string presentedD = ctx.ShearPlaneThread ? FormulasBlock.GetNewExplanation("d_{a,r} = ", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameterReducedByThreads"))
				: FormulasBlock.GetNewExplanation("d_a = ", ToStr(ctx.ConnectorDiameter, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));

			string strFuMres = FormulasBlock.GetNewExplanation("f_{u} =", ToStr(ctx.ConnectorFu, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("UltimateStrengthOfAnchorBolt"));
			return explanationsResourceProvider.GetString("Mrks0") +
							FormulasBlock.UlWrapper(fromMrks0 +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(zelStr + presentedD + strFuMres)));

		}
		/// <summary>
		/// Whether γMs is explained by a formula or by a plain label is decided by
		/// GenericCalculatorIS from f_y and f_u. The printed value is always ctx.GammaMsShear_IS.
		/// Used by both shear variants and by standoff bending.
		/// </summary>
		private void AddGammaMsExplanation(FormulasBlock formulasBlock, BoltCheckResData ctx)
		{
			if (GenericCalculatorIS.UseCalculatedSafetyFactorForAnchorShearResistance(ctx.ConnectorFy, ctx.ConnectorFu))
				formulasBlock.AddNewExplanation("\\gamma_{Ms} =", ToStr(ctx.GammaMsShear_IS, ConverterType.NoEffect), null, GetGammaMsBlockForShear(ctx));
			else
				formulasBlock.AddNewExplanation("\\gamma_{Ms} =", ToStr(ctx.GammaMsShear_IS, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("PartialSafetyFactorSteelFailureShearLoad"), break2: false);
		}

		/// <summary>
		/// Shows γMs = 1.0/(f_y/f_u) ≥ 1.25. For example, f_y = 640 and f_u = 800 give 1/0.8 =
		/// 1.25, exactly at the floor; a ratio of 0.9 would give 1.11, raised to 1.25.
		/// </summary>
		private string GetGammaMsBlockForShear(BoltCheckResData ctx)
		{
			string title = FormulasBlock.GetNewFormula("\\gamma_{Ms} = " +
				"\\frac{" + ToStr(1.0, true) + "}"
				+ "{\\frac{f_{y}}{f_{u}}}"
				+ " \\ge" + ToStr(1.25, true), explanationsResourceProvider.GetStringLower("Where"));
			string fyStr = FormulasBlock.GetNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("YieldStrengthOfAnchorBolt"));
			string fuStr = FormulasBlock.GetNewExplanation("f_{u} =", ToStr(ctx.ConnectorFu, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("UltimateStrengthOfAnchorBolt"));

			return explanationsResourceProvider.GetString("PartialSafetyFactorSteelFailureShearLoad") +
							FormulasBlock.UlWrapper(title +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fyStr + fuStr)));
		}

		//Concrete in shear - Breakout Failure
		public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
		{
			// No block is printed when the edge check failed or when the stored resistance is
			// exactly zero. The zero test is an exact double comparison.
			if (ctx.ConcreteConeCheckInShearFailed || ctx.ConcreteShearBreakOutResistance == 0)
			{
				return string.Empty;
			}

			string ulcLeft = ctx.UnityCheckConcreteShearBreakOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("ShearBreakoutRes_EN"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_ShearBreakout);
			// A note names the anchors in the shear breakout group (ListOfAvcAnchorIDs) before the
			// equations.
			formulasBlockCalculation.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("ShearBreakoutGroupCheck_EN"), ctx.ListOfAvcAnchorIDs), true);
			// The load compared is CriticalSegmentShearConeBreakoutForce, and the same value is
			// repeated in the first "where" row.
			formulasBlockCalculation.NewEquation("V_{Rd,c} = \\frac{V_{Rk,c}}{\\gamma_{Mc}} =",
				ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.force), ForceUnitStr,
				ulcLeft, "V_{Ld,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.force), ForceUnitStr, break1: false, break2: false);
			// The embedded line break and tabs sit inside TeX math, where KaTeX ignores
			// whitespace, so the equation renders on one line.
			formulasBlockCalculation.NewEquation(
				"V_{Rk,c} = V_{Rk,c}^0 \\cdot \\frac{A_{c,V}}{A_{c,V}^0}\r\n\t\t\t\t\t\t\t\t\t\\cdot \\psi_{s,V} \\cdot \\psi_{re,V} \\cdot \\psi_{ec,V} \\cdot \\psi_{h,V} \\cdot \\psi_{\\alpha,V} =",
				ToStr(ctx.Vrkc, ConverterType.force), ForceUnitStr, break1: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlockCalculation.AddNewExplanation("V_{Ld,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.force), ForceUnitStr, explanationsResourceProvider.GetString("Vg"), break2: false);

			// The shear effective depth is h_ef = min(h_emb, 20·d_a) and its value comes from
			// ctx.Lf. For example, h_emb = 300 and d_a = 12 give min(300, 240) = 240.
			string strLf = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min} \\left( h_{emb}, 20 " + "\\cdot d_a" + @" \right) =", ToStr(ctx.Lf, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("Lf"), explanationsResourceProvider.GetStringLower("Where"));
			string strHemb = FormulasBlock.GetNewExplanation("h_{emb}=", ToStr(ctx.Hemb, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("EmbedmentDepth"));
			string strDa = FormulasBlock.GetNewExplanation("d_a =", ToStr(ctx.ConnectorDiameter, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("dAnc"));
			string lfstr = strLf + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strHemb + strDa));

			// The coefficient shown depends on the cracked state, taken from GenericCalculatorIS
			// as for tension.
			double coefficient = GenericCalculatorIS.GetCoefficientForVrkc0(ctx.CrackedConcrete);
			string strFormulaVc0r = FormulasBlock.GetNewFormula("V_{Rk,c}^0 = " + ToStr(coefficient, true) + " \\cdot d_{a}^\\alpha \\cdot h_{ef}^\\beta" + @" \cdot \sqrt{f_{ck}} \cdot \left( c'_1 \right) ^{" + ToStr(1.5, true) + "}", explanationsResourceProvider.GetStringLower("Where"));

			// α = 0.1·(h_ef/c'_1)^0.5. For example, h_ef = 400 and c'_1 = 100 give 0.1·2 = 0.2,
			// the exponent on d_a.
			string strFormulaAlpha = FormulasBlock.GetNewExplanation("\\alpha =" + ToStr(0.1, true) + "\\cdot \\left( \\frac{h_{ef}}{c'_1} \\right) ^{" + ToStr(0.5, true) + "} =", ToStr(ctx.CoeffAlpha, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("coeffAlpha"));
			// β = 0.1·(d_a/c'_1)^0.2. For example, d_a = 100 and c'_1 = 100 give 0.1, the exponent
			// on h_ef.
			string strFormulaBeta = FormulasBlock.GetNewExplanation("\\beta =" + ToStr(0.1, true) + "\\cdot \\left( \\frac{d_a}{c'_1} \\right) ^{" + ToStr(0.2, true) + "} =", ToStr(ctx.CoeffBeta, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("coeffBeta"));
			string strStressFck = FormulasBlock.GetNewExplanation("f_{ck} =", ToStr(ctx.ConcreteCubeStrength, ConverterType.stress), StressUnitStr, explanationsResourceProvider.GetString("CharacteristicCubeCompressionStrengthOfConcrete"));

			// When c'_1 was reduced, its row also prints the bound max(c'_2,max/1.5, D/1.5,
			// s'_2,max/3). For example, 150, 300 and 120 give max(100, 200, 40) = 200.
			string strC1 = ctx.IsCa1ReducedInAvcCalculation ?
				FormulasBlock.GetNewConstrainedExplanation("c'_1 =", ToStr(ctx.C1, ConverterType.length), LengthUnitStr, @"\le \text{max} \left( \frac{c'_{2,max}}{" + ToStr(1.5, true) + "}, \\frac{D}{" + ToStr(1.5, true) + @"},\frac{s'_{2,max}}{3} \right)", explanationsResourceProvider.GetString("c1ShearBreakOut"))
				: FormulasBlock.GetNewExplanation("c'_1 =", ToStr(ctx.C1, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("c1ShearBreakOut"));
			// Stays empty unless c'_1 was reduced; then it carries D, c'_2,max and s'_2,max for
			// the bound above.
			string strFormulaC1plus = string.Empty;

			// D is built outside the branch because the ψ_h,V explanation below always needs it.
			string strThickness = FormulasBlock.GetNewExplanation("D =", ToStr(ctx.Hc, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("hc"));
			if (ctx.IsCa1ReducedInAvcCalculation)
			{
				string strCPerpMax = FormulasBlock.GetNewExplanation("c'_{2,max} =", ToStr(ctx.CaPerpMax, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("c2max"));
				string strCPerpMin = FormulasBlock.GetNewExplanation("s'_{2,max} =", ToStr(ctx.SshearBreakout, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("spacingMaxFastenerGroup"));
				strFormulaC1plus = strThickness + strCPerpMax + strCPerpMin;
			}

			// Listed under V⁰_Rk,c in this order: d_a, α, h_ef with its inputs, β, f_ck, c'_1 and,
			// when reduced, the three bound inputs.
			string strTextVrkc0 = explanationsResourceProvider.GetString("Vrkc0") + FormulasBlock.UlWrapper(strFormulaVc0r + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strDa + strFormulaAlpha + lfstr + strFormulaBeta + strStressFck + strC1 + strFormulaC1plus)));

			formulasBlockCalculation.AddNewExplanation("V_{Rk,c}^0 =", ToStr(ctx.Vrkc0, ConverterType.force), ForceUnitStr, strTextVrkc0);
			formulasBlockCalculation.AddNewExplanation("A_{c,V} =", ToStr(ctx.Acv, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("Acv"), break2: false);

			// A⁰_c,V = 4.5·c'_1². For example, c'_1 = 100 gives 45 000.
			string ulFormulaA = FormulasBlock.GetNewFormula("A_{c,V}^0 =" + ToStr(4.5, true) + "\\cdot \\left( c'_1" + @" \right) ^2", explanationsResourceProvider.GetStringLower("Where"));
			string ulTextA0cv = explanationsResourceProvider.GetString("Acv0") + FormulasBlock.UlWrapper(ulFormulaA + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strC1)));
			formulasBlockCalculation.AddNewExplanation("A_{c,V}^0 =", ToStr(ctx.Acv0, ConverterType.area), AreaUnitStr, ulTextA0cv);

			string ulTextC2 = FormulasBlock.GetNewExplanation("c'_2=", ToStr(ctx.C2, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("c2"));
			// ψ_s,V = 0.7 + 0.3·c'_2/(1.5·c'_1), capped at 1. With c'_2 = 75 and c'_1 = 100: 0.7 +
			// 0.15 = 0.85.
			string strFormulaPsiSv = FormulasBlock.GetNewFormula("\\psi_{s,V} =" + ToStr(0.7, true) + @"+" + ToStr(0.3, true) + "\\cdot \\frac{c'_2}{" + ToStr(1.5, true) + "\\cdot c'_1} \\le 1", explanationsResourceProvider.GetStringLower("Where"));
			string textsPsiSv = explanationsResourceProvider.GetString("psiSn") + FormulasBlock.UlWrapper(strFormulaPsiSv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strC1 + ulTextC2)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{s,V} =", ToStr(ctx.PsiSv, ConverterType.NoEffect), null, textsPsiSv);

			// ψ_re,V is printed as a value with a text label only, with no formula.
			formulasBlockCalculation.AddNewExplanation("\\psi_{re,V} =", ToStr(ctx.PsiRev, ConverterType.NoEffect), null, explanationsResourceProvider.GetString("psiRev"), break2: false);

			// ψ_ec,V = 1/(1 + 2·e_V/(3·c'_1)), capped at 1. With e_V = 30 and c'_1 = 100: 1/1.2 ≈
			// 0.833.
			string strFormulaPsiEcV = FormulasBlock.GetNewFormula("\\psi_{ec,V} = \\frac{1}{1 + \\frac{2 \\cdot e_V}{3 \\cdot c'_1}} \\le 1", explanationsResourceProvider.GetStringLower("Where"));
			string strVecv = FormulasBlock.GetNewExplanation("e_V =", ToStr(ctx.EccV, ConverterType.length), LengthUnitStr, explanationsResourceProvider.GetString("eV"));
			string strPsiEcv = explanationsResourceProvider.GetString("psiEcv") + FormulasBlock.UlWrapper(strFormulaPsiEcV + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strVecv + strC1)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{ec,V} =", ToStr(ctx.PsiEcv, ConverterType.NoEffect), null, strPsiEcv);

			// ψ_h,V = (1.5·c'_1/D)^0.5, floored at 1. With c'_1 = 200 and D = 200: √1.5 ≈ 1.22. A
			// thick member with D ≥ 1.5·c'_1 gives 1.
			string strFormulaPsiHv = FormulasBlock.GetNewFormula(@"\psi_{h,V} = \left( \frac{" + ToStr(1.5, true) + @"\cdot c'_1}{D} \right) ^{" + ToStr(0.5, true) + "} \\ge 1", explanationsResourceProvider.GetStringLower("Where"));
			string strPsiHv = explanationsResourceProvider.GetString("psiHv") + FormulasBlock.UlWrapper(strFormulaPsiHv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strThickness + strC1)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{h,V} =", ToStr(ctx.PsiHv, ConverterType.NoEffect), null, strPsiHv);

			// ψ_α,V = √(1/(cos²α_V + (0.5·sin α_V)²)), floored at 1. α_V = 0° gives 1 and α_V =
			// 90° gives √(1/0.25) = 2.
			string strFormulaPsiAv = FormulasBlock.GetNewFormula("\\psi_{\\alpha,V} = \\sqrt{\\frac{1}{(\\cos \\alpha_V)^2 \r\n\t\t\t\t\t\t\t\t\t" +
				"+ (" + ToStr(0.5, true) + @" \cdot \sin \alpha_V)^2}} \ge 1", explanationsResourceProvider.GetStringLower("Where"));
			string strFormulaAlphaV = FormulasBlock.GetNewExplanation("\\alpha_V =", ToStr(ctx.AlphaV, ConverterType.angle_deg), AngleUnitStr,
				explanationsResourceProvider.GetString("alphaVaus"));
			string strPsiAlphaV = explanationsResourceProvider.GetString("psiAlphaV") + FormulasBlock.UlWrapper(strFormulaPsiAv + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strFormulaAlphaV)));
			formulasBlockCalculation.AddNewExplanation("\\psi_{\\alpha,V} =", ToStr(ctx.PsiAlphaV, ConverterType.NoEffect), null, strPsiAlphaV);

			formulasBlockCalculation.AddNewExplanation("\\gamma_{Mc} =", ToStr(ctx.GammaC_IS, ConverterType.NoEffect), string.Empty, GetGammaMcBlockForShear(ctx));
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();
			return formulasBlockCalculation.GetFormulasBlock();
		}

		/// <summary>
		/// Same layout as the tension γMc block, but γinst is printed as the literal 1 instead of a
		/// value from the result, with the shear-specific label.
		/// </summary>
		private string GetGammaMcBlockForShear(BoltCheckResData ctx)
		{
			string title = FormulasBlock.GetNewFormula("\\gamma_{Mc} = " +
				@"\gamma_{c} \cdot \gamma_{inst}", explanationsResourceProvider.GetStringLower("Where"));
			string gammacStr = FormulasBlock.GetNewExplanation("\\gamma_{c} =", ToStr(ctx.GammaC_IS, ConverterType.NoEffect),
				string.Empty, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForConcrete"));
			string instStr = FormulasBlock.GetNewExplanation("\\gamma_{inst} =", ToStr(1, ConverterType.NoEffect),
				string.Empty, sharedSettingsResourceProvider.GetString("InstallationSafetyFactorOfAnchorSystemInShear"));
			return explanationsResourceProvider.GetString("PartialSafetyFactorForConcreteFailure") +
					FormulasBlock.UlWrapper(title +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(gammacStr + instStr)));
		}

		//Concrete in shear - PryOut Failure
		public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
		{
			// Returns an empty string. Pry-out is named in the not-checked note whenever tension
			// is non-zero.
			return string.Empty;
		}
		#endregion Shear

		/// <summary>
		/// Returns an empty string. Steel and concrete interaction are printed by
		/// GetTensionShearSteelInteractionFormula and GetTensionShearConcreteInteractionFormula
		/// instead.
		/// </summary>
		public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		//Standoffs
		#region Standoffs
		public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
		{
			// Standoff tension reuses the anchor steel tension block unchanged, including its
			// header and code reference.
			return GetAnchorSteelTensionResistanceFormula(ctx);
		}

		public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
		{
			// The relation follows UnityCheckCompression.
			string ulcLeft = ctx.UnityCheckCompression <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("StandoffCompressiveRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.StandOffCompression);
			// The axial force is read from BoltTensionForce and printed through Math.Abs, so a
			// compressive force shows as a positive magnitude P.
			formulasBlockCalculation.NewEquation("P_{d} = A_s \\cdot f_{cd} =",
				ToStr(ctx.CompressionResistance, ConverterType.force), ForceUnitStr,
				ulcLeft, "P =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.force), ForceUnitStr, break1: false, break2: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			formulasBlockCalculation.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.area), AreaUnitStr,
				explanationsResourceProvider.GetString("As"), break2: false);
			// f_cd = χ·f_u/γMs, printed from ctx.StandOffCompressiveStress.
			formulasBlockCalculation.AddNewExplanation(
				@"f_{cd} = \frac{\chi \cdot f_{u}}{\gamma_{Ms}}  =", ToStr(ctx.StandOffCompressiveStress, ConverterType.stress), StressUnitStr,
				explanationsResourceProvider.GetString("DesignCompressiveStress"), break2: false);
			// χ = min(1/(φ + √(φ² − λ²)), 1). With φ = 1.196 and λ = 1: 1/(1.196 + 0.656) ≈ 0.54.
			formulasBlockCalculation.AddNewExplanation("\\chi = \\text{min} \\left( \\frac{1}{\\phi + " +
				@"\sqrt{\phi^2 - \lambda^2}}, 1 \right) =", ToStr(ctx.StandOffChi, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("StandOffKappa_EN"), break2: false);
			// φ = 0.5·[1 + α·(λ − 0.2) + λ²]. For example, α = 0.49 and λ = 1 give 0.5·(1 + 0.392
			// + 1) = 1.196.
			formulasBlockCalculation.AddNewExplanation("\\phi =" + ToStr(0.5, true) + "\\cdot \\left[ 1 + \\alpha \\cdot \\left( \\lambda - " +
				@"0.2 \right) + \lambda^2 \right] =", ToStr(ctx.StandOffPhi, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("StandOffPhi_EN"), break2: false);
			formulasBlockCalculation.AddNewExplanation("\\alpha =", ToStr(ctx.StandOffAlpha, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("StandOffAlpha"), break2: false);
			// λ = √(f_y/f_cc): the slenderness compares yield strength with the elastic buckling
			// stress below.
			formulasBlockCalculation.AddNewExplanation("\\lambda = \\sqrt{\\frac{f_y}{f_{cc}}} =", ToStr(ctx.StandOffLambda, ConverterType.NoEffect), null,
				explanationsResourceProvider.GetString("StandOffLambda_EN"), break2: false);
			// f_cc = π²·E/(KL/r)², the Euler buckling stress of the standoff.
			formulasBlockCalculation.AddNewExplanation("f_{cc} = \\frac{\\pi^2 \\cdot E}{\\left( \\frac{KL}{r} \\right)^2} =",
				ToStr(ctx.StandOffBucklingStress, ConverterType.stress), StressUnitStr,
				explanationsResourceProvider.GetString("EulerBucklingStress"), break2: false);
			formulasBlockCalculation.AddNewExplanation("E =", ToStr(ctx.ConnectorE, ConverterType.stress), StressUnitStr,
				explanationsResourceProvider.GetString("E"), break2: false);
			// The effective length is twice the lever arm, KL = 2·l, printed from ctx.le. For
			// example, l = 50 gives 100.
			formulasBlockCalculation.AddNewExplanation("KL = 2 \\cdot l =", ToStr(ctx.le, ConverterType.length), LengthUnitStr,
				explanationsResourceProvider.GetString("StandOffLcr_EN"), break2: false);
			formulasBlockCalculation.AddNewExplanation("l =", ToStr(ctx.LeverArmShear, ConverterType.length), LengthUnitStr, GetLeverArmBlock(ctx));
			formulasBlockCalculation.AddNewExplanation("r = \\sqrt{\\frac{I}{A_s}} =", ToStr(ctx.r, ConverterType.thickness), ThicknessUnitStr,
				explanationsResourceProvider.GetString("rGyration"), break2: false);
			// I = π·d⁴/64 with the thread-reduced d_a,r when ShearPlaneThread is set. This ternary
			// and the next one must test the same flag.
			string ulTextI = ctx.ShearPlaneThread ? FormulasBlock.GetNewFormula("I = \\frac{\\pi \\cdot d_{a,r}^4}{64}", explanationsResourceProvider.GetStringLower("Where")) : FormulasBlock.GetNewFormula("I = \\frac{\\pi \\cdot d_a^4}{64}", explanationsResourceProvider.GetStringLower("Where"));
			string strDaReduced = ctx.ShearPlaneThread ? FormulasBlock.GetNewExplanation("d_{a,r} = ", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameterReducedByThreads"))
				: FormulasBlock.GetNewExplanation("d_a = ", ToStr(ctx.ConnectorDiameter, ConverterType.thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));

			string strI = explanationsResourceProvider.GetString("I") + FormulasBlock.UlWrapper(ulTextI + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(strDaReduced)));
			formulasBlockCalculation.AddNewExplanation("I =", ToStr(ctx.Is, ConverterType.area_area), Length4UnitStr, strI);

			// Compression uses the tension partial factor GammaMsTension_IS and its explanation
			// block.
			formulasBlockCalculation.AddNewExplanation("\\gamma_{Ms} =", ToStr(ctx.GammaMsTension_IS, ConverterType.NoEffect), null, GetGammaMsBlockForTension(ctx));
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();

			return formulasBlockCalculation.GetFormulasBlock();
		}

		public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
		{
			// Standoff shear always uses the plain steel shear variant, whatever the base-plate
			// contact type.
			return GetAnchorSteelShearResistanceFormulaWithoutLeverArm(ctx);
		}

		/// <summary>
		/// Standoff bending compares M_Rd,s = M_Rk,s/γMs with the design moment M_Ld from
		/// ctx.BoltMomentForce.
		/// </summary>
		public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
		{
			// The relation follows UnityCheckBending.
			string ulcLeft = ctx.UnityCheckBending <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("StandoffBendingRes"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_Shear_LeverArm);

			formulasBlockCalculation.NewEquation("M_{Rd,s} = \\frac{M_{Rk,s}}{\\gamma_{Ms}} =",
				ToStr(ctx.MomentResistance, ConverterType.force_length), MomentUnitStr,
				ulcLeft, "M_{Ld} =", ToStr(ctx.BoltMomentForce, ConverterType.force_length), MomentUnitStr, break1: false, break2: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			// The characteristic moment row reuses the M⁰_Rk,s explanation, including the
			// thread-reduced diameter choice.
			formulasBlockCalculation.AddNewExplanation("M_{Rk,s}^0 =", ToStr(ctx.Mrks0, ConverterType.force_length), MomentUnitStr, GetMrks0Block(ctx));
			// γMs is explained through the same formula-or-label choice as for shear.
			AddGammaMsExplanation(formulasBlockCalculation, ctx);
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();

			return formulasBlockCalculation.GetFormulasBlock();
		}

		/// <summary>
		/// Linear interaction of axial force and bending for standoffs. Because the utilisation
		/// sits left of 1 here, the relation reads "&lt;=" when it is at most 1 and "&gt;"
		/// otherwise.
		/// </summary>
		public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
		{
			string ulcInteraction = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("InteractionOfLoading"), PrideZa.SteelCommon.Translations.CodeReferences.IS.StandOffLinearInteractionSteel);
			// A positive BoltTensionForce prints the tension form N_Ld/N_Rd,s + M_Ld/M_Rd,s. Zero
			// or negative prints the compression form with P/P_d. For example, 0.5 + 0.3 = 0.8
			// prints ≤ 1.
			if (ctx.BoltTensionForce > 0)
			{
				formulasBlockCalculation.NewEquation("\\frac{N_{Ld}}{N_{Rd,s}}" + " + " + @"\frac{M_{Ld}}{M_{Rd,s}} =",
					ToStr(ctx.InteractionTensionShearSteel, ConverterType.NoEffect), null,
					ulcInteraction, null, ToStr(1, true), null, break1: false, break2: false);
				formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
				formulasBlockCalculation.AddNewExplanation("N_{Ld} =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("NUttSteel"), break2: false);
				formulasBlockCalculation.AddNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("DesignTensRes"), break2: false);
			}
			else
			{
				// The printed total is ctx.InteractionTensionShearSteel in both branches; only the
				// symbols of the axial term differ.
				formulasBlockCalculation.NewEquation("\\frac{P}{P_{d}}" + " + " + @"\frac{M_{Ld}}{M_{Rd,s}} =",
					ToStr(ctx.InteractionTensionShearSteel, ConverterType.NoEffect), null,
					ulcInteraction, null, ToStr(1, true), null, break1: false, break2: false);
				formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
				formulasBlockCalculation.AddNewExplanation("P =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.force), ForceUnitStr,
				explanationsResourceProvider.GetString("DesignCompForce"), break2: false);
				formulasBlockCalculation.AddNewExplanation("P_{d} =", ToStr(ctx.CompressionResistance, ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("DesignCompRes"), break2: false);
			}
			// The moment rows are shared by both branches and added after the axial rows.
			formulasBlockCalculation.AddNewExplanation("M_{Ld} =", ToStr(ctx.BoltMomentForce, ConverterType.force_length), MomentUnitStr,
				explanationsResourceProvider.GetString("DesignMoment"), break2: false);
			formulasBlockCalculation.AddNewExplanation("M_{Rd,s} =", ToStr(ctx.MomentResistance, ConverterType.force_length), MomentUnitStr,
				explanationsResourceProvider.GetString("DesignBendRes"), break2: false);
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();

			return formulasBlockCalculation.GetFormulasBlock();
		}

		public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
		{
			// Returns an empty string, so no concrete interaction block is printed for standoffs.
			return string.Empty;
		}

		#endregion Standoffs
		//Unified check - Steel
		public override string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx)
		{
			// Steel tension–shear interaction. The relation is "<=" when
			// InteractionTensionShearSteelBasic is at most 1 and ">" otherwise.
			string ulcInteraction = ctx.InteractionTensionShearSteelBasic <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);

			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("InteractionTensShearSteel"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_InteractionSteel);

			// Mortar contact with non-zero grout prints only a note: the lever-arm shear equation
			// already folds N_Ld/N_Rd,s into M_Rk,s, so no separate interaction is shown.
			if (ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
			{
				formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("SteelInteractionNotRequiredInCaseOfShearLoadWithLeverArm") +
					" " + explanationsResourceProvider.GetString("ItIsCoveredByShearLoadWithLeverArmEquation"), true);
				formulasBlockCalculation.NewBlankLine();
			}
			else
			{
				// Quadratic interaction (N_Ld/N_Rd,s)² + (V_Ld/V_Rd,s)². For example, 0.6 and 0.6
				// give 0.36 + 0.36 = 0.72, which prints ≤ 1.
				formulasBlockCalculation.NewEquation(
					@"\left( \frac{N_{Ld}}{N_{Rd,s}} \right) ^2 + \left( \frac{V_{Ld}}{V_{Rd,s}} \right) ^2 =",
					ToStr(ctx.InteractionTensionShearSteelBasic, ConverterType.NoEffect), null,
					ulcInteraction, null, ToStr(1, true), null, break1: false, break2: false);
				formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
				// The tension force is printed through Math.Abs, so a negative stored force still
				// appears as a magnitude.
				formulasBlockCalculation.AddNewExplanation("N_{Ld} =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("NUttSteel"), break2: false);
				formulasBlockCalculation.AddNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("Nrks"), break2: false);
				formulasBlockCalculation.AddNewExplanation("V_{Ld} =", ToStr(ctx.BoltShearForce, ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("VUttSteel"), break2: false);
				// V_Rd,s here is BoltShearResistanceAnchor, the plain shear resistance without
				// lever arm.
				formulasBlockCalculation.AddNewExplanation("V_{Rd,s} =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.force), ForceUnitStr,
					explanationsResourceProvider.GetString("Vrks"), break2: false);
			}

			// Runs in both branches; in the note branch no rows were added.
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();

			return formulasBlockCalculation.GetFormulasBlock();
		}

		//Unified check - Concrete
		public override string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx)
		{
			// Concrete interaction with exponent 1.5. The relation follows
			// InteractionTensionShearConcrete against 1.
			string ulcInteraction = ctx.InteractionTensionShearConcrete <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			FormulasBlock formulasBlockCalculation = new FormulasBlock(true);
			formulasBlockCalculation.NewHeader(explanationsResourceProvider.GetString("InteractionTensShearCrt"), PrideZa.SteelCommon.Translations.CodeReferences.IS.Anchor_InteractionConcrete);
			// For example, utilisations 0.5 and 0.7 give 0.354 + 0.586 ≈ 0.94, which prints ≤ 1.
			formulasBlockCalculation.NewEquation(
				@"(\frac{N_{Ld}}{N_{Rd,i}})^{" + ToStr(1.5, true) + "} + " + @"(\frac{V_{Ld}}{V_{Rd,i}})^{" + ToStr(1.5, true) + "} =",
				ToStr(ctx.InteractionTensionShearConcrete, ConverterType.NoEffect), null,
				ulcInteraction, null, ToStr(1, true), null, break1: false, break2: false);
			formulasBlockCalculation.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
			// These two rows pass null value and unit, so they only define the ratio symbols as
			// the largest concrete utilisations. The numbers follow in the next two rows.
			formulasBlockCalculation.AddNewExplanation("\\frac{N_{Ld}}{N_{Rd,i}}", null, null,
				explanationsResourceProvider.GetString("MaxTensionUtCrt"), break2: false);
			formulasBlockCalculation.AddNewExplanation("\\frac{V_{Ld}}{V_{Rd,i}}", null, null,
				explanationsResourceProvider.GetString("MaxShearUtCrt"), break2: false);
			// The breakout ratios are the stored unity checks, converted with
			// ConverterType.checkValue and labelled with CheckValueUnitStr.
			formulasBlockCalculation.AddNewExplanation("\\frac{N_{Ld,g}}{N_{Rd,c}} =", ToStr(ctx.UnityCheckConeTensionRes, ConverterType.checkValue), CheckValueUnitStr,
				explanationsResourceProvider.GetString("CrtBreakoutFailure"), break2: false);
			formulasBlockCalculation.AddNewExplanation("\\frac{V_{Ld,g}}{V_{Rd,c}} =", ToStr(ctx.UnityCheckConcreteShearBreakOutRes, ConverterType.checkValue), CheckValueUnitStr,
				explanationsResourceProvider.GetString("CrtEdgeFailure"), break2: false);
			formulasBlockCalculation.GetExplanations();
			formulasBlockCalculation.NewBlankLine();
			return formulasBlockCalculation.GetFormulasBlock();
		}

		public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
		{
			// Returns an empty string. Blow-out is named in the not-checked note whenever tension
			// is non-zero.
			return string.Empty;
		}

		/// <summary>
		/// Report entry point. It returns one HTML string built by TexGenerator from the formula
		/// blocks, the reinforcement info and the inserted notes.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// A null argument or any other result type ends in ArgumentException naming the
			// "results" parameter.
			var anchorCheckRes = results as BoltCheckResData;
			if (anchorCheckRes == null)
			{
				throw new ArgumentException("Expected BoltCheckResData", "results");
			}
			TexGenerator generator = new TexGenerator();
			// FormulaHelper receives this object and codeEditionData, so the overrides above
			// supply the IS formula blocks that it appends to the generator.
			PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers.FormulaHelper.GenerateAndAppendFormulas(anchorCheckRes, generator, this, codeEditionData);

			// Supplementary reinforcement info is added as a calculation description, using this
			// object and CodeReferenceManager for code references.
			generator.AddCalculationDescription(CommonFormulas.GetSupplementaryReinforcementInfo(anchorCheckRes, this, CodeReferenceManager, explanationsResourceProvider));

			// Both note lists go in before the formulas, not-checked notes first and failing notes
			// second. An empty list adds nothing.
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(anchorCheckRes, explanationsResourceProvider), generator);
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(anchorCheckRes, explanationsResourceProvider), generator);

			return generator.GetHtmlContent();
		}

		/// <summary>
		/// Gets messages about checking fails if present
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="explanationsResourceProvider"></param>
		/// <returns></returns>
		private static List<string> GetFailingInfo(BoltCheckResData ctx,
			IExplanationsResourceProvider explanationsResourceProvider)
		{
			// Messages follow the order of the calls below. The result is empty when no
			// CommonFormulas call adds anything.
			List<string> res = new List<string>();

			CommonFormulas.AddMessageThatConeCheckInTensionFailed(res, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatEdgeCheckInShearFailed(res, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(res, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(res, ctx, explanationsResourceProvider);
			// An empty string is passed as the extra text argument of the mixed-anchor-types
			// message.
			CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(res, ctx, string.Empty, explanationsResourceProvider);

			return res;
		}

		/// <summary>
		/// Gets notification about checking that cannot be performed if present
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="explanationsResourceProvider"></param>
		/// <returns></returns>
		private static List<string> GetNotCheckedMessages(BoltCheckResData ctx,
			IExplanationsResourceProvider explanationsResourceProvider)
		{
			// Returns at most one entry, and only when the tension force is non-zero. With zero
			// tension the list is empty, so even the shear pry-out line is not shown.
			List<string> res = new List<string>();

			// IsZero is given a 1e-9 tolerance, so tiny residual forces count as zero. Any sign of
			// a larger force triggers the note.
			if (!ctx.BoltTensionForce.IsZero(1e-9))
			{
				// One HTML string holds the whole note: an intro sentence ending in a colon, a
				// list of four tension checks, the shear heading and a one-item pry-out list.
				StringBuilder stbMsgWithLi = new StringBuilder();
				stbMsgWithLi.Append(explanationsResourceProvider.GetString("FollowingAnchorChecksInTensionAreNotProvided") + " " +
					explanationsResourceProvider.GetString("RelevantTechnicalProductSpecification") + " " +
					explanationsResourceProvider.GetString("Or") + " " +
					explanationsResourceProvider.GetString("ItShouldBeAvoidedByProperDetailing") + ":");
				string liPullOut = explanationsResourceProvider.GetString("PullOutFailureOfFastener");
				string liCombinedPullOut = explanationsResourceProvider.GetString("CombinedPullOutAndConcreteFailure");
				string liSplitting = explanationsResourceProvider.GetString("ConcreteSplittingFailure");
				string liBlowOut = explanationsResourceProvider.GetString("ConcreteBlowOutFailure");

				stbMsgWithLi.Append(FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(liPullOut)
					+ FormulasBlock.LiWrapper(liCombinedPullOut)
					+ FormulasBlock.LiWrapper(liSplitting)
					+ FormulasBlock.LiWrapper(liBlowOut)));

				stbMsgWithLi.Append(explanationsResourceProvider.GetString("FollowingAnchorChecksInShearAreNotProvided"));
				string liPryOut = explanationsResourceProvider.GetString("ConcretePryOutFailure");
				stbMsgWithLi.Append(FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(liPryOut)));
				// The note is added as a single entry, so it is inserted as one block before the
				// formulas.
				res.Add(stbMsgWithLi.ToString());
			}
			return res;
		}


	}
}
