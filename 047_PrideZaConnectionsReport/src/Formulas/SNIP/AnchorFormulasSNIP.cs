/*
 * Turns one anchor's check results into explanatory report text for the regional code. Each
 * override builds a FormulasBlock with a header and code reference, the governing equation
 * comparing resistance with load, and a "Where" list giving each symbol's value and unit, nested
 * where a symbol has its own sub-formula. Every number comes from the BoltCheckResData passed in;
 * the only decisions made here are the relation sign and which formula variant to show.
 * GetFormulas is the entry point: it checks the result type, lets FormulaHelper fill a
 * TexGenerator using this generator, appends detailing and supplementary-reinforcement text, then
 * inserts the failure messages collected by GetFailingInfo and returns the HTML.
 */
using System;
using System.Collections.Generic;
using CI;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using SnipReferences = PrideZa.SteelCommon.Translations.CodeReferences.SNIP;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
	/// <summary>
	/// Formula generator for anchorage checks under the SNIP references; each public override
	/// returns the finished text of one check, or an empty string where no block is produced.
	/// Instances hold only the two injected dependencies, so one instance can serve any number of
	/// result objects.
	/// </summary>
	internal class AnchorFormulasSNIP : AnchorageFormulasGenerator
	{
		/// <summary>
		/// Source of every header and explanation text, looked up by key; GetStringLower is used
		/// for the "Where" connector that introduces a nested formula.
		/// </summary>
		private readonly IExplanationsResourceProvider ResExp;
		/// <summary>
		/// Used only in GetFormulas, where it is passed on to FormulaHelper together with this
		/// generator.
		/// </summary>
		private readonly CI.StructModel.CodeEditions.ICodeEditionData codeEditionSetting;

		/// <summary>
		/// Stores both dependencies as given, with no null checks, so a null provider only fails
		/// later at the first GetString call.
		/// </summary>
		public AnchorFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider, CI.StructModel.CodeEditions.ICodeEditionData codeEditionData)
		{
			ResExp = explanationsResourceProvider;
			codeEditionSetting = codeEditionData;
		}

		#region Tension

		/// <summary>
		/// Gets the steel tension formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetAnchorSteelTensionResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// The relation is written as resistance versus load, so it reads ">=" when the unity
			// check passes and "<" when it fails: a unity check of 0.85 gives ">=", one of 1.20
			// gives "<". The same pattern opens every resistance method below.
			string rel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock resBlock = new FormulasBlock(true);

			// Every block follows one order: header, equation, "Where", explanations, then
			// GetExplanations, NewBlankLine and GetFormulasBlock to produce the string. The
			// explanations are added before GetExplanations is called.
			resBlock.NewHeader(ResExp.GetString("TensileRes"), SnipReferences.Anchor_Tension);
			// Shows N_ult,s = A_sa·R_ba·γc/k0 against the bolt tension N. The right-hand values
			// are taken from ctx as already computed; the formula text is only displayed.
			resBlock.NewEquation(@"N_{ult,s} = \dfrac{A_{sa} \cdot R_{ba} \cdot \gamma_c}{k_0} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, rel, "N =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);
			resBlock.NewPlainHtml(ResExp.GetString("Where"));

			resBlock.AddNewExplanation("A_{sa} =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, ResExp.GetString("Asa_SNIP"), false, true);

			// R_ba gets a nested explanation: the derivation R_ba = 0.8·R_byn with R_byn listed
			// beneath it. For example, R_byn = 400 MPa gives R_ba = 320 MPa. The 0.8 goes through
			// ToStr instead of being written into the TeX literal.
			string rbaFormulaPart = FormulasBlock.GetNewFormula("R_{ba} = " + ToStr(0.8, true) + @"\cdot R_{byn}", ResExp.GetStringLower("Where"));
			string rbynExplanation = FormulasBlock.GetNewExplanation("R_{byn} =", ToStr(ctx.ConnectorFy, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbyn_SNIP"));
			// The resource text, then the formula, then the sub-list wrapped with LiWrapper and
			// UlWrapper: the nested layout used for every derived symbol in this class.
			string rbaExplanation = ResExp.GetString("Rba_SNIP") + FormulasBlock.UlWrapper(rbaFormulaPart + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rbynExplanation)));
			resBlock.AddNewExplanation("R_{ba} =", ToStr(ctx.Rba_SNIP, ConverterType.Stress), StressUnitStr, rbaExplanation, true, true);

			resBlock.AddNewExplanation("k_0 =", ToStr(ctx.CoeffK0SNIP, ConverterType.Coefficient), null, ResExp.GetString("CoeffK0SNIP"), false, true);
			resBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Coefficient), null, ResExp.GetString("GammaC_SNIP"), false, true);

			resBlock.GetExplanations();
			resBlock.NewBlankLine();

			return resBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the cone tension break out resistance formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetConeTensionBreakOutResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// When the tension cone check itself failed, no cone block is produced; GetFailingInfo
			// adds its cone-failure message for the same ctx instead.
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}

			FormulasBlock coneResBlock = new FormulasBlock(true);

			string rel = ctx.UnityCheckConeTensionRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			coneResBlock.NewHeader(ResExp.GetString("TensionBreakoutRes"), SnipReferences.Anchor_TensionBreakout);
			// The breakout check covers a group, so a note listing the anchor IDs in
			// ListOfAncAnchorIDs comes before the equation.
			coneResBlock.NewPlainHtml(FormulaHelpers.CommonFormulas.GetNoteForGroupOfAnchors(ResExp.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs), true);

			// PSIMNCOEF is a placeholder that the next line either replaces with the ψ_M,N factor
			// or removes.
			string coneBreakOutFormula = @"N_{ult,c}= \dfrac{N_{n,c}^0}{\gamma_{bt} \cdot \gamma_{Nc}} \cdot \dfrac{A_{c,N}}{A_{c,N}^0} \cdot \psi_{s,N} \cdot \psi_{re,N} \cdot \psi_{ec,N} PSIMNCOEF =";
			// The ψ_M,N factor appears only when IsZero(1e-09) reports PsiMN as non-zero. A PsiMN
			// of 0.95 keeps "\cdot \psi_{M,N}"; a PsiMN of 0 drops the factor from the formula
			// entirely.
			coneBreakOutFormula = coneBreakOutFormula.Replace("PSIMNCOEF", ctx.PsiMN.IsZero(1e-09) == false ? @"\cdot \psi_{M,N}" : string.Empty);

			// The cone resistance is compared with the group tension N_na,g (FtAnc), not with the
			// single-bolt tension used in the steel and pull-out checks.
			coneResBlock.NewEquation(coneBreakOutFormula, ToStr(ctx.ConeBreakoutResistance, ConverterType.Force), ForceUnitStr, rel, "N_{na,g} =", ToStr(ctx.FtAnc, ConverterType.Force), ForceUnitStr);

			coneResBlock.NewPlainHtml(ResExp.GetString("Where"));
			coneResBlock.AddNewExplanation("N_{na,g} =", ToStr(ctx.FtAnc, ConverterType.Force), ForceUnitStr, ResExp.GetString("FtAnc"), false, true);

			// The c_cr,N fragment is built once and reused under both A_c,N^0 and ψ_s,N, so the
			// same line appears in both sub-lists. s_cr,N is used only under ψ_ec,N.
			string coneBreakOutExplanations = FormulasBlock.GetNewExplanation("c_{cr,N} = " + ToStr(1.5, true) + @"\cdot h_{ef}' =", ToStr(ctx.EdgeDistanceCcrn, ConverterType.Length), LengthUnitStr, ResExp.GetString("cCrN_SNIP"));
			// Since s_cr,N = 2·c_cr,N = 3·h_ef', an h_ef' of 200 mm gives c_cr,N = 300 mm and
			// s_cr,N = 600 mm.
			string scr = FormulasBlock.GetNewExplanation(@"s_{cr,N}= 2 \cdot c_{cr,N} =", ToStr(ctx.SpacingScrn, ConverterType.Length), LengthUnitStr, ResExp.GetString("sCrN_SNIP"));

			string hefExplanation;
			string heffRed;
			// When the effective depth was reduced, the h_ef' formula ends in "- h_{eff,red}" and
			// the reduction amount is listed. Otherwise heffRed stays empty, so nothing extra is
			// added to the sub-list.
			if (ctx.IsHeffReduced)
			{
				hefExplanation = FormulasBlock.GetNewExplanation("h_{ef}' = \\text{min}(h_{ef}, \\text{max}(\\dfrac{c_{max}}{c_{cr,N}} \\cdot h_{ef}, \\dfrac{s_{max}}{s_{cr,N}} \\cdot h_{ef})) - h_{eff,red} =", ToStr(ctx.Heff, ConverterType.Length), LengthUnitStr, ResExp.GetString("heff_SNIP"), ResExp.GetStringLower("Where"));
				heffRed = FormulasBlock.GetNewExplanation("h_{eff,red} =", ToStr(ctx.HeffReduction, ConverterType.Length), LengthUnitStr, ResExp.GetString("heffReduction"));
			}
			else
			{
				hefExplanation = FormulasBlock.GetNewExplanation("h_{ef}' = \\text{min}(h_{ef}, \\text{max}(\\dfrac{c_{max}}{c_{cr,N}} \\cdot h_{ef}, \\dfrac{s_{max}}{s_{cr,N}} \\cdot h_{ef})) =", ToStr(ctx.Heff, ConverterType.Length), LengthUnitStr, ResExp.GetString("heff_SNIP"), ResExp.GetStringLower("Where"));
				heffRed = string.Empty;
			}

			string hemb = FormulasBlock.GetNewExplanation("h_{ef} = ", ToStr(ctx.Hemb, ConverterType.Length), LengthUnitStr, ResExp.GetString("Hef_SNIP"));
			string camAx = FormulasBlock.GetNewExplanation("c_{max}= ", ToStr(ctx.CaMax, ConverterType.Length), LengthUnitStr, ResExp.GetString("caMax"));
			string sMax = FormulasBlock.GetNewExplanation("s_{max}= ", ToStr(ctx.S_AncMax, ConverterType.Length), LengthUnitStr, ResExp.GetString("sMax"));

			// The h_ef' line carries its own sub-list of h_ef, c_max, s_max and, when present, the
			// reduction. This whole fragment is then nested inside the N_n,c^0 explanation.
			string hefReducedRules = hefExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hemb + camAx + sMax + heffRed));

			// N_n,c^0 = k1·√R_b,n·h_ef^1.5; its sub-list shows k1, R_b,n (ctx.Fc) and the h_ef'
			// derivation.
			string nNc0formula = FormulasBlock.GetNewFormula(@"N_{n,c}^0 = k_1 \cdot \sqrt{R_{b,n}} \cdot h_{ef}^{" + ToStr(1.5, true) + "}", ResExp.GetStringLower("Where"));
			string coeffK1 = FormulasBlock.GetNewExplanation(@"k_1 =", ToStr(ctx.CoeffK1ConeBreakOut, ConverterType.Coefficient), null, ResExp.GetString("coeffK1Nnc0_SNIP"));
			string rbn = FormulasBlock.GetNewExplanation(@"R_{b,n}=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbn_SNIP"));
			string nrkc0Header = ResExp.GetString("Nnc0_SNIP") + FormulasBlock.UlWrapper(nNc0formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(coeffK1 + rbn + hefReducedRules)));

			coneResBlock.AddNewExplanation(@"N_{n,c}^0 =", ToStr(ctx.Nrkc0, ConverterType.Force), ForceUnitStr, nrkc0Header, true, true);

			coneResBlock.AddNewExplanation(@"A_{c,N} =", ToStr(ctx.Acn, ConverterType.Area), AreaUnitStr, ResExp.GetString("Acn_SNIP"), false, true);
			// A_c,N^0 = s_cr,N²; with s_cr,N = 600 mm that is 360 000 mm².
			string acn0Explain = FormulasBlock.GetNewFormula(@"A_{c,N}^0 = s_{cr,N}^2", ResExp.GetStringLower("Where"));
			string acn0 = ResExp.GetString("Acn0_SNIP") + FormulasBlock.UlWrapper(acn0Explain + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(coneBreakOutExplanations)));
			coneResBlock.AddNewExplanation(@"A_{c,N}^0 =", ToStr(ctx.Acn0, ConverterType.Area), AreaUnitStr, acn0, true, true);

			// ψ_s,N = 0.7 + 0.3·c/c_cr,N, capped at 1. For c = 150 mm and c_cr,N = 300 mm it gives
			// 0.85; at c ≥ c_cr,N it reaches the cap of 1.
			string psiSn = FormulasBlock.GetNewFormula(@"\psi_{s,N} =" + ToStr(0.7, true) + "+" + ToStr(0.3, true) + @"\cdot \dfrac{c}{c_{cr,N}} \le 1", ResExp.GetStringLower("Where"));
			string cMin = FormulasBlock.GetNewExplanation("c=", ToStr(ctx.CaMin, ConverterType.Length), LengthUnitStr, ResExp.GetString("cMin_SNIP"));
			string s4 = ResExp.GetString("psiSn_SNIP") + FormulasBlock.UlWrapper(psiSn + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(cMin + coneBreakOutExplanations)));
			coneResBlock.AddNewExplanation(@"\psi_{s,N} =", ToStr(ctx.PsiSn, ConverterType.Coefficient), null, s4, true, true);

			// ψ_re,N = 0.5 + h_ef/200, capped at 1. An h_ef of 100 already reaches 1.0, and an
			// h_ef of 60 gives 0.8.
			string psiRen = FormulasBlock.GetNewFormula(@"\psi_{re,N} =" + ToStr(0.5, true) + " + " + @"\dfrac{h_{ef}}{200} \le 1", ResExp.GetStringLower("Where"));
			string hef = FormulasBlock.GetNewExplanation(@"h_{ef} =", ToStr(ctx.Hemb, ConverterType.Length), LengthUnitStr, ResExp.GetString("Hef_SNIP"));
			string psiRenHeader = ResExp.GetString("psiRen_SNIP") + FormulasBlock.UlWrapper(psiRen + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hef)));
			coneResBlock.AddNewExplanation(@"\psi_{re,N} =", ToStr(ctx.PsiRen, ConverterType.Coefficient), null, psiRenHeader, true, true);

			// ψ_ec,N is the product of the x and y eccentricity factors. Each is 1/(1 +
			// 2e/s_cr,N): e = 50 mm with s_cr,N = 600 mm gives about 0.857, and zero eccentricity
			// gives 1.
			string psiEcn = FormulasBlock.GetNewFormula(@"\psi_{ec,N} = \psi_{ecx,N} \cdot \psi_{ecy,N}", ResExp.GetStringLower("Where"));
			string psiEcnX = FormulasBlock.GetNewExplanation(@"\psi_{ecx,N} = \dfrac{1}{1 + \frac{2 \cdot e_{x,N}}{s_{cr,N}}} =", ToStr(ctx.PsiEcNx, ConverterType.Coefficient), null, ResExp.GetString("psiEcnX_SNIP"));
			string eNx = FormulasBlock.GetNewExplanation("e_{x,N} =", ToStr(ctx.EccNx, ConverterType.Length), LengthUnitStr, ResExp.GetString("eNx"));
			string psiEcnY = FormulasBlock.GetNewExplanation(@"\psi_{ecy,N} = \dfrac{1}{1 + \frac{2 \cdot e_{y,N}}{s_{cr,N}}} =", ToStr(ctx.PsiEcNy, ConverterType.Coefficient), null, ResExp.GetString("psiEcnY_SNIP"));
			string eNy = FormulasBlock.GetNewExplanation("e_{y,N} =", ToStr(ctx.EccNy, ConverterType.Length), LengthUnitStr, ResExp.GetString("eNy"));
			string psiEcnHeader = ResExp.GetString("psiEcn_SNIP") + FormulasBlock.UlWrapper(psiEcn + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiEcnX + eNx + psiEcnY + eNy + scr)));
			coneResBlock.AddNewExplanation(@"\psi_{ec,N} =", ToStr(ctx.PsiEcn, ConverterType.Coefficient), null, psiEcnHeader, true, true);

			// The two partial factors divide the cone resistance and are listed without
			// derivation.
			coneResBlock.AddNewExplanation(@"\gamma_{bt} =", ToStr(ctx.GammaBt_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaBt_SNIP"), false, true);
			coneResBlock.AddNewExplanation(@"\gamma_{Nc} =", ToStr(ctx.GammaNc_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaNc_SNIP"), false, true);

			coneResBlock.GetExplanations();
			coneResBlock.NewBlankLine();

			return coneResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the concrete pullout resistance formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetConcretePulloutResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Pull-out uses the same resistance-versus-load relation as the steel check and
			// compares against the single-bolt tension N.
			string rel = ctx.UnityCheckConcretePullOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock crtPulloutResBlock = new FormulasBlock(true);

			crtPulloutResBlock.NewHeader(ResExp.GetString("PulloutRes"), SnipReferences.Anchor_Pullout);
			crtPulloutResBlock.NewEquation(@"N_{ult,p} = \dfrac{N_{n,p} \cdot \psi_c}{\gamma_{bt} \ \gamma_{Np}} =", ToStr(ctx.ConcretePullOutResistance, ConverterType.Force), ForceUnitStr, rel, "N =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);
			crtPulloutResBlock.NewPlainHtml(ResExp.GetString("Where"));

			// The product N_n,p·ψc is explained as k2·A_h·R_bn, with no "Where" connector because
			// its symbols are listed at the top level below.
			string nnpPsiCformula = FormulasBlock.GetNewFormula(@"N_{n,p} \cdot \psi_c = k_2 \cdot A_h \cdot R_{bn}");
			string nnpPsiCheader = ResExp.GetString("NnpPsiC_SNIP") + FormulasBlock.UlWrapper(nnpPsiCformula);
			crtPulloutResBlock.AddNewExplanation(@"N_{n,p} \cdot \psi_c = ", ToStr(ctx.ConcretePullOutResistance * ctx.GammaBt_SNIP * ctx.GammaNp_SNIP, ConverterType.Force), ForceUnitStr, nnpPsiCheader, true, true);
			crtPulloutResBlock.AddNewExplanation(@"k_2 =", ToStr(ctx.CoeffK2PullOut, ConverterType.Coefficient), null, ResExp.GetString("CoeffK2PullOut_SNIP"), false, true);

			// Head geometry conditions: the head size must satisfy d_h ≤ 6·t_h + d. For example,
			// t_h = 5 mm and d = 20 mm allow d_h up to 50 mm. Thickness and shank diameter are
			// nested beneath it.
			string headCond = FormulasBlock.GetNewConstrainedExplanation("d_h =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.Thickness), ThicknessUnitStr, @"\le 6 \cdot t_h + d", ResExp.GetString("WasherSize"), ResExp.GetStringLower("Where"));
			string headStrength = FormulasBlock.GetNewExplanation(@"t_h \ge \frac{d_h - d}{6} =", ToStr(ctx.WasherThickness, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("ThHead"));
			string shankStrength = FormulasBlock.GetNewExplanation("d=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("ShankDiameter"));
			string condNotesList = headCond + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(headStrength + shankStrength));

			string ahFormula;
			// Starts empty, so an anchor type other than headed or headPlateWelded gets the A_h
			// value listed with no derivation text.
			string ahHeader = string.Empty;
			if (ctx.AnchorType == AnchorType.headed)
			{
				// Headed anchors use the annulus under a round head: A_h = π/4·(d_h² − d²). For
				// d_h = 40 mm and d = 20 mm that is about 942 mm². Only this variant carries the
				// head-size conditions.
				ahFormula = FormulasBlock.GetNewFormula(@"A_h = \frac{\pi}{4} \cdot \left( d_h^2 - d^2 \right)", ResExp.GetStringLower("Where"));
				ahHeader = ResExp.GetString("Ah") + FormulasBlock.UlWrapper(ahFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(condNotesList)));
			}
			else if (ctx.AnchorType == AnchorType.headPlateWelded)
			{
				// Welded head plates use a square plate less the shank: A_h = a_wp² − π/4·d². For
				// a_wp = 50 mm and d = 20 mm that is about 2186 mm². Here the shank line is reused
				// without the head conditions.
				ahFormula = FormulasBlock.GetNewFormula(@"A_h = a_{wp}^2 - \frac{\pi}{4} \cdot d^2", ResExp.GetStringLower("Where"));
				string rectWashers = FormulasBlock.GetNewExplanation(@"a_{wp} =", ToStr(ctx.AnchorWasherPlateSize, ConverterType.Length), LengthUnitStr, ResExp.GetString("rectWasherSize"));
				ahHeader = ResExp.GetString("Ah_SNIP") + FormulasBlock.UlWrapper(ahFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rectWashers + shankStrength)));
			}

			crtPulloutResBlock.AddNewExplanation("A_h=", ToStr(ctx.Ah, ConverterType.Area), AreaUnitStr, ahHeader, true, true);
			crtPulloutResBlock.AddNewExplanation(@"R_{bn} =", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbn_SNIP"), false, true);

			crtPulloutResBlock.AddNewExplanation(@"\gamma_{bt} =", ToStr(ctx.GammaBt_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaBt_SNIP"), false, true);
			crtPulloutResBlock.AddNewExplanation(@"\gamma_{Np} =", ToStr(ctx.GammaNp_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaNp_SNIP"), false, true);

			crtPulloutResBlock.GetExplanations();
			crtPulloutResBlock.NewBlankLine();

			return crtPulloutResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the concrete blowout resistance formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetConcreteBlowoutResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Always returns an empty string, so no blowout text is produced under this code.
			return string.Empty;
		}

		/// <summary>
		/// Gets the anchor shear strength formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetAnchorSteelShearResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Base plates of contact type basePlateAnchor use the lever-arm bending variant; every
			// other contact type uses the plain shear formula.
			if (ctx.BasePlateContactType == BasePlateContactType.basePlateAnchor)
			{
				return GetAnchorSteelShearResistanceFormulaLeverArm(ctx);
			}

			return GetAnchorSteelShearResistanceFormulaDefault(ctx);
		}

		private string GetAnchorSteelShearResistanceFormulaDefault(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// V_ult,s = R_bs·A_b·γb·γc, built on the gross area, compared with the bolt shear
			// force V_na.
			string rel = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock boltShearDefResBlock = new FormulasBlock(true);

			boltShearDefResBlock.NewHeader(ResExp.GetString("ShearCheck"), SnipReferences.BoltShear);
			boltShearDefResBlock.NewEquation(@"V_{ult,s} = R_{bs} \cdot A_b \cdot \gamma_b \cdot \gamma_c =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), ForceUnitStr, rel, "V_{na} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
			boltShearDefResBlock.NewPlainHtml(ResExp.GetString("Where"));
			boltShearDefResBlock.AddNewExplanation("R_{bs} =", ToStr(ctx.Rbs_SNIP, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbs"), false, true);
			boltShearDefResBlock.AddNewExplanation("A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.Area), AreaUnitStr, ResExp.GetString("AbGross"), false, true);
			boltShearDefResBlock.AddNewExplanation(@"\gamma_b =", ToStr(ctx.GammaB_ShearSNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaB"), false, true);
			boltShearDefResBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Coefficient), null, ResExp.GetString("GammaC"), false, true);

			boltShearDefResBlock.GetExplanations();
			boltShearDefResBlock.NewBlankLine();

			return boltShearDefResBlock.GetFormulasBlock();
		}

		private string GetAnchorSteelShearResistanceFormulaLeverArm(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Lever-arm variant: the shear resistance is the reduced bending capacity divided by
			// the lever arm, then multiplied by γb and γc.
			string rel = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			FormulasBlock boltShearDefResBlock = new FormulasBlock(true);

			boltShearDefResBlock.NewHeader(ResExp.GetString("ShearRes"), SnipReferences.Anchor_Shear_LeverArm);
			boltShearDefResBlock.NewEquation(@"V_{ult,s} = \dfrac{M_{n,s}}{l_s} \cdot \gamma_b \cdot \gamma_c =", ToStr(ctx.BoltShearResistanceAnchorLeverArm, ConverterType.Force), ForceUnitStr, rel, "V_{Ed} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
			boltShearDefResBlock.NewPlainHtml(ResExp.GetString("Where"));

			// alphaM
			boltShearDefResBlock.AddNewExplanation(@"\alpha_M =", ToStr(ctx.AlphaM, ConverterType.Coefficient), null, ResExp.GetString("EN_AlphaM"), false, true);

			// Mns
			string mrksFormula = FormulasBlock.GetNewFormula(@"M_{n,s} = M_{n,s}^0 \cdot \left( 1 - \frac{N_{an}}{N_{ult,s}} \right)", ResExp.GetStringLower("Where"));
			string nAn = FormulasBlock.GetNewExplanation(@"N_{an} =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, ResExp.GetString("TensileForce"));
			string nUltAn = FormulasBlock.GetNewExplanation(@"N_{ult,s} = ", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, ResExp.GetString("TensileStrength"));
			string mrksExplanations = ResExp.GetString("Mrks") + FormulasBlock.UlWrapper(mrksFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nAn + nUltAn)));
			boltShearDefResBlock.AddNewExplanation("M_{ns,s} =", ToStr(ctx.MnsSNIP, ConverterType.Moment), MomentUnitStr, mrksExplanations, true, true);

			// Mns0
			string mns0Formula = FormulasBlock.GetNewFormula(@"M_{n,s}^0 =" + ToStr(1.2, true) + @"\cdot W_{el} \cdot R_{bun}", ResExp.GetStringLower("Where"));
			// When the shear plane is not in the thread, W_el uses the nominal diameter d;
			// otherwise it uses d_s. Only the formula label and diameter line change; the value
			// shown is ctx.Wel in both cases.
			string wel = ctx.ShearPlaneThread == false ? FormulasBlock.GetNewExplanation(@"W_{el} = \frac{\pi \cdot d^3}{32} =", ToStr(ctx.Wel, ConverterType.Volume), Length3UnitStr, ResExp.GetString("Wel")) : FormulasBlock.GetNewExplanation(@"W_{el} = \frac{\pi \cdot d_s^3}{32} =", ToStr(ctx.Wel, ConverterType.Volume), Length3UnitStr, ResExp.GetString("Wel"));
			string d = ctx.ShearPlaneThread == false ? FormulasBlock.GetNewExplanation(@"d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("dBolt")) : FormulasBlock.GetNewExplanation(@"d_s = ", ToStr(ctx.ds, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("ds"));
			string rbunFormula = FormulasBlock.GetNewExplanation(@"R_{bun} =", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, ResExp.GetString("fuf"));
			string mns0Header = ResExp.GetString("Mrks0") + FormulasBlock.UlWrapper(mns0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(wel + d + rbunFormula)));
			boltShearDefResBlock.AddNewExplanation("M_{n,s}^0 =", ToStr(ctx.Mns0_SNIP, ConverterType.Moment), MomentUnitStr, mns0Header, true, true);

			// l_s = (0.5·d_nom + t_mortar + 0.5·t_bp)/α_M. With d_nom = 20, t_mortar = 30, t_bp =
			// 20 mm and α_M = 2, that reads (10 + 30 + 10)/2 = 25 mm. The value shown is
			// ctx.LeverArm.
			string lsFormula = FormulasBlock.GetNewFormula(@"l_s = \left(" + ToStr(0.5, true) + @"\cdot d_{nom} + t_{mortar} +" + ToStr(0.5, true) + @"\cdot t_{bp} \right) / \alpha_M", ResExp.GetStringLower("Where"));
			string nutFormula = FormulasBlock.GetNewExplanation(@"\alpha_M =", ToStr(ctx.AlphaM, ConverterType.Coefficient), null, ResExp.GetString("leverArmA3"));
			string hgFormula = FormulasBlock.GetNewExplanation(@"t_{mortar} = ", ToStr(ctx.GroutTh, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("GroutThickness"));
			string tpFormula = FormulasBlock.GetNewExplanation(@"t_{bp} = ", ToStr(ctx.BasePlateTh, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("BasePlateTh"));

			string lsHeader = ResExp.GetString("leverArmShear") + FormulasBlock.UlWrapper(lsFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nutFormula + hgFormula + tpFormula)));
			boltShearDefResBlock.AddNewExplanation("l_s =", ToStr(ctx.LeverArm, ConverterType.Length), LengthUnitStr, lsHeader, true, true);

			boltShearDefResBlock.AddNewExplanation(@"\gamma_b =", ToStr(ctx.GammaB_ShearSNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaB"), false, true);
			boltShearDefResBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Coefficient), null, ResExp.GetString("GammaC"), false, true);

			boltShearDefResBlock.GetExplanations();
			boltShearDefResBlock.NewBlankLine();

			return boltShearDefResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the shear breakout resistance formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetShearBreakoutResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// No block is produced when the edge check in shear already failed, or when the
			// breakout resistance is zero as reported by IsZero(1e-09); GetFailingInfo calls
			// AddMessageThatEdgeCheckInShearFailed for the same ctx.
			if (ctx.ConcreteConeCheckInShearFailed || ctx.ConcreteShearBreakOutResistance.IsZero(1e-09))
			{
				return string.Empty;
			}

			FormulasBlock shBrokResBlock = new FormulasBlock(true);
			string rel = ctx.UnityCheckConcreteShearBreakOutRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			shBrokResBlock.NewHeader(ResExp.GetString("ShearBreakoutRes_EN"), SnipReferences.Anchor_ShearBreakout);
			// Breakout in shear is a group check, so the IDs in ListOfAvcAnchorIDs are listed
			// before the equation.
			shBrokResBlock.NewPlainHtml(FormulaHelpers.CommonFormulas.GetNoteForGroupOfAnchors(ResExp.GetString("ShearBreakoutGroupCheck_EN"), ctx.ListOfAvcAnchorIDs), true);
			// The equation text is two literals joined with a line break and tabs, which become
			// part of the equation string passed on.
			shBrokResBlock.NewEquation(
				@"V_{ult,c} = \dfrac{V_{n,c}^0}{\gamma_{bt} \cdot \gamma_{Vc}} \cdot \dfrac{A_{c,V}}{A_{c,V}^0}" + "\r\n\t\t\t\t\t\t\t\t\t\t" +
				@"\cdot \psi_{s,V} \cdot \psi_{h,V} \cdot \psi_{ec,V} \cdot \psi_{\alpha,V} \cdot \psi_{re,V} =",
				ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.Force), ForceUnitStr, rel, "V_{na,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), ForceUnitStr);

			shBrokResBlock.NewPlainHtml(ResExp.GetString("Where"));
			shBrokResBlock.AddNewExplanation("V_{na,g} =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), ForceUnitStr, ResExp.GetString("Vg"), false, true);

			string hemb = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Hemb, ConverterType.Length), LengthUnitStr, ResExp.GetString("EmbedmentDepth"));
			string lf;
			// The rule from GenericCalculatorSNIP, given the connector diameter, picks which l_f
			// formula is printed: min(h_ef, 12·d) when it returns true, otherwise min(h_ef,
			// max(8·d, 300 mm)). The value shown is ctx.Lf either way.
			if (SyneLin.ConnectionCalculator.Rules.GenericCalculatorSNIP.UseLengthParameterForSmallDiameters(ctx.ConnectorDiameter))
			{
				lf = FormulasBlock.GetNewExplanation(@"l_f = \text{min} \left( h_{ef}, 12 \cdot d \right) =", ToStr(ctx.Lf, ConverterType.Length), LengthUnitStr, ResExp.GetString("Lf_SNIP"), ResExp.GetStringLower("Where"));
			}
			else
			{
				lf = FormulasBlock.GetNewExplanation(@"l_f = \text{min} \left( h_{ef}, \text{max} \left( 8 \cdot d, 300 \text{mm} \right) \right)=", ToStr(ctx.Lf, ConverterType.Length), LengthUnitStr, ResExp.GetString("Lf_SNIP"), ResExp.GetStringLower("Where"));
			}

			string dNom = FormulasBlock.GetNewExplanation(@"d_{nom} =", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("dAncNom"));
			string lfRules = lf + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hemb + dNom));

			// V_Rk,c^0 = k3·d_nom^α·l_f^β·√R_b,n·c1^1.5, where α and β themselves depend on c1: α
			// = 0.1·(l_f/c1)^0.5 and β = 0.1·(d_nom/c1)^0.2.
			string vrkc0Formula = FormulasBlock.GetNewFormula(@"V_{Rk,c}^0 = k_3 \cdot d_{nom}^\alpha \cdot l_f^\beta \cdot \sqrt{R_{b,n}} \cdot c_1^{" + ToStr(1.5, true) + "}", ResExp.GetStringLower("Where"));
			string k3Header = FormulasBlock.GetNewExplanation("k_3 =", ToStr(ctx.CoeffK3EdgeFailure_SNIP, ConverterType.Coefficient), null, ResExp.GetString("coeffK3_SNIP"));
			string alphaFormula = FormulasBlock.GetNewExplanation(@"\alpha =" + ToStr(0.1, true) + @"\cdot \left( \frac{l_f}{c_1} \right) ^{" + ToStr(0.5, true) + "} =", ToStr(ctx.CoeffAlpha, ConverterType.Coefficient), null, ResExp.GetString("coeffAlpha"));
			string betaFormula = FormulasBlock.GetNewExplanation(@"\beta =" + ToStr(0.1, true) + @"\cdot \left( \frac{d_{nom}}{c_1} \right) ^{" + ToStr(0.2, true) + "} =", ToStr(ctx.CoeffBeta, ConverterType.Coefficient), null, ResExp.GetString("coeffBeta"));
			string rbnFormula = FormulasBlock.GetNewExplanation(@"R_{b,n} =", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbn_SNIP"));
			string c1Header;
			// When c1 was reduced for the A_c,V calculation, c1 is shown with its limit max(h/1.5,
			// c2,max/1.5, s/3). For h = 300, c2,max = 150 and s = 240 mm the limit is max(200,
			// 100, 80) = 200 mm.
			if (ctx.IsCa1ReducedInAvcCalculation)
			{
				c1Header = FormulasBlock.GetNewConstrainedExplanation("c_1=", ToStr(ctx.C1, ConverterType.Length), LengthUnitStr, @"\le \text{max} \left( \frac{h}{" + ToStr(1.5, true) + @"}, \frac{c_{2,max}}{" + ToStr(1.5, true) + @"}, \frac{s}{3} \right)", ResExp.GetString("c1ShearBreakOut"));
			}
			else
			{
				c1Header = FormulasBlock.GetNewExplanation("c_1=", ToStr(ctx.C1, ConverterType.Length), LengthUnitStr, ResExp.GetString("c1ShearBreakOut_SNIP"));
			}

			// c1Header is built once and appended under V_Rk,c^0, A_c,V^0, ψ_s,V, ψ_h,V and
			// ψ_ec,V, so the same c1 line, with or without its limit, repeats in each sub-list.
			string vrkc0Header = ResExp.GetString("Vnc0_SNIP") + FormulasBlock.UlWrapper(vrkc0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(k3Header + dNom + alphaFormula + lfRules + betaFormula + rbnFormula + c1Header)));
			shBrokResBlock.AddNewExplanation(@"V_{Rk,c}^0 =", ToStr(ctx.Vrkc0, ConverterType.Force), ForceUnitStr, vrkc0Header, true, true);
			shBrokResBlock.AddNewExplanation(@"A_{c,V} =", ToStr(ctx.Acv, ConverterType.Area), AreaUnitStr, ResExp.GetString("Acv_SNIP"), false, true);

			// A_c,V^0 = 4.5·c1²; c1 = 100 mm gives 45 000 mm².
			string acv0Formula = FormulasBlock.GetNewFormula(@"A_{c,V}^0 =" + ToStr(4.5, true) + @"\cdot c_1^2", ResExp.GetStringLower("Where"));
			string acv0Header = ResExp.GetString("Acv0_SNIP") + FormulasBlock.UlWrapper(acv0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1Header)));
			shBrokResBlock.AddNewExplanation(@"A_{c,V}^0 =", ToStr(ctx.Acv0, ConverterType.Area), AreaUnitStr, acv0Header, true, true);

			// ψ_s,V = 0.7 + 0.3·c2/(1.5·c1), capped at 1. For c2 = 75 mm and c1 = 100 mm it gives
			// 0.85.
			string psiSvFormula = FormulasBlock.GetNewFormula(@"\psi_{s,V} =" + ToStr(0.7, true) + "+" + ToStr(0.3, true) + @"\cdot \dfrac{c_2}{" + ToStr(1.5, true) + @"\cdot c_1} \le 1", ResExp.GetStringLower("Where"));
			string c2Formula = FormulasBlock.GetNewExplanation("c_2=", ToStr(ctx.C2, ConverterType.Length), LengthUnitStr, ResExp.GetString("c2_SNIP"));
			string psiSvHeaderContent = c1Header + c2Formula;
			string psiSvHeader;
			// h, c2,max and s are listed under ψ_s,V only when c1 was reduced, because only then
			// does the c1 line refer to them.
			if (ctx.IsCa1ReducedInAvcCalculation)
			{
				string hFormula = FormulasBlock.GetNewExplanation("h=", ToStr(ctx.Hc, ConverterType.Length), LengthUnitStr, ResExp.GetString("hc"));
				string c2maxFormula = FormulasBlock.GetNewExplanation("c_{2,max}=", ToStr(ctx.CaPerpMax, ConverterType.Length), LengthUnitStr, ResExp.GetString("c2max"));
				string sFormula = FormulasBlock.GetNewExplanation("s =", ToStr(ctx.SshearBreakout, ConverterType.Length), LengthUnitStr, ResExp.GetString("spacingMaxFastenerGroup"));
				psiSvHeaderContent += hFormula + c2maxFormula + sFormula;
			}

			psiSvHeader = ResExp.GetString("psiSv_SNIP") + FormulasBlock.UlWrapper(psiSvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiSvHeaderContent)));
			shBrokResBlock.AddNewExplanation(@"\psi_{s,V} =", ToStr(ctx.PsiSv, ConverterType.Coefficient), null, psiSvHeader, true, true);

			// ψ_h,V = (1.5·c1/h)^0.5 with a lower bound of 1. For c1 = 200 mm and h = 300 mm it
			// equals 1; thinner members raise it above 1.
			string psiHvFormula = FormulasBlock.GetNewFormula(@"\psi_{h,V} = \left( \dfrac{" + ToStr(1.5, true) + @"\cdot c_1}{h} \right) ^{" + ToStr(0.5, true) + "} \\ge 1", ResExp.GetStringLower("Where"));
			string hFormula2 = FormulasBlock.GetNewExplanation("h=", ToStr(ctx.Hc, ConverterType.Length), LengthUnitStr, ResExp.GetString("hc"));
			string vSolidsHeader = ResExp.GetString("psiHv_SNIP") + FormulasBlock.UlWrapper(psiHvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hFormula2 + c1Header)));
			shBrokResBlock.AddNewExplanation(@"\psi_{h,V} =", ToStr(ctx.PsiHv, ConverterType.Coefficient), null, vSolidsHeader, true, true);

			// ψ_ec,V = 1/(1 + 2·e_V/(3·c1)). For e_V = 30 mm and c1 = 100 mm it gives about 0.833.
			string psiEcvFormula = FormulasBlock.GetNewFormula(@"\psi_{ec,V} = \dfrac{1}{1 + \frac{2 \cdot e_V}{3 \cdot c_1}} \le 1", ResExp.GetStringLower("Where"));
			string eVFormula = FormulasBlock.GetNewExplanation("e_V =", ToStr(ctx.EccV, ConverterType.Length), LengthUnitStr, ResExp.GetString("eV"));
			string psiEcvHeader = ResExp.GetString("psiEcv_SNIP") + FormulasBlock.UlWrapper(psiEcvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eVFormula + c1Header)));
			shBrokResBlock.AddNewExplanation(@"\psi_{ec,V} =", ToStr(ctx.PsiEcv, ConverterType.Coefficient), null, psiEcvHeader, true, true);

			// ψ_α,V = √(1/(cos²α_V + (0.4·sin α_V)²)). It is 1 at α_V = 0° and 2.5 at α_V = 90°.
			string psiAlphaVFormula = FormulasBlock.GetNewFormula(@"\psi_{\alpha,V} = \sqrt{\frac{1}{(\cos \alpha_V)^2 + (" + ToStr(0.4, true) + @" \cdot \sin \alpha_V)^2}} \ge 1", ResExp.GetStringLower("Where"));
			string alphaVFormula = FormulasBlock.GetNewExplanation(@"\alpha_V=", ToStr(ctx.AlphaV, ConverterType.Angle), AngleUnitStr, ResExp.GetString("alphaVaus"));
			string psiAlphaVHeader = ResExp.GetString("psiAlphaV_SNIP") + FormulasBlock.UlWrapper(psiAlphaVFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaVFormula)));
			shBrokResBlock.AddNewExplanation(@"\psi_{\alpha,V} =", ToStr(ctx.PsiAlphaV, ConverterType.Coefficient), null, psiAlphaVHeader, true, true);
			shBrokResBlock.AddNewExplanation(@"\psi_{re,V} =", ToStr(ctx.PsiRev, ConverterType.Coefficient), null, ResExp.GetString("psiRev_SNIP"), false, true);

			shBrokResBlock.AddNewExplanation(@"\gamma_{bt} =", ToStr(ctx.GammaBt_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaBt_SNIP"), false, true);
			shBrokResBlock.AddNewExplanation(@"\gamma_{Vc} =", ToStr(ctx.GammaVc_SNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaVc_SNIP"), false, true);

			shBrokResBlock.GetExplanations();
			shBrokResBlock.NewBlankLine();

			return shBrokResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the shear pryout resistance formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetConcretePryoutResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			string rel = ctx.UnityCheckPryOutfailureResistanceRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock pryOutResBLock = new FormulasBlock(true);

			pryOutResBLock.NewHeader(ResExp.GetString("PryoutRes"), SnipReferences.Anchor_Pryout);
			// Pry-out is always presented as a group check, with a fixed note and no list of
			// anchor IDs.
			pryOutResBLock.NewPlainHtml(ResExp.GetString("PryoutGroupCheck"), true);
			// V_ult,cp = k·N_ult,c/γ_V,cp, compared with ShearBreakOutForce. N_ult,c is taken from
			// NrkcDefault, not from the cone resistance shown in the tension block.
			pryOutResBLock.NewEquation(@"V_{ult,cp} = k \cdot \dfrac{N_{ult,c}}{\gamma_{V,cp}} =", ToStr(ctx.ConcretePryOutfailureResistance, ConverterType.Force), ForceUnitStr, rel, "V_{na,g} =", ToStr(ctx.ShearBreakOutForce, ConverterType.Force), ForceUnitStr);
			pryOutResBLock.NewPlainHtml(ResExp.GetString("Where"));
			pryOutResBLock.AddNewExplanation("V_{na,g} =", ToStr(ctx.ShearBreakOutForce, ConverterType.Force), ForceUnitStr, ResExp.GetString("Vg"), false, true);
			pryOutResBLock.AddNewExplanation("k =", ToStr(ctx.CoeffPryOutK_SNIP, ConverterType.Coefficient), null, ResExp.GetString("coeffKPryOut_SNIP"), false, true);
			pryOutResBLock.AddNewExplanation("N_{ult,c} =", ToStr(ctx.NrkcDefault, ConverterType.Force), ForceUnitStr, ResExp.GetString("NncDefault_SNIP"), false, true);
			pryOutResBLock.AddNewExplanation(@"\gamma_{V,cp}=", ToStr(ctx.GammaVcpSNIP, ConverterType.Coefficient), null, ResExp.GetString("GammaVcp_SNIP"), false, true);

			pryOutResBLock.GetExplanations();
			pryOutResBLock.NewBlankLine();

			return pryOutResBLock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the tension shear interaction formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetTensionShearInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Interaction results are utilisations compared with 1, so the relation is "<=" on
			// pass and ">" on fail, the reverse of the resistance checks.
			string rel = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock intTenShearResBlock = new FormulasBlock(true);

			intTenShearResBlock.NewHeader(ResExp.GetString("InteractionTensShear"), SnipReferences.Anchor_InteractionConcrete);
			// β_N^1.5 + β_V^1.5 against 1. With β_N = 0.6 and β_V = 0.5 the sum is about 0.465 +
			// 0.354 = 0.818. The β terms are shown as definitions only, without values.
			intTenShearResBlock.NewEquation(@"\beta_N^{" + ToStr(1.5, true) + @"} + \beta_V^{" + ToStr(1.5, true) + "} =", ToStr(ctx.InteractionTensionShear, ConverterType.Coefficient), null, rel, null, ToStr(1d, true), null);
			intTenShearResBlock.NewPlainHtml(ResExp.GetString("Where"));
			intTenShearResBlock.AddNewExplanation(@"\beta_N = max \big( \frac{N_{an}}{N_{ult,s}}; \frac{N_{an}}{N_{ult,p}}; \frac{N_{an}}{N_{ult,c}} \big)", null, null, ResExp.GetString("betaN_SNIP"), false, true);
			intTenShearResBlock.AddNewExplanation(@"\beta_V = max \big( \frac{V_{an}}{V_{ult,s}}; \frac{V_{an}}{V_{ult,cp}}; \frac{V_{an}}{V_{ult,c}} \big)", null, null, ResExp.GetString("betaV_SNIP"), false, true);

			intTenShearResBlock.GetExplanations();
			intTenShearResBlock.NewBlankLine();

			return intTenShearResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the standoff anchor axial tensile capacity check formula.
		/// </summary>
		/// <param name="ctx">The context data.</param>
		/// <returns>Formula content.</returns>
		public override string GetStandOffAnchorAxialTensileCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Reuses the anchor-steel tension block unchanged for the standoff tensile check.
			return GetAnchorSteelTensionResistanceFormula(ctx);
		}

		public override string GetStandOffAnchorAxialCompressionCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// The compression check also returns the steel tension block, with the same formula,
			// values and relation.
			return GetAnchorSteelTensionResistanceFormula(ctx);
		}

		public override string GetStandOffAnchorShearCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Calls the default shear block directly, so standoff anchors never get the lever-arm
			// variant whatever their contact type.
			return GetAnchorSteelShearResistanceFormulaDefault(ctx);
		}

		public override string GetStandOffAnchorBendingCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// M_ult,s = W_n·R_ba·γc compared with the bolt moment. W_n = d_s³/6, with d_s derived
			// from the net area.
			string rel = ctx.UnityCheckBending <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock boltBendDefResBlock = new FormulasBlock(true);

			// No code reference is passed for the standoff bending header or the linear
			// interaction header below.
			boltBendDefResBlock.NewHeader(ResExp.GetString("StandoffBendingRes"), null);
			boltBendDefResBlock.NewEquation(@"M_{ult,s} = W_n \cdot R_{ba} \cdot \gamma_c =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, rel, "M =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr);
			boltBendDefResBlock.NewPlainHtml(ResExp.GetString("Where"));
			string wnFormula = FormulasBlock.GetNewFormula(@"W_n = \dfrac{d_s^3}{6}", ResExp.GetStringLower("Where"));
			string wnFormula2 = FormulasBlock.GetNewExplanation(@"d_s = \sqrt{\dfrac{4 \cdot A_{bn}}{\pi}} =", ToStr(ctx.ds, ConverterType.Thickness), ThicknessUnitStr, ResExp.GetString("ds"));
			string welHeader = ResExp.GetString("Wel") + FormulasBlock.UlWrapper(wnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(wnFormula2)));
			boltBendDefResBlock.AddNewExplanation("W_n =", ToStr(ctx.Wpl, ConverterType.Volume), Length3UnitStr, welHeader, true, true);
			string rbaFormulaPart = FormulasBlock.GetNewFormula("R_{ba} = " + ToStr(0.8, true) + @"\cdot R_{byn}", ResExp.GetStringLower("Where"));
			string rbynExplanation = FormulasBlock.GetNewExplanation("R_{byn} =", ToStr(ctx.ConnectorFy, ConverterType.Stress), StressUnitStr, ResExp.GetString("Rbyn_SNIP"));
			string rbaExplanation = ResExp.GetString("Rba_SNIP") + FormulasBlock.UlWrapper(rbaFormulaPart + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rbynExplanation)));
			boltBendDefResBlock.AddNewExplanation("R_{ba} =", ToStr(ctx.Rba_SNIP, ConverterType.Stress), StressUnitStr, rbaExplanation, true, true);
			boltBendDefResBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Coefficient), null, ResExp.GetString("GammaC_SNIP"), false, true);

			boltBendDefResBlock.GetExplanations();
			boltBendDefResBlock.NewBlankLine();

			return boltBendDefResBlock.GetFormulasBlock();
		}

		public override string GetStandoffSteelLinearInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// A linear steel interaction N/N_ult,s + M/M_ult,s against 1; both the relation and
			// the value use InteractionTensionShearSteel.
			string rel = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock intTenShearResBlock = new FormulasBlock(true);
			intTenShearResBlock.NewHeader(ResExp.GetString("InteractionOfLoading"), null);
			intTenShearResBlock.NewEquation(@"\frac{N}{N_{ult,s}} + \frac{M}{M_{ult,s}} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Coefficient), null, rel, null, ToStr(1d, true), null);
			intTenShearResBlock.NewPlainHtml(ResExp.GetString("Where"));
			// Tension is printed as a magnitude, so a force of −50 kN appears as 50 kN.
			intTenShearResBlock.AddNewExplanation("N =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.Force), ForceUnitStr, ResExp.GetString("NUttSteel"), false, true);
			intTenShearResBlock.AddNewExplanation("N_{ult,s} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, ResExp.GetString("DesignTensRes"), false, true);
			intTenShearResBlock.AddNewExplanation("M =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, ResExp.GetString("DesignMoment"), false, true);
			intTenShearResBlock.AddNewExplanation("M_{ult,s} =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, ResExp.GetString("DesignBendRes"), false, true);

			intTenShearResBlock.GetExplanations();
			intTenShearResBlock.NewBlankLine();

			return intTenShearResBlock.GetFormulasBlock();
		}

		public override string GetStandoffConcreteLinearInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Always returns an empty string, so no standoff concrete interaction text is
			// produced.
			return string.Empty;
		}

		/// <summary>
		/// Gets the steel tension shear interaction formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetTensionShearSteelInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Steel interaction uses the same header, code reference, exponents and β definitions
			// as GetTensionShearInteractionFormula. Only the utilisation source differs:
			// InteractionTensionShearSteel.
			string rel = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock intTenShearResBlock = new FormulasBlock(true);

			intTenShearResBlock.NewHeader(ResExp.GetString("InteractionTensShear"), SnipReferences.Anchor_InteractionConcrete);
			intTenShearResBlock.NewEquation(@"\beta_N^{" + ToStr(1.5, true) + @"} + \beta_V^{" + ToStr(1.5, true) + "} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Coefficient), null, rel, null, ToStr(1d, true), null);
			intTenShearResBlock.NewPlainHtml(ResExp.GetString("Where"));
			intTenShearResBlock.AddNewExplanation(@"\beta_N = max \big( \frac{N_{an}}{N_{ult,s}}; \frac{N_{an}}{N_{ult,p}}; \frac{N_{an}}{N_{ult,c}} \big)", null, null, ResExp.GetString("betaN_SNIP"), false, true);
			intTenShearResBlock.AddNewExplanation(@"\beta_V = max \big( \frac{V_{an}}{V_{ult,s}}; \frac{V_{an}}{V_{ult,cp}}; \frac{V_{an}}{V_{ult,c}} \big)", null, null, ResExp.GetString("betaV_SNIP"), false, true);

			intTenShearResBlock.GetExplanations();
			intTenShearResBlock.NewBlankLine();

			return intTenShearResBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Gets the tension shear crt interaction formula.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		public override string GetTensionShearConcreteInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// The concrete interaction prints InteractionTensionShearConcrete as its value and
			// lists β terms with the steel ratios N_ult,s and V_ult,s left out.
			string rel = ctx.InteractionTensionShearConcrete <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock intTenShearResBlock = new FormulasBlock(true);

			intTenShearResBlock.NewHeader(ResExp.GetString("InteractionTensShearCrt"), SnipReferences.Anchor_InteractionConcrete);
			intTenShearResBlock.NewEquation(@"\beta_N^{" + ToStr(1.5, true) + @"} + \beta_V^{" + ToStr(1.5, true) + "} =", ToStr(ctx.InteractionTensionShearConcrete, ConverterType.Coefficient), null, rel, null, ToStr(1d, true), null);
			intTenShearResBlock.NewPlainHtml(ResExp.GetString("Where"));
			intTenShearResBlock.AddNewExplanation(@"\beta_N = max \big( \frac{N_{an}}{N_{ult,p}}; \frac{N_{an}}{N_{ult,c}} \big)", null, null, ResExp.GetString("betaN_SNIP"), false, true);
			intTenShearResBlock.AddNewExplanation(@"\beta_V = max \big( \frac{V_{an}}{V_{ult,cp}}; \frac{V_{an}}{V_{ult,c}} \big)", null, null, ResExp.GetString("betaV_SNIP"), false, true);

			intTenShearResBlock.GetExplanations();
			intTenShearResBlock.NewBlankLine();

			return intTenShearResBlock.GetFormulasBlock();
		}
		#endregion

		/// <summary>
		/// Gets the formulas.
		/// </summary>
		/// <param name="results">The results.</param>
		/// <exception cref="System.ArgumentException">Expected BoltCheckResData - results</exception>
		public override string GetFormulas(PrideZa.ConnectionBasicTypes.IBaseCheckResData results)
		{
			// Only BoltCheckResData is accepted; any other result type, or null, throws an
			// ArgumentException naming results.
			if (results is not ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			// Collects all blocks for this anchor; the later steps append to it, and it is
			// converted to HTML only at the end.
			TexGenerator anchorFormulas = new TexGenerator();

			// Generate and append formulas
			PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers.FormulaHelper.GenerateAndAppendFormulas(ctx, anchorFormulas, this, codeEditionSetting);

			// Detailing text is added only when detailing is not OK and detailing checks exist; a
			// failed status with a null DetailingChecksAnchor adds nothing.
			if (ctx.IsDetailingStatusOK == false && ctx.DetailingChecksAnchor != null)
			{
				anchorFormulas.AddCalculationDescription(Connections.Report.FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), ResExp));
			}

			// Supplementary reinforcement text is appended for every anchor, after the detailing
			// message.
			anchorFormulas.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetSupplementaryReinforcementInfo(ctx, this, this.CodeReferenceManager, ResExp));

			// Runs last, once every block has been appended, so the failure messages are placed
			// relative to the complete content.
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), anchorFormulas);

			return anchorFormulas.GetHtmlContent();
		}

		private List<string> GetFailingInfo(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
		{
			// Messages are added in a fixed order: cone in tension, edge in shear, interaction
			// with another base plate's anchors, multiple concrete surfaces, then mixed anchor
			// types. The list is returned empty when no helper adds a message.
			List<string> failingInfo = [];
			FormulaHelpers.CommonFormulas.AddMessageThatConeCheckInTensionFailed(failingInfo, ctx, ResExp);
			FormulaHelpers.CommonFormulas.AddMessageThatEdgeCheckInShearFailed(failingInfo, ctx, ResExp);
			FormulaHelpers.CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(failingInfo, ctx, ResExp);
			FormulaHelpers.CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(failingInfo, ctx, ResExp);
			// Unlike the other helpers, this one takes an extra argument, which is passed as an
			// empty string.
			FormulaHelpers.CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(failingInfo, ctx, string.Empty, ResExp);
			return failingInfo;
		}
	}
}
