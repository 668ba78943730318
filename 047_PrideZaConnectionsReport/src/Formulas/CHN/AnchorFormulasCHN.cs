/*
 * Turns the precomputed results of one anchor-bolt check into an HTML report section that spells
 * out, check by check, the design formula, the values that went into it and their units.
 * GetFormulas is the entry point: it casts the result data, hands it with a fresh TexGenerator and
 * this object to FormulaHelper.GenerateAndAppendFormulas, adds supplementary reinforcement text,
 * and passes the lists of failing and not-checked items to the generator. Each Get...Formula
 * override builds one FormulasBlock in a fixed order: a header with a code reference, the main
 * check equation, a "where" heading, explanation rows, then GetExplanations, a blank line and
 * GetFormulasBlock. No resistance is calculated here; every number shown is read from
 * BoltCheckResData, and the formula strings are TeX text only.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.ReportTools;
using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Explanations;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.ConnectionCalculator.Rules;
using CI.StructModel.CodeEditions;
using CI.Connections.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideZa.Connections.Report;
using PrideZa.Connections.Report.FormulaHelpers;

namespace PrideZa.Connections.Report.Formulas.CHN
{
	/// <summary>
	/// Chinese-code implementation of the AnchorageFormulasGenerator contract. Pull-out, blow-out,
	/// the plain tension-shear interaction and the stand-off concrete interaction return an empty
	/// string. The stand-off tension and stand-off shear sections reuse the ordinary steel tension
	/// builder and the plain steel shear builder.
	/// </summary>
	internal class AnchorFormulasCHN : AnchorageFormulasGenerator
	{
		/// <summary>
		/// Source of the localized label and explanation texts, looked up by the string nameof
		/// produces for an Explanations member, so the resource key and that member must share the
		/// same name.
		/// </summary>
		private readonly IExplanationsResourceProvider explanationsResourceProvider;

		/// <summary>
		/// Supplies the texts for the partial safety factor rows; unlike the explanation provider
		/// it is queried with literal key strings such as
		/// "PartialSafetyFactorForSteelFailureInShear", which the compiler cannot check.
		/// </summary>
		private readonly ISharedSettingsResourceProvider sharedSettingsResourceProvider;

		/// <summary>
		/// Code edition passed on unchanged to FormulaHelper.GenerateAndAppendFormulas in
		/// GetFormulas; no formula builder in the class reads it directly.
		/// </summary>
		private readonly ICodeEditionData codeEditionData;

		/// <summary>
		/// Stores the three providers as given, with no null checks; a null provider only throws
		/// later, when a builder first calls it.
		/// </summary>
		public AnchorFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider, ISharedSettingsResourceProvider sharedSettingsResourceProvider, ICodeEditionData codeEditionData)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
			this.sharedSettingsResourceProvider = sharedSettingsResourceProvider;
			this.codeEditionData = codeEditionData;
		}

		/// <summary>
		/// Builds the steel tension section. The design resistance and the characteristic
		/// resistance N_Rk,s are values taken from ctx, and the f_yk and A_s rows list the inputs
		/// named in the product formula, so a reader can multiply them to reproduce N_Rk,s.
		/// </summary>
		public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
		{
			// The sign stands between resistance and force, so it is chosen from the utilisation:
			// UnityCheckTension 0.8 prints N_Rd,s ≥ N_sd and 1.2 prints <. A utilisation of
			// exactly 1.0 still counts as passing.
			string checkSignFormula = ((ctx.UnityCheckTension <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.TensileRes)), CodeReferences.CHN.Anchor_Tension);
			// Main check line: resistance on the left, the relation sign, then the acting tension
			// of this anchor, each value converted with the force converter and followed by the
			// force unit text.
			formulasBlock.NewEquation("N_{Rd,s} = \\frac{N_{Rk,s}}{\\gamma_{Rs,N}} =", ToStr(ctx.BoltTensionResistance, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "N_{sd} =", ToStr(ctx.BoltTensionForce, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			// N_Rk,s is shown twice, once here as an equation line and once in the explanation
			// list below, both from ctx.Nrks.
			formulasBlock.NewEquation("N_{Rk,s} = f_{yk} \\cdot A_s =", ToStr(ctx.Nrks, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("N_{Rk,s} =", ToStr(ctx.Nrks, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CharacteristicResistanceOfFastenerInCaseOfSteelFailure)));
			formulasBlock.AddNewExplanation("\\gamma_{Rs,N} =", ToStr(ctx.GammaRsN_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForSteelFailureInTension"));
			formulasBlock.AddNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.YieldStrengthOfAnchorBolt)));
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AbTensile)));
			// GetExplanations is called only after all AddNewExplanation rows have been added;
			// every builder in the class keeps this order, followed by a blank line and
			// GetFormulasBlock, which returns the finished HTML string.
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Builds the concrete cone breakout section for the anchor group in tension. The
		/// explanation rows nest: N_Rk,c^0 carries its own formula with f_cu,k and h_ef, and h_ef
		/// in turn lists h_emb, c_a,max, s_max and, when reduced, h_ef,red. Each nested list is
		/// built as a label, then UlWrapper around the formula plus an LiWrapper(UlWrapper(...)) of
		/// its sub-rows.
		/// </summary>
		public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
		{
			// When the cone check failed no section is produced at all; GetFailingInfo passes the
			// same ctx to AddMessageThatConeCheckInTensionFailed, so a message can take the place
			// of the formulas.
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}
			// Compares the group utilisation, not the single-anchor one; exactly 1.0 is still
			// shown as ≥.
			string checkSignFormula = ((ctx.UnityCheckConeTensionRes <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.TensionBreakoutRes)), CodeReferences.CHN.Anchor_TensionBreakout);
			// Group note listing the anchor IDs in ListOfAncAnchorIDs, placed before the check
			// line so the reader knows N_sd^g is the force on that group.
			formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(Explanations.TensionBreakoutGroupCheck, ctx.ListOfAncAnchorIDs), true);
			formulasBlock.NewEquation("N_{Rd,c} = \\frac{N_{Rk,c}}{\\gamma_{Rc,N}} =", ToStr(ctx.ConeBreakoutResistance, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "N_{sd}^g =", ToStr(ctx.FtAnc, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			// A reader can check ctx.Nrkc by multiplying the five values listed in the rows below:
			// N_Rk,c^0, the area ratio and the three ψ factors.
			string formulaText = "N_{Rk,c} = N_{Rk,c}^0 \\cdot \\frac{A_{c,N}}{A_{c,N}^0} \\cdot \\psi_{s,N} \\cdot \\psi_{re,N} \\cdot \\psi_{ec,N} =";
			formulasBlock.NewEquation(formulaText, ToStr(ctx.Nrkc, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("N_{sd}^g =", ToStr(ctx.FtAnc, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.FtAnc)));
			// Stays empty unless h_ef was reduced, so the concatenation into the h_ef sub-list
			// adds nothing in the normal case.
			string heffFormula = string.Empty;
			string heffExplanationFormula;
			// The two h_ef texts differ only by the trailing minus h_ef,red term. Example: h_emb
			// 300, c_a,max 150 and s_max 240 give min(300, max(100, 80)) = 100; with a reduction
			// of 20 the reduced branch shows 80 and adds the h_ef,red row. The printed h_ef value
			// is always ctx.Heff.
			if (ctx.IsHeffReduced)
			{
				heffExplanationFormula = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + ToStr(1.5) + "}, \\frac{s_{max}}{3})) - h_{ef,red} =", ToStr(ctx.Heff, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.heff)), explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)), " ");
				heffFormula = FormulasBlock.GetNewExplanation("h_{ef,red} =", ToStr(ctx.HeffReduction, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.heffReduction)), null, " ");
			}
			else
			{
				heffExplanationFormula = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + ToStr(1.5) + "}, \\frac{s_{max}}{3})) =", ToStr(ctx.Heff, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.heff)), explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)), " ");
			}
			string heffEmbFormula = FormulasBlock.GetNewExplanation("h_{emb} = ", ToStr(ctx.Hemb, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.EmbedmentDepth)), null, " ");
			string caMaxFormula = FormulasBlock.GetNewExplanation("c_{a,max}= ", ToStr(ctx.CaMax, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.caMax)), null, " ");
			string sMaxFormula = FormulasBlock.GetNewExplanation("s_{max}= ", ToStr(ctx.S_AncMax, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.sMax)), null, " ");
			// Assembles the h_ef row with its sub-rows; it is embedded later inside the N_Rk,c^0
			// explanation rather than added as a top-level row of its own.
			string heffExplanationUlLiFormula = heffExplanationFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffEmbFormula + caMaxFormula + sMaxFormula + heffFormula));
			// The leading factor printed in N_Rk,c^0 depends only on CrackedConcrete: 7.0 when
			// cracked, 9.8 otherwise. It is inserted as text; the value of N_Rk,c^0 comes from
			// ctx.Nrkc0.
			double theta = (ctx.CrackedConcrete ? 7.0 : 9.8);
			string nrkc0Formula;
			// Whether f_cu,k appears under the root multiplied by 0.95 is decided by
			// GenericCalculatorCHN from the cube strength; the shear edge section makes the same
			// call, so both sections show the same form for one concrete.
			if (GenericCalculatorCHN.UseReductionForConcreteCompressionStrength(ctx.ConcreteCubeStrength))
			{
				nrkc0Formula = FormulasBlock.GetNewFormula("N_{Rk,c}^0 = " + ToStr(theta) + " \\cdot \\sqrt{" + ToStr(0.95) + "\\cdot f_{cu,k}} \\cdot h_{ef}^{" + ToStr(1.5) + "}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			}
			else
			{
				nrkc0Formula = FormulasBlock.GetNewFormula("N_{Rk,c}^0 = " + ToStr(theta) + " \\cdot \\sqrt{f_{cu,k}} \\cdot h_{ef}^{" + ToStr(1.5) + "}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			}
			string concreteCubeStrengthFormula = FormulasBlock.GetNewExplanation("f_{cu,k} =", ToStr(ctx.ConcreteCubeStrength, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.ConcreteCubicCharacteristicStrength)), null, " ");
			// Nesting of the N_Rk,c^0 explanation: its label, its formula, then a sub-list holding
			// f_cu,k and the whole h_ef row with its own sub-list.
			string nrkc0UlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.Nrkc)) + FormulasBlock.UlWrapper(nrkc0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(concreteCubeStrengthFormula + heffExplanationUlLiFormula)));
			// approveIntegratedPanel is set on every row whose explanation carries a nested
			// formula list; plain one-line rows such as A_c,N leave it at its default.
			formulasBlock.AddNewExplanation("N_{Rk,c}^0 =", ToStr(ctx.Nrkc0, InternalConstants.ForceConverterType), ForceUnitStr, nrkc0UlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("A_{c,N} =", ToStr(ctx.Acn, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Acn)));
			string heffApproveFormula = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Heff, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.heff)), null, " ");
			// A_c,N^0 is the square of 3·h_ef: h_ef 100 mm gives 300² = 90 000 mm². Only the
			// formula and the h_ef row are shown; the value is ctx.Acn0.
			string acnFormula = FormulasBlock.GetNewFormula("A_{c,N}^0 = \\left( " + ToStr(3.0) + " \\cdot h_{ef} \\right)^2", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string acn0ApproveFormula = explanationsResourceProvider.GetString(nameof(Explanations.Acn0)) + FormulasBlock.UlWrapper(acnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffApproveFormula)));
			formulasBlock.AddNewExplanation("A_{c,N}^0 =", ToStr(ctx.Acn0, InternalConstants.AreaConverterType), AreaUnitStr, acn0ApproveFormula, approveIntegratedPanel: true);
			// c_cr,N = 1.5·h_ef is listed under ψ_s,N next to c; with h_ef 200 that is 300, and c
			// 150 then gives ψ_s,N = 0.7 + 0.3·0.5 = 0.85.
			string spacingScrn0ApproveFormula = FormulasBlock.GetNewExplanation("c_{cr,N} = " + ToStr(1.5) + "\\cdot h_{ef} =", ToStr(ctx.EdgeDistanceCcrn, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.cCrN_SNIP)), null, " ");
			string psiSnFormula = FormulasBlock.GetNewFormula("\\psi_{s,N} =" + ToStr(0.7) + " + " + ToStr(0.3) + "\\cdot \\frac{c}{c_{cr,N}} \\le 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string apl3MinFormula = FormulasBlock.GetNewExplanation("c=", ToStr(ctx.CaMin, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Cmin)), null, " ");
			string psiSN_SNIPFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiSn)) + FormulasBlock.UlWrapper(psiSnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(apl3MinFormula + spacingScrn0ApproveFormula)));
			formulasBlock.AddNewExplanation("\\psi_{s,N} =", ToStr(ctx.PsiSn, ConverterType.Unitless), null, psiSN_SNIPFormula, approveIntegratedPanel: true);
			// ψ_re,N = 0.5 + h_ef/200 capped at 1: h_ef 60 gives 0.8, and any h_ef of 100 or more
			// reaches the cap of 1.0.
			string psiRcFormula = FormulasBlock.GetNewFormula("\\psi_{re,N} =" + ToStr(0.5) + " + \\frac{h_{ef}}{200} \\le 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string psiReN_SNIPFormulaFtAnc = explanationsResourceProvider.GetString(nameof(Explanations.psiRen)) + FormulasBlock.UlWrapper(psiRcFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffApproveFormula)));
			formulasBlock.AddNewExplanation("\\psi_{re,N} =", ToStr(ctx.PsiRen, ConverterType.Unitless), null, psiReN_SNIPFormulaFtAnc, approveIntegratedPanel: true);
			string spacingScrnApproveFormula = FormulasBlock.GetNewExplanation("s_{cr,N} = " + ToStr(3.0) + "\\cdot h_{ef} =", ToStr(ctx.SpacingScrn, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.sCrN_SNIP)), null, " ");
			// ψ_ec,N is shown as the product of an x and a y factor, each using its eccentricity
			// over s_cr,N = 3·h_ef. Example: e_N,x 50 with s_cr,N 300 gives 1/(1 + 1/3) = 0.75,
			// and zero eccentricity gives 1.
			string psiEcNFormula = FormulasBlock.GetNewFormula("\\psi_{ec,N} = \\psi_{ec,N,x} \\cdot \\psi_{ec,N,y}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string psiEcNxFormula = FormulasBlock.GetNewExplanation("\\psi_{ec,N,x} = \\frac{1}{1 + 2 \\cdot \\frac{e_{N,x}}{s_{cr,N}}} =", ToStr(ctx.PsiEcNx, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.psiEcnX)), null, " ");
			string psiEcNyFormula = FormulasBlock.GetNewExplanation("\\psi_{ec,N,y} = \\frac{1}{1 + 2 \\cdot \\frac{e_{N,y}}{s_{cr,N}}} =", ToStr(ctx.PsiEcNy, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.psiEcnY)), null, " ");
			string eccNxFormula = FormulasBlock.GetNewExplanation("e_{N,x} =", ToStr(ctx.EccNx, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.eNx)), null, " ");
			string eccNyFormula = FormulasBlock.GetNewExplanation("e_{N,y} =", ToStr(ctx.EccNy, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.eNy)), null, " ");
			// Sub-list order: x factor, e_N,x, y factor, e_N,y, then s_cr,N, which both
			// directional factors share.
			string psiEcN_AUSUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiEcn_AUS)) + FormulasBlock.UlWrapper(psiEcNFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiEcNxFormula + eccNxFormula + psiEcNyFormula + eccNyFormula + spacingScrnApproveFormula)));
			formulasBlock.AddNewExplanation("\\psi_{ec,N} =", ToStr(ctx.PsiEcn, ConverterType.Unitless), null, psiEcN_AUSUlLiFormula, approveIntegratedPanel: true);
			// The safety factor description comes from the shared settings provider by literal
			// key; GammaRcN_CHN is shown only in this section.
			formulasBlock.AddNewExplanation("\\gamma_{Rc,N} =", ToStr(ctx.GammaRcN_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForConcreteBreakoutInTension"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// No pull-out formula is produced here; when the anchor carries a non-zero axial force,
		/// GetNotCheckedMessages names pull-out failure among the checks not provided.
		/// </summary>
		public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Blow-out likewise returns an empty string and is named in the same not-checked list.
		/// </summary>
		public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Picks the steel shear section by contact type: ContactWithLeverArm gets the variant with
		/// bending over the lever arm l_0, every other contact type the plain 0.5·f_yk·A_s form.
		/// </summary>
		public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
		{
			if (ctx.BasePlateContactType == BasePlateContactType.ContactWithLeverArm)
			{
				return GetAnchorSteelShearResistanceFormulaWithLeverArm(ctx);
			}
			return GetAnchorSteelShearResistanceFormulaWithoutLeverArm(ctx);
		}

		/// <summary>
		/// Plain steel shear: V_Rd,s against V_sd, with V_Rk,s listed together with the f_yk and
		/// A_s it is built from. It is also reused unchanged for the stand-off shear section.
		/// </summary>
		private string GetAnchorSteelShearResistanceFormulaWithoutLeverArm(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.UnityCheckShearRes <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.ShearRes)), CodeReferences.CHN.Anchor_Shear);
			formulasBlock.NewEquation("V_{Rd,s} = \\frac{V_{Rk,s}}{\\gamma_{Rs,V}} =", ToStr(ctx.BoltShearResistanceAnchor, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "V_{sd} =", ToStr(ctx.BoltShearForce, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			// Characteristic shear is half of f_yk·A_s: f_yk 640 MPa and A_s 245 mm² give
			// 0.5·640·245 = 78 400 N; the value printed is ctx.Vrks.
			formulasBlock.NewEquation("V_{Rk,s} = " + ToStr(0.5) + "\\cdot f_{yk} \\cdot A_s =", ToStr(ctx.Vrks, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("V_{Rk,s} =", ToStr(ctx.Vrks, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CharacteristicResistanceOfFastenerInCaseOfSteelFailure)));
			formulasBlock.AddNewExplanation("\\gamma_{Rs,V} =", ToStr(ctx.GammaRsV_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForSteelFailureInShear"));
			formulasBlock.AddNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.YieldStrengthOfAnchorBolt)));
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AbTensile)));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Steel shear with lever arm: the design value is the smaller of the plain shear
		/// resistance V_Rk,s1 and the bending-governed V_Rk,s2 = α_M·M_Rk,s/l_0, divided by γ_Rs,V.
		/// The explanation rows unpack M_Rk,s down to M_Rk,s^0, W_el and the diameter, and l_0 down
		/// to d, t_g and t_p.
		/// </summary>
		private string GetAnchorSteelShearResistanceFormulaWithLeverArm(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.UnityCheckShearRes <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.ShearRes)), CodeReferences.CHN.Anchor_Shear_LeverArm);
			// The resistance shown is BoltShearResistanceAnchorLeverArm, while the sign is chosen
			// from the same UnityCheckShearRes as in the plain variant.
			formulasBlock.NewEquation("V_{Rd,s} = \\frac{ \\min( V_{Rk,s1};V_{Rk,s2} )}{\\gamma_{Rs,V}} =", ToStr(ctx.BoltShearResistanceAnchorLeverArm, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "V_{sd} =", ToStr(ctx.BoltShearForce, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			formulasBlock.NewEquation("V_{Rk,s1} = " + ToStr(0.5) + "\\cdot f_{yk} \\cdot A_s =", ToStr(ctx.Vrks1, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewEquation("V_{Rk,s2} = \\frac{\\alpha_M \\cdot M_{Rk,s}}{l_0} =", ToStr(ctx.Vrks2, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("V_{Rk,s1} =", ToStr(ctx.Vrks1, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CharacteristicResistanceOfFastenerInCaseOfSteelFailureWithoutLeverArm)));
			formulasBlock.AddNewExplanation("V_{Rk,s2} =", ToStr(ctx.Vrks2, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CharacteristicResistanceOfFastenerInCaseOfSteelFailureWithLeverArm)));
			formulasBlock.AddNewExplanation("\\gamma_{Rs,V} =", ToStr(ctx.GammaRsV_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForSteelFailureInShear"));
			formulasBlock.AddNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.YieldStrengthOfAnchorBolt)));
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AbTensile)));
			formulasBlock.AddNewExplanation("\\alpha_M =", ToStr(ctx.AlphaM, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.EN_AlphaM)));
			// M_Rk,s is reduced by the steel tension utilisation: N_sd 30 kN against N_Rd,s 120 kN
			// keeps 1 − 0.25 = 75 % of M_Rk,s^0. The rows below reuse BoltTensionForce and
			// BoltTensionResistance, the same values as the steel tension section.
			string mrksFormula = FormulasBlock.GetNewFormula("M_{Rk,s} = M_{Rk,s}^0 \\cdot \\left( 1 - \\frac{N_{sd}}{N_{Rd,s}} \\right)", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string nsdFormula = FormulasBlock.GetNewExplanation("N_{sd} =", ToStr(ctx.BoltTensionForce, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.TensileForce)), null, " ");
			string nrdFormula = FormulasBlock.GetNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.TensileStrength)), null, " ");
			string mrksUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.Mrks)) + FormulasBlock.UlWrapper(mrksFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nsdFormula + nrdFormula)));
			formulasBlock.AddNewExplanation("M_{Rk,s} =", ToStr(ctx.Mrks, ConverterType.Moment), MomentUnitStr, mrksUlLiFormula, approveIntegratedPanel: true);
			// M_Rk,s^0 = 1.2·W_el·f_yk; the stand-off bending section builds the same text again
			// under the name M_Rk,s.
			string mrks0Formula = FormulasBlock.GetNewFormula("M_{Rk,s}^0 =" + ToStr(1.2) + "\\cdot W_{el} \\cdot f_{yk}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			// W_el is written with d_s when ShearPlaneThread is set and with d otherwise, and the
			// diameter row on the next line follows the same flag, so the formula and the listed
			// diameter always match.
			string wElFormula = FormulasBlock.GetNewExplanation(ctx.ShearPlaneThread ? "W_{el} = \\frac{\\pi \\cdot d_s^3}{32} =" : "W_{el} = \\frac{\\pi \\cdot d^3}{32} =", ToStr(ctx.ElasticSectionModulus, InternalConstants.Length3ConverterType), Length3UnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Wel)), null, " ");
			string diameterFormula = ((!ctx.ShearPlaneThread) ? FormulasBlock.GetNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameter)), null, " ") : FormulasBlock.GetNewExplanation("d_s = ", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameterReducedByThreads)), null, " "));
			string fyAncFormula = FormulasBlock.GetNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.YieldStrengthOfAnchorBolt)), null, " ");
			string mrks0UlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.Mrks0)) + FormulasBlock.UlWrapper(mrks0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(wElFormula + diameterFormula + fyAncFormula)));
			formulasBlock.AddNewExplanation("M_{Rk,s}^0 =", ToStr(ctx.Mrks0, ConverterType.Moment), MomentUnitStr, mrks0UlLiFormula, approveIntegratedPanel: true);
			// l_0 = 0.5·d + t_g + t_p/2 uses the full diameter d whatever ShearPlaneThread says: d
			// 20, grout 30 and plate 20 mm give 10 + 30 + 10 = 50 mm.
			string l0Formula = FormulasBlock.GetNewFormula("l_0 =" + ToStr(0.5) + "\\cdot d + t_g + \\frac{t_p}{2} =", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string diameterFormula2 = FormulasBlock.GetNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameter)), null, " ");
			string tgFormula = FormulasBlock.GetNewExplanation("t_g = ", ToStr(ctx.GroutTh, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.GroutThickness)), null, " ");
			string tpFormula = FormulasBlock.GetNewExplanation("t_p = ", ToStr(ctx.BasePlateTh, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.BasePlateTh)), null, " ");
			string leverArmShearUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.leverArmShear)) + FormulasBlock.UlWrapper(l0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(diameterFormula2 + tgFormula + tpFormula)));
			formulasBlock.AddNewExplanation("l_0 =", ToStr(ctx.LeverArmShear, InternalConstants.LengthConverterType), LengthUnitStr, leverArmShearUlLiFormula, approveIntegratedPanel: true);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Concrete edge (shear breakout) section for the group of anchors in shear. V_Rk,c is the
		/// product of V_Rk,c^0, the area ratio A_c,V/A_c,V^0 and five ψ factors; each factor row
		/// lists its formula and inputs, and the c_1 row is reused in most of those lists.
		/// </summary>
		public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
		{
			// Returns an empty string when the edge check failed or the resistance is zero;
			// GetFailingInfo passes the same ctx to AddMessageThatEdgeCheckInShearFailed.
			if (ctx.ConcreteConeCheckInShearFailed || CI.Extension.IsZero(ctx.ConcreteShearBreakOutResistance))
			{
				return string.Empty;
			}
			string checkSignFormula = ((ctx.UnityCheckConcreteShearBreakOutRes <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.ShearBreakoutRes_EN)), CodeReferences.CHN.Anchor_ShearBreakout);
			formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString(nameof(Explanations.ShearBreakoutGroupCheck_EN)), ctx.ListOfAvcAnchorIDs), true);
			// The acting value is the force on the critical segment,
			// CriticalSegmentShearConeBreakoutForce, and the same value is repeated as the first
			// explanation row.
			formulasBlock.NewEquation("V_{Rd,c} = \\frac{V_{Rk,c}}{\\gamma_{Rc,V}} =", ToStr(ctx.ConcreteShearBreakOutResistance, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "V_{sd}^g =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			formulasBlock.NewEquation("V_{Rk,c} = V_{Rk,c}^0 \\cdot \\frac{A_{c,V}}{A_{c,V}^0}\r\n\t\t\t\t\t\t\t\t\t\t\\cdot \\psi_{s,V} \\cdot \\psi_{h,V} \\cdot \\psi_{\\alpha,V} \\cdot \\psi_{re,V} \\cdot \\psi_{ec,V} =", ToStr(ctx.Vrkc, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("V_{sd}^g =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Vg)));
			// l_f = min(h_ef, 8·d): with h_ef 300 and d 20 the second term, 160, governs. Its
			// sub-rows show the embedment depth Hemb and the diameter.
			string lfFormula = FormulasBlock.GetNewExplanation("l_f = \\text{min} \\left( h_{ef}, 8 \\cdot d \\right) =", ToStr(ctx.Lf, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Lf)), explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)), " ");
			string hEfAvFormula = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Hemb, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.EmbedmentDepth)), null, " ");
			string dAncFormula = FormulasBlock.GetNewExplanation("d =", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.dAnc)), null, " ");
			string lfUlLiFormula = lfFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hEfAvFormula + dAncFormula));
			// The leading factor of V_Rk,c^0 depends on CrackedConcrete: 1.35 when cracked, 1.9
			// otherwise; it is text only, the value comes from ctx.Vrkc0.
			double theta = (ctx.CrackedConcrete ? 1.35 : 1.9);
			string vrk0FormulaAvc;
			// Same cube-strength test as the tension cone, deciding whether 0.95·f_cu,k appears
			// under the root.
			if (GenericCalculatorCHN.UseReductionForConcreteCompressionStrength(ctx.ConcreteCubeStrength))
			{
				vrk0FormulaAvc = FormulasBlock.GetNewFormula("V_{Rk,c}^0 = " + ToStr(theta) + " \\cdot d^\\alpha \\cdot l_{f}^\\beta \\cdot \\sqrt{" + ToStr(0.95) + "\\cdot f_{cu,k}} \\cdot c_1^{" + ToStr(1.5) + "}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			}
			else
			{
				vrk0FormulaAvc = FormulasBlock.GetNewFormula("V_{Rk,c}^0 = " + ToStr(theta) + " \\cdot d^\\alpha \\cdot l_{f}^\\beta \\cdot \\sqrt{f_{cu,k}} \\cdot c_1^{" + ToStr(1.5) + "}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			}
			// α and β are printed with their values from ctx. Example: α = 0.1·(l_f/c_1)^0.5 with
			// l_f 160 and c_1 160 gives 0.1.
			string coeffAlphavFormula = FormulasBlock.GetNewExplanation("\\alpha =" + ToStr(0.1) + "\\cdot \\left( \\frac{l_f}{c_1} \\right) ^{" + ToStr(0.5) + "} =", ToStr(ctx.CoeffAlpha, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.coeffAlpha)), null, " ");
			string coeffBetavFormula = FormulasBlock.GetNewExplanation("\\beta =" + ToStr(0.1) + "\\cdot \\left( \\frac{d}{c_1} \\right) ^{" + ToStr(0.2) + "} =", ToStr(ctx.CoeffBeta, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.coeffBeta)), null, " ");
			string fcukFormula = FormulasBlock.GetNewExplanation("f_{cu,k} =", ToStr(ctx.ConcreteCubeStrength, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.ConcreteCubicCharacteristicStrength)), null, " ");
			// When c_1 was reduced in the A_c,V calculation it is printed with its upper bound
			// max(h/1.5, c_2,max/1.5, s_2,max/3), otherwise as a plain row. Example: h 300,
			// c_2,max 150 and s_2,max 240 bound c_1 at max(200, 100, 80) = 200.
			string c1ShearBreakOutFormula = (ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation("c_1 =", ToStr(ctx.C1, InternalConstants.LengthConverterType), LengthUnitStr, "\\le \\text{max} \\left( \\frac{h}{" + ToStr(1.5) + "}, \\frac{c_{2,max}}{" + ToStr(1.5) + "}, \\frac{s_{2,max}}{3} \\right)", explanationsResourceProvider.GetString(nameof(Explanations.c1ShearBreakOut))) : FormulasBlock.GetNewExplanation("c_1 =", ToStr(ctx.C1, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.c1ShearBreakOut)), null, " "));
			// Holds the h, c_2,max and s_2,max rows only in the reduced case, so the bound on c_1
			// comes with the values it uses; stays empty otherwise.
			string additionalConstrainingAttributes = string.Empty;
			string hcFormula = FormulasBlock.GetNewExplanation("h =", ToStr(ctx.Hc, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.hc)), null, " ");
			if (ctx.IsCa1ReducedInAvcCalculation)
			{
				string coeffAlphavReducedFormula = FormulasBlock.GetNewExplanation("c_{2,max} =", ToStr(ctx.CaPerpMax, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.c2max)), null, " ");
				string coeffBetavReducedFormula = FormulasBlock.GetNewExplanation("s_{2,max} =", ToStr(ctx.SshearBreakout, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.spacingMaxFastenerGroup)), null, " ");
				additionalConstrainingAttributes = hcFormula + coeffAlphavReducedFormula + coeffBetavReducedFormula;
			}
			// Sub-list of V_Rk,c^0: d, α, l_f with its own sub-list, β, f_cu,k, c_1 and, in the
			// reduced case, the three bounding values.
			string aplVrk0UlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.Vrkc0)) + FormulasBlock.UlWrapper(vrk0FormulaAvc + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(dAncFormula + coeffAlphavFormula + lfUlLiFormula + coeffBetavFormula + fcukFormula + c1ShearBreakOutFormula + additionalConstrainingAttributes)));
			formulasBlock.AddNewExplanation("V_{Rk,c}^0 =", ToStr(ctx.Vrkc0, InternalConstants.ForceConverterType), ForceUnitStr, aplVrk0UlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("A_{c,V} =", ToStr(ctx.Acv, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Acv)));
			// A_c,V^0 = 4.5·c_1²: c_1 100 mm gives 45 000 mm².
			string acvFormula = FormulasBlock.GetNewFormula("A_{c,V}^0 =" + ToStr(4.5) + "\\cdot c_1^2", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string aplAcv0UlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.Acv0)) + FormulasBlock.UlWrapper(acvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1ShearBreakOutFormula)));
			formulasBlock.AddNewExplanation("A_{c,V}^0 =", ToStr(ctx.Acv0, InternalConstants.AreaConverterType), AreaUnitStr, aplAcv0UlLiFormula, approveIntegratedPanel: true);
			string c2Formula = FormulasBlock.GetNewExplanation("c_2=", ToStr(ctx.C2, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.c2)), null, " ");
			// ψ_s,V = 0.7 + 0.3·c_2/(1.5·c_1) capped at 1: c_2 150 and c_1 200 give 0.7 + 0.3·0.5
			// = 0.85.
			string psiSvFormula = FormulasBlock.GetNewFormula("\\psi_{s,V} =" + ToStr(0.7) + "+" + ToStr(0.3) + "\\cdot \\frac{c_2}{" + ToStr(1.5) + "\\cdot c_1} \\le 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string psiSVUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiSn)) + FormulasBlock.UlWrapper(psiSvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1ShearBreakOutFormula + c2Formula)));
			formulasBlock.AddNewExplanation("\\psi_{s,V} =", ToStr(ctx.PsiSv, ConverterType.Unitless), null, psiSVUlLiFormula, approveIntegratedPanel: true);
			// ψ_h,V = (1.5·c_1/h)^0.5 with a floor of 1: c_1 200 and h 150 give √2 ≈ 1.41, while h
			// 600 gives about 0.71, so the floor of 1 applies.
			string psiHvFormula = FormulasBlock.GetNewFormula("\\psi_{h,V} = \\left( \\frac{" + ToStr(1.5) + "\\cdot c_1}{h} \\right) ^{" + ToStr(0.5) + "} \\ge 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string psiHVUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiHv)) + FormulasBlock.UlWrapper(psiHvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hcFormula + c1ShearBreakOutFormula)));
			formulasBlock.AddNewExplanation("\\psi_{h,V} =", ToStr(ctx.PsiHv, ConverterType.Unitless), null, psiHVUlLiFormula, approveIntegratedPanel: true);
			// ψ_α,V = 1/√(cos²α_V + (0.4·sin α_V)²), at least 1: α_V 0° gives 1 and 90° gives
			// 1/0.4 = 2.5.
			string psiAlphaVFormula = FormulasBlock.GetNewFormula("\\psi_{\\alpha,V} = \\sqrt{\\frac{1}{(\\cos \\alpha_V)^2 \r\n\t\t\t\t\t\t\t\t\t\t+ (" + ToStr(0.4) + " \\cdot \\sin \\alpha_V)^2}} \\ge 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string alphaVFormula = FormulasBlock.GetNewExplanation("\\alpha_V =", ToStr(ctx.AlphaV, InternalConstants.AngleConverterType), AngleUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.alphaVaus)), null, " ");
			string psiAlphaVUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiAlphaV)) + FormulasBlock.UlWrapper(psiAlphaVFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaVFormula)));
			formulasBlock.AddNewExplanation("\\psi_{\\alpha,V} =", ToStr(ctx.PsiAlphaV, ConverterType.Unitless), null, psiAlphaVUlLiFormula, approveIntegratedPanel: true);
			// ψ_re,V is given as a value with a description only, without a formula list.
			formulasBlock.AddNewExplanation("\\psi_{re,V} =", ToStr(ctx.PsiRev, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.psiRev)));
			// ψ_ec,V = 1/(1 + 2·e_V/(3·c_1)) capped at 1: e_V 150 with c_1 200 gives 1/(1 + 0.5) ≈
			// 0.67, and zero eccentricity gives 1.
			string psiEcvFormula = FormulasBlock.GetNewFormula("\\psi_{ec,V} = \\frac{1}{1 + \\frac{2 \\cdot e_V}{3 \\cdot c_1}} \\le 1", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string eccvFormula = FormulasBlock.GetNewExplanation("e_V =", ToStr(ctx.EccV, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.eV)), null, " ");
			string psiEcvUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.psiEcv)) + FormulasBlock.UlWrapper(psiEcvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eccvFormula + c1ShearBreakOutFormula)));
			formulasBlock.AddNewExplanation("\\psi_{ec,V} =", ToStr(ctx.PsiEcv, ConverterType.Unitless), null, psiEcvUlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("\\gamma_{Rc,V}=", ToStr(ctx.GammaRcV_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForConcreteEdgeFailure"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Pry-out section for the anchor group: V_Rk,cp = k·N_Rk,c, divided by γ_Rcp. Unlike the
		/// cone and edge builders this method has no early return of its own.
		/// </summary>
		public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.UnityCheckPryOutfailureResistanceRes <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.PryoutRes)), CodeReferences.CHN.Anchor_Pryout);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.PryoutGroupCheck)), true);
			// The acting value is ShearBreakOutForce, not the critical-segment force used by the
			// edge section.
			formulasBlock.NewEquation("V_{Rd,cp} = \\frac{V_{Rk,cp}}{\\gamma_{Rcp}} =", ToStr(ctx.ConcretePryOutfailureResistance, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "V_{sd}^g =", ToStr(ctx.ShearBreakOutForce, InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			// Example: k 2 with N_Rk,c 50 kN gives V_Rk,cp 100 kN; the printed value is ctx.Vrkcp.
			formulasBlock.NewEquation("V_{Rk,cp} = k \\cdot N_{Rk,c} =", ToStr(ctx.Vrkcp, InternalConstants.ForceConverterType), ForceUnitStr, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			formulasBlock.AddNewExplanation("k =", ToStr(ctx.CoeffK8, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.EN_CoeffK8)));
			// N_Rk,c here is NrkcDefault with its own explanation, a separate value from the Nrkc
			// shown in the cone tension section.
			formulasBlock.AddNewExplanation("N_{Rk,c} =", ToStr(ctx.NrkcDefault, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.NrkcDefault)));
			formulasBlock.AddNewExplanation("\\gamma_{Rcp}=", ToStr(ctx.GammaRcp_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForConcretePryoutFailure"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Returns an empty string; tension and shear interaction is presented by the separate
		/// steel and concrete interaction builders further down.
		/// </summary>
		public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Stand-off tension is presented exactly as the ordinary steel tension section, with the
		/// same header and code reference.
		/// </summary>
		public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
		{
			return GetAnchorSteelTensionResistanceFormula(ctx);
		}

		/// <summary>
		/// Buckling check of a stand-off anchor in compression: N_c,Rd,s = φ·A_s·f_yk/γ_Rs,N. The φ
		/// row nests its formula and class coefficients, then λ_n, λ, l_cr, l_0, i, I, A_s, f_yk, E
		/// and γ_Rs,N follow as separate rows.
		/// </summary>
		public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.UnityCheckCompression <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.StandoffCompressiveRes)), CodeReferences.CHN.StandOffCompression);
			// The compressive force is printed as the magnitude of BoltTensionForce, so a force of
			// −40 kN reads N_c,sd = 40 kN.
			formulasBlock.NewEquation("N_{c,Rd,s} = \\frac{\\varphi \\cdot A_s \\cdot f_{yk}}{\\gamma_{Rs,N}} =", ToStr(ctx.CompressionResistance, InternalConstants.ForceConverterType), ForceUnitStr, checkSignFormula, "N_{c,sd} =", ToStr(Math.Abs(ctx.BoltTensionForce), InternalConstants.ForceConverterType), ForceUnitStr, containsIntegratedPanels: false, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			// λ_n 0.215 is the switch between the two φ formulas: λ_n 0.2 takes φ = 1 − α_1·λ_n²,
			// λ_n 0.5 takes the closed-form quadratic expression. The comparison includes
			// equality, so 0.215 itself falls in the first case.
			bool isFirstClass = ctx.lambdaN <= 0.215;
			string phiFormula = (isFirstClass ? FormulasBlock.GetNewFormula("\\varphi = 1 - \\alpha_{1} \\cdot \\lambda_{n}^2", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where))) : FormulasBlock.GetNewFormula("\\varphi = \\frac{1}{2 \\cdot \\lambda_{n}^2} \\cdot \\left[ \\left( \\alpha_{2} + \\alpha_{3} \\cdot \\lambda_{n} + \\lambda_{n}^2 \\right) - \\sqrt{\\left( \\alpha_{2} + \\alpha_{3} \\cdot \\lambda_{n} + \\lambda_{n}^2 \\right)^2 - 4 \\cdot \\lambda_{n}^2} \\right]", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where))));
			// string.Format puts the letter c into the CoefficientForClass resource text in place
			// of its {0} placeholder; the same text labels α_1, α_2 and α_3.
			string coefficientForClassText = string.Format(explanationsResourceProvider.GetString(nameof(Explanations.CoefficientForClass)), "c");
			// α_1 is read from index 0 in every case, so CoefficientsAlphaForStabilityFactor_CHN
			// must hold at least one value, and three when λ_n exceeds 0.215.
			string coeffIFormula = FormulasBlock.GetNewExplanation("\\alpha_{1} =", ToStr(ctx.CoefficientsAlphaForStabilityFactor_CHN[0], ConverterType.Unitless), null, coefficientForClassText, null, " ");
			string coeffIIFormula = string.Empty;
			string coeffIIIFormula = string.Empty;
			// α_2 and α_3 appear only in the quadratic case, since the simple formula uses α_1
			// alone; otherwise both strings stay empty and add nothing to the list.
			if (!isFirstClass)
			{
				coeffIIFormula = FormulasBlock.GetNewExplanation("\\alpha_{2} =", ToStr(ctx.CoefficientsAlphaForStabilityFactor_CHN[1], ConverterType.Unitless), null, coefficientForClassText, null, " ");
				coeffIIIFormula = FormulasBlock.GetNewExplanation("\\alpha_{3} =", ToStr(ctx.CoefficientsAlphaForStabilityFactor_CHN[2], ConverterType.Unitless), null, coefficientForClassText, null, " ");
			}
			string phiUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.BucklingReductionFactor)) + FormulasBlock.UlWrapper(phiFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(coeffIFormula + coeffIIFormula + coeffIIIFormula)));
			formulasBlock.AddNewExplanation("\\varphi =", ToStr(ctx.StandOffPhi, ConverterType.Unitless), null, phiUlLiFormula, approveIntegratedPanel: true);
			// λ_n is printed from lambdaN, the same value that chose the φ formula above.
			formulasBlock.AddNewExplanation("\\lambda_n = \\frac{\\lambda}{\\pi} \\cdot \\sqrt{\\frac{f_{yk}}{E}} =", ToStr(ctx.lambdaN, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.StandOffLambda_EN)));
			formulasBlock.AddNewExplanation("\\lambda = \\frac{l_{cr}}{i} =", ToStr(ctx.lambda, ConverterType.Unitless), null, explanationsResourceProvider.GetString(nameof(Explanations.lambdaSlender)));
			// l_cr = 2·l_0 with the value le from ctx: l_0 50 mm gives 100 mm. l_0 follows with
			// the same formula and inputs as in the lever-arm shear section, except that t_g
			// carries the stand-off gap description.
			formulasBlock.AddNewExplanation("l_{cr} = 2 \\cdot l_0 =", ToStr(ctx.le, InternalConstants.LengthConverterType), LengthUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.StandOffLcr_EN)));
			string l0Formula = FormulasBlock.GetNewFormula("l_0 =" + ToStr(0.5) + "\\cdot d + t_g + \\frac{t_p}{2}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string diameterFormula2 = FormulasBlock.GetNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameter)), null, " ");
			string tgFormula = FormulasBlock.GetNewExplanation("t_g = ", ToStr(ctx.GroutTh, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.StandOffGap)), null, " ");
			string tpFormula = FormulasBlock.GetNewExplanation("t_p = ", ToStr(ctx.BasePlateTh, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.BasePlateTh)), null, " ");
			string leverArmShearUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.leverArmShear)) + FormulasBlock.UlWrapper(l0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(diameterFormula2 + tgFormula + tpFormula)));
			formulasBlock.AddNewExplanation("l_0 =", ToStr(ctx.LeverArmShear, InternalConstants.LengthConverterType), LengthUnitStr, leverArmShearUlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("i = \\sqrt{\\frac{I}{A_s}} =", ToStr(ctx.r, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.rGyration)));
			string iFormula = FormulasBlock.GetNewFormula("I = \\frac{\\pi \\cdot d_s^4}{64}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			string dsFormula = FormulasBlock.GetNewExplanation("d_s =", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.ds)), null, " ");
			string iUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.I)) + FormulasBlock.UlWrapper(iFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(dsFormula)));
			formulasBlock.AddNewExplanation("I =", ToStr(ctx.Is, InternalConstants.Length4ConverterType), Length4UnitStr, iUlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea, InternalConstants.AreaConverterType), AreaUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.As)));
			formulasBlock.AddNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Fy)));
			formulasBlock.AddNewExplanation("E =", ToStr(ctx.ConnectorE, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.E)));
			formulasBlock.AddNewExplanation("\\gamma_{Rs,N} =", ToStr(ctx.GammaRsN_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForSteelFailureInTension"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Stand-off shear reuses the plain steel shear section, without a lever-arm term, whatever
		/// the base plate contact type.
		/// </summary>
		public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
		{
			return GetAnchorSteelShearResistanceFormulaWithoutLeverArm(ctx);
		}

		/// <summary>
		/// Bending check of a stand-off anchor: M_Rd,s = M_Rk,s/γ_Rs,V with M_Rk,s = 1.2·W_el·f_yk.
		/// The value printed for M_Rk,s is Mrks0, the same moment the lever-arm shear section lists
		/// as M_Rk,s^0.
		/// </summary>
		public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.UnityCheckBending <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.StandoffBendingRes)), CodeReferences.CHN.Anchor_Shear);
			// The sign is chosen from UnityCheckBending; exactly 1.0 counts as passing.
			formulasBlock.NewEquation("M_{Rd,s} = \\frac{M_{Rk,s}}{\\gamma_{Rs,V}} =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, checkSignFormula, "M_{sd} =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, containsIntegratedPanels: false, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			string mrksFormula = FormulasBlock.GetNewFormula("M_{Rk,s} =" + ToStr(1.2) + "\\cdot W_{el} \\cdot f_{yk}", explanationsResourceProvider.GetStringLower(nameof(Explanations.Where)));
			// As in the lever-arm shear section, the W_el text and the listed diameter both follow
			// ShearPlaneThread.
			string wElFormula = FormulasBlock.GetNewExplanation(ctx.ShearPlaneThread ? "W_{el} = \\frac{\\pi \\cdot d_s^3}{32} =" : "W_{el} = \\frac{\\pi \\cdot d^3}{32} =", ToStr(ctx.ElasticSectionModulus, InternalConstants.Length3ConverterType), Length3UnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Wel)), null, " ");
			string diameterFormula = ((!ctx.ShearPlaneThread) ? FormulasBlock.GetNewExplanation("d = ", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameter)), null, " ") : FormulasBlock.GetNewExplanation("d_s = ", ToStr(ctx.ConnectorDiameterReducedByThread, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.AnchorDiameterReducedByThreads)), null, " "));
			string fyAncFormula = FormulasBlock.GetNewExplanation("f_{yk} =", ToStr(ctx.ConnectorFy, InternalConstants.StressConverterType), StressUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.YieldStrengthOfAnchorBolt)), null, " ");
			string mrksUlLiFormula = explanationsResourceProvider.GetString(nameof(Explanations.CharacteristicBendingResistanceOfSingleFastener)) + FormulasBlock.UlWrapper(mrksFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(wElFormula + diameterFormula + fyAncFormula)));
			formulasBlock.AddNewExplanation("M_{Rk,s} =", ToStr(ctx.Mrks0, ConverterType.Moment), MomentUnitStr, mrksUlLiFormula, approveIntegratedPanel: true);
			formulasBlock.AddNewExplanation("\\gamma_{Rs,V} =", ToStr(ctx.GammaRsV_CHN, ConverterType.Unitless), null, sharedSettingsResourceProvider.GetString("PartialSafetyFactorForSteelFailureInShear"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Linear steel interaction for a stand-off anchor: axial utilisation plus bending
		/// utilisation compared with 1. The axial term switches between tension and compression
		/// resistance by the sign of BoltTensionForce; the total is always
		/// InteractionTensionShearSteel.
		/// </summary>
		public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
		{
			// The value on the left is a utilisation, so the sign reads value ≤ 1 or > 1, the
			// reverse order of the resistance-against-force sections: 0.9 prints ≤ 1.
			string checkSignFormula = ((ctx.InteractionTensionShearSteel <= 1.0) ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.InteractionOfLoading)));
			// A positive force uses N_Rd,s; zero or negative falls to the compression branch with
			// CompressionResistance, so an anchor with no axial force is shown with compression
			// terms. Example: −20 kN gives N_c,sd = 20 kN.
			if (ctx.BoltTensionForce > 0.0)
			{
				formulasBlock.NewEquation("\\frac{N_{sd}}{N_{Rd,s}} + \\frac{M_{sd}}{M_{Rd,s}} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Unitless), null, checkSignFormula, null, ToStr(1.0), null, containsIntegratedPanels: false, goOver: false);
				formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
				formulasBlock.AddNewExplanation("N_{sd} =", ToStr(Math.Abs(ctx.BoltTensionForce), InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.NUttSteel)));
				formulasBlock.AddNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.DesignTensRes)));
			}
			else
			{
				formulasBlock.NewEquation("\\frac{N_{c,sd}}{N_{c,Rd,s}} + \\frac{M_{sd}}{M_{Rd,s}} =", ToStr(ctx.InteractionTensionShearSteel, ConverterType.Unitless), null, checkSignFormula, null, ToStr(1.0), null, containsIntegratedPanels: false, goOver: false);
				formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
				formulasBlock.AddNewExplanation("N_{c,sd} =", ToStr(Math.Abs(ctx.BoltTensionForce), InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.DesignCompForce)));
				formulasBlock.AddNewExplanation("N_{c,Rd,s} =", ToStr(ctx.CompressionResistance, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.DesignCompRes)));
			}
			// The M_sd and M_Rd,s rows are common to both branches and follow the axial rows.
			formulasBlock.AddNewExplanation("M_{sd} =", ToStr(ctx.BoltMomentForce, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.DesignMoment)));
			formulasBlock.AddNewExplanation("M_{Rd,s} =", ToStr(ctx.MomentResistance, ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.DesignBendRes)));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// No concrete interaction is presented for stand-off anchors here; an empty string is
		/// returned.
		/// </summary>
		public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Quadratic steel interaction (N_sd/N_Rd,s)² + (V_sd/V_Rd,s)² against 1 for a single
		/// anchor. Example: utilisations 0.6 and 0.7 give 0.36 + 0.49 = 0.85, printed with ≤ 1.
		/// </summary>
		public override string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.InteractionTensionShearSteelBasic <= 1.0) ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.InteractionTensShearSteel)), CodeReferences.CHN.Anchor_InteractionSteel);
			// For mortar contact with a grout thickness that IsMortarContactTypeWithNonZeroGrout
			// does not treat as zero, the equation is replaced by two explanation texts joined by
			// a space, and GetExplanations then runs with no rows added.
			if (ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
			{
				formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.SteelInteractionNotRequiredInCaseOfShearLoadWithLeverArm)) + " " + explanationsResourceProvider.GetString(nameof(Explanations.ItIsCoveredByShearLoadWithLeverArmEquation)), true);
				formulasBlock.NewBlankLine();
			}
			else
			{
				// The shear resistance in the denominator is BoltShearResistanceAnchor, the plain
				// steel shear value, and the tension force is printed as a magnitude.
				formulasBlock.NewEquation("\\left( \\frac{N_{sd}}{N_{Rd,s}} \\right) ^2 + \\left( \\frac{V_{sd}}{V_{Rd,s}} \\right) ^2 =", ToStr(ctx.InteractionTensionShearSteelBasic, ConverterType.Unitless), null, checkSignFormula, null, ToStr(1.0), null, containsIntegratedPanels: false, goOver: false);
				formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
				formulasBlock.AddNewExplanation("N_{sd} =", ToStr(Math.Abs(ctx.BoltTensionForce), InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.NUttSteel)));
				formulasBlock.AddNewExplanation("N_{Rd,s} =", ToStr(ctx.BoltTensionResistance, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Nrks)));
				formulasBlock.AddNewExplanation("V_{sd} =", ToStr(ctx.BoltShearForce, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.VUttSteel)));
				formulasBlock.AddNewExplanation("V_{Rd,s} =", ToStr(ctx.BoltShearResistanceAnchor, InternalConstants.ForceConverterType), ForceUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.Vrks)));
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Concrete interaction with exponent 1.5 on a tension term and a shear term, followed by
		/// the utilisations of cone breakout, edge failure and pry-out. Example: terms 0.6 and 0.5
		/// give 0.6^1.5 + 0.5^1.5 ≈ 0.46 + 0.35 = 0.82.
		/// </summary>
		public override string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx)
		{
			string checkSignFormula = ((ctx.InteractionTensionShearConcrete <= 1.0) ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">"));
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString(nameof(Explanations.InteractionTensShearCrt)), CodeReferences.CHN.Anchor_InteractionConcrete);
			formulasBlock.NewEquation("(\\frac{N_{sd}}{N_{Rd,i}})^{" + ToStr(1.5) + "} + (\\frac{V_{sd}}{V_{Rd,i}})^{" + ToStr(1.5) + "} =", ToStr(ctx.InteractionTensionShearConcrete, ConverterType.Unitless), null, checkSignFormula, null, ToStr(1.0), null, containsIntegratedPanels: false, goOver: false);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString(nameof(Explanations.Where)));
			// These two rows pass null for value and unit, so they print the ratio symbol with its
			// description only.
			formulasBlock.AddNewExplanation("\\frac{N_{sd}}{N_{Rd,i}}", null, null, explanationsResourceProvider.GetString(nameof(Explanations.MaxTensionUtCrt)));
			formulasBlock.AddNewExplanation("\\frac{V_{sd}}{V_{Rd,i}}", null, null, explanationsResourceProvider.GetString(nameof(Explanations.MaxShearUtCrt)));
			// Utilisations use the check-value converter and unit, not the unitless converter used
			// for the ψ factors.
			formulasBlock.AddNewExplanation("\\frac{N_{sd}^g}{N_{Rd,c}} =", ToStr(ctx.UnityCheckConeTensionRes, InternalConstants.CheckValueConverterType), CheckValueUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CrtBreakoutFailure)));
			formulasBlock.AddNewExplanation("\\frac{V_{sd}^g}{V_{Rd,c}} =", ToStr(ctx.UnityCheckConcreteShearBreakOutRes, InternalConstants.CheckValueConverterType), CheckValueUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CrtEdgeFailure)));
			formulasBlock.AddNewExplanation("\\frac{V_{sd}^g}{V_{Rd,cp}} =", ToStr(ctx.UnityCheckPryOutfailureResistanceRes, InternalConstants.CheckValueConverterType), CheckValueUnitStr, explanationsResourceProvider.GetString(nameof(Explanations.CrtPryoutFailure)));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Entry point for the report section. It accepts any IBaseCheckResData but works only on
		/// BoltCheckResData; anything else, including null, fails the pattern match and throws
		/// ArgumentException naming the results parameter.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			if (!(results is BoltCheckResData ctx))
			{
				throw new ArgumentException("Expected BoltCheckResData", "results");
			}
			// A fresh TexGenerator collects all content, so each call yields an independent HTML
			// string and nothing carries over between calls.
			TexGenerator texGenerator = new TexGenerator();
			// Passes the data, the generator, this object and the code edition to FormulaHelper,
			// which fills the generator; the overrides above are reachable through the reference
			// passed here.
			FormulaHelper.GenerateAndAppendFormulas(ctx, texGenerator, this, codeEditionData);
			// Supplementary reinforcement text is added after the formulas, built by
			// CommonFormulas from ctx, this object, CodeReferenceManager and the explanation
			// provider.
			texGenerator.AddCalculationDescription(CommonFormulas.GetSupplementaryReinforcementInfo(ctx, this, CodeReferenceManager, explanationsResourceProvider));
			// Not-checked messages are inserted first and failing messages second; when nothing
			// applies, the helpers below return empty lists.
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(ctx), texGenerator);
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), texGenerator);
			return texGenerator.GetHtmlContent();
		}

		/// <summary>
		/// Collects messages for conditions that stop or limit the check: failed cone and edge
		/// checks, interaction with anchors of another base plate, base plates on several concrete
		/// surfaces and anchors of different types. Each CommonFormulas helper receives the list
		/// and decides from ctx whether to add to it.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			List<string> failingInfos = new List<string>();
			CommonFormulas.AddMessageThatConeCheckInTensionFailed(failingInfos, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatEdgeCheckInShearFailed(failingInfos, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(failingInfos, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(failingInfos, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(failingInfos, ctx, string.Empty, explanationsResourceProvider);
			return failingInfos;
		}

		/// <summary>
		/// Lists the tension failure modes not presented by this code section, but only when
		/// BoltTensionForce is not zero as judged by IsZero; a negative, compressive force also
		/// produces the message.
		/// </summary>
		private List<string> GetNotCheckedMessages(BoltCheckResData ctx)
		{
			List<string> notCheckedInfos = new List<string>();
			if (!CI.Extension.IsZero(ctx.BoltTensionForce))
			{
				StringBuilder stringBuilder = new StringBuilder();
				// One message: a lead sentence built from four resource texts joined by spaces and
				// ending in a colon, followed by an HTML list of pull-out (post-installed
				// mechanical), combined pull-out and concrete (post-installed bonded), splitting
				// and blow-out failure.
				stringBuilder.Append(explanationsResourceProvider.GetString(nameof(Explanations.FollowingAnchorChecksInTensionAreNotProvided)) + " " + explanationsResourceProvider.GetString(nameof(Explanations.RelevantTechnicalProductSpecification)) + " " + explanationsResourceProvider.GetString(nameof(Explanations.Or)) + " " + explanationsResourceProvider.GetString(nameof(Explanations.ItShouldBeAvoidedByProperDetailing)) + ":");
				string pullOutFailureOfFastener = explanationsResourceProvider.GetString(nameof(Explanations.PullOutFailureOfFastener)) + " (" + explanationsResourceProvider.GetString(nameof(Explanations.ForPostInstalledMechanicalAnchors)) + ")";
				string combinedPullOutAndConcreteFailure = explanationsResourceProvider.GetString(nameof(Explanations.CombinedPullOutAndConcreteFailure)) + " (" + explanationsResourceProvider.GetString(nameof(Explanations.ForPostInstalledBondedAnchors)) + ")";
				string concreteSplittingFailure = explanationsResourceProvider.GetString(nameof(Explanations.ConcreteSplittingFailure));
				string concreteBlowOutFailure = explanationsResourceProvider.GetString(nameof(Explanations.ConcreteBlowOutFailure));
				stringBuilder.Append(FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(pullOutFailureOfFastener) + FormulasBlock.LiWrapper(combinedPullOutAndConcreteFailure) + FormulasBlock.LiWrapper(concreteSplittingFailure) + FormulasBlock.LiWrapper(concreteBlowOutFailure)));
				notCheckedInfos.Add(stringBuilder.ToString());
			}
			return notCheckedInfos;
		}
	}
}
