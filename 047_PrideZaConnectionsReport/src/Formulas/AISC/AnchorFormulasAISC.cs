/*
 * Renders the explanatory HTML for the anchor checks of a base-plate connection under the AISC
 * steel edition and the ACI 318 concrete edition. GetFormulas is the entry point. It first fixes
 * the unit-dependent coefficient strings from the anchor type, then passes this generator to
 * FormulaHelper, then appends design notes, detailing messages and lists of failed or unchecked
 * items. Each per-check method builds its own FormulasBlock: a header with a code reference, the
 * main equation comparing resistance with force, and nested "where" lists that spell out every
 * factor from the values stored in BoltCheckResData. Stand-off checks are handed to an LRFD or ASD
 * helper chosen once in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using CI.Connections.Data;
using static CI.Extension;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers;
using PrideZa.Connections.PresentationLogic.CheckTables.Helpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using PrideZa.ConnectionBasicTypes;
using System.Text;

namespace PrideZa.Connections.Report.Formulas.AISC
{
	/// <summary>
	/// Anchor formulas AISC class
	/// </summary>
	public class AnchorFormulasAISC : Connections.PresentationLogic.Formulas.AnchorageFormulasGenerator
	{
		/// <summary>
		/// Chosen once in the constructor from the steel edition and never replaced, so every
		/// stand-off formula in one report follows the same LRFD or ASD form.
		/// </summary>
		private IStandOffAnchorFormulasGeneratorAISC StandOffAnchorFormulasGenerator { get; set; }

		/// <summary>
		/// The five coefficient strings below are written only by SetUnitDependantStrings and read
		/// by the breakout, blowout, shear-breakout and f_uta blocks. They therefore hold values
		/// for the units and anchor type of the most recent GetFormulas call.
		/// </summary>
		private string coeffKcStr = string.Empty;
		private string coeffSbStr = string.Empty;
		private string coeffVb1Str = string.Empty;
		private string coeffVb2Str = string.Empty;
		private string futaConstrainStr = string.Empty;

		/// <summary>
		/// Supplies the localized labels, notes and "where" captions that every block pulls in by
		/// key.
		/// </summary>
		private readonly IExplanationsResourceProvider explanationsResourceProvider;
		/// <summary>
		/// Used only for the wording of the ψ_a strength modification factor rows, in both tension
		/// and shear.
		/// </summary>
		private readonly ISharedSettingsResourceProvider sharedSettingsResourceProvider;
		/// <summary>
		/// Steel edition picks LRFD or ASD; concrete edition picks the development-length variant
		/// and, through GenericCalculatorAISC, whether ψ_a and ψ_cm,N appear.
		/// </summary>
		private readonly ICodeEditionData codeEditionData;

		/// <summary>
		/// Constructor
		/// </summary>
		public AnchorFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ISharedSettingsResourceProvider sharedSettingsResourceProvider, ICodeEditionData codeEditionData)
		{
			// The three dependencies are stored before the edition test, and the stand-off
			// generator receives the same explanations provider, so both produce text from one
			// resource source.
			this.explanationsResourceProvider = explanationsResourceProvider;
			this.sharedSettingsResourceProvider = sharedSettingsResourceProvider;
			this.codeEditionData = codeEditionData;
			// Only LRFD and ASD steel editions are accepted. Any other edition makes construction
			// throw InvalidOperationException, and no instance exists without a stand-off
			// generator.
			if (codeEditionData.SteelEdition.IsLRFD())
			{
				StandOffAnchorFormulasGenerator = new StandOffAnchorFormulasLRFD(explanationsResourceProvider);
			}
			else if (codeEditionData.SteelEdition.IsASD())
			{
				StandOffAnchorFormulasGenerator = new StandOffAnchorFormulasASD(explanationsResourceProvider);
			}
			else
			{
				throw new InvalidOperationException();
			}
		}


		/// <summary>
		/// Produces the general note block about anchorage design. It is independent of any check
		/// result and is not touched by the unit-dependent fields.
		/// </summary>
		public override string GetCalculationInfo()
		{
			// The first note is a resource format string whose placeholder receives the concrete
			// code reference for the ASD part. The second note is appended after an HTML line
			// break inside the same message.
			string supplementaryReinforcementMessage = string.Format(
				explanationsResourceProvider.GetString("ASD_AnchorageNote1"),
				CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.PartASD));

			// generateEndOfLines is set to true only here. The per-check blocks use the default
			// constructor.
			FormulasBlock data = new FormulasBlock(generateEndOfLines: true);
			data.NewPlainHtml(
			   FormulasGenerator.GetFormulasInfoMessage(
				   explanationsResourceProvider.GetString("ASD_AnchorageNoteHeader"),
				   supplementaryReinforcementMessage + "<br/>" + explanationsResourceProvider.GetString("ASD_AnchorageNote2")),
			   false, EquationPart.Whole, "div");
			data.NewBlankLine(1);
			return data.GetFormulasBlock();
		}

		/// <summary>
		/// Sets the unit dependant strings.
		/// </summary>
		/// <param name="anchorType">Type of the anchor.</param>
		private void SetUnitDependantStrings(AnchorType anchorType)
		{
			// Metric and imperial forms of the same ACI equations differ only in these numeric
			// coefficients and the f_uta cap. Both branches therefore assign all five fields, so
			// no field keeps a value from the other unit system.
			if (AreUnitsMetric(UnitConverterWrapper))
			{
				// k_c depends on installation: cast-in anchors get 10 (metric) or 24 (imperial),
				// all other anchor types 7 or 17. The anchor type passed to GetFormulas decides
				// which appears in the N_b block.
				coeffKcStr = anchorType.IsCastInAnchor() ? ToStr(10, true) : ToStr(7, true);
				coeffSbStr = ToStr(13, true);
				coeffVb1Str = ToStr(0.6, true);
				coeffVb2Str = ToStr(3.7, true);
				// Opening of the f_uta cap expression. GetSpecifiedTensileStrengthBlock appends
				// the 1.9·f_ya term and f_u and closes the parenthesis, so this string must stay
				// unterminated.
				futaConstrainStr = @"f_{uta} = \text{min}(860 \space \text{MPa}, ";
			}
			else
			{
				coeffKcStr = anchorType.IsCastInAnchor() ? ToStr(24, true) : ToStr(17, true);
				coeffSbStr = ToStr(160, true);
				coeffVb1Str = ToStr(7, true);
				coeffVb2Str = ToStr(9, true);
				futaConstrainStr = @"f_{uta} = \text{min}(125 \space \text{ksi}, ";
			}
		}

		/// <summary>
		/// Calculated steel resistance of anchor (tension)
		/// </summary>
		public override string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx)
		{
			// The relation symbol reflects the stored unity check rather than comparing the two
			// printed numbers. For example, a tension unity of 0.85 prints "φN_sa ≥ N_f" and 1.2
			// prints "φN_sa < N_f". The same pattern opens every resistance method below.
			string fLargerThan = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			var locData = new FormulasBlock();
			// The clause reference depends on the anchor type and comes from AnchorsHelper, so
			// straight, hooked, stud and reinforcement anchors can each cite their own section.
			string reference = AnchorsHelper.GetAmericanTensionResistanceCodeReference(CodeReferenceProvider, ctx.AnchorType);
			locData.NewHeader(explanationsResourceProvider.GetString("TensileRes"), reference);

			// Straight, washer-plate-or-hook and headed-stud anchors share the A_se,N·f_uta form.
			// Reinforcement anchors use A_s·f_y instead. A type matching neither branch gets only
			// the header.
			if (ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsWasherPlateOrHookAnchor() || ctx.AnchorType.IsHeadedStudAnchor())
			{
				locData.NewEquation(@"\phi N_{sa} = \phi \cdot A_{se,N} \cdot f_{uta} =",
					ToStr(ctx.BoltTensionResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{se,N} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				// The last argument, true, attaches the nested f_uta derivation from
				// GetSpecifiedTensileStrengthBlock under this row, in place of a single-line
				// description.
				locData.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.StressConnections), StressUnitStr, GetSpecifiedTensileStrengthBlock(ctx), true);
			}
			else if (ctx.AnchorType.IsReinforcementAnchor())
			{
				locData.NewEquation(@"\phi N_{sa} = \phi \cdot A_{s} \cdot f_{y} =",
					ToStr(ctx.BoltTensionResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{s} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				// Reinforcement bars show f_y where other anchors show f_uta. The same ConnectorFy
				// value also feeds f_ya in the f_uta block.
				locData.AddNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			}

			// GetExplanations is called after all AddNewExplanation rows and before
			// GetFormulasBlock. Every block in this class keeps that order so the collected rows
			// are emitted before the closing blank line.
			locData.GetExplanations();
			locData.NewBlankLine(1);

			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Returns the HTML explanation for f_uta: a caption, the capped formula min(cap, 1.9·f_ya,
		/// f_u), and a nested list with f_ya and f_u. It relies on futaConstrainStr already being
		/// set by SetUnitDependantStrings. For example, in imperial units with f_ya = 36 ksi and
		/// f_u = 58 ksi, the terms are 125, 68.4 and 58, so f_uta is 58 ksi.
		/// </summary>
		private string GetSpecifiedTensileStrengthBlock(BoltCheckResData ctx)
		{
			/* data for:
			* f_{uta} = min(860 \space MPa, 1.9 \cdot f_ya, f_u)
            * where:
            * f_{ya} = yield strength of the anchor steel element
            * f_u = specified tensile strength of the anchor steel element
			*/
			string futa = FormulasBlock.GetNewFormula(futaConstrainStr + ToStr(1.9, true) + @"\cdot f_{ya},\space f_u)", explanationsResourceProvider.GetStringLower("Where"));
			string fya = FormulasBlock.GetNewExplanation("f_{ya} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			string fu = FormulasBlock.GetNewExplanation("f_u =", ToStr(ctx.ConnectorFu, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fu"));

			// The layout pattern used throughout is caption, then a ul holding the formula, then
			// an li wrapping a nested ul of variable rows. This gives a two-level bulleted
			// derivation.
			return explanationsResourceProvider.GetString("futa") +
				   FormulasBlock.UlWrapper(
					   futa +
					   FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fya + fu))
				   );
		}

		/// <summary>
		/// Cone failure resistance of anchor formula (tension)
		/// </summary>
		public override string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx)
		{
			// When the cone check in tension failed, no breakout derivation is rendered.
			// GetFailingInfo passes the same context to the cone-in-tension message helper.
			if (ctx.ConcreteConeCheckInTensionFailed)
			{
				return string.Empty;
			}

			string fLargerThan = ctx.UnityCheckConeTensionRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			FormulasBlock data = new FormulasBlock();
			data.NewHeader(explanationsResourceProvider.GetString("TensionBreakoutRes"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD55));
			// Breakout is checked for a group, so a note listing the IDs of the anchors in
			// ListOfAncAnchorIDs precedes the equation.
			data.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("TensionBreakoutGroupCheck"), ctx.ListOfAncAnchorIDs), true);

			string psiAStr = string.Empty;
			string psiCmn = string.Empty;
			// ψ_a appears only when the code edition enables strength modification factors. ψ_cm,N
			// additionally needs a base-plate contact type other than a gap. The same two
			// conditions are tested again below, so the equation and its explanation rows stay in
			// step.
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				psiAStr = @" \cdot \psi_{a}";
				if (!ctx.BasePlateContactType.IsBasePlateContactGap())
				{
					psiCmn = @" \cdot \psi_{cm,N}";
				}
			}

			// The equation string is assembled from fixed pieces plus the optional ψ_a and ψ_cm,N
			// terms. The value printed after "=" is always the stored ConeBreakoutResistance,
			// whichever terms are shown.
			data.NewEquation(@"\phi N_{cbg} = \phi \cdot \frac{A_{Nc}}{A_{Nc0}}" + psiAStr + @" \cdot \psi_{ec,N} \cdot \psi_{ed,N} \cdot \psi_{c,N}" + psiCmn + @" \cdot N_b =",
				ToStr(ctx.ConeBreakoutResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_{fg} =", ToStr(ctx.FtAnc, ConverterType.ForceConnections), ForceUnitStr);
			data.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			data.AddNewExplanation("N_{fg} =", ToStr(ctx.FtAnc, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("FtAnc"));
			data.AddNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
			data.AddNewExplanation("A_{Nc} =", ToStr(ctx.Anc, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Anc"));
			data.AddNewExplanation("A_{Nc0} =", ToStr(ctx.Anc0, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Anc0"));

			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				data.AddNewExplanation(@"\psi_{a} =", ToStr(ctx.ModificationFactorForAnchorsInTension, ConverterType.Coefficients), null, sharedSettingsResourceProvider.GetString("StrengthModificationFactorForAnchorsInTension"));
			}

			// h_ef is explained in full only inside the ψ_ec,N list, because the eccentricity
			// factors divide by it. In the reduced case the formula also subtracts h_eff,red.
			string hefExplanation;
			if (ctx.IsHeffReduced)
			{
				// Effective depth is min(h_emb, max(c_a,max/1.5, s/3)), less the reduction when
				// one applies. For example, h_emb = 500, c_a,max = 300 and s = 450 give max(200,
				// 150) = 200, then min(500, 200) = 200 before any reduction.
				string heffExplanation = FormulasBlock.GetNewExplanation(@"h_{ef} = \text{min}(h_{emb}, \text{max}(\frac{c_{a,max}}{" + ToStr(1.5) + "}, \\frac{s}{3})) - h_{eff,red} =",
				ToStr(ctx.Heff, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"));
				string hembExplanation = FormulasBlock.GetNewExplanation("h_{emb}=", ToStr(ctx.Hemb, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("EmbedmentDepth"));
				string caMaxExplanation = FormulasBlock.GetNewExplanation("c_{a,max}=", ToStr(ctx.CaMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("caMax"));
				string sExplanation = FormulasBlock.GetNewExplanation(@"s =", ToStr(ctx.S_AncMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("sMax"));
				string heffReductionExplanation = FormulasBlock.GetNewExplanation(@"h_{eff,red} =", ToStr(ctx.HeffReduction, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("heffReduction"));
				hefExplanation = heffExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hembExplanation + caMaxExplanation + sExplanation + heffReductionExplanation));
			}
			else
			{

				// The unreduced variant lists the same inputs without the h_eff,red row, so the
				// two branches differ only in the subtracted term.
				string heffExplanation = FormulasBlock.GetNewExplanation(@"h_{ef} = \text{min}(h_{emb}, \text{max}(\frac{c_{a,max}}{" + ToStr(1.5) + "}, \\frac{s}{3})) =",
				ToStr(ctx.Heff, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("heff"), explanationsResourceProvider.GetStringLower("Where"));
				string hembExplanation = FormulasBlock.GetNewExplanation("h_{emb}=", ToStr(ctx.Hemb, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("EmbedmentDepth"));
				string caMaxExplanation = FormulasBlock.GetNewExplanation(@"c_{a,max} =", ToStr(ctx.CaMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("caMax"));
				string sExplanation = FormulasBlock.GetNewExplanation(@"s =", ToStr(ctx.S_AncMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("sMax"));
				hefExplanation = heffExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(hembExplanation + caMaxExplanation + sExplanation));
			}
			
			// ψ_ec,N is the product of the two direction factors, each of the form 1/(1 +
			// 2e/(3h_ef)). For example, e_x,N = 50 with h_ef = 300 gives 1/(1 + 100/900) = 0.9.
			string psiECN = FormulasBlock.GetNewFormula(@"\psi_{ec,N} = \psi_{ecx,N} \cdot \psi_{ecy,N}", explanationsResourceProvider.GetStringLower("Where"));
			string psiEcn_Z = FormulasBlock.GetNewExplanation(@"\psi_{ecx,N} = \frac{1}{1 + \frac{2 \cdot e_{x,N}}{3 \cdot h_{ef}}} =", ToStr(ctx.PsiEcNx, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("psiEcnX"));
			string eNx = FormulasBlock.GetNewExplanation(@"e_{x,N} =", ToStr(ctx.EccNx, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("eNx"));
			string psiEcn_H = FormulasBlock.GetNewExplanation(@"\psi_{ecy,N} = \frac{1}{1 + \frac{2 \cdot e_{y,N}}{3 \cdot h_{ef}}} =", ToStr(ctx.PsiEcNy, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("psiEcnY"));
			string eNy = FormulasBlock.GetNewExplanation(@"e_{y,N} =", ToStr(ctx.EccNy, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("eNy"));
			string psiECN_AM = explanationsResourceProvider.GetString("psiEcn_AM") +
				FormulasBlock.UlWrapper(
					psiECN +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(psiEcn_Z + eNx + psiEcn_H + eNy + hefExplanation))
				);
			// Only the stored PsiEcn value is printed next to the symbol. The nested list is
			// explanatory and is not recomputed here.
			data.AddNewExplanation(@"\psi_{ec,N} =", ToStr(ctx.PsiEcn, ConverterType.Coefficients), null, psiECN_AM, true);

			// ψ_ed,N = min(0.7 + 0.3·c_a,min/(1.5·h_ef), 1). For example, c_a,min = 200 and h_ef =
			// 300 give 0.7 + 60/450 ≈ 0.833.
			string psiEdn = FormulasBlock.GetNewFormula(@"\psi_{ed,N} = \text{min}(" + ToStr(0.7, true) + " + \\frac{" + ToStr(0.3, true) + @"\cdot c_{a,min}}{" + ToStr(1.5, true) + @"\cdot h_{ef}}, 1)", explanationsResourceProvider.GetStringLower("Where"));
			string caMin = FormulasBlock.GetNewExplanation("c_{a,min}=", ToStr(ctx.CaMin, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("caMin"));
			// hefExplanation2 is a one-line h_ef row reused under ψ_ed,N, ψ_cm,N and N_b, while
			// the full derivation stays under ψ_ec,N to avoid repeating it.
			string hefExplanation2 = FormulasBlock.GetNewExplanation("h_{ef}=", ToStr(ctx.Heff, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("heff"));
			string psiECN_AM2 = explanationsResourceProvider.GetString("psiEdn") +
				FormulasBlock.UlWrapper(
					psiEdn +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(caMin + hefExplanation2))
				);
			data.AddNewExplanation(@"\psi_{ed,N} =", ToStr(ctx.PsiEdn, ConverterType.Coefficients), null, psiECN_AM2, true);
			data.AddNewExplanation(@"\psi_{c,N} =", ToStr(ctx.PsiCn, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("psiCn"));

			// The same condition as in the equation, so the ψ_cm,N row exists exactly when the
			// term was written into the main formula.
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData) && !ctx.BasePlateContactType.IsBasePlateContactGap())
			{
				string psiCmnExplanation;
				// The helper receives c_a,min, h_ef, the resultant compression C, the group
				// tension N and the lever arm z. When it reports the factor as one, the report
				// lists the three alternative criteria instead of a computed value.
				if (GenericCalculatorAISC.ShouldBeFactorPsiCmnConsideredAsOne(ctx.CaMin, ctx.Heff, ctx.ResultantCompressionForce, ctx.FtAnc, ctx.LeverArm))
				{
					string oneOfConditions = FormulasBlock.GetNewFormula(@"\psi_{cm,N} = " + ToStr(1), explanationsResourceProvider.GetString("OneOfFollowingCriteriaIsMet"));
					string exp1 = FormulasBlock.GetNewFormula(@"c_{a,min} \lt " + ToStr(1.5) + @"\cdot h_{ef}");
					string exp2 = FormulasBlock.GetNewFormula(@"\frac{N}{C} \lt " + ToStr(0.8));
					string exp3 = FormulasBlock.GetNewFormula(@"\frac{z}{h_{ef}} \ge " + ToStr(1.5));
					psiCmnExplanation = explanationsResourceProvider.GetString("BreakoutCompressionFieldFactor") +
						FormulasBlock.UlWrapper(
							oneOfConditions +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(exp1 + exp2 + exp3))
						);
				}
				else
				{
					// Otherwise ψ_cm,N = 2 − z/(1.5·h_ef), not below 1. For example, z = 300 and
					// h_ef = 300 give 2 − 0.667 ≈ 1.333, and z = 600 would give 0.667, which is
					// raised to 1.
					string cmfX3DesignGuide = FormulasBlock.GetNewFormula(@"\psi_{cm,N} = 2 - \frac{z}{" + ToStr(1.5) + @"\cdot h_{ef}} \ge 1", explanationsResourceProvider.GetStringLower("Where"));
					string leverArm = FormulasBlock.GetNewExplanation("z =", ToStr(ctx.LeverArm, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("leverArm"));
					psiCmnExplanation = explanationsResourceProvider.GetString("BreakoutCompressionFieldFactor") +
						FormulasBlock.UlWrapper(
							cmfX3DesignGuide +
							FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(leverArm + hefExplanation2))
						);
				}

				data.AddNewExplanation(@"\psi_{cm,N} =", ToStr(ctx.PsiCmn, ConverterType.Coefficients), string.Empty, psiCmnExplanation, true);
			}

			// The N_b derivation reuses the short h_ef row, because the full h_ef derivation
			// already appears under ψ_ec,N.
			string basicBreakoutStrengthInTension = GetBasicConcreteBreakoutStrengthInTesion(ctx, hefExplanation2);
			
			data.AddNewExplanation("N_b =", ToStr(ctx.Nb, ConverterType.ForceConnections), ForceUnitStr, basicBreakoutStrengthInTension, true);
			
			data.GetExplanations();
			data.NewBlankLine(1);
			return data.GetFormulasBlock();
		}

		/// <summary>
		/// Returns the caption and derivation for the basic breakout strength N_b. It switches
		/// between the k_c·h_ef^1.5 form and the alternative h_ef^(5/3) form, and appends λ_a, f_c'
		/// and the h_ef row passed in by the caller.
		/// </summary>
		private string GetBasicConcreteBreakoutStrengthInTesion(BoltCheckResData ctx, string hefExplanation)
		{
			string nbDefinition;
			string kcExplanation = string.Empty;
			// The choice depends on anchor type and h_ef through GenericCalculatorAISC. In the
			// alternative form the coefficient (3.9 metric, 16 imperial) is written directly into
			// the formula, so no k_c row is added.
			if (GenericCalculatorAISC.UseAlternativeEquationForBasicBreakoutStrengthInTension(ctx.AnchorType, ctx.Heff))
			{
				var alternativeCoeffStr = AreUnitsMetric(UnitConverterWrapper) ? ToStr(3.9, true) : ToStr(16, true);
				nbDefinition = FormulasBlock.GetNewFormula(@"N_b = " + alternativeCoeffStr + @" \cdot \lambda_a \cdot \sqrt{f_c'} \cdot h_{ef}^{5/3}", explanationsResourceProvider.GetStringLower("Where"));
			}
			else
			{
				// Standard form uses the k_c string prepared in SetUnitDependantStrings. For
				// example, in imperial units with k_c = 24, λ_a = 1, f_c' = 4000 psi and h_ef = 12
				// in, N_b = 24·63.2·41.6 ≈ 63,100 lb.
				nbDefinition = FormulasBlock.GetNewFormula(@"N_b = k_c \cdot \lambda_a \cdot \sqrt{f_c'} \cdot h_{ef}^{" + ToStr(1.5, true) + "}", explanationsResourceProvider.GetStringLower("Where"));
				kcExplanation = FormulasBlock.GetNewExplanation("k_c=", coeffKcStr, null, explanationsResourceProvider.GetString("kc"));
			};

			string lambdaA = FormulasBlock.GetNewExplanation(@"\lambda_a=", ToStr(ctx.lambdaA, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("lambdaA"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			return explanationsResourceProvider.GetString("Nbr") +
				FormulasBlock.UlWrapper(
					nbDefinition +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(kcExplanation + lambdaA + fc + hefExplanation))
				);
		}

		/// <summary>
		/// Concrete pull-out failure resistance of anchor formula (tension)
		/// </summary>
		public override string GetConcretePulloutResistanceFormula(BoltCheckResData ctx)
		{
			// Both branches compare the pull-out resistance against N_f, the force of a single
			// anchor, not the group force used for breakout.
			string fLargerThan = ctx.UnityCheckConcretePullOutRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			var locData = new FormulasBlock();

			// Reinforcement anchors use a development-length pull-out form under a different
			// clause. Every other anchor type uses ψ_c,P·N_p with an optional ψ_a.
			if (ctx.AnchorType.IsReinforcementAnchor())
			{
				locData.NewHeader(explanationsResourceProvider.GetString("PulloutRes"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD59));
				// The resistance scales A_s·f_y by the ratio of available to required anchorage,
				// (h_emb + 0.5·d_b)/l_dh. For example, h_emb = 300, d_b = 20 and l_dh = 400 give
				// 310/400 = 0.775.
				locData.NewEquation(@"\phi N_{pn} = \phi \cdot A_{s} \cdot f_{y} \cdot \frac{h_{emb} + " + ToStr(0.5, true) + @" \cdot d_{b}}{l_{dh}} =",
					ToStr(ctx.ConcretePullOutResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.ForceConnections), ForceUnitStr);

				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{s} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				locData.AddNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
				locData.AddNewExplanation("h_{emb}=", ToStr(ctx.Hemb, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("EmbedmentDepth"));
				locData.AddNewExplanation("d_{b}=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));
				// ReinforcementAnchorCheckResData is dereferenced here and in the
				// development-length blocks, so it must be populated whenever the anchor type is a
				// reinforcement anchor.
				locData.AddNewExplanation("l_{dh} =", ToStr(ctx.ReinforcementAnchorCheckResData.RequiredDevelopmentLength, ConverterType.Anchorage), LengthUnitStr, GetDevelopmentLengthBlock(ctx), true);
			}
			else
			{
				locData.NewHeader(explanationsResourceProvider.GetString("PulloutRes"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD53));

				string psiAStr = string.Empty;
				if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
				{
					psiAStr = @" \cdot \psi_{a}";
				}

				// Without modification factors the equation reduces to φ·ψ_c,P·N_p. psiAStr and
				// the later ψ_a row are guarded by the same condition.
				locData.NewEquation(@"\phi N_{pn} = \phi" + psiAStr + @" \cdot \psi_{c,P} \cdot N_p =",
					ToStr(ctx.ConcretePullOutResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));

				if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
				{
					locData.AddNewExplanation(@"\psi_{a} =", ToStr(ctx.ModificationFactorForAnchorsInTension, ConverterType.Coefficients), null, sharedSettingsResourceProvider.GetString("StrengthModificationFactorForAnchorsInTension"));
				}

				locData.AddNewExplanation(@"\psi_{c,P} =", ToStr(ctx.PsiCp, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phiCp"));
				// The N_p row carries the nested derivation from GetPulloutStrengthInTension,
				// which differs for hooked and headed anchors.
				locData.AddNewExplanation("N_p =", ToStr(ctx.Npr, ConverterType.ForceConnections), ForceUnitStr, GetPulloutStrengthInTension(ctx), true);
			}

			locData.GetExplanations();
			locData.NewBlankLine(1);
			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Dispatches on the concrete edition because the development-length expression and its
		/// factor set changed between ACI 318-14, -19 and -25. Any other edition throws
		/// SwitchExpressionException, so a new edition needs its own branch here.
		/// </summary>
		private string GetDevelopmentLengthBlock(BoltCheckResData ctx)
		{
			return codeEditionData.ConcreteEdition switch
			{
				ConcreteCodeEdition.ACI_318_14 => GetDevelopmentLengthBlockEdition14(ctx),
				ConcreteCodeEdition.ACI_318_19 => GetDevelopmentLengthBlockEdition19(ctx),
				ConcreteCodeEdition.ACI_318_25 => GetDevelopmentLengthBlockEdition25(ctx),
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(codeEditionData.ConcreteEdition)
			};
		}

		private string GetDevelopmentLengthBlockEdition14(BoltCheckResData ctx)
		{
			// Exactly one of the two prefixes is non-empty. Metric puts 0.24 in the numerator,
			// imperial puts 50 in the denominator, matching the two unit forms of the same
			// expression.
			var conversionFactorIfUnitsMetricStr = AreUnitsMetric(UnitConverterWrapper) ? ToStr(0.24, true) + @" \cdot " : string.Empty;
			var conversionFactorIfUnitsImperialStr = AreUnitsMetric(UnitConverterWrapper) ? string.Empty : ToStr(50, true) + @" \cdot ";

			/* data for:
			 * l_{dh} = \\max( \\frac{"+coeffStrMetric+"f_{y} \\cdot \\psi_{e} \\cdot \\psi_{c} \\cdot \\psi_{r}}{"+coeffStrImperial+"\\lambda cdot \\sqrt{f_c'}} \\cdot d_{b} ; 8 \\cdot d_{b} ; 6in )
			 * where:
			 * f_y = yield strength of the reinforcing bar
			 * psi_e = modification factor for epoxy coating
			 * psi_c = modification factor for cover (8.0.4.1)
			 * psi_r = modification factor for tension development length (8.1.3.1)
			 * lambda = modification factor for lightweight concrete (11.7)
			 * f_c' = specified compressive strength of concrete
			 * d_b - reinforcing bar diameter */
			var anchorDevelopmentLength = FormulasBlock.GetNewFormula(
				@"l_{dh} = \max( \frac{" + conversionFactorIfUnitsMetricStr + @"f_{y} \cdot \psi_{e} \cdot \psi_{c} \cdot \psi_{r}}{" + conversionFactorIfUnitsImperialStr + @"\lambda \cdot \sqrt{f_c'}} \cdot d_{b} ; 8 \cdot d_{b} ; " + ToStr(GenericCalculatorCommon.InchesToMeters(6), ConverterType.Anchorage) + " )",
				explanationsResourceProvider.GetStringLower("Where"));
			// The 6-inch minimum is converted from inches to meters by GenericCalculatorCommon and
			// then formatted in the current length units. For example, with imperial f_y = 60,000
			// psi, all factors 1, λ = 1 and f_c' = 4000 psi, the first term is 60000/(50·63.25) ≈
			// 19·d_b, so for d_b = 1 in l_dh = max(19, 8, 6) = 19 in.
			string fya = FormulasBlock.GetNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			string psiE = FormulasBlock.GetNewExplanation(@"\psi_{e} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiEpoxy, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorEpoxy"));
			string psiC = FormulasBlock.GetNewExplanation(@"\psi_{c} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiCover, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorCover"));
			string psiR = FormulasBlock.GetNewExplanation(@"\psi_{r} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiConfiningReinforcement, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorConfiningReinforcement"));
			string lambda = FormulasBlock.GetNewExplanation(@"\lambda =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorLambdaLightweight, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorLightweight"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			string db = FormulasBlock.GetNewExplanation("d_{b}=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));

			return explanationsResourceProvider.GetString("DevelopmentLength") +
				   FormulasBlock.UlWrapper(
					   anchorDevelopmentLength +
					   FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fya + psiE + psiC + psiR + lambda + fc + db))
				   );
		}

		private string GetDevelopmentLengthBlockEdition19(BoltCheckResData ctx)
		{
			// This single string holds 23 for metric and 55 otherwise, and sits in the denominator
			// in both cases. In this edition d_b is raised to 1.5 instead of entering linearly.
			var conversionFactorIfUnitsMetricStr = AreUnitsMetric(UnitConverterWrapper) ? ToStr(23, true) + @" \cdot " : ToStr(55, true) + @" \cdot ";

			/* data for:
			 * l_{dh} = \\max( \\frac{f_{y} \\cdot \\psi_{e} \\cdot \\psi_{r} \\cdot \\psi_{o} \\cdot \\psi_{c}}{"+conversionFactorIfUnitsMetricStr+@"\lambda \cdot \sqrt{f_c'}} \cdot d_{b}^{1.5}; 8 \cdot d_{b} ; 6in )
			 * where:
			 * f_y = yield strength of the reinforcing bar
			 * psi_e = modification factor for epoxy coating
			 * psi_c = modification factor for concrete strength (25.4.2.4)
			 * psi_o = modification factor for location (25.4.2.3.5)
			 * psi_r = modification factor for development and splice (2.4.3.1)
			 * lambda = modification factor for lightweight concrete (19.2.4)
			 * f_c' = specified compressive strength of concrete
			 * d_b - reinforcing bar diameter */
			var anchorDevelopmentLength = FormulasBlock.GetNewFormula(
				@"l_{dh} = \max( \frac{f_{y} \cdot \psi_{e} \cdot \psi_{r} \cdot \psi_{o} \cdot \psi_{c}}{" + conversionFactorIfUnitsMetricStr + @"\lambda \cdot \sqrt{f_c'}} \cdot d_{b}^{1.5}; 8 \cdot d_{b} ; " + ToStr(GenericCalculatorCommon.InchesToMeters(6), ConverterType.Anchorage) + " )",
				explanationsResourceProvider.GetStringLower("Where"));
			// For example, in imperial units with f_y = 60,000 psi, all ψ and λ equal to 1 and
			// f_c' = 4000 psi, the first term is 60000/(55·63.25) ≈ 17.2·d_b^1.5. For d_b = 1 in,
			// l_dh = max(17.2, 8, 6) = 17.2 in.
			string fy = FormulasBlock.GetNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			string psiE = FormulasBlock.GetNewExplanation(@"\psi_{e} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiEpoxy, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorEpoxy"));
			string psiR = FormulasBlock.GetNewExplanation(@"\psi_{r} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiConfiningReinforcement, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorConfiningReinforcement"));
			// In this edition ψ_o is filled from FactorPsiCover and ψ_c from
			// FactorPsiConcreteStrength, so the list order ψ_e, ψ_r, ψ_o, ψ_c matches the
			// numerator of the formula.
			string psiO = FormulasBlock.GetNewExplanation(@"\psi_{o} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiCover, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorLocation"));
			string psiC = FormulasBlock.GetNewExplanation(@"\psi_{c} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiConcreteStrength, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorCover"));
			string lambda = FormulasBlock.GetNewExplanation(@"\lambda =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorLambdaLightweight, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorLightweight"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			string db = FormulasBlock.GetNewExplanation("d_{b}=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));

			return explanationsResourceProvider.GetString("DevelopmentLength") +
				   FormulasBlock.UlWrapper(
					   anchorDevelopmentLength +
					   FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fy + psiE + psiR + psiO + psiC + lambda + fc + db))
				   );
		}

		private string GetDevelopmentLengthBlockEdition25(BoltCheckResData ctx)
		{
			// Same unit split as the 318-14 variant: 0.24 in the numerator for metric, 50 in the
			// denominator for imperial.
			var conversionFactorIfUnitsMetricStr = AreUnitsMetric(UnitConverterWrapper) ? ToStr(0.24, true) + @" \cdot " : string.Empty;
			var conversionFactorIfUnitsImperialStr = AreUnitsMetric(UnitConverterWrapper) ? string.Empty : ToStr(50, true) + @" \cdot ";

			/* data for:
			 * l_{dh} = \\max( \\frac{"+conversionFactorIfUnitsMetricStr+@"f_{y} \cdot \psi_{e} \cdot \psi_{s} \cdot \psi_{cc} \cdot \psi_{r}}{"+conversionFactorIfUnitsImperialStr+@"\lambda \cdot \sqrt{f_c'}} \cdot d_{b} ; 8 \cdot d_{b} ; 6in )
			 * where:
			 * f_y = yield strength of the reinforcing bar
			 * psi_e = modification factor for epoxy coating--
			 * psi_s = modification factor for bar size (25.4.2.4)
			 * psi_cc = modification factor for cover (25.4.2.5.2)
			 * psi_r = modification factor for development and splice (25.4.3.1)
			 * lambda = modification factor for lightweight concrete (19.2.4)
			 * fc' = specified compressive strength of concrete
			 * d_b - reinforcing bar diameter */
			var anchorDevelopmentLength = FormulasBlock.GetNewFormula(
				@"l_{dh} = \max( \frac{" + conversionFactorIfUnitsMetricStr + @"f_{y} \cdot \psi_{e} \cdot \psi_{s} \cdot \psi_{cc} \cdot \psi_{r}}{" + conversionFactorIfUnitsImperialStr + @"\lambda \cdot \sqrt{f_c'}} \cdot d_{b} ; 8 \cdot d_{b} ; " + ToStr(GenericCalculatorCommon.InchesToMeters(6), ConverterType.Anchorage) + " )",
				explanationsResourceProvider.GetStringLower("Where"));
			string fy = FormulasBlock.GetNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			string psiE = FormulasBlock.GetNewExplanation(@"\psi_{e} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiEpoxy, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorEpoxy"));
			// ψ_s comes from FactorPsiSize and ψ_cc from FactorPsiCover, giving the four ψ factors
			// of this edition in the numerator order.
			string psiS = FormulasBlock.GetNewExplanation(@"\psi_{s} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiSize, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorSize"));
			string psiCC = FormulasBlock.GetNewExplanation(@"\psi_{cc} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiCover, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorCover"));
			string psiR = FormulasBlock.GetNewExplanation(@"\psi_{r} =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorPsiConfiningReinforcement, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorConfiningReinforcement"));
			string lambda = FormulasBlock.GetNewExplanation(@"\lambda =", ToStr(ctx.ReinforcementAnchorCheckResData.FactorLambdaLightweight, ConverterType.Coefficients), string.Empty, explanationsResourceProvider.GetString("ModificationFactorLightweight"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			string db = FormulasBlock.GetNewExplanation("d_{b}=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));

			return explanationsResourceProvider.GetString("DevelopmentLength") +
				   FormulasBlock.UlWrapper(
					   anchorDevelopmentLength +
					   FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fy + psiE + psiS + psiCC + psiR + lambda + fc + db))
				   );
		}

		/// <summary>
		/// Returns the basic pull-out strength explanation. Hooked anchors use 0.9·f_c'·e_h·d_a.
		/// All other non-reinforcement anchors use the bearing form 8·A_brg·f_c'. The f_c' row is
		/// built once and placed in either list.
		/// </summary>
		private string GetPulloutStrengthInTension(BoltCheckResData ctx)
		{
			string pulloutStrengthInTension;
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));

			if (ctx.AnchorType.IsHookAnchor())
			{
				// For example, f_c' = 4 ksi, e_h = 4 in and d_a = 1 in give N_p = 0.9·4·4·1 = 14.4
				// kips.
				string npr = FormulasBlock.GetNewFormula(@"N_{p} = " + ToStr(0.9, true) + @" \cdot f_c' \cdot e_{h} \cdot d_{a}", explanationsResourceProvider.GetStringLower("Where"));
				string eh = FormulasBlock.GetNewExplanation("e_{h}=", ToStr(ctx.HookLength, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("HookLength"));
				string da = FormulasBlock.GetNewExplanation("d_{a}=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("AnchorDiameter"));
				pulloutStrengthInTension = explanationsResourceProvider.GetString("BasicPulloutStrengthHookedAnchor") +
					FormulasBlock.UlWrapper(
						npr +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fc + eh + da))
					);
			}
			else
			{
				// For example, A_brg = 2 in² and f_c' = 4 ksi give N_p = 8·2·4 = 64 kips. The
				// factor 8 is written as a plain literal, not through ToStr.
				string npr = FormulasBlock.GetNewFormula(@"N_{p} = 8 \cdot A_{brg} \cdot f_c'", explanationsResourceProvider.GetStringLower("Where"));
				string Abrg = FormulasBlock.GetNewExplanation("A_{brg}=", ToStr(ctx.Abrg, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Abrg"));
				pulloutStrengthInTension = explanationsResourceProvider.GetString("Npr") +
					FormulasBlock.UlWrapper(
						npr +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(Abrg + fc))
					);
			}

			return pulloutStrengthInTension;
		}

		/// <summary>
		/// Concrete sideface blowout resistance of anchor formula (tension)
		/// </summary>
		public override string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx)
		{
			// Blowout is compared against the single-anchor force N_f. The group strength N_sbg is
			// reduced by r_c for the corner or spacing effect.
			string fLargerThan = ctx.UnityCheckConcreteEdgefailureRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			FormulasBlock data = new FormulasBlock();
			data.NewHeader(explanationsResourceProvider.GetString("SidefaceBlowoutRes"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD51A));
			data.NewEquation(@"\phi N_{sb} = r_c \cdot \phi \cdot N_{sbg} =",
				ToStr(ctx.ConcreteEdgeFailureResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "N_f =", ToStr(ctx.BoltTensionForce, ConverterType.ForceConnections), ForceUnitStr);
			data.NewPlainHtml(explanationsResourceProvider.GetString("Where"));

			// r_c = min((1 + c_a2/c_a1)/4, (1 + s/(6·c_a1))/2), limited to 0.5…1. For example,
			// c_a1 = 100, c_a2 = 200 and s = 300 give min(0.75, 0.75) = 0.75.
			string rcDefinition = FormulasBlock.GetNewFormula(@"r_c = \text{min}(\frac{1 + \frac{c_{a2}}{c_{a1}}}{4}, \frac{1 + \frac{s}{6 \cdot c_{a1}}}{2}), \space" + ToStr(0.5, true) + @"\space \le r_c \le1",
				explanationsResourceProvider.GetStringLower("Where"));
			// c_a1 is filled from CaMin, c_a2 from CaMax and s from S_AncMin, so the smallest edge
			// distance and smallest spacing drive the reduction.
			string ca1Explanation = FormulasBlock.GetNewExplanation("c_{a1} =", ToStr(ctx.CaMin, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca1"));
			string caPerpExplanation = FormulasBlock.GetNewExplanation("c_{a2} =", ToStr(ctx.CaMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca2"));
			string sExplanation = FormulasBlock.GetNewExplanation("s =", ToStr(ctx.S_AncMin, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("s"));
			string rcExplanation = explanationsResourceProvider.GetString("ancEdgeRedFactor") +
				FormulasBlock.UlWrapper(
					rcDefinition +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ca1Explanation + caPerpExplanation + sExplanation))
				);
			data.AddNewExplanation(@"r_c =", ToStr(ctx.SideFaceReduction, ConverterType.Coefficients), null, rcExplanation, true);

			string psiAStr = string.Empty;
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				psiAStr = @" \cdot \psi_{a}";
			}

			// The coefficient comes from coeffSbStr, 160 imperial or 13 metric. ψ_a appears in
			// both the formula and the list only when modification factors are enabled.
			string nsbrDefinition = FormulasBlock.GetNewFormula(@"\phi N_{sb} = \phi" + psiAStr + @" \cdot " + coeffSbStr + @" \cdot c_{a1} \cdot \sqrt{A_{bgr}} \cdot \sqrt{f_c'}",
				explanationsResourceProvider.GetStringLower("Where"));
			string phi = FormulasBlock.GetNewExplanation(@"\phi =", ToStr(ctx.Phi, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));

			string psiAPart = string.Empty;
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				psiAPart = FormulasBlock.GetNewExplanation(@"\psi_{a} =", ToStr(ctx.ModificationFactorForAnchorsInTension, ConverterType.Coefficients), null, sharedSettingsResourceProvider.GetString("StrengthModificationFactorForAnchorsInTension"));
			}

			string abrg = FormulasBlock.GetNewExplanation("A_{bgr} =", ToStr(ctx.Abrg, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Abrg"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			string nsbrExplanation = explanationsResourceProvider.GetString("Nsbr") +
				FormulasBlock.UlWrapper(
					nsbrDefinition +
					FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(phi + psiAPart + abrg + fc))
				);
			// The stored Nsb value is printed against the φN_sbg symbol. The nested list documents
			// how that value is formed.
			data.AddNewExplanation(@"\phi N_{sbg} =", ToStr(ctx.Nsb, ConverterType.ForceConnections), ForceUnitStr, nsbrExplanation, true);

			data.GetExplanations();
			data.NewBlankLine(1);
			return data.GetFormulasBlock();
		}

		/// <summary>
		/// Calculated steel resistance of anchor (shear)
		/// </summary>
		public override string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx)
		{
			// Shear steel resistance is compared with the single-anchor shear V and uses PhiShear,
			// not the tension φ.
			string fLargerThan = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			var locData = new FormulasBlock();
			string reference = AnchorsHelper.GetAmericanShearResistanceCodeReference(CodeReferenceProvider, ctx.AnchorType);
			locData.NewHeader(explanationsResourceProvider.GetString("ShearRes"), reference);

			// A grout or mortar contact is tested before the anchor type, so the 0.8 mortar factor
			// r_m applies to every anchor type in that case.
			if (ctx.BasePlateContactType.Equals(BasePlateContactType.ContactWithMortarOrGrout))
			{
				// For example, with φ = 0.65, A_se,V = 0.606 in² and f_uta = 58 ksi, the grouted
				// case gives 0.8·0.65·0.6·0.606·58 ≈ 10.9 kips.
				locData.NewEquation(@"\phi V_{sa} = r_m \cdot \phi \cdot" + ToStr(0.6, true) + @"\cdot A_{se,V} \cdot f_{uta} =",
					ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V =", ToStr(ctx.BoltShearForce, ConverterType.ForceConnections), ForceUnitStr);

				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation("r_m =", ToStr(0.8, true), null, explanationsResourceProvider.GetString("MortarJointFactor"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{se,V} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				locData.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.StressConnections), StressUnitStr, GetSpecifiedTensileStrengthBlock(ctx), true);
			}
			else if (ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsWasherPlateOrHookAnchor())
			{
				locData.NewEquation(@"\phi V_{sa} = \phi \cdot " + ToStr(0.6, true) + @" \cdot A_{se,V} \cdot f_{uta} =",
					ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V =", ToStr(ctx.BoltShearForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{se,V} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				locData.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.StressConnections), StressUnitStr, GetSpecifiedTensileStrengthBlock(ctx), true);
			}
			else if (ctx.AnchorType.IsHeadedStudAnchor())
			{
				// Headed studs omit the 0.6 factor, so their shear resistance equation is
				// φ·A_se,V·f_uta.
				locData.NewEquation(@"\phi V_{sa} = \phi \cdot A_{se,V} \cdot f_{uta} =",
					ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V =", ToStr(ctx.BoltShearForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{se,V} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				locData.AddNewExplanation("f_{uta} =", ToStr(ctx.Futa, ConverterType.StressConnections), StressUnitStr, GetSpecifiedTensileStrengthBlock(ctx), true);
			}
			else if (ctx.AnchorType.IsReinforcementAnchor())
			{
				// Reinforcement anchors use f_y in place of f_uta, keeping the 0.6 factor.
				locData.NewEquation(@"\phi V_{sa} = \phi \cdot " + ToStr(0.6, true) + @" \cdot A_{s} \cdot f_{y} =",
					ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V =", ToStr(ctx.BoltShearForce, ConverterType.ForceConnections), ForceUnitStr);
				locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
				locData.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
				locData.AddNewExplanation("A_{s} =", ToStr(ctx.ConnectorTensileArea, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("AseNV"));
				locData.AddNewExplanation("f_{y} =", ToStr(ctx.ConnectorFy, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fya"));
			}

			locData.GetExplanations();
			locData.NewBlankLine(1);

			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Breakout failure resistance of anchor formula (shear)
		/// </summary>
		public override string GetShearBreakoutResistanceFormula(BoltCheckResData ctx)
		{
			// Nothing is rendered when the shear edge check failed or the stored breakout
			// resistance is exactly zero. GetFailingInfo passes the same context to the
			// edge-in-shear message helper.
			if (ctx.ConcreteConeCheckInShearFailed || ctx.ConcreteShearBreakOutResistance == 0)
			{
				return string.Empty;
			}

			string fLargerThan = ctx.UnityCheckConcreteShearBreakOutRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			FormulasBlock data = new FormulasBlock();
			data.NewHeader(explanationsResourceProvider.GetString("ShearBreakoutCheck"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD54));
			// Like tension breakout, this is a group check. The note lists ListOfAvcAnchorIDs,
			// which can differ from the tension group.
			data.NewPlainHtml(CommonFormulas.GetNoteForGroupOfAnchors(explanationsResourceProvider.GetString("ShearBreakoutGroupCheck_AM"), ctx.ListOfAvcAnchorIDs), true);

			string psiAStr = string.Empty;

			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				psiAStr = @" \cdot \psi_{a}";
			}

			// The demand shown is the force on the critical segment,
			// CriticalSegmentShearConeBreakoutForce, not the total shear of the plate.
			data.NewEquation(@"\phi V_{cbg} = \phi \cdot \frac{A_{Vc}}{A_{Vc0}}" + psiAStr + @" \cdot \psi_{ec,V} \cdot \psi_{ed,V} \cdot \psi_{c,V} \cdot \psi_{h,V} \cdot \psi_{\alpha,V} \cdot V_{br} =",
				ToStr(ctx.ConcreteShearBreakOutResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V_g =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.ForceConnections), ForceUnitStr);
			data.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			data.AddNewExplanation("V_g =", ToStr(ctx.CriticalSegmentShearConeBreakoutForce, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("Vg"));
			data.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
			data.AddNewExplanation("A_{Vc} =", ToStr(ctx.Avc, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Avc"));
			data.AddNewExplanation("A_{Vc0} =", ToStr(ctx.Avc0, ConverterType.AreaConnections), AreaUnitStr, explanationsResourceProvider.GetString("Avc0"));

			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				data.AddNewExplanation(@"\psi_{a} =", ToStr(ctx.ModificationFactorForAnchorsInShear, ConverterType.Coefficients), null, sharedSettingsResourceProvider.GetString("StrengthModificationFactorForAnchorsInShear"));
			}

			// ψ_ec,V = 1/(1 + 2e_V'/(3·c_a1)). For example, e_V' = 30 and c_a1 = 200 give 1/(1 +
			// 60/600) ≈ 0.909.
			string psiECV = FormulasBlock.GetNewFormula(@"\psi_{ec,V} = \frac{1}{1 + \frac{2 \cdot e_V'}{3 \cdot c_{a1}}}", explanationsResourceProvider.GetStringLower("Where"));
			string eV = FormulasBlock.GetNewExplanation("e_V' =", ToStr(ctx.EccV, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("eV"));

			// ca1Explanation is built once and nested under ψ_ec,V, ψ_ed,V and V_b, so all three
			// show the same c_a1 derivation.
			string ca1Explanation;
			// A non-zero CaReduction shows c_a1 as c_a1,0 − c_a,red. IsCa1ReducedInAvcCalculation
			// additionally shows the limit max(h_a/1.5, c_a2,max/1.5, s/3) with its c_a2,max and s
			// rows.
			if (ctx.CaReduction != 0)
			{
				string ca1DesignExplanation = FormulasBlock.GetNewExplanation("c_{a1} = c_{a1,0} - c_{a,red} =", ToStr(ctx.CaNorm, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirectionReduced"), explanationsResourceProvider.GetStringLower("Where"));
				// In the limited case c_a1,0 is printed with that upper bound. For example, h_a =
				// 300, c_a2,max = 240 and s = 450 give max(200, 160, 150) = 200.
				string ca1MaxExplanationMetric = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation("c_{a1,0}=", ToStr(ctx.CaNorm, ConverterType.Anchorage), LengthUnitStr, @"\le \text{max} \left( \frac{h_a}{" + ToStr(1.5, true) + @"}, \frac{c_{a2,max}}{" + ToStr(1.5, true) + @"}, \frac{s}{3} \right)", explanationsResourceProvider.GetString("ca1LoadDirection")) : FormulasBlock.GetNewExplanation("c_{a1,0}=", ToStr(ctx.CaNorm, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirection"));
				string ca1RedExplanation = FormulasBlock.GetNewExplanation("c_{a,red} =", ToStr(ctx.CaReduction, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca1Reduction"));
				string ca1MaxExplanationReduced = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation("c_{a2,max}=", ToStr(ctx.CaPerpMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("c2max")) : string.Empty;
				string sExplanation = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation("s =", ToStr(ctx.SpacingShearBreakout, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("spacingMaxFastenerGroup")) : string.Empty;

				ca1Explanation = ca1DesignExplanation + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ca1MaxExplanationMetric + ca1RedExplanation + ca1MaxExplanationReduced + sExplanation));
			}
			else
			{
				// Without a reduction, c_a1 is the stored CaNorm, again shown with the limit and
				// its extra rows only when IsCa1ReducedInAvcCalculation is set.
				string ca1DesignExplanation = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewConstrainedExplanation("c_{a1}=", ToStr(ctx.CaNorm, ConverterType.Anchorage), LengthUnitStr, @"\le \text{max} \left( \frac{h_a}{" + ToStr(1.5, true) + @"}, \frac{c_{a2,max}}{" + ToStr(1.5, true) + @"}, \frac{s}{3} \right)", explanationsResourceProvider.GetString("ca1LoadDirection")) : FormulasBlock.GetNewExplanation("c_{a1}=", ToStr(ctx.CaNorm, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca1LoadDirection"));
				string ca1MaxExplanationMetric = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation("c_{a2,max}=", ToStr(ctx.CaPerpMax, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("c2max")) : string.Empty;
				string sExplanation = ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.GetNewExplanation("s =", ToStr(ctx.SpacingShearBreakout, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("spacingMaxFastenerGroup")) : string.Empty;

				ca1Explanation = ca1DesignExplanation + (ctx.IsCa1ReducedInAvcCalculation ? FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ca1MaxExplanationMetric + sExplanation)) : string.Empty);
			}

			data.AddNewExplanation(@"\psi_{ec,V} =", ToStr(ctx.PsiEcv, ConverterType.Coefficients), null,
				explanationsResourceProvider.GetString("psiEcv") +
					FormulasBlock.UlWrapper(psiECV +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(eV + ca1Explanation))
					),
				true
			);

			// ψ_ed,V = 0.7 + 0.3·c_a2/(1.5·c_a1), not above 1. For example, c_a2 = 150 and c_a1 =
			// 200 give 0.7 + 45/300 = 0.85.
			string psiEDV = FormulasBlock.GetNewFormula(@"\psi_{ed,V} =" + ToStr(0.7, true) + " + " + ToStr(0.3, true) + @"\cdot \frac{c_{a2}}{" + ToStr(1.5, true) + @"\cdot c_{a1}} \le 1",
				explanationsResourceProvider.GetStringLower("Where"));
			// c_a2 here is CaPerp, the distance perpendicular to the load direction. It differs
			// from the CaPerpMax used in the c_a1 limit.
			string caPerpExplanation = FormulasBlock.GetNewExplanation("c_{a2}=", ToStr(ctx.CaPerp, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ca2LoadDirection"));

			data.AddNewExplanation(@"\psi_{ed,V} =", ToStr(ctx.PsiEdv, ConverterType.Coefficients), null,
				explanationsResourceProvider.GetString("psiEdv") +
					FormulasBlock.UlWrapper(psiEDV +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ca1Explanation + caPerpExplanation))
					),
				true
			);

			data.AddNewExplanation(@"\psi_{c,V} =", ToStr(ctx.PsiCv, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("psiCv"));

			// ψ_h,V = √(1.5·c_a1/h_a), not below 1. For example, c_a1 = 200 and h_a = 300 give √1
			// = 1, and h_a = 150 gives √2 ≈ 1.414.
			string psiHV = FormulasBlock.GetNewFormula(@"\psi_{h,V} = \sqrt{\frac{" + ToStr(1.5, true) + @"\cdot c_{a1}}{h_a}} \ge 1", explanationsResourceProvider.GetStringLower("Where"));
			string ha = FormulasBlock.GetNewExplanation("h_a=", ToStr(ctx.Hc, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("ha_AM"));
			data.AddNewExplanation(@"\psi_{h,V} =", ToStr(ctx.PsiHv, ConverterType.Coefficients), null,
				explanationsResourceProvider.GetString("psiHv") +
					FormulasBlock.UlWrapper(psiHV +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ha))
					),
				true
			);

			// ψ_α,V = √(1/(cos²α_V + (0.5·sin α_V)²)). It is 1 for a load perpendicular to the
			// edge (α_V = 0) and 2 at α_V = 90°.
			string psiALPHAV = FormulasBlock.GetNewFormula(@"\psi_{\alpha,V} = \sqrt{\frac{1}{(\cos \alpha_V)^2 + (" + ToStr(0.5, true) + @" \cdot \sin \alpha_V)^2}}",
				explanationsResourceProvider.GetStringLower("Where"));
			string alphaV = FormulasBlock.GetNewExplanation( @"\alpha_V=", ToStr(ctx.AlphaV, ConverterType.Angles), AngleUnitStr, explanationsResourceProvider.GetString("AlphaV_AM"));
			data.AddNewExplanation(@"\psi_{\alpha,V} =", ToStr(ctx.PsiAlphaV, ConverterType.Coefficients), null,
				explanationsResourceProvider.GetString("psiAlphaV") +
					FormulasBlock.UlWrapper(psiALPHAV +
						FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(alphaV))
					),
				true
			);


			// V_b is the smaller of the bearing-length form and the simpler c_a1^1.5 form. The two
			// coefficients come from coeffVb1Str and coeffVb2Str: 7 and 9 imperial, 0.6 and 3.7
			// metric.
			string basicBreakoutStrengthInShear =
			   FormulasBlock.GetNewFormula(@"V_b = \text{min}(" + coeffVb1Str + @"\cdot (\frac{l_e}{d_a})^{" + ToStr(0.2, true) + @"}\cdot \lambda_a \cdot \sqrt{d_a} \cdot \sqrt{f_c'} \cdot c_{a1}^{" + ToStr(1.5, true) + "}," + coeffVb2Str + @"\cdot \lambda_a \cdot \sqrt{f_c'} \cdot c_{a1}^{" + ToStr(1.5, true) + "})",
				   explanationsResourceProvider.GetStringLower("Where"));
			string le = FormulasBlock.GetNewExplanation(@"l_e=", ToStr(ctx.ShearBearingLength, ConverterType.Anchorage), LengthUnitStr, explanationsResourceProvider.GetString("effLen"));
			string da = FormulasBlock.GetNewExplanation(@"d_a=", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, explanationsResourceProvider.GetString("dAnc"));
			string lambdaA = FormulasBlock.GetNewExplanation(@"\lambda_a=", ToStr(ctx.lambdaA, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("lambdaA"));
			string fc = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.StressConnections), StressUnitStr, explanationsResourceProvider.GetString("fc"));
			string basicBreakoutStrengthInShearData =
				explanationsResourceProvider.GetString("Vb") +
					FormulasBlock.UlWrapper(basicBreakoutStrengthInShear + FormulasBlock.LiWrapper(
						FormulasBlock.UlWrapper(le + da + lambdaA + fc + ca1Explanation)));
			data.AddNewExplanation("V_b =", ToStr(ctx.Vbr, ConverterType.ForceConnections), ForceUnitStr, basicBreakoutStrengthInShearData, true);

			data.GetExplanations();
			data.NewBlankLine(1);
			return data.GetFormulasBlock();
		}

		/// <summary>
		/// Pry-out failure resistance of anchor formula (shear)
		/// </summary>
		public override string GetConcretePryoutResistanceFormula(BoltCheckResData ctx)
		{
			// Pry-out compares against ShearBreakOutForce, while shear breakout above uses the
			// critical-segment force. Both are labelled V_g.
			string fLargerThan = ctx.UnityCheckPryOutfailureResistanceRes <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Largerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.SmallerThan);

			FormulasBlock data = new FormulasBlock();
			data.NewHeader(explanationsResourceProvider.GetString("PryoutRes"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD56));
			data.NewPlainHtml(explanationsResourceProvider.GetString("PryoutGroupCheck"), true);
			// φV_cp = φ·k_cp·N_cp. For example, φ = 0.7, k_cp = 2 and N_cp = 50 kN give 70 kN.
			data.NewEquation(@"\phi V_{cp} = \phi \cdot k_{cp} \cdot N_{cp} =",
				ToStr(ctx.ConcretePryOutfailureResistance, ConverterType.ForceConnections), ForceUnitStr, fLargerThan, "V_g =", ToStr(ctx.ShearBreakOutForce, ConverterType.ForceConnections), ForceUnitStr);
			data.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			data.AddNewExplanation(@"\phi =", ToStr(ctx.PhiShear, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("phi"));
			data.AddNewExplanation("k_{cp} =", ToStr(ctx.CoeffKcp, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("kcp"));
			data.AddNewExplanation("N_{cp} =", ToStr(ctx.Ncp, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("Ncp"));
			data.AddNewExplanation("V_g =", ToStr(ctx.ShearBreakOutForce, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("Vg"));

			data.GetExplanations();
			data.NewBlankLine(1);
			return data.GetFormulasBlock();
		}

		/// <summary>
		/// Tension - Shear anchor interaction formula
		/// </summary>
		public override string GetTensionShearInteractionFormula(BoltCheckResData ctx)
		{
			// For interactions the relation is reversed: a result of 1 or less prints "≤ 1" and
			// anything above prints "> 1".
			string fLargerThan = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Smallerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.LargerThan);

			FormulasBlock locData = new FormulasBlock();
			locData.NewHeader(explanationsResourceProvider.GetString("Interaction"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD81A));
			// Uses the maximum tension and shear unity checks with exponent 5/3. For example, U_tt
			// = 0.6 and U_ts = 0.5 give about 0.427 + 0.315 = 0.742.
			locData.NewEquation(@"{U_{tt}}^{5/3} + {U_{ts}}^{5/3} =",
				ToStr(ctx.InteractionTensionShear, ConverterType.Coefficients), null, fLargerThan, null, ToStr(1), null);
			locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			locData.AddNewExplanation("U_{tt} =", ToStr(ctx.UnityCheckTensionMax, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("Utt"));
			locData.AddNewExplanation("U_{ts} =", ToStr(ctx.UnityCheckShearMax, ConverterType.Coefficients), null, explanationsResourceProvider.GetString("Uts"));

			locData.GetExplanations();
			locData.NewBlankLine(1);
			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Tension - Shear steel failure interaction formula
		/// </summary>
		public override string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx)
		{
			string fLargerThan = ctx.InteractionTensionShearSteelBasic <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Smallerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.LargerThan);

			FormulasBlock locData = new FormulasBlock();
			locData.NewHeader(explanationsResourceProvider.GetString("InteractionTensShearSteel"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD73Steel));
			// Steel interaction is quadratic. For example, N_ua/φN_sa = 0.6 and V_ua/φV_sa = 0.5
			// give 0.36 + 0.25 = 0.61.
			locData.NewEquation(@"\left( \frac{N_{ua}}{\phi N_{sa}} \right)^2 + \left( \frac{V_{ua}}{\phi V_{sa}} \right)^2 =",
				ToStr(ctx.InteractionTensionShearSteelBasic, ConverterType.Coefficients), null, fLargerThan, null, ToStr(1), null);
			locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			// The tension force is shown as an absolute value, while the shear force is printed as
			// stored.
			locData.AddNewExplanation("N_{ua} = N_f =", ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("NUttSteel"));
			locData.AddNewExplanation("\\phi N_{sa} =", ToStr(ctx.BoltTensionResistance, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("Nrks"));
			locData.AddNewExplanation("V_{ua} = V =", ToStr(ctx.BoltShearForce, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("VUttSteel"));
			locData.AddNewExplanation("\\phi V_{sa} =", ToStr(ctx.BoltShearResistanceAnchor, ConverterType.ForceConnections), ForceUnitStr, explanationsResourceProvider.GetString("Vrks"));

			locData.GetExplanations();
			locData.NewBlankLine(1);
			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Tension - Shear concrete failure interaction formula
		/// </summary>
		public override string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx)
		{
			string fLargerThan = ctx.InteractionTensionShearConcrete <= 1 ? FormulasBlock.GetHTMLRel(FormulasBlock.Smallerequal) : FormulasBlock.GetHTMLRel(FormulasBlock.LargerThan);

			FormulasBlock locData = new FormulasBlock();
			locData.NewHeader(explanationsResourceProvider.GetString("InteractionTensShearCrt"), CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD73Concrete));
			locData.NewEquation(@"\left( \frac{N_{ua,g}}{\phi N_{n,cg}} \right)^{5/3} + \left( \frac{V_{ua,g}}{\phi V_{n,cg}} \right)^{5/3} =",
				ToStr(ctx.InteractionTensionShearConcrete, ConverterType.Coefficients), null, fLargerThan, null, ToStr(1), null);
			locData.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			// The two ratio rows carry no value. They define the terms of the equation, and the
			// concrete unity checks that follow are the candidates from which each maximum is
			// taken.
			locData.AddNewExplanation(@"\frac{N_{ua,g}}{\phi N_{n,cg}}", null, null, explanationsResourceProvider.GetString("MaxTensionUtCrt"));
			locData.AddNewExplanation(@"\frac{V_{ua,g}}{\phi V_{n,cg}}", null, null, explanationsResourceProvider.GetString("MaxShearUtCrt"));
			// Each row prints one concrete failure mode's unity check in RatioCheck units: tension
			// breakout, pull-out and blowout for tension, then shear breakout and pry-out for
			// shear.
			locData.AddNewExplanation(@"\frac{N_{fg}}{\phi N_{cbg}} =", ToStr(ctx.UnityCheckConeTensionRes, ConverterType.RatioCheck), CheckValueUnitStr, explanationsResourceProvider.GetString("CrtBreakoutFailure"));
			locData.AddNewExplanation(@"\frac{N_f}{\phi N_{pn}} =", ToStr(ctx.UnityCheckConcretePullOutRes, ConverterType.RatioCheck), CheckValueUnitStr, explanationsResourceProvider.GetString("CrtPulloutFailure"));
			locData.AddNewExplanation(@"\frac{N_f}{\phi N_{sb}} =", ToStr(ctx.UnityCheckConcreteEdgefailureRes, ConverterType.RatioCheck), CheckValueUnitStr, explanationsResourceProvider.GetString("CrtBlowoutFailure"));
			locData.AddNewExplanation(@"\frac{V_g}{\phi V_{cbg}} =", ToStr(ctx.UnityCheckConcreteShearBreakOutRes, ConverterType.RatioCheck), CheckValueUnitStr, explanationsResourceProvider.GetString("CrtEdgeFailure"));
			locData.AddNewExplanation(@"\frac{V_g}{\phi V_{cp}} =", ToStr(ctx.UnityCheckPryOutfailureResistanceRes, ConverterType.RatioCheck), CheckValueUnitStr, explanationsResourceProvider.GetString("CrtPryoutFailure"));

			locData.GetExplanations();
			locData.NewBlankLine(1);
			return locData.GetFormulasBlock();
		}

		/// <summary>
		/// Standoff anchor axial tensile formula
		/// </summary>
		public override string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx)
		{
			// All stand-off methods delegate to the LRFD or ASD generator fixed in the constructor
			// and pass this instance, so that generator can use the shared formatting and unit
			// helpers of this class.
			return StandOffAnchorFormulasGenerator.GetStandOffAnchorAxialTensileCapacityFormula(ctx, this);
		}

		/// <summary>
		/// Standoff anchor axial compression formula
		/// </summary>
		public override string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx)
		{
			return StandOffAnchorFormulasGenerator.GetStandOffAnchorAxialCompressionCapacityFormula(ctx, this);
		}

		/// <summary>
		/// Standoff anchor shear capacity formula
		/// </summary>
		public override string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx)
		{
			return StandOffAnchorFormulasGenerator.GetStandOffAnchorShearCapacityFormula(ctx, this);
		}

		/// <summary>
		/// Standoff anchor bending capacity formula
		/// </summary>
		public override string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx)
		{
			return StandOffAnchorFormulasGenerator.GetStandOffAnchorBendingCapacityFormula(ctx, this);
		}

		/// <summary>
		/// Standoff anchor linear interaction formula
		/// </summary>
		public override string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx)
		{
			return StandOffAnchorFormulasGenerator.GetStandoffSteelLinearInteractionFormula(ctx, this);
		}

		/// <summary>
		/// Standoff anchor concrete linear interaction formula
		/// </summary>
		public override string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx)
		{
			return StandOffAnchorFormulasGenerator.GetStandoffConcreteLinearInteractionFormula(ctx, this);
		}



		/// <summary>
		/// Gets all the formulas for the anchor check.
		/// </summary>
		/// <param name="results">The results of the anchor check</param>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// Only BoltCheckResData is supported. Any other IBaseCheckResData, or null, raises
			// ArgumentException before any output is produced.
			BoltCheckResData boltCheckResData = results as BoltCheckResData;
			if (boltCheckResData == null)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			// Must run before FormulaHelper receives this generator, so every formula method it
			// reaches sees coefficients for the current units and anchor type.
			SetUnitDependantStrings(boltCheckResData.AnchorType);

			TexGenerator texGenerator = new TexGenerator();

			// The helper appends the individual check blocks to texGenerator. The notes and
			// messages below are added afterwards to the same generator.
			FormulaHelper.GenerateAndAppendFormulas(boltCheckResData, texGenerator, this, codeEditionData);

			// The note on anchor layout with a stiff steel plate applies only to ASD designs whose
			// base plate bears directly on steel.
			if (codeEditionData.SteelEdition.IsASD() && boltCheckResData.BasePlateContactType == BasePlateContactType.ContactWithSteel)
			{
				// add note on design criteria for anchor layout with stiff steel plate
				var supplementaryReinforcementMessage = string.Format(
					explanationsResourceProvider.GetString("AiscAsdAnchorageInfo"),
					CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.PartASD));
				texGenerator.AddCalculationDescription(FormulasGenerator.GetFormulasInfoMessage(
					explanationsResourceProvider.GetString("AiscAsdDesignNote"),
					supplementaryReinforcementMessage));
			}

			// The supplementary-reinforcement description is always added, whatever the edition or
			// contact type.
			texGenerator.AddCalculationDescription(CommonFormulas.GetSupplementaryReinforcementInfo(boltCheckResData, this, CodeReferenceProvider, explanationsResourceProvider));

			// A detailing message is added only when detailing is explicitly not OK and detailing
			// results exist. The message factory needs both the results and the detailing code
			// references.
			if (boltCheckResData.IsDetailingStatusOK == false && boltCheckResData.DetailingChecksAnchor != null)
			{
				texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(boltCheckResData, InitializeDetailingCodeReference(), explanationsResourceProvider));
			}

			// Not-checked notes and failing-condition notes are both placed ahead of the formulas,
			// so a reader sees the limits of the report before the derivations.
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetNotCheckedMessages(boltCheckResData), texGenerator);
			FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(boltCheckResData), texGenerator);

			return texGenerator.GetHtmlContent();
		}

		/// <summary>
		/// Collects failure notes by passing the same list to each CommonFormulas helper in turn.
		/// Each helper decides from ctx whether to add its message, so the list may come back
		/// empty.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			List<string> failingInfo = new List<string>();
			CommonFormulas.AddMessageThatConeCheckInTensionFailed(failingInfo, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatEdgeCheckInShearFailed(failingInfo, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(failingInfo, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(failingInfo, ctx, explanationsResourceProvider);
			CommonFormulas.AddMessageThatAnchorsAreOfDifferentTypes(failingInfo, ctx, string.Empty, explanationsResourceProvider);
			return failingInfo;
		}

		/// <summary>
		/// Lists checks this report does not cover. Every message depends on a non-zero anchor
		/// tension, so a shear-only anchor gets an empty list.
		/// </summary>
		private List<string> GetNotCheckedMessages(BoltCheckResData ctx)
		{
			var messageList = new List<string>();

			if (!ctx.BoltTensionForce.IsZero())
			{
				// Anchor types are compared by exact enum value, so each branch adds at most one
				// message for the single type of the anchor.
				if (ctx.AnchorType == AnchorType.StraightAnchor)
				{
					messageList.Add(GetMessageAnchorTypeStraight());
				}

				if (ctx.AnchorType == AnchorType.WasherPlateOrHookAnchor || ctx.AnchorType == AnchorType.HeadedStudAnchor)
				{
					// Washer-plate-or-hook and headed-stud anchors get only the
					// splitting-during-installation note with its common code reference.
					messageList.Add(explanationsResourceProvider.GetString("ConcreteSplittingFailureDuringInstallation") + " " + explanationsResourceProvider.GetString("ShouldBeEvaluatedBy") + " " + CodeReferenceProvider.GetCommon(SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.SectionD96) + " " + explanationsResourceProvider.GetString("Requirements") + ".");
				}

				if (ctx.AnchorType == AnchorType.ReinforcementAnchor)
				{
					// Reinforcement anchors get the same note extended with side-face blowout,
					// joined by the localized "and".
					messageList.Add(explanationsResourceProvider.GetString("ConcreteSplittingFailureDuringInstallation") + " " + explanationsResourceProvider.GetString("And") + " " + explanationsResourceProvider.GetStringLower("CrtSidefaceBlowout") + " " + explanationsResourceProvider.GetString("ShouldBeEvaluatedBy") + " " + CodeReferenceProvider.GetCommon(SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.SectionD96) + " " + explanationsResourceProvider.GetString("Requirements") + ".");
				}
			}

			return messageList;
		}

		/// <summary>
		/// Builds the message for straight anchors. An intro sentence with the test-basis reference
		/// is followed by an HTML list of three unprovided checks, each with its clause reference,
		/// and then a closing sentence on blowout.
		/// </summary>
		private string GetMessageAnchorTypeStraight()
		{
			StringBuilder locMessageBuilder = new StringBuilder();

			locMessageBuilder.Append(explanationsResourceProvider.GetString("FollowingAnchorChecksInTensionAreNotProvided") + " " + explanationsResourceProvider.GetString("RelevantTechnicalProductSpecification"));
			locMessageBuilder.Append(" (" + explanationsResourceProvider.GetString("BasedOn5PercentFractileOfTests") + " " + explanationsResourceProvider.GetString("PerformedAndEvaluatedAccordingTo") + " " + CodeReferenceProvider.GetCommon(SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.SectionD90) + "):");

			string pullOutFailureOfFastener = explanationsResourceProvider.GetString("PullOutFailureOfFastener") + " (" + explanationsResourceProvider.GetString("ForPostInstalledMechanicalAnchors") + ") - " + CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD90_3);
			string bondStrengthOfAdhesiveAnchor = explanationsResourceProvider.GetString("BondStrengthOfAdhesiveAnchor") + " (" + explanationsResourceProvider.GetString("ForPostInstalledBondedAnchors") + ") - " + CodeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.SectionD91);
			string concreteSplittingFailureDuringInstallation = explanationsResourceProvider.GetString("ConcreteSplittingFailureDuringInstallation") + " " + explanationsResourceProvider.GetString("ShouldBeEvaluatedBy") + " " + CodeReferenceProvider.GetCommon(SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.SectionD96) + " " + explanationsResourceProvider.GetString("Requirements");

			// Each item is wrapped in li before the whole set is wrapped in one ul, so the three
			// items render as a single bulleted list inside the message.
			locMessageBuilder.Append(FormulasBlock.UlWrapper(FormulasBlock.LiWrapper(pullOutFailureOfFastener) + FormulasBlock.LiWrapper(bondStrengthOfAdhesiveAnchor) + FormulasBlock.LiWrapper(concreteSplittingFailureDuringInstallation)));
			locMessageBuilder.Append(explanationsResourceProvider.GetString("ConcreteBlowOutFailureIsProvidedOnlyForSpecifiedAnchors") + ".");
			return locMessageBuilder.ToString();
		}
	}
}
