/*
 * Builds the SNiP concrete block bearing section of the report as HTML. GetFormulas checks the
 * result type and passes it to GetConcreteBlockBearingResistanceFormula. That method writes a
 * header and then either a note that the check was skipped because of zero stress areas, or the
 * bearing equation with its explanations. The explanations for R_b and φ_b carry nested
 * sub-formulas, built as HTML lists inside their descriptions.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using CommonFormulas = PrideZa.Connections.Report.FormulaHelpers.CommonFormulas;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
	/// <summary>
	/// Generates formulas for SNiP concrete block bearing resistance.
	/// </summary>
	internal class ConcreteBlockFormulasSNIP : FormulasGenerator
	{
		/// <summary>
		/// Supplies all localised headers and explanation texts for this class.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;

		public ConcreteBlockFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}



		/// <summary>
		/// Generates formulas.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// A null argument and a result of another check type both become null here and lead to
			// the ArgumentException.
			ConcreteBlockCheckResData typedResults = results as ConcreteBlockCheckResData;
			if (typedResults == null)
			{
				throw new ArgumentException($"Expected {nameof(ConcreteBlockCheckResData)}", nameof(results));
			}
			TexGenerator formulasRichText = new TexGenerator();
			formulasRichText.AddCalculationDescription(GetConcreteBlockBearingResistanceFormula(typedResults));

			return formulasRichText.GetHtmlContent();
		}

		/// <summary>
		/// Returns the HTML of one FormulasBlock; the header is written in both outcomes.
		/// </summary>
		private string GetConcreteBlockBearingResistanceFormula(ConcreteBlockCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string concreteBlockRelation = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.greaterOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan);

			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);

			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("ConcreteBlockBearingRes"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.CrtBlockRes);

			// With zero stress areas, the helper completes the block, which already holds the
			// header, with a note, and its text is returned, so no equation or explanations
			// follow.
			if (CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
			{
				return CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(formulasBlock, this.explanationsResourceProvider);
			}
			// The sign comes from UnityCheckStress: 0.7 or exactly 1 shows the resistance ≥ N, 1.3
			// shows it as less than N.
			formulasBlock.NewEquation(
				@"\psi \cdot R_{b,loc} \cdot A_{b,loc} =",
				ToStr(ctx.CrtBearingStrength, ConverterType.Force), ForceUnitStr, concreteBlockRelation,
				"N =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);

			// N is listed again with the same Nsd value used on the right side of the equation.
			formulasBlock.AddNewExplanation("N =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("N_SNIP"));
			formulasBlock.AddNewExplanation(@"\psi =", ToStr(ctx.Psi_SNIP, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("PsiSNIP"));
			// The value shown for R_b,loc is FckExt; the φ_b and R_b that appear in its formula
			// are explained in their own entries below.
			formulasBlock.AddNewExplanation(@"R_{b,loc} = \varphi_b \cdot R_b =", ToStr(ctx.FckExt, ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("Rbloc_SNIP"));

			// Design compressive strength of concrete
			string rbFormula = FormulasBlock.GetNewFormula(@"R_b = \frac{R_{bn}}{\gamma_b}", this.explanationsResourceProvider.GetStringLower("Where"));
			string rbnExplanation = FormulasBlock.GetNewExplanation("R_{bn} =", ToStr(ctx.Fck, ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("fc"), null, " ", true);
			string gammaBExplanation = FormulasBlock.GetNewExplanation(@"\gamma_b =", ToStr(ctx.GammaB_SNIP, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("gammaB_SNIP"), null, " ", true);
			// The R_b description nests the localised text, a list with the R_b = R_bn / γ_b
			// formula, and an inner list explaining R_bn (Fck) and γ_b (GammaB_SNIP); the extra
			// true passes this HTML to AddNewExplanation, as is done for φ_b.
			string rbDescription = this.explanationsResourceProvider.GetString("Rb_SNIP") + FormulasBlock.UlWrapper(rbFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(rbnExplanation + gammaBExplanation)));
			formulasBlock.AddNewExplanation("R_b =", ToStr(ctx.FckFactored, ConverterType.Stress), StressUnitStr, rbDescription, true);

			// Local compression factor
			string phiBFormula = FormulasBlock.GetNewFormula(@"\varphi_b =" + ToStr(0.8, true) + @"\cdot \sqrt{\frac{A_{b,max}}{A_{b,loc}}}; " + ToStr(1.0, true) + @" \le \varphi_b \le" + ToStr(2.5, true), this.explanationsResourceProvider.GetStringLower("Where"));
			// The φ_b formula above prints its factor and bounds as fixed text; A_b,loc is shown
			// from Aeff and A_b,max from Aeff2.
			string ablocExplanation = FormulasBlock.GetNewExplanation("A_{b,loc}=", ToStr(ctx.Aeff, ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("AblocSNIP"), null, " ", true);
			string abmaxExplanation = FormulasBlock.GetNewExplanation("A_{b,max}=", ToStr(ctx.Aeff2, ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("AbmaxSNIP"), null, " ", true);
			string phiBDescription = this.explanationsResourceProvider.GetString("phiB_SNIP") + FormulasBlock.UlWrapper(phiBFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ablocExplanation + abmaxExplanation)));
			// The φ_b value shown is PhiB_SNIP from the result, not computed here; by the printed
			// formula an area ratio of 4 gives 0.8 · 2 = 1.6, and a ratio of 16 gives 3.2, which
			// is held at the upper bound of 2.5.
			formulasBlock.AddNewExplanation(@"\varphi_b =", ToStr(ctx.PhiB_SNIP, ConverterType.Factor), null, phiBDescription, true);

			// Called after the last explanation, so both nested entries are in the list before the
			// closing blank line.
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();

			return formulasBlock.GetFormulasBlock();
		}
	}
}
