/*
 * Turns a base plate shear check result into an HTML report section for the SNiP code. GetFormulas
 * checks the result type and passes it to GetBasePlateShearResistanceFormula. That method fills
 * one FormulasBlock with a header, the friction resistance compared with the acting shear, and a
 * "where" list for the friction factor and the compressive force. The block text is then wrapped
 * by a TexGenerator and returned as HTML, with every label taken from the injected explanations
 * provider.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Data;
using System;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
	/// <summary>
	/// Generates formulas for SNiP base plate shear resistances.
	/// </summary>
	internal class BasePlateShearFormulasSNIP : FormulasGenerator
	{
		/// <summary>
		/// Supplies every localised header and explanation text in this class; set once in the
		/// constructor.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;

		public BasePlateShearFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}

		/// <summary>
		/// Generates formulas.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// The as-cast yields null both for a null argument and for any other result type, so
			// both end in the ArgumentException below.
			BasePlateShearCheckResData typedResults = results as BasePlateShearCheckResData;
			if (typedResults == null)
			{
				throw new ArgumentException($"Expected {nameof(BasePlateShearCheckResData)}", nameof(results));
			}
			TexGenerator formulasRichText = new TexGenerator();
			formulasRichText.AddCalculationDescription(GetBasePlateShearResistanceFormula(typedResults));

			return formulasRichText.GetHtmlContent();
		}

		/// <summary>
		/// Returns base plate shear resistance formula.
		/// </summary>
		/// <param name="ctx">Input parameters.</param>
		/// <returns>HTML string containing base plate shear resistance formula.</returns>
		private string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string basePlateShearRelation = ctx.UnityCheck <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.greaterOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan);
			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("BaseShearCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BasePlateShear);
			// The sign comes from UnityCheck: at 0.8 or exactly 1 the friction resistance is shown
			// as greater than or equal to V, at 1.2 as less than V.
			formulasBlock.NewEquation(
				@"V_f = f \cdot N_c =", ToStr(ctx.Vr, ConverterType.Force), ForceUnitStr,
				basePlateShearRelation,
				"V =", ToStr(ctx.V, ConverterType.Force), ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("f =", ToStr(ctx.FrictionCoefficient, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("frictionFactor"));
			// N_c is printed from Nsd, the same force that enters f · N_c on the left side.
			formulasBlock.AddNewExplanation("N_c =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("Nc_SNIP"));
			// Called once, after the last AddNewExplanation, so the "where" list is complete
			// before the closing blank line.
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();

			return formulasBlock.GetFormulasBlock();
		}
	}
}
