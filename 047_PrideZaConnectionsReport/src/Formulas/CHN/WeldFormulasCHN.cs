/*
 * Renders report HTML for a weld check. Butt welds get only a fixed information block and stop
 * there. Other welds get an optional fire-design note, the fillet weld stress check and, when
 * detailing fails, a detailing message. The stress check prints values taken from the result,
 * comparing the combined weld stress with the weld design strength.
 */
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;


namespace PrideZa.Connections.Report.Formulas.CHN
{
	class WeldFormulasCHN : FormulasGenerator
	{
		/// <summary>
		/// Translated caption source, set once and shared by the block builder.
		/// </summary>
		readonly IExplanationsResourceProvider explanationsResourceProvider;

		public WeldFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}

		public override string GetFormulas(IBaseCheckResData results)
		{
			WeldCheckResData ctx = results as WeldCheckResData;
			if (ctx == null)
			{
				throw new ArgumentException("Expected WeldCheckResData", nameof(results));
			}

			TexGenerator texFormulaGenerator = new TexGenerator();

			// The may-fail case is tested before the general butt weld case. Both return early, so
			// no fire note, stress check or detailing message follows.
			if (ctx.IsButtWeldThatMayFail)
			{
				texFormulaGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(explanationsResourceProvider));
				return texFormulaGenerator.GetHtmlContent();
			}

			if (ctx.IsButtWeld)
			{
				texFormulaGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(explanationsResourceProvider));
				return texFormulaGenerator.GetHtmlContent();
			}

			// The fire note is added before the stress check, so it precedes it in the report.
			if (ctx.FireDesign)
			{
				texFormulaGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForWelds(ctx, this, explanationsResourceProvider));
			}

			texFormulaGenerator.AddCalculationDescription(GetWeldResistanceFormula(ctx));


			if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksWeld is not null)
			{
				texFormulaGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(
					ctx,
					InitializeDetailingCodeReference(),
					explanationsResourceProvider));
			}

			return texFormulaGenerator.GetHtmlContent();
		}

		private string GetWeldResistanceFormula(WeldCheckResData ctx)
		{
			// The combined stress stands on the left, so a passing check (unity at most 1) prints
			// ≤ and a failing one prints >.
			string rel = ctx.UnityCheckWeld <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.WeldCheck)), PrideZa.SteelCommon.Translations.CodeReferences.CHN.WeldRes);

			// The displayed σ_w is ctx.Fn, not recomputed here. For example, σ_f = 122, β_f = 1.22
			// and τ_f = 75 give √(100² + 75²) = 125.
			block.NewEquation(@"\sigma_w = \sqrt{\left( \frac{\sigma_f}{\beta_f} \right)^2 + \tau_f^2} =",
				ToStr(ctx.Fn,ConverterType.Stress),
				StressUnitStr,
				rel,
				"f_f^w =", ToStr(ctx.Rnd,ConverterType.Stress), StressUnitStr, 
				equality: false);
			block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);

			block.AddNewExplanation(@"\sigma_f =",
				ToStr(ctx.SigmaPerpendicular,ConverterType.Stress),
				StressUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.SigmaW_CHN)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation(@"\beta_f =",
				ToStr(ctx.BetaF_CHN,ConverterType.Ratio),
				null,
				explanationsResourceProvider.GetString(nameof(ResStrings.BetaF_CHN)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation(@"\tau_f =",
				ToStr(ctx.Taux,ConverterType.Stress),
				StressUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.TayF_CHN)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation("f_f^w =",
				ToStr(ctx.Rnd,ConverterType.Stress),
				StressUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Fw_CHN)),
				newLineBefore: false,
				endsWithPoint: false);

			// Unlike the plate and bolt blocks, no blank line is appended before the block is
			// returned.
			block.GetExplanations();

			return block.GetFormulasBlock();
		}
	}
}
