/*
 * Produces the HTML for the Canadian concrete block compression check. GetFormulas casts the
 * result to ConcreteBlockCheckResData and adds the one block built by
 * GetConcreteBlockCompressiveResistanceFormula to a TexGenerator. That block either reports that
 * the check was skipped because of zero stress areas, or compares the bearing limit against the
 * average stress. In the second case it explains the limit through a nested formula with its own
 * symbol list.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.CAN;

public class ConcreteBlockFormulasCAN : FormulasGenerator
{
	private IExplanationsResourceProvider explanationsProvider;

	public ConcreteBlockFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider)
	{
		explanationsProvider = explanationsResourceProvider;
	}

	private string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx)
	{
		// The block shows ">=" when UnityCheckStress is at most 1.0, and "<" otherwise, including
		// NaN.
		string HTMLRel = ((!(ctx.UnityCheckStress <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("CompressiveResCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.OCC_UNI_EN_1992_1_1_2004_Cl_6_7));
		// The header is added before this test. The skip note is therefore built on a block that
		// already carries the title and code reference, and the rest of the method is bypassed.
		if (CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
		{
			return CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(formulasBlock, explanationsProvider);
		}
		formulasBlock.NewEquation("f_{p,max} =", ToStr(ctx.Fck, ConverterType.Stress), StressUnitStr, HTMLRel, "\\sigma =", ToStr(ctx.AverageStress, ConverterType.Stress), StressUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		// The limit formula is display text: 0.85·φ_c·f_c'·√(A_2/A_1), capped at 1.7·φ_c·f_c'. The
		// cap is reached once A_2/A_1 ≥ 4, since √4 = 2 and 0.85·2 = 1.7.
		string fpMaxFormula = FormulasBlock.GetNewFormula("f_{p,max} = " + ToStr(0.85, withWhiteSpace: true) + "\\cdot \\phi_c \\cdot f_c' \\cdot \\sqrt{\\frac{A_2}{A_1}} \\le" + ToStr(1.7, withWhiteSpace: true) + "\\cdot \\phi_c \\cdot f_c'", explanationsProvider.GetStringLower("Where"));
		string phiCExplanation = FormulasBlock.GetNewExplanation("\\phi_c=", ToStr(ctx.PhiCrt, ConverterType.Percent), null, explanationsProvider.GetString("PhiC"), null);
		string fcExplanation = FormulasBlock.GetNewExplanation("f_c'=", ToStr(ctx.Fc, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("fc"), null);
		string a1Explanation = FormulasBlock.GetNewExplanation("A_1=", ToStr(ctx.Aeff, ConverterType.Length2), AreaUnitStr, explanationsProvider.GetString("A1"), null);
		string a2Explanation = FormulasBlock.GetNewExplanation("A_2=", ToStr(ctx.Aeff2, ConverterType.Length2), AreaUnitStr, explanationsProvider.GetString("A2"), null);
		string header = explanationsProvider.GetString("fp") + FormulasBlock.UlWrapper(fpMaxFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(phiCExplanation + fcExplanation + a1Explanation + a2Explanation)));
		// The f_{p,max} and σ rows carry no value or unit, so their numbers appear only in the
		// equation above. The f_{p,max} row uses the nested list as its explanation text.
		formulasBlock.AddNewExplanation("f_{p,max}", null, null, header, allUnitsUnknowSpace: true, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("\\sigma", null, null, explanationsProvider.GetString("Sigma"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	public override string GetFormulas(IBaseCheckResData results)
	{
		if (!(results is ConcreteBlockCheckResData))
		{
			throw new ArgumentException("Expected ConcreteBlockCheckResData", "results");
		}
		ConcreteBlockCheckResData ctx = (ConcreteBlockCheckResData)results;
		TexGenerator texGenerator = new TexGenerator();
		texGenerator.AddCalculationDescription(GetConcreteBlockCompressiveResistanceFormula(ctx));
		return texGenerator.GetHtmlContent();
	}
}
