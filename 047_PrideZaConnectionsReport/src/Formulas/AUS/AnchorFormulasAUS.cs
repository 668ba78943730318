/*
 * Builds the report text for every anchor check of one anchor, one method per check, from a single
 * BoltCheckResData and the localized texts of the injected explanations provider. Each check
 * method creates its own FormulasBlock and fills it in a fixed order: a header with a code
 * reference, a main equation that sets the resistance against the design action, a "Where" line,
 * and then rows that explain each symbol, often with nested lists of sub-formulas. It then calls
 * GetExplanations, adds a blank line and returns GetFormulasBlock. Some methods return an empty
 * string instead, when a check failed earlier or does not apply. GetFormulas is the entry point:
 * it passes this instance to FormulaHelper, then adds supplementary and detailing descriptions,
 * and inserts messages about checks that were not done or that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

using CI;
using CI.Connections.Data;
using CI.StructModel.CodeEditions;
using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.AUS
{
	/// <summary>
	/// Implements each per-check formula method of AnchorageFormulasGenerator for the Australian
	/// code. Every call builds a new FormulasBlock, and the only fields are the two injected
	/// providers, so nothing carries over from one call or one anchor to the next. Each method
	/// reads only the BoltCheckResData it receives and the values that the base class formats
	/// through ToStr and the unit strings.
	/// </summary>
	public class AnchorFormulasAUS : AnchorageFormulasGenerator
	{
		/// <summary>
		/// Supplies every localized text by key. GetString gives the row explanations and headers,
		/// and GetStringLower gives the lower-case "where" that GetNewFormula places before a
		/// nested list of inputs.
		/// </summary>
		private readonly IExplanationsResourceProvider explanations;
		/// <summary>
		/// Used only in GetFormulas, where it is handed to FormulaHelper.GenerateAndAppendFormulas.
		/// No check method reads it.
		/// </summary>
		private readonly ICodeEditionData codeEdition;
		/// <summary>
		/// Stores both providers as given, without checking them. A null explanations provider
		/// therefore fails only when a method first calls GetString on it.
		/// </summary>
		public AnchorFormulasAUS(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
		{
			this.explanations = explanationsResourceProvider;
			this.codeEdition = codeEditionData;
		}
		/// <summary>
		/// Steel tension resistance of the anchor rod. The formula and its explanation depend on
		/// whether the tensile calculation is NonStandard. The force on the right of the equation
		/// is the single-anchor BoltTensionForce, not a group force.
		/// </summary>
		public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
		{
			// The relation symbol reports the result of the check: a unity check of 0.8 prints
			// ">=" (resistance at least the force), 1.05 prints "<", and exactly 1.0 still counts
			// as passing. The same test is repeated at the top of every resistance method below,
			// each with its own unity-check field.
			string htmlRel = ctx.UnityCheckTension <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			// In the NonStandard case the block uses the "Anchor_Tension" code reference, the
			// phi_Ms symbol and a derived phi_Ms explanation. In any other case it uses the
			// "BoltTension" reference with a plain phi and a separate f_uf row. Both references
			// are looked up through GetCodeReferenceString by key, not through the
			// CodeReferences.AUS constants used elsewhere.
			bool isNonStandard = ctx.AnchorTensileCalculationAUS == AnchorTensileCalculationAUS.NonStandard;
			string codeReferenceString = isNonStandard ? base.GetCodeReferenceString("Anchor_Tension") : base.GetCodeReferenceString("BoltTension");
			formulasBlock.NewHeader(this.explanations.GetString("TensileRes"), codeReferenceString);
			string resistanceFormula = isNonStandard ? "\\phi_{Ms} N_{tf} = \\phi_{Ms} \\cdot A_s \\cdot f_{uf} =" : "\\phi N_{tf} = \\phi \\cdot A_s \\cdot f_{uf} =";
			formulasBlock.NewEquation(resistanceFormula, base.ToStr(ctx.BoltTensionResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N_{tf}^* =", base.ToStr(ctx.BoltTensionForce, ConverterType.Force), base.ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			if (isNonStandard)
			{
				// The 1.4 in the upper bound goes through ToStr so that it is printed in the
				// report's number format, like every other literal constant placed in formula text
				// here.
				string phiMsFormula = FormulasBlock.GetNewFormula(
				@"\phi_{Ms} = \frac{5 \cdot f_{yf}}{6 \cdot f_{uf}}
								\le \frac{1}{" + base.ToStr(1.4, true) + "}", this.explanations.GetStringLower("Where"));
				string fyfExplanation = FormulasBlock.GetNewExplanation("f_{yf} =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fyf"), null, " ");
				string fufExplanation = FormulasBlock.GetNewExplanation("f_{uf} =", base.ToStr(ctx.Fuf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fuf"), null, " ");
				// The explanation is nested as label text, then a list that holds the formula
				// line, then an inner list with the f_yf and f_uf values. This label +
				// UlWrapper(formula + LiWrapper(UlWrapper(inputs))) shape is used for every
				// derived quantity in this class.
				string phiMsExplanation = this.explanations.GetString("phiMs") + FormulasBlock.UlWrapper(phiMsFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fyfExplanation + fufExplanation)));
				formulasBlock.AddNewExplanation("\\phi_{Ms} =", base.ToStr(ctx.PhiMsTension, ConverterType.Coeff10), null, phiMsExplanation, true, true, false);
			}
			else
			{
				// In the standard branch f_uf gets its own top-level row, because the phi row
				// carries only a fixed explanation text and no nested inputs.
				formulasBlock.AddNewExplanation("f_{uf} =", base.ToStr(ctx.Fuf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fuf"), false, true, false);
				formulasBlock.AddNewExplanation("\\phi =", base.ToStr(ctx.PhiBoltTensionShear, ConverterType.Coeff10), null, this.explanations.GetString("PhiTS"), false, true, false);
			}
			// A_s is added after either branch, so it is always the last row of this block, and
			// its value is the same ConnectorTensileArea the stand-off methods use.
			formulasBlock.AddNewExplanation("A_s =", base.ToStr(ctx.ConnectorTensileArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("AbTensile"), false, true, false);
			// Every block calls GetExplanations after its last AddNewExplanation and before the
			// closing blank line. Rows added after this call would fall outside that order.
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Concrete cone breakout in tension for the anchor group. The method returns an empty
		/// string when the cone check in tension failed. GetFailingInfo passes the same data to
		/// AddMessageThatConeCheckInTensionFailed, so the failure is reported through that helper
		/// and not through formulas.
		/// </summary>
		public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
		{
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}
			FormulasBlock formulasBlock = new FormulasBlock();
			string htmlRel = ctx.UnityCheckConeTensionRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			formulasBlock.NewHeader(this.explanations.GetString("TensionBreakoutRes"), CodeReferences.AUS.Anchor_TensionBreakout);
			// The note names the anchors in ListOfAncAnchorIDs, and the force compared is the
			// group force FtAnc rather than this anchor's own tension.
			formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(this.explanations.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs), true, EquationPart.Right);

			// The psi_M,N factor is left out of the equation when the base plate contact is a gap.
			// The same IsBasePlateContactGap test at the psi_M,N row further down decides whether
			// that factor is explained, so the two tests must stay the same.
			string psiMnTerm = ctx.BasePlateContactType.IsBasePlateContactGap() ? string.Empty : "\\cdot \\psi_{M,N}";
			formulasBlock.NewEquation(
			@"\phi_{Mc} N_{Rk,c} = \phi_{Mc} \cdot N_{Rk,c}^0 \cdot \frac{A_{c,N}}{A_{c,N}^0}
						\cdot \psi_{s,N} \cdot \psi_{re,N} \cdot \psi_{ec,N} " + psiMnTerm + " =", base.ToStr(ctx.ConeBreakoutResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N_{tf,g}^* =", base.ToStr(ctx.FtAnc, ConverterType.Force), base.ForceUnitStr, false, false);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Mc} =", base.ToStr(ctx.PhiMc, ConverterType.Coeff10), null, this.explanations.GetString("phiMc"));
			formulasBlock.AddNewExplanation("N_{tf,g}^* =", base.ToStr(ctx.FtAnc, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("FtAnc"));
			// This h_ef line is built once and reused inside the lists for A_c,N^0, psi_s,N,
			// psi_re,N, psi_ec,N and psi_M,N. Its value is always ctx.Heff, whichever formula
			// variant is shown for it under N_Rk,c^0.
			string heffExplanation = FormulasBlock.GetNewExplanation("h_{ef}=", base.ToStr(ctx.Heff, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("heff"), null, " ", true);
			string heffDerivation;
			string heffReductionExplanation;
			string heffFormulaExplanation;
			// A reduced effective depth shows the min/max expression minus h_eff,red, and
			// heffReductionExplanation adds an h_eff,red line to the h_ef input list. Otherwise
			// heffReductionExplanation is empty, and that list holds only h_emb, c_a,max and s_max.
			if (ctx.IsHeffReduced)
			{
				heffFormulaExplanation = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + 
					base.ToStr(1.5, true) + "}, \\frac{s_{max}}{3})) - h_{eff,red} =", base.ToStr(ctx.Heff, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("heff"), this.explanations.GetStringLower("Where"), " ");
				heffReductionExplanation = FormulasBlock.GetNewExplanation("h_{eff,red} =", base.ToStr(ctx.HeffReduction, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("heffReduction"), null, " ");
			}
			else
			{
				heffFormulaExplanation = FormulasBlock.GetNewExplanation("h_{ef} = \\text{min}(h_{emb}, \\text{max}(\\frac{c_{a,max}}{" + 
					base.ToStr(1.5, true) + "}, \\frac{s}{3})) =", base.ToStr(ctx.Heff, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("heff"), this.explanations.GetStringLower("Where"), " ");
				heffReductionExplanation = string.Empty;
			}
			string hembExplanation = FormulasBlock.GetNewExplanation("h_{emb}= ", base.ToStr(ctx.Hemb, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("EmbedmentDepth"), null, " ");
			string caMaxExplanation = FormulasBlock.GetNewExplanation("c_{a,max}= ", base.ToStr(ctx.CaMax, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("caMax"), null, " ");
			string sMaxExplanation = FormulasBlock.GetNewExplanation("s_{max}= ", base.ToStr(ctx.S_AncMax, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("sMax"), null, " ");
			// The h_ef derivation becomes a three-level item: the h_ef line, then an inner list
			// with h_emb, c_a,max, s_max and, if present, h_eff,red. It is embedded under N_Rk,c^0
			// below.
			heffDerivation = heffFormulaExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hembExplanation + caMaxExplanation + sMaxExplanation + heffReductionExplanation));
			string nrkc0Formula = FormulasBlock.GetNewFormula(
			"N_{Rk,c}^0 = k_1 \\cdot \\sqrt{f_c'} \\cdot h_{ef}^{" + base.ToStr(1.5, true) + "}", this.explanations.GetStringLower("Where"));
			string k1Explanation = FormulasBlock.GetNewExplanation("k_1=", base.ToStr(ctx.CoeffK1ConeBreakOut, ConverterType.Coeff10), null, this.explanations.GetString("coeffK1Nrkc"), null, " ");
			string fcExplanation = FormulasBlock.GetNewExplanation("f_c'=", base.ToStr(ctx.Fc, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fc"), null, " ");
			// The N_Rk,c^0 explanation lists k_1, f_c' and then the full h_ef derivation, in that
			// order. The input lines for the sub-formula appear only here, and the later psi rows
			// show only the short h_ef line.
			string nrkc0Explanation = this.explanations.GetString("Nrkc") + FormulasBlock.UlWrapper(nrkc0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(k1Explanation + fcExplanation + heffDerivation)));
			formulasBlock.AddNewExplanation("N_{Rk,c}^0 =", base.ToStr(ctx.Nrkc0, ConverterType.Force), base.ForceUnitStr, nrkc0Explanation, true, true, false);
			formulasBlock.AddNewExplanation("A_{c,N} =", base.ToStr(ctx.Acn, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("Acn"));
			// A_c,N^0 is explained only through h_ef, so its list holds the shared h_ef line
			// alone. A_c,N just above has no formula and shows a value with text.
			string acn0Formula = FormulasBlock.GetNewFormula("A_{c,N}^0 = \\left( 3 \\cdot h_{ef}  \\right)^2", this.explanations.GetStringLower("Where"));
			string acn0Explanation = this.explanations.GetString("Acn0") + FormulasBlock.UlWrapper(acn0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffExplanation)));
			formulasBlock.AddNewExplanation("A_{c,N}^0 =", base.ToStr(ctx.Acn0, ConverterType.Coeff4), base.AreaUnitStr, acn0Explanation, true, true, false);
			string psiSnFormula = FormulasBlock.GetNewFormula(
			"\\psi_{s,N} =" + base.ToStr(0.7, true) + "+" + base.ToStr(0.3, true) + "\\cdot \\frac{c}{" + base.ToStr(1.5, true) + "\\cdot h_{ef}} \\le 1", this.explanations.GetStringLower("Where"));
			// The edge distance in psi_s,N is CaMin, the smallest edge distance. This is separate
			// from CaMax, which appears in the h_ef limit.
			string cMinExplanation = FormulasBlock.GetNewExplanation("c=", base.ToStr(ctx.CaMin, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("Cmin"), null, " ");
			string psiSnExplanation = this.explanations.GetString("psiSn") + FormulasBlock.UlWrapper(psiSnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(cMinExplanation + heffExplanation)));
			formulasBlock.AddNewExplanation("\\psi_{s,N} =", base.ToStr(ctx.PsiSn, ConverterType.Coeff10), null, psiSnExplanation, true, true, false);
			string psiRenFormula = FormulasBlock.GetNewFormula("\\psi_{re,N} =" + base.ToStr(0.5, true) + " + \\frac{h_{ef}}{200} \\le 1", this.explanations.GetStringLower("Where"));
			string psiRenExplanation = this.explanations.GetString("psiRen") + FormulasBlock.UlWrapper(psiRenFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffExplanation)));
			formulasBlock.AddNewExplanation("\\psi_{re,N} =", base.ToStr(ctx.PsiRen, ConverterType.Coeff10), null, psiRenExplanation, true, true, false);
			string psiEcnFormula = FormulasBlock.GetNewFormula("\\psi_{ec,N} = \\psi_{ecx,N} \\cdot \\psi_{ecy,N}", this.explanations.GetStringLower("Where"));
			string psiEcnxExplanation = FormulasBlock.GetNewExplanation("\\psi_{ecx,N} = \\frac{1}{1 + \\frac{2 \\cdot e_{x,N}}{3 \\cdot h_{ef}}} =", base.ToStr(ctx.PsiEcNx, ConverterType.Coeff10), null, this.explanations.GetString("psiEcnX"), null, " ");
			string eNxExplanation = FormulasBlock.GetNewExplanation("e_{x,N} =", base.ToStr(ctx.EccNx, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("eNx"), null, " ");
			string psiEcnyExplanation = FormulasBlock.GetNewExplanation("\\psi_{ecy,N} = \\frac{1}{1 + \\frac{2 \\cdot e_{y,N}}{3 \\cdot h_{ef}}} =", base.ToStr(ctx.PsiEcNy, ConverterType.Coeff10), null, this.explanations.GetString("psiEcnY"), null, " ");
			string eNyExplanation = FormulasBlock.GetNewExplanation("e_{y,N} =", base.ToStr(ctx.EccNy, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("eNy"), null, " ");
			// psi_ec,N is shown as the product of an x and a y part. Each part is listed with its
			// own eccentricity (EccNx, EccNy), and h_ef closes the list because both parts divide
			// by 3·h_ef.
			string psiEcnExplanation = this.explanations.GetString("psiEcn_AUS") + FormulasBlock.UlWrapper(psiEcnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiEcnxExplanation + eNxExplanation + psiEcnyExplanation + eNyExplanation + heffExplanation)));
			formulasBlock.AddNewExplanation("\\psi_{ec,N} =", base.ToStr(ctx.PsiEcn, ConverterType.Coeff10), null, psiEcnExplanation, true, true, false);
			// This is the same gap test as in the equation: with any non-gap contact the lever arm
			// z (LeverArm) and h_ef are listed for psi_M,N.
			if (!ctx.BasePlateContactType.IsBasePlateContactGap())
			{
				string psiMnFormula = FormulasBlock.GetNewFormula("\\psi_{M,N} = 2 - \\frac{2 \\cdot z}{3 \\cdot h_{ef}} \\ge 1", this.explanations.GetStringLower("Where"));
				string leverArmExplanation = FormulasBlock.GetNewExplanation("z =", base.ToStr(ctx.LeverArm, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("leverArm"), null, " ");
				string psiMnExplanation = this.explanations.GetString("psiMN") + FormulasBlock.UlWrapper(psiMnFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(leverArmExplanation + heffExplanation)));
				formulasBlock.AddNewExplanation("\\psi_{M,N} =", base.ToStr(ctx.PsiMN, ConverterType.Coeff10), null, psiMnExplanation, true, true, false);
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Concrete pull-out resistance. There is no early return, and the force compared is the
		/// single-anchor BoltTensionForce. A_h is explained differently for headed and bent
		/// anchors.
		/// </summary>
		public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckConcretePullOutRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("PulloutRes"), CodeReferences.AUS.Anchor_Pullout);
			formulasBlock.NewEquation("\\phi_{Mc} N_{Rk,p} = \\phi_{Mc} \\cdot k_1 \\cdot A_h \\cdot f_c' =", base.ToStr(ctx.ConcretePullOutResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N_{tf}^* =", base.ToStr(ctx.BoltTensionForce, ConverterType.Force), base.ForceUnitStr, false, false);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Mc} =", base.ToStr(ctx.PhiMc, ConverterType.Coeff10), null, this.explanations.GetString("phiMc"));
			formulasBlock.AddNewExplanation("k_1 =", base.ToStr(ctx.CoeffK1PullOut, ConverterType.Coeff10), null, this.explanations.GetString("coeffK1NRkp"));
			// The washer size d_h, the head thickness t_h and the diameter d are formatted with V0
			// and the thickness unit, while most other lengths in this class use Length2 and the
			// length unit. The d_h line also prints the constraint d_h ≤ 6·t_h + d next to its
			// value.
			string dhExplanation = FormulasBlock.GetNewConstrainedExplanation("d_h =", base.ToStr(ctx.AnchorWasherPlateSize, ConverterType.V0), base.ThicknessUnitStr, "\\le 6 \\cdot t_h + d", this.explanations.GetString("WasherSize"), this.explanations.GetStringLower("Where"), " ");
			string thExplanation = FormulasBlock.GetNewExplanation("t_h \\ge \\frac{d_h - d}{6} =", base.ToStr(ctx.WasherThickness, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ThHead"), null, " ");
			string dExplanation = FormulasBlock.GetNewExplanation("d=", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ShankDiameter"), null, " ");
			string dhDerivation = dhExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(thExplanation + dExplanation));
			string ahExplanation=string.Empty;
			// The A_h explanation depends on the anchor type. For any type other than Headed or
			// Bended, ahExplanation stays empty, and the A_h row prints its value with no
			// explanation text.
			if (ctx.AnchorType == AnchorType.Headed)
			{
				string ahFormula = FormulasBlock.GetNewFormula("A_h = \\frac{\\pi}{4} \\cdot \\left( d_h^2 - d^2 \\right)", this.explanations.GetStringLower("Where"));
				ahExplanation = this.explanations.GetString("Ah") + FormulasBlock.UlWrapper(ahFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(dhDerivation)));
			}
			else if (ctx.AnchorType == AnchorType.Bended)
			{
				// For bent anchors the same AnchorWasherPlateSize value is shown as the side a_wp
				// of a square plate, now in Length2 with the length unit. The washer-thickness
				// constraint is left out of this branch.
				string ahFormula = FormulasBlock.GetNewFormula("A_h = a_{wp}^2 - \\frac{\\pi}{4} \\cdot d^2", this.explanations.GetStringLower("Where"));
				string awpExplanation = FormulasBlock.GetNewExplanation("a_{wp} =", base.ToStr(ctx.AnchorWasherPlateSize, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("rectWasherSize"), null, " ");
				ahExplanation = this.explanations.GetString("Ah") + FormulasBlock.UlWrapper(ahFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(awpExplanation + dExplanation)));
			}
			formulasBlock.AddNewExplanation("A_h=", base.ToStr(ctx.Ah, ConverterType.Coeff4), base.AreaUnitStr, ahExplanation, true, true, false);
			formulasBlock.AddNewExplanation("f_c'=", base.ToStr(ctx.Fc, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fc"), false, true, false);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Concrete blow-out resistance. It is written in full only for anchors chosen for the
		/// blow-out check. Every other anchor gets the same header followed by a fixed note.
		/// </summary>
		public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
		{
			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("BlowoutRes"), CodeReferences.AUS.Anchor_Blowout);
			// A null list is treated like an anchor that was not selected. For example, Id 3 with
			// list {1, 2} prints the "not performed" note and ends with two blank lines instead of
			// one.
			if (ctx.ListOfBlowOutAnchorIDs == null || !ctx.ListOfBlowOutAnchorIDs.Contains(ctx.Id))
			{
				formulasBlock.NewPlainHtml(this.explanations.GetString("BlowOutCheckNotPerformedInfo"), true, EquationPart.Right);
				formulasBlock.GetExplanations();
				formulasBlock.NewBlankLine(2);
				return formulasBlock.GetFormulasBlock();
			}
			// The unity check is read only after the early return, because unselected anchors
			// print no relation.
			string htmlRel = ctx.UnityCheckConcreteEdgefailureRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(this.explanations.GetString("BlowOutGroupCheck"), ctx.ListOfBlowOutAnchorIDs), true, EquationPart.Right);
			formulasBlock.NewEquation(
			@"\phi_{Mc} N_{Rk,cb} = \phi_{Mc} \cdot N_{Rk,cb}^0 \cdot \frac{A_{c,Nb}}{A_{c,Nb}^0}
						\cdot \psi_{s,Nb} \cdot \psi_{g,Nb} \cdot \psi_{ec,Nb} =", base.ToStr(ctx.ConcreteEdgeFailureResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N_{tf,g}^* =", base.ToStr(ctx.FtBlowOut, ConverterType.Force), base.ForceUnitStr, false, false);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Mc} =", base.ToStr(ctx.PhiMc, ConverterType.Coeff10), null, this.explanations.GetString("phiMc"));
			formulasBlock.AddNewExplanation("N_{tf,g}^* =", base.ToStr(ctx.FtBlowOut, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("FtAnc"));
			string dhExplanation = FormulasBlock.GetNewConstrainedExplanation("d_h =", base.ToStr(ctx.AnchorWasherPlateSize, ConverterType.V0), base.ThicknessUnitStr, "\\le 6 \\cdot t_h + d", this.explanations.GetString("WasherSize"), this.explanations.GetStringLower("Where"), " ");
			string thExplanation = FormulasBlock.GetNewExplanation("t_h \\ge \\frac{d_h - d}{6} =", base.ToStr(ctx.WasherThickness, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ThHead"), null, " ");
			string dExplanation = FormulasBlock.GetNewExplanation("d=", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ShankDiameter"), null, " ");
			string dhDerivation = dhExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(thExplanation + dExplanation));
			string ahExplanation=string.Empty;
			string ahFormula=string.Empty;
			// Unlike the pull-out block, A_h gets no top-level row here. ahFormula holds its formula,
			// ending in "=", and becomes the label of the A_h line inside the N_Rk,cb^0 list, with
			// ahExplanation as that line's explanation. For other anchor types both stay empty, so
			// the line shows only the value.
			if (ctx.AnchorType == AnchorType.Headed)
			{
				ahFormula = "A_h = \\frac{\\pi}{4} \\cdot \\left( d_h^2 - d^2 \\right) =";
				string headedAhExplanation = this.explanations.GetString("Ah") + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(dhDerivation));
				ahExplanation = headedAhExplanation;
			}
			else if (ctx.AnchorType == AnchorType.Bended)
			{
				ahFormula = "A_h = a_{wp}^2 - \\frac{\\pi}{4} \\cdot d^2 =";
				string awpExplanation = FormulasBlock.GetNewExplanation("a_{wp} =", base.ToStr(ctx.AnchorWasherPlateSize, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("rectWasherSize"), null, " ");
				string bentAhExplanation = this.explanations.GetString("Ah") + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(awpExplanation + dExplanation));
				ahExplanation = bentAhExplanation;
			}
			string nrkcb0Formula = FormulasBlock.GetNewFormula("N_{Rk,c}^0 = k_5 \\cdot c_1 \\cdot \\sqrt{A_h} \\cdot \\sqrt{f_c'}", this.explanations.GetStringLower("Where"));
			string k5Explanation = FormulasBlock.GetNewExplanation("k_5=", base.ToStr(ctx.CoeffK5, ConverterType.Coeff10), null, this.explanations.GetString("coeffK5Nrkcb"), null, " ");
			// The c_1 line, from C1blowOut, is reused in the lists for N_Rk,cb^0, A_c,Nb^0,
			// psi_s,Nb, psi_g,Nb and psi_ec,Nb, because each of those formulas divides by or
			// scales with c_1.
			string c1Explanation = FormulasBlock.GetNewExplanation("c_1=", base.ToStr(ctx.C1blowOut, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("c1"), null, " ");
			string ahLine = FormulasBlock.GetNewExplanation(ahFormula, base.ToStr(ctx.Ah, ConverterType.Coeff4), base.AreaUnitStr, ahExplanation, null, " ");
			string fcExplanation = FormulasBlock.GetNewExplanation("f_c'=", base.ToStr(ctx.Fc, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fc"), null, " ");
			string nrkcb0Explanation = this.explanations.GetString("Nrkcb0") + FormulasBlock.UlWrapper(nrkcb0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(k5Explanation + c1Explanation + ahLine + fcExplanation)));
			formulasBlock.AddNewExplanation("N_{Rk,cb}^0 =", base.ToStr(ctx.Nrkcb0, ConverterType.Force), base.ForceUnitStr, nrkcb0Explanation, true, true, false);
			formulasBlock.AddNewExplanation("A_{c,Nb} =", base.ToStr(ctx.Acnb, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("Ancb"));
			string acnb0Formula = FormulasBlock.GetNewFormula("A_{c,Nb}^0 = \\left( 4 \\cdot c_1  \\right)^2", this.explanations.GetStringLower("Where"));
			string acnb0Explanation = this.explanations.GetString("Ancb0") + FormulasBlock.UlWrapper(acnb0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1Explanation)));
			formulasBlock.AddNewExplanation("A_{c,Nb}^0 =", base.ToStr(ctx.Acnb0, ConverterType.Coeff4), base.AreaUnitStr, acnb0Explanation, true, true, false);
			string psiSnbFormula = FormulasBlock.GetNewFormula("\\psi_{s,N} =" + base.ToStr(0.7, true) + "+" + base.ToStr(0.3, true) + "\\cdot \\frac{c_2}{2 \\cdot c_1} \\le 1", this.explanations.GetStringLower("Where"));
			string c2Explanation = FormulasBlock.GetNewExplanation("c_2=", base.ToStr(ctx.C2blowOut, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("c2"), null, " ");
			string psiSnbExplanation = this.explanations.GetString("psiSn") + FormulasBlock.UlWrapper(psiSnbFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1Explanation + c2Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{s,Nb} =", base.ToStr(ctx.PsiSnb, ConverterType.Coeff10), null, psiSnbExplanation, true, true, false);
			string psiGnbFormula = FormulasBlock.GetNewFormula(
			@"\psi_{g,Nb} = \sqrt{n} + \left( 1 - \sqrt{n} \right)
						\cdot \frac{s_2}{4 \cdot c_1} \ge 1", this.explanations.GetStringLower("Where"));
			// The number of anchors n is formatted as a count with no unit. s_2 comes from
			// SblowOut but is explained with the "sMax" text.
			string nExplanation = FormulasBlock.GetNewExplanation("n=", base.ToStr(ctx.NblowOut, ConverterType.Count), null, this.explanations.GetString("nBlowOut"), null, " ");
			string s2Explanation = FormulasBlock.GetNewExplanation("s_2=", base.ToStr(ctx.SblowOut, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("sMax"), null, " ");
			string psiGnbExplanation = this.explanations.GetString("psiGnb") + FormulasBlock.UlWrapper(psiGnbFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(nExplanation + s2Explanation + c1Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{g,Nb} =", base.ToStr(ctx.PsiGnb, ConverterType.Coeff10), null, psiGnbExplanation, true, true, false);
			string psiEcnbFormula = FormulasBlock.GetNewFormula("\\psi_{ec,Nb} = \\frac{1}{1 + \\frac{2 \\cdot e_N}{4 \\cdot c_1}} \\le 1", this.explanations.GetStringLower("Where"));
			string eNExplanation = FormulasBlock.GetNewExplanation("e_N =", base.ToStr(ctx.EccNb, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("eN"), null, " ");
			string psiEcnbExplanation = this.explanations.GetString("psiEcn_AUS") + FormulasBlock.UlWrapper(psiEcnbFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eNExplanation + c1Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{ec,Nb} =", base.ToStr(ctx.PsiEcnb, ConverterType.Coeff10), null, psiEcnbExplanation, true, true, false);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Chooses the shear formula from the contact type. Only GapBothSides uses the lever-arm
		/// form. Every other contact type, including a gap on one side, uses the default form.
		/// </summary>
		public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
		{
			if (ctx.BasePlateContactType != BasePlateContactType.GapBothSides)
			{
				return this.GetAnchorSteelShearResistanceFormulaDefault(ctx);
			}
			return this.GetAnchorSteelShearResistanceFormulaLeverArm(ctx);
		}

		private string GetAnchorSteelShearResistanceFormulaDefault(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckShearRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("ShearRes"), CodeReferences.AUS.Anchor_Shear);
			// A_c (core area) applies when threads lie in the shear plane, and A_o (shank area)
			// applies otherwise. The same ShearPlaneThread flag chooses which area row is added
			// further down.
			string areaSymbol = ctx.ShearPlaneThread ? "A_c" : "A_o";
			// The a_v reduction appears only for a threaded shear plane with Fuf at or above 840e6
			// in the stored stress units. The same double condition at the a_v row adds its
			// explanation. For example, a plain-shank anchor never gets a_v, whatever its
			// strength.
			if (ctx.ShearPlaneThread && ctx.Fuf >= 840e6)
			{
				formulasBlock.NewEquation("\\phi_{Ms} V_{Rk,s} = \\phi_{Ms} \\cdot a_{v} \\cdot" + base.ToStr(0.62, true) + "\\cdot f_{uf} \\cdot " + areaSymbol + " =", base.ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), base.ForceUnitStr, htmlRel, "V^* =", base.ToStr(ctx.BoltShearForce, ConverterType.Force), base.ForceUnitStr);
			}
			else
			{
				formulasBlock.NewEquation("\\phi_{Ms} V_{Rk,s} = \\phi_{Ms} \\cdot" + base.ToStr(0.62, true) + "\\cdot f_{uf} \\cdot " + areaSymbol + " =", base.ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), base.ForceUnitStr, htmlRel, "V^* =", base.ToStr(ctx.BoltShearForce, ConverterType.Force), base.ForceUnitStr);
			}
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			if (ctx.ShearPlaneThread && ctx.Fuf >= 840e6)
			{
				// a_v is passed as the literal text "5 / 6" instead of a number formatted by
				// ToStr. Its value is not taken from ctx.
				formulasBlock.AddNewExplanation("a_{v} =", "5 / 6", null, this.explanations.GetString("AvExplanation"), false, true, false);
			}
			// The phi_Ms explanation is shared with the lever-arm variant through GetPhiMsShear,
			// so both shear blocks show the same derivation.
			formulasBlock.AddNewExplanation("\\phi_{Ms} =", base.ToStr(ctx.PhiMsShear, ConverterType.Coeff10), null, this.GetPhiMsShear(ctx), true);
			if (ctx.ShearPlaneThread)
			{
				formulasBlock.AddNewExplanation("A_c =", base.ToStr(ctx.ConnectorCoreArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("CoreArea"));
			}
			else
			{
				formulasBlock.AddNewExplanation("A_o =", base.ToStr(ctx.ConnectorGrossArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("ShankArea"));
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Steel shear with a lever arm, used when there is a gap on both sides. The resistance is
		/// phi_Ms·alpha_M·M_Rk,s divided by l_a, and each of M_Rk,s, M_Rk,s^0, W_el and l_a is
		/// broken down into its inputs.
		/// </summary>
		private string GetAnchorSteelShearResistanceFormulaLeverArm(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckShearRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(
				this.explanations.GetString("ShearRes"),
				CodeReferences.AUS.Anchor_Shear_LeverArm);
			formulasBlock.NewEquation(
				"\\phi_{Ms} V_{Rk,s,M} = \\phi_{Ms} \\cdot \\frac{\\alpha_M \\cdot M_{Rk,s}}{l_a} =",
				base.ToStr(ctx.BoltShearResistanceAnchorLeverArm, ConverterType.Force),
				base.ForceUnitStr,
				htmlRel,
				"V^* =",
				base.ToStr(ctx.BoltShearForce, ConverterType.Force),
				base.ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Ms} =", base.ToStr(ctx.PhiMsShear, ConverterType.Coeff10), null, this.GetPhiMsShear(ctx), true);
			formulasBlock.AddNewExplanation("\\alpha_M =", base.ToStr(ctx.AlphaM, ConverterType.Coeff10), null, this.explanations.GetString("EN_AlphaM"));

			// The reduction of M_Rk,s^0 uses the axial force and the same BoltTensionResistance
			// printed as the result of the steel tension block. For example, N* = 20 and
			// phi_Ms·N_Rk,s = 80 give a factor of 1 − 0.25 = 0.75.
			string mrksFormula = FormulasBlock.GetNewFormula(
				"M_{Rk,s} = M_{Rk,s}^0 \\cdot \\left( 1 - \\frac{N^*}{\\phi_{Ms} N_{Rk,s}} \\right)",
				this.explanations.GetStringLower("Where"));
			string tensileForceExplanation = FormulasBlock.GetNewExplanation("N^* =", base.ToStr(ctx.BoltTensionForce, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("TensileForce"), null, " ");
			string tensileStrengthExplanation = FormulasBlock.GetNewExplanation("\\phi_{Ms} N_{Rk,s} =", base.ToStr(ctx.BoltTensionResistance, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("TensileStrength"), null, " ");
			string mrksExplanation = this.explanations.GetString("Mrks") + FormulasBlock.UlWrapper(mrksFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(tensileForceExplanation + tensileStrengthExplanation)));
			formulasBlock.AddNewExplanation("M_{Rk,s} =", base.ToStr(ctx.Mrks, ConverterType.Momentum), base.MomentUnitStr, mrksExplanation, true);

			string welFormula;
			string diameterExplanation;
			// A plain shank in the shear plane takes W_el from the nominal diameter d. A threaded
			// shear plane uses the stress diameter d_s (ctx.ds). The bending method for stand-offs
			// makes the same choice.
			if (!ctx.ShearPlaneThread)
			{
				welFormula = FormulasBlock.GetNewFormula(
					"W_{el} = \\frac{\\pi \\space \\cdot \\space d^3}{32}",
					this.explanations.GetStringLower("Where"));
				diameterExplanation = FormulasBlock.GetNewExplanation("d = ", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("dBolt"), null, " ");
			}
			else
			{
				welFormula = FormulasBlock.GetNewFormula(
					"W_{el} = \\frac{\\pi \\space \\cdot \\space d_s^3}{32}",
					this.explanations.GetStringLower("Where"));
				diameterExplanation = FormulasBlock.GetNewExplanation("d_s = ", base.ToStr(ctx.ds, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ds"), null, " ");
			}
			string welExplanation = this.explanations.GetString("Wel") + FormulasBlock.UlWrapper(welFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(diameterExplanation)));

			string mrks0Formula = FormulasBlock.GetNewFormula(
				"M_{Rk,s}^0 =" + base.ToStr(1.2, true) + "\\cdot W_{el} \\cdot f_{uf}",
				this.explanations.GetStringLower("Where"));
			// The W_el explanation (welExplanation) is nested as the explanation of the W_el line
			// inside the M_Rk,s^0 list, so that row ends up three levels deep.
			string welLine = FormulasBlock.GetNewExplanation("W_{el} =", base.ToStr(ctx.Wel, ConverterType.Coeff2), base.Length3UnitStr, welExplanation, null, " ");
			string mrks0Explanation = this.explanations.GetString("Mrks0") + FormulasBlock.UlWrapper(mrks0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(welLine)));
			formulasBlock.AddNewExplanation("M_{Rk,s}^0 =", base.ToStr(ctx.Mrks0, ConverterType.Momentum), base.MomentUnitStr, mrks0Explanation, true);

			string e1Formula = FormulasBlock.GetNewFormula(
				"e_1 = t_g + \\frac{t_{fix}}{2}",
				this.explanations.GetStringLower("Where"));
			// The grout thickness t_g comes from GroutTh and t_fix from BasePlateTh. The value
			// shown for e_1 is ctx.LeverArmE1 as computed; it is not recomputed from these inputs
			// here.
			string tgExplanation = FormulasBlock.GetNewExplanation("t_g = ", base.ToStr(ctx.GroutTh, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("GroutThickness"), null, " ");
			string tfixExplanation = FormulasBlock.GetNewExplanation("t_{fix} = ", base.ToStr(ctx.BasePlateTh, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("BasePlateTh"), null, " ");
			string e1Explanation = this.explanations.GetString("leverArmE1") + FormulasBlock.UlWrapper(e1Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(tgExplanation + tfixExplanation)));

			string laFormula = FormulasBlock.GetNewFormula(
				"l_a = a_3 + e_1",
				this.explanations.GetStringLower("Where"));
			// a_3 is printed as 0.5·d and set to ctx.LeverArmA3. Its e_1 companion carries the
			// grout-and-plate derivation (e1Explanation) as its explanation.
			string a3Explanation = FormulasBlock.GetNewExplanation("a_3 =" + base.ToStr(0.5, true) + "\\cdot d =", base.ToStr(ctx.LeverArmA3, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("leverArmA3"), null, " ");
			string e1Line = FormulasBlock.GetNewExplanation("e_1 =", base.ToStr(ctx.LeverArmE1, ConverterType.Length2), base.LengthUnitStr, e1Explanation, null, " ");
			string laExplanation = this.explanations.GetString("leverArmShear") + FormulasBlock.UlWrapper(laFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(a3Explanation + e1Line)));
			formulasBlock.AddNewExplanation("l_a =", base.ToStr(ctx.LeverArmShear, ConverterType.Length2), base.LengthUnitStr, laExplanation, true);

			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Returns the explanation HTML for phi_Ms in steel shear. GenericCalculatorAUS decides
		/// from f_yf and f_uf whether the ratio formula with its 0.8 cap or the constant 2/3 is
		/// shown. Both strengths are listed in either case.
		/// </summary>
		private string GetPhiMsShear(BoltCheckResData ctx)
		{
			string text_phiMs;
			if (GenericCalculatorAUS.UseCalculatedSafetyFactorForAnchorShearResistance(ctx.Fyf, ctx.Fuf))
			{
				text_phiMs = FormulasBlock.GetNewFormula(
				@"\phi_{Ms} = \frac{f_{yf}}{f_{uf}} \le" + base.ToStr(0.8, true), this.explanations.GetStringLower("Where"));
			}
			else
			{
				// This call passes no "where" text, yet the f_yf and f_uf list is still appended
				// after it below.
				text_phiMs = FormulasBlock.GetNewFormula(
				@"\phi_{Ms} = \frac{2}{3}");
			}
			string fyfExplanation = FormulasBlock.GetNewExplanation("f_{yf} =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fyf"), null, " ");
			string fufExplanation = FormulasBlock.GetNewExplanation("f_{uf} =", base.ToStr(ctx.Fuf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fuf"), null, " ");
			return this.explanations.GetString("phiMs") + FormulasBlock.UlWrapper(text_phiMs + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fyfExplanation + fufExplanation)));
		}
		/// <summary>
		/// Concrete edge breakout in shear for the anchor group. It returns an empty string when
		/// the cone check in shear failed, and also when the resistance is exactly zero.
		/// </summary>
		public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
		{
			if (ctx.ConcreteConeCheckInShearFailed)
			{
				return string.Empty;
			}
			// This is an exact floating-point comparison: 0.0 suppresses the block, while a tiny
			// non-zero resistance still prints one whose unity check is large.
			if (ctx.ConcreteShearBreakOutResistance == 0.0)
			{
				return string.Empty;
			}
			FormulasBlock formulasBlock = new FormulasBlock();
			string htmlRel = ctx.UnityCheckConcreteShearBreakOutRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			formulasBlock.NewHeader(this.explanations.GetString("ShearBreakoutRes_AUS"), CodeReferences.AUS.Anchor_ShearBreakout);
			formulasBlock.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(this.explanations.GetString("ShearBreakoutGroupCheck_AUS"), ctx.ListOfAvcAnchorIDs), true, EquationPart.Right);
			formulasBlock.NewEquation(
			@"\phi_{Mc} V_{Rk,c} = \phi_{Mc} \cdot V_{Rk,c}^0 \cdot \frac{A_{c,V}}{A_{c,V}^0}
						\cdot \psi_{s,V} \cdot \psi_{h,V} \cdot \psi_{ec,V} \cdot \psi_{\alpha,V} \cdot \psi_{re,V} =", base.ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "V_{f,g}^* =", base.ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), base.ForceUnitStr, false, false);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Mc} =", base.ToStr(ctx.PhiMc, ConverterType.Coeff10), null, this.explanations.GetString("phiMc"));
			formulasBlock.AddNewExplanation("V_{f,g}^* =", base.ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("Vg"));
			// This h_ef line shows ctx.Hemb, not ctx.Heff as in the tension cone block. It appears
			// only in the l_f derivation.
			string heffExplanation = FormulasBlock.GetNewExplanation("h_{ef}=", base.ToStr(ctx.Hemb, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("heff"), null, " ");
			string lfExplanation;
			string lfDerivation;
			// The l_f formula shown depends on
			// GenericCalculatorAUS.UseLengthParameterForSmallDiameters for the anchor diameter.
			// The value printed is ctx.Lf in both branches.
			if (GenericCalculatorAUS.UseLengthParameterForSmallDiameters(ctx.ConnectorDiameter))
			{
				lfExplanation = FormulasBlock.GetNewExplanation("l_f = \\text{min} \\left( h_{ef}, 12 \\cdot d \\right) =", base.ToStr(ctx.Lf, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("Lf"), this.explanations.GetStringLower("Where"), " ");
			}
			else
			{
				lfExplanation = FormulasBlock.GetNewExplanation("l_f = \\text{min} \\left( h_{ef}, \\text{max} \\left( 8 \\cdot d, 300 \\text{mm} \\right) \\right)=", base.ToStr(ctx.Lf, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("Lf"), this.explanations.GetStringLower("Where"), " ");
			}
			string dExplanation = FormulasBlock.GetNewExplanation("d=", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("dAnc"), null, " ");
			lfDerivation = lfExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(heffExplanation + dExplanation));
			string vrkc0Formula = FormulasBlock.GetNewFormula(
			@"V_{Rk,c}^0 = k_9 \cdot d^\alpha \cdot l_f^\beta \cdot \sqrt{f_c'} \cdot c_1^{" + base.ToStr(1.5, true) + "}", this.explanations.GetStringLower("Where"));
			string k9Explanation = FormulasBlock.GetNewExplanation("k_9=", base.ToStr(ctx.CoeffK9, ConverterType.Coeff10), null, this.explanations.GetString("coeffK9"), null, " ");
			string alphaExplanation = FormulasBlock.GetNewExplanation("\\alpha =" + base.ToStr(0.1, true) + "\\cdot \\left( \\frac{l_f}{c_1} \\right) ^{" + base.ToStr(0.5, true) + "} =", base.ToStr(ctx.CoeffAlpha, ConverterType.Coeff10), null, this.explanations.GetString("coeffAlpha"), null, " ");
			string betaExplanation = FormulasBlock.GetNewExplanation("\\beta =" + base.ToStr(0.1, true) + "\\cdot \\left( \\frac{d}{c_1} \\right) ^{" + base.ToStr(0.2, true) + "} =", base.ToStr(ctx.CoeffBeta, ConverterType.Coeff10), null, this.explanations.GetString("coeffBeta"), null, " ");
			string fcExplanation = FormulasBlock.GetNewExplanation("f_c'=", base.ToStr(ctx.Fc, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("fc"), null, " ");
			// If c_1 was reduced in the A_c,V calculation, its line also prints the max(h/1.5,
			// c_2/1.5, s/3) bound. The line is reused in the lists for V_Rk,c^0, A_c,V^0, psi_s,V,
			// psi_h,V and psi_ec,V.
			string c1Explanation = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation("c_1=", base.ToStr(ctx.C1, ConverterType.Length2), base.LengthUnitStr, "\\le \\text{max} \\left( \\frac{h}{" + base.ToStr(1.5, true) + "}, \\frac{c_2}{" + base.ToStr(1.5, true) + "}, \\frac{s}{3} \\right)", this.explanations.GetString("c1ShearBreakOut"), null, " ") : FormulasBlock.GetNewExplanation("c_1=", base.ToStr(ctx.C1, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("c1ShearBreakOut"), null, " ");
			// The V_Rk,c^0 inputs are listed in this order: k_9, d, alpha, the l_f derivation,
			// beta, f_c', c_1. The l_f derivation repeats d within its own inner list.
			string vrkc0Explanation = this.explanations.GetString("Vrkc0") + FormulasBlock.UlWrapper(vrkc0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(k9Explanation + dExplanation + alphaExplanation + lfDerivation + betaExplanation + fcExplanation + c1Explanation)));
			formulasBlock.AddNewExplanation("V_{Rk,c}^0 =", base.ToStr(ctx.Vrkc0, ConverterType.Force), base.ForceUnitStr, vrkc0Explanation, true, true, false);
			formulasBlock.AddNewExplanation("A_{c,V} =", base.ToStr(ctx.Acv, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("Acv"));
			string acv0Formula = FormulasBlock.GetNewFormula("A_{c,V}^0 =" + base.ToStr(4.5, true) + "\\cdot c_1^2", this.explanations.GetStringLower("Where"));
			string acv0Explanation = this.explanations.GetString("Acv0") + FormulasBlock.UlWrapper(acv0Formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1Explanation)));
			formulasBlock.AddNewExplanation("A_{c,V}^0 =", base.ToStr(ctx.Acv0, ConverterType.Coeff4), base.AreaUnitStr, acv0Explanation, true, true, false);
			string psiSvFormula = FormulasBlock.GetNewFormula(
			"\\psi_{s,V} =" + base.ToStr(0.7, true) + "+" + base.ToStr(0.3, true) + "\\cdot \\frac{c_2}{" + base.ToStr(1.5, true) + "\\cdot c_1} \\le 1", this.explanations.GetStringLower("Where"));
			string c2Explanation = FormulasBlock.GetNewExplanation("c_2=", base.ToStr(ctx.C2, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("c2"), null, " ");
			string psiSvExplanation = this.explanations.GetString("psiSn") + FormulasBlock.UlWrapper(psiSvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(c1Explanation + c2Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{s,V} =", base.ToStr(ctx.PsiSv, ConverterType.Coeff10), null, psiSvExplanation, true, true, false);
			string psiHvFormula = FormulasBlock.GetNewFormula(
			@"\psi_{h,V} = \left( \frac{" + base.ToStr(1.5, true) + @"\cdot c_1}{h} \right) ^{" + base.ToStr(0.5, true) + "} \\ge 1", this.explanations.GetStringLower("Where"));
			string hExplanation = FormulasBlock.GetNewExplanation("h=", base.ToStr(ctx.Hc, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("hc"), null, " ");
			string psiHvExplanation = this.explanations.GetString("psiHv") + FormulasBlock.UlWrapper(psiHvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hExplanation + c1Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{h,V} =", base.ToStr(ctx.PsiHv, ConverterType.Coeff10), null, psiHvExplanation, true, true, false);
			string psiEcvFormula = FormulasBlock.GetNewFormula("\\psi_{ec,V} = \\frac{1}{1 + \\frac{2 \\cdot e_V}{3 \\cdot c_1}} \\le 1", this.explanations.GetStringLower("Where"));
			string eVExplanation = FormulasBlock.GetNewExplanation("e_V =", base.ToStr(ctx.EccV, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("eV"), null, " ");
			string psiEcvExplanation = this.explanations.GetString("psiEcv") + FormulasBlock.UlWrapper(psiEcvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eVExplanation + c1Explanation)));
			formulasBlock.AddNewExplanation("\\psi_{ec,V} =", base.ToStr(ctx.PsiEcv, ConverterType.Coeff10), null, psiEcvExplanation, true, true, false);
			string psiAlphaVFormula = FormulasBlock.GetNewFormula(
			@"\psi_{\alpha,V} = \sqrt{\frac{1}{(\cos \alpha_V)^2 + (" + base.ToStr(0.5, true) + @" \cdot \sin \alpha_V)^2}} \ge 1", this.explanations.GetStringLower("Where"));

			// alpha_V is formatted with the angle converter and unit. It is the only input of the
			// psi_alpha,V formula, whose cap ≥ 1 is printed.
			string alphaVExplanation = FormulasBlock.GetNewExplanation("\\alpha_V=", base.ToStr(ctx.AlphaV, ConverterType.Angle), base.AngleUnitStr, this.explanations.GetString("alphaVaus"), null, " ");
			string psiAlphaVExplanation = this.explanations.GetString("psiAlphaV") + FormulasBlock.UlWrapper(psiAlphaVFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaVExplanation)));
			formulasBlock.AddNewExplanation("\\psi_{\\alpha,V} =", base.ToStr(ctx.PsiAlphaV, ConverterType.Coeff10), null, psiAlphaVExplanation, true, true, false);
			// psi_re,V has no formula and is shown as a value with explanation text only.
			formulasBlock.AddNewExplanation("\\psi_{re,V} =", base.ToStr(ctx.PsiRev, ConverterType.Coeff10), null, this.explanations.GetString("psiRev"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Concrete pry-out resistance. Unlike the other group checks, its note is fixed text and
		/// lists no anchor IDs, and the force compared is ShearBreakOutForce.
		/// </summary>
		public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckPryOutfailureResistanceRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("PryoutRes"), CodeReferences.AUS.Anchor_Pryout);
			formulasBlock.NewPlainHtml(this.explanations.GetString("PryoutGroupCheck"), true, EquationPart.Right);
			formulasBlock.NewEquation("\\phi_{Mc} V_{Rk,cp} = \\phi_{Mc} \\cdot k_8 \\cdot N_{Rk,c} =", base.ToStr(ctx.ConcretePryOutfailureResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "V_f^* =", base.ToStr(ctx.ShearBreakOutForce, ConverterType.Force), base.ForceUnitStr, false, false);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi_{Mc} =", base.ToStr(ctx.PhiMc, ConverterType.Coeff10), null, this.explanations.GetString("phiMc"));
			formulasBlock.AddNewExplanation("k_8 =", base.ToStr(ctx.CoeffK8, ConverterType.Coeff10), null, this.explanations.GetString("coeffK8"));
			// N_Rk,c here is NrkcDefault, which is shown as given without a derivation. It is a
			// separate field from the cone breakout result ConeBreakoutResistance.
			formulasBlock.AddNewExplanation("N_{Rk,c} =", base.ToStr(ctx.NrkcDefault, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("NrkcDefault"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Always returns an empty string. Combined tension and shear are written by
		/// GetTensionShearSteelInteractionFormula and GetTensionShearConcreteInteractionFormula
		/// instead.
		/// </summary>
		public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Tensile resistance of a stand-off anchor. It uses the same result fields as the anchor
		/// steel tension block (BoltTensionResistance, BoltTensionForce, UnityCheckTension), but
		/// shows the formula phi·A_s·f_y, with f_y read from Fyf.
		/// </summary>
		public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckTension <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("StandoffTensileRes"), CodeReferences.AUS.StandOffTension);
			formulasBlock.NewEquation("\\phi N_t = \\phi \\cdot A_s \\cdot f_y =", base.ToStr(ctx.BoltTensionResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N_{tf}^* =", base.ToStr(ctx.BoltTensionForce, ConverterType.Force), base.ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi =", base.ToStr(ctx.PhiBoltTensionShear, ConverterType.Coeff10), null, this.explanations.GetString("phi"));
			formulasBlock.AddNewExplanation("A_s =", base.ToStr(ctx.ConnectorTensileArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("AbTensile"));
			// f_y - yield strength of the stand-off connector
			formulasBlock.AddNewExplanation("f_y =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("Fy"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Compressive resistance of a stand-off anchor with buckling. The rows run from N_c down
		/// through the slenderness factors to the geometric inputs, and each row prints a value
		/// from ctx and does not compute it.
		/// </summary>
		public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckCompression <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("StandoffCompressiveRes"), CodeReferences.AUS.StandOffCompression);
			// The axial force is printed as an absolute value, so a stored −12 kN appears as N* =
			// 12 kN.
			formulasBlock.NewEquation("\\phi N_c =", base.ToStr(ctx.CompressionResistance, ConverterType.Force), base.ForceUnitStr, htmlRel, "N^* =", base.ToStr(System.Math.Abs(ctx.BoltTensionForce), ConverterType.Force), base.ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi =", base.ToStr(ctx.PhiBoltTensionShear, ConverterType.Coeff10), null, this.explanations.GetString("phi"));
			formulasBlock.AddNewExplanation("N_c = \\text{min} \\left( \\alpha_c \\cdot N_s, N_s \\right) =", base.ToStr(ctx.Nc, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("Nc"));
			string f1 = FormulasBlock.GetNewFormula("N_s = k_f \\cdot A_s \\cdot f_y", this.explanations.GetStringLower("Where"));
			string f2 = FormulasBlock.GetNewExplanation("k_f =", base.ToStr(ctx.CoeffKf, ConverterType.Coeff10), null, this.explanations.GetString("FactorKf"), null, " ");
			string f3 = FormulasBlock.GetNewExplanation("A_s =", base.ToStr(ctx.ConnectorTensileArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("As"), null, " ");
			string f4 = FormulasBlock.GetNewExplanation("f_y =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("Fy"), null, " ");
			// The N_s derivation lists k_f, A_s and f_y, but its leading text is taken from the
			// "psiEcv" key.
			string explText1 = this.explanations.GetString("psiEcv") + FormulasBlock.UlWrapper(f1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(f2 + f3 + f4)));
			formulasBlock.AddNewExplanation("N_s =", base.ToStr(ctx.Ns, ConverterType.Force), base.ForceUnitStr, explText1, true);
			formulasBlock.AddNewExplanation("\\alpha_c = \\xi \\cdot \\left( 1 - \\sqrt{1 - \\left( \\frac{90}{\\xi \\cdot \\lambda} \\right)^2} \\right) =", base.ToStr(ctx.FactorAlphaC, ConverterType.Coeff10), null, this.explanations.GetString("alphaC"));
			formulasBlock.AddNewExplanation("\\xi = \\frac{\\frac{\\lambda}{90} + 1 + \\eta}{2 \\cdot \\frac{\\lambda}{90}} =", base.ToStr(ctx.FactorKsi, ConverterType.Coeff10), null, this.explanations.GetString("ksi"));
			formulasBlock.AddNewExplanation("\\eta =" + base.ToStr(0.00326, false) + "\\cdot \\left(\\lambda -" + base.ToStr(13.5, /*bBasicType*/true) + "\\right) =", base.ToStr(ctx.FactorEta, ConverterType.Coeff10), null, this.explanations.GetString("eta"));
			formulasBlock.AddNewExplanation("\\lambda = \\lambda_n + \\alpha_a \\cdot \\alpha_b =", base.ToStr(ctx.lambda, ConverterType.Coeff10), null, this.explanations.GetString("lambda"));
			formulasBlock.AddNewExplanation("\\lambda_n = \\frac{l_e}{r} \\cdot \\sqrt{k_f} \\cdot \\sqrt{\\frac{f_y}{250}} =", base.ToStr(ctx.lambdaN, ConverterType.Coeff10), null, this.explanations.GetString("lambdaN"));
			formulasBlock.AddNewExplanation("l_e = 2 \\cdot l =", base.ToStr(ctx.le, ConverterType.Length2), base.LengthUnitStr, this.explanations.GetString("effLen"));
			string f5 = FormulasBlock.GetNewFormula(
			"l = l_{gap} + \\frac{d}{2} + \\frac{t_p}{2}", this.explanations.GetStringLower("Where"));
			string f6 = FormulasBlock.GetNewExplanation("l_{gap} =", base.ToStr(ctx.Lgap, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("StandOffGap"), null, " ");
			string f7 = FormulasBlock.GetNewExplanation("d =", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("dAnc"), null, " ");
			string f8 = FormulasBlock.GetNewExplanation("t_p =", base.ToStr(ctx.BasePlateTh, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("BasePlateTh"), null, " ");
			string explText2 = this.explanations.GetString("StandOffLength") + FormulasBlock.UlWrapper(f5 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(f6 + f7 + f8)));
			// The l row shows ctx.StandOffGap, while its nested list shows the gap l_gap (Lgap), d
			// and t_p from which l is formed.
			formulasBlock.AddNewExplanation("l =", base.ToStr(ctx.StandOffGap, ConverterType.Length2), base.LengthUnitStr, explText2, true);
			formulasBlock.AddNewExplanation("r = \\sqrt{\\frac{I_s}{A_s}} =", base.ToStr(ctx.r, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("rGyration"));
			formulasBlock.AddNewExplanation("I_s = \\frac{\\pi \\cdot d_s^4}{64} =", base.ToStr(ctx.Is, ConverterType.Coeff3), base.Length4UnitStr, this.explanations.GetString("I"));
			formulasBlock.AddNewExplanation("d_s = \\sqrt{\\frac{4 \\cdot A_s}{\\pi}} =", base.ToStr(ctx.ds, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ds"));
			formulasBlock.AddNewExplanation("\\alpha_a = \\frac{2100 \\cdot \\left( \\lambda_n -" + base.ToStr(13.5, /*bBasicType*/true) + "\\right)}{\\lambda_n^2 -" + base.ToStr(15.3, /*bBasicType*/true) + "\\lambda_n + 2050} =", base.ToStr(ctx.FactorAlphaA, ConverterType.Coeff10), null, this.explanations.GetString("FactorAlphaA"));
			// alpha_b is printed from the literal 0.5 through ToStr, not from a ctx field. The
			// alpha_a row above shows its own constants 2100, 13.5, 15.3 and 2050 directly in the
			// formula.
			formulasBlock.AddNewExplanation("\\alpha_b =", base.ToStr(0.5, /*bBasicType*/true), null, this.explanations.GetString("FactorAlphaB"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Shear resistance of a stand-off anchor, with the shear area A_w = 0.844·A_s. For
		/// example, A_s = 245 gives A_w ≈ 206.8 in the same area unit.
		/// </summary>
		public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckShearRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("StandoffShearRes"), CodeReferences.AUS.StandOffShear);
			formulasBlock.NewEquation("\\phi V_w = \\phi \\cdot" + base.ToStr(0.6, true) + "\\cdot f_y \\cdot A_w =", base.ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), base.ForceUnitStr, htmlRel, "V^* =", base.ToStr(ctx.BoltShearForce, ConverterType.Force), base.ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi =", base.ToStr(ctx.PhiBoltTensionShear, ConverterType.Coeff10), null, this.explanations.GetString("phi"));
			// f_y - yield strength of stand-off connector
			formulasBlock.AddNewExplanation("f_y =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("Fy"));
			string f1 = FormulasBlock.GetNewFormula("A_w =" + base.ToStr(0.844, true) + "\\cdot A_s", this.explanations.GetStringLower("Where"));
			string f2 = FormulasBlock.GetNewExplanation("A_s =", base.ToStr(ctx.ConnectorTensileArea, ConverterType.Coeff4), base.AreaUnitStr, this.explanations.GetString("As"), null, " ");
			string explText1 = this.explanations.GetString("Aw_AUS") + FormulasBlock.UlWrapper(f1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(f2)));
			formulasBlock.AddNewExplanation("A_w =", base.ToStr(ctx.Aw, ConverterType.Coeff4), base.AreaUnitStr, explText1, true);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Bending resistance of a stand-off anchor, phi·f_y·Z_e. Z_e is printed as the smaller of
		/// S and 1.5·Z, using the moment fields MomentResistance and BoltMomentForce.
		/// </summary>
		public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.UnityCheckBending <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("StandoffBendingRes"), CodeReferences.AUS.StandOffBending);
			formulasBlock.NewEquation("\\phi M_s = \\phi \\cdot f_y \\cdot Z_e =", base.ToStr(ctx.MomentResistance, ConverterType.Momentum), base.MomentUnitStr, htmlRel, "M^* =", base.ToStr(ctx.BoltMomentForce, ConverterType.Momentum), base.MomentUnitStr);
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("\\phi =", base.ToStr(ctx.PhiBoltTensionShear, ConverterType.Coeff10), null, this.explanations.GetString("phi"));
			// f_y - yield strength of the stand-off connector
			formulasBlock.AddNewExplanation("f_y =", base.ToStr(ctx.Fyf, ConverterType.ForceBasic), base.StressUnitStr, this.explanations.GetString("Fy"));
			string f1;
			string f2;
			string f3;
			string f4 = FormulasBlock.GetNewFormula("Z_e = \\text{min} \\left( S," + base.ToStr(1.5, true) + "\\cdot Z \\right)", this.explanations.GetStringLower("Where"));
			// The ShearPlaneThread flag chooses the diameter, as in the lever-arm shear block. A
			// plain shank uses d, and a threaded section uses d_s for both S and Z.
			if (!ctx.ShearPlaneThread)
			{
				f1 = FormulasBlock.GetNewExplanation("S = \\frac{d^3}{6} =", base.ToStr(ctx.S, ConverterType.Coeff2), base.Length3UnitStr, this.explanations.GetString("Smodulus"), null, " ");
				f2 = FormulasBlock.GetNewExplanation("Z = \\frac{\\pi \\space \\cdot \\space d^3}{32} =", base.ToStr(ctx.Z, ConverterType.Coeff2), base.Length3UnitStr, this.explanations.GetString("Z"), null, " ");
				f3 = FormulasBlock.GetNewExplanation("d = ", base.ToStr(ctx.ConnectorDiameter, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("dAnc"), null, " ");
			}
			else
			{
				f1 = FormulasBlock.GetNewExplanation("S = \\frac{d_s^3}{6} =", base.ToStr(ctx.S, ConverterType.Coeff2), base.Length3UnitStr, this.explanations.GetString("Smodulus"), null, " ");
				f2 = FormulasBlock.GetNewExplanation("Z = \\frac{\\pi \\space \\cdot \\space d_s^3}{32} =", base.ToStr(ctx.Z, ConverterType.Coeff2), base.Length3UnitStr, this.explanations.GetString("Z"), null, " ");
				f3 = FormulasBlock.GetNewExplanation("d_s = ", base.ToStr(ctx.ds, ConverterType.V0), base.ThicknessUnitStr, this.explanations.GetString("ds"), null, " ");
			}
			string expl = this.explanations.GetString("ZeModulus") + FormulasBlock.UlWrapper(f4 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(f1 + f2 + f3)));
			formulasBlock.AddNewExplanation("Z_e =", base.ToStr(ctx.Ze, ConverterType.Coeff2), base.Length3UnitStr, expl, true, true, false);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Builds the whole HTML report for one anchor. The generic result is cast, and then the
		/// formula blocks, supplementary reinforcement info, the optional detailing message and the
		/// not-checked and failing messages are added to one TexGenerator, whose HTML is returned.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// The "as" cast gives null both for a null argument and for any other
			// IBaseCheckResData type. Either case throws ArgumentException naming "results".
			BoltCheckResData boltCheckResData = results as BoltCheckResData;
			if (boltCheckResData == null)
			{
				throw new ArgumentException("Expected BoltCheckResData", "results");
			}
			TexGenerator generator = new TexGenerator();
			// Passes this instance and the stored code edition to FormulaHelper together with the
			// shared generator. The later calls add to that same generator.
			FormulaHelper.GenerateAndAppendFormulas(boltCheckResData, generator, this, this.codeEdition);
			generator.AddCalculationDescription(CommonFormulas.GetSupplementaryReinforcementInfo(boltCheckResData, this, this.CodeReferenceManager, this.explanations));
			// The detailing message is added only when the detailing status is not OK and the
			// anchor detailing checks exist. A failed status with null checks adds nothing.
			if (!boltCheckResData.IsDetailingStatusOK && boltCheckResData.DetailingChecksAnchor != null)
			{
				generator.AddCalculationDescription(
					DetailingMessageFactory.GenerateDetailingMessage(
					boltCheckResData,
					base.InitializeDetailingCodeReference(),
					this.explanations));
			}
			// Both message lists go in through InsertFailingInfoBeforeFormulas, not
			// AddCalculationDescription. The not-checked list is inserted first and the failing
			// list second.
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(boltCheckResData), generator);
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(boltCheckResData), generator);
			return generator.GetHtmlContent();
		}
		/// <summary>
		/// Collects failure messages by passing one list to five CommonFormulas helpers in a fixed
		/// order. The list can come back empty.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			List<string> list = new List<string>();
			CommonFormulas.AddMessageThatConeCheckInTensionFailed(list, ctx, this.explanations);
			CommonFormulas.AddMessageThatEdgeCheckInShearFailed(list, ctx, this.explanations);
			CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(list, ctx, this.explanations);
			CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(list, ctx, this.explanations);
			CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(list, ctx, string.Empty, this.explanations);
			return list;
		}
		/// <summary>
		/// Linear interaction of axial force and bending for a stand-off anchor. Here the total is
		/// compared with 1, so the symbols are "&lt;=" for passing and "&gt;" otherwise: 0.9 prints
		/// "&lt;=" and 1.1 prints "&gt;".
		/// </summary>
		public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.InteractionTensionShearSteel <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock formulasBlock = new FormulasBlock();
			// A tension force greater than zero chooses the tension terms (phi·N_t). Zero or
			// negative force chooses the compression terms (phi·N_c), and the force is printed as
			// its absolute value. For example, −30 kN is shown as N* = 30 kN against
			// CompressionResistance.
			formulasBlock.NewHeader(this.explanations.GetString("InteractionOfLoading"), CodeReferences.AUS.StandOffLinearInteractionSteel);
			// interaction
			if (ctx.BoltTensionForce > 0.0)
			{
				// tension
				formulasBlock.NewEquation(
				@"\frac{N_{tf}^*}{\phi N_{t}} + \frac{M^*}{\phi M_s} =", base.ToStr(ctx.InteractionTensionShearSteel, ConverterType.Coeff10), null, htmlRel, null, base.ToStr(1.0, /*bBasicType*/true));
				formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
				// design tension force
				formulasBlock.AddNewExplanation("N_{tf}^* =", base.ToStr(System.Math.Abs(ctx.BoltTensionForce), ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("NUttSteel"));
				// ultimate capacity of stand-off (tension)
				formulasBlock.AddNewExplanation("\\phi N_{t} =", base.ToStr(ctx.BoltTensionResistance, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("DesignTensRes"));
				// design bending moment
				formulasBlock.AddNewExplanation("M^* =", base.ToStr(ctx.BoltMomentForce, ConverterType.Momentum), base.MomentUnitStr, this.explanations.GetString("Mf"));
				// ultimate bending capacity
				formulasBlock.AddNewExplanation("\\phi M_s =", base.ToStr(ctx.MomentResistance, ConverterType.Momentum), base.MomentUnitStr, this.explanations.GetString("Mr"));
			}
			else
			{
				// compression
				formulasBlock.NewEquation(
				@"\frac{N^*}{\phi N_c} + \frac{M^*}{\phi M_s} =", base.ToStr(ctx.InteractionTensionShearSteel, ConverterType.Coeff10), null, htmlRel, null, base.ToStr(1.0, /*bBasicType*/true));
				formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
				// design compressive force
				formulasBlock.AddNewExplanation("N^* =", base.ToStr(System.Math.Abs(ctx.BoltTensionForce), ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("DesignCompForce"));
				// ultimate capacity for standoff (compression)
				formulasBlock.AddNewExplanation("\\phi N_c =", base.ToStr(ctx.CompressionResistance, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("DesignCompRes"));
				// design bending moment
				formulasBlock.AddNewExplanation("M^* =", base.ToStr(ctx.BoltMomentForce, ConverterType.Momentum), base.MomentUnitStr, this.explanations.GetString("Mf"));
				// ultimate bending capacity
				formulasBlock.AddNewExplanation("\\phi M_s =", base.ToStr(ctx.MomentResistance, ConverterType.Momentum), base.MomentUnitStr, this.explanations.GetString("Mr"));
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}
		/// <summary>
		/// Always returns an empty string, so no concrete interaction block for stand-offs comes
		/// from this class.
		/// </summary>
		public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
		{
			return string.Empty;
		}

		/// <summary>
		/// Quadratic steel interaction of tension and shear for an anchor. For mortar contact with
		/// a non-zero grout layer it prints a note instead, because that case is covered by the
		/// lever-arm shear equation.
		/// </summary>
		public override string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.InteractionTensionShearSteelBasic <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock formulasBlock = new FormulasBlock();
			formulasBlock.NewHeader(this.explanations.GetString("CombinedTensShearSteel"), CodeReferences.AUS.Anchor_InteractionSteel);
			// The note branch adds a blank line both before and after GetExplanations, and it
			// returns before any relation or unity value is printed.
			if (ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
			{
				formulasBlock.NewPlainHtml(this.explanations.GetString("SteelInteractionNotRequiredInCaseOfShearLoadWithLeverArm")
					+ " " + this.explanations.GetString("ItIsCoveredByShearLoadWithLeverArmEquation"), true, EquationPart.Right);
				formulasBlock.NewBlankLine(1);
				formulasBlock.GetExplanations();
				formulasBlock.NewBlankLine(1);
				return formulasBlock.GetFormulasBlock();
			}

			// The total is InteractionTensionShearSteelBasic as computed. For example, ratios of
			// 0.6 and 0.7 give 0.36 + 0.49 = 0.85, which prints "<=".
			formulasBlock.NewEquation("\\left( \\frac{N^*}{\\phi_{Ms} N_{Rk,s}} \\right) ^2 + \\left( \\frac{V^*}{\\phi_{Ms} V_{Rk,s}} \\right) ^2 =", base.ToStr(ctx.InteractionTensionShearSteelBasic, ConverterType.Coeff10), null, htmlRel, null, base.ToStr(1.0, /*bBasicType*/true));
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("N^* =", base.ToStr(System.Math.Abs(ctx.BoltTensionForce), ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("NUttSteel"));
			formulasBlock.AddNewExplanation("\\phi_{Ms} N_{Rk,s} =", base.ToStr(ctx.BoltTensionResistance, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("Nrks"));
			formulasBlock.AddNewExplanation("V^* =", base.ToStr(ctx.BoltShearForce, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("VUttSteel"));
			formulasBlock.AddNewExplanation("\\phi_{Ms} V_{Rk,s} =", base.ToStr(ctx.BoltShearResistanceAnchor, ConverterType.Force), base.ForceUnitStr, this.explanations.GetString("Vrks"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Concrete interaction of tension and shear with exponent 1.5. Only the total is numeric:
		/// the four rows pass null for value and unit, so they show symbols with text. For example,
		/// ratios of 0.5 and 0.6 give 0.354 + 0.465 ≈ 0.818.
		/// </summary>
		public override string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx)
		{
			string htmlRel = ctx.InteractionTensionShearConcrete <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock formulasBlock = new FormulasBlock();
			// The code reference is CodeReferences.AUS.StandOffLinearInteractionConcrete, although
			// the block is headed "CombinedTensShearConcrete".
			formulasBlock.NewHeader(this.explanations.GetString("CombinedTensShearConcrete"), CodeReferences.AUS.StandOffLinearInteractionConcrete);
			formulasBlock.NewEquation("(\\frac{N^*}{\\phi_{M_c} N_{R_{k_i}}})^{" + base.ToStr(1.5, true) + "} + (\\frac{V^*}{\\phi_{M_c} V_{R_{k_i}}})^{" + base.ToStr(1.5, true) + "} =", base.ToStr(ctx.InteractionTensionShearConcrete, ConverterType.Coeff10), null, htmlRel, null, base.ToStr(1.0, /*bBasicType*/true));
			formulasBlock.NewPlainHtml(this.explanations.GetString("Where"), false, EquationPart.Right);
			formulasBlock.AddNewExplanation("N^*", null, null, this.explanations.GetString("NUttCrt"));
			formulasBlock.AddNewExplanation("\\phi_{Mc} N_{Rk,i}", null, null, this.explanations.GetString("NrkiUtt"));
			formulasBlock.AddNewExplanation("V^*", null, null, this.explanations.GetString("VUttCrt"));
			formulasBlock.AddNewExplanation("\\phi_{Mc} V_{Rk,i}", null, null, this.explanations.GetString("VrkiUtt"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Lists checks that this report does not cover. Messages are produced only when the
		/// tension force is not zero, and only for Straight, Bended or Headed anchors. Any other
		/// type, or zero tension, returns an empty list.
		/// </summary>
		private List<string> GetNotCheckedMessages(BoltCheckResData ctx)
		{
			List<string> result = new List<string>();
			if (!ctx.BoltTensionForce.IsZero())
			{
				if (ctx.AnchorType == AnchorType.Straight)
				{
					string item = this.GetMessageAnchorTypeStraight();
					result.Add(item);
				}
				if (ctx.AnchorType == AnchorType.Bended || ctx.AnchorType == AnchorType.Headed)
				{
					// For bent and headed anchors one message refers splitting failure to its code
					// clause and states that the information must come from the product
					// specification, giving the testing reference with the "Appendix" text.
					result.Add(
						this.explanations.GetString("ConcreteSplittingFailure")
						+ " " + this.explanations.GetString("ShouldBeDeterminedBy") + " "
						+ base.GetCodeReferenceString("ConcreteSplittingFailure") + ".<br/>" + 
						string.Format(this.explanations.GetString("InformationFromIsMissing"), this.explanations.GetString("RelevantTechnicalProductSpecification"))
						+ " (" + this.explanations.GetString("TestingAccordingTo") + " " + base.GetCodeReferenceString("BasedOn5PercentFractileOfTests", this.explanations.GetString("Appendix")) + ").");
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the HTML message for straight anchors: a lead sentence with the test reference, a
		/// bulleted list of the three tension failures not provided (pull-out, combined pull-out
		/// and concrete, splitting) each with its code reference, and a closing sentence on
		/// blow-out.
		/// </summary>
		private string GetMessageAnchorTypeStraight()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(this.explanations.GetString("FollowingAnchorChecksInTensionAreNotProvided") + " " + this.explanations.GetString("RelevantTechnicalProductSpecification"));
			stringBuilder.Append(" (" + this.explanations.GetString("TestingAccordingTo") + " " + base.GetCodeReferenceString("BasedOn5PercentFractileOfTests", this.explanations.GetString("Appendix")) + "):");
			string pullOutItem = this.explanations.GetString("PullOutFailureOfFastener") + " (" + this.explanations.GetString("ForPostInstalledMechanicalAnchors") + ") - " + base.GetCodeReferenceString("PullOutFailureOfFastener");
			string combinedPullOutItem = this.explanations.GetString("CombinedPullOutAndConcreteFailure") + " (" + this.explanations.GetString("ForPostInstalledBondedAnchors") + ") - " + base.GetCodeReferenceString("CombinedPullOutAndConcreteFailure");
			string splittingItem = this.explanations.GetString("ConcreteSplittingFailure") + " - " + base.GetCodeReferenceString("ConcreteSplittingFailure");
			// Each item is wrapped with LiWrapper and the three together with UlWrapper. The order
			// in this concatenation is the order in the printed list.
			stringBuilder.Append(FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(pullOutItem) + FormulasBlock.LiWrapper(combinedPullOutItem) + FormulasBlock.LiWrapper(splittingItem)));
			stringBuilder.Append(this.explanations.GetString("ConcreteBlowOutFailureIsProvidedOnlyForSpecifiedAnchors") + ".");
			return stringBuilder.ToString();
		}
	}
}
