/*
 * Renders the concrete block bearing check under a base plate as an HTML report section for the
 * Hong Kong code. GetFormulas casts the result and adds the one section built by
 * GetConcreteBlockCompressiveResistanceFormula. That section compares the average stress σ_c with
 * the bearing strength ω. It then explains ω and the effective-area offset c with nested formulas.
 * All numbers come from the result object; the code only formats them.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using PrideZa.ReportTools;
using System;
using SyneLin.Connections.Data;
using PrideZa.Connections.Report.FormulaHelpers;

namespace PrideZa.Connections.Report.Formulas.HK;

public class ConcreteBlockFormulasHK : FormulasGenerator
{
	private IExplanationsResourceProvider _explanationsResourceProvider;

	public ConcreteBlockFormulasHK(IExplanationsResourceProvider explanationsResourceProvider)
	{
		_explanationsResourceProvider = explanationsResourceProvider;
	}

	private string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx)
	{
		string pass = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
		FormulasBlock formulas = new FormulasBlock(true);
		formulas.NewHeader(_explanationsResourceProvider.GetString("ConcreteBlockBearingRes"), PrideZa.SteelCommon.Translations.CodeReferences.HK.CrtBlockCompRes);

		// When the result has zero-stress areas, the returned block holds only the header already
		// added and a note that the check was not performed; no equation is shown.
		if (CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
			return CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroEffectiveArea(formulas, _explanationsResourceProvider);

		formulas.NewEquation(@"\sigma_c =", ToStr(ctx.AverageStress, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, pass, "\\omega =", ToStr(ctx.CrtBearingStrength, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr);

		formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false);

		// ω = 0.6·f_cu, with f_cu taken from the result's Fck. For example, f_cu = 30 gives ω =
		// 18.
		string formula = FormulasBlock.GetNewFormula(@"\omega =" + ToStr(0.6, true) + @"\cdot f_{cu}", _explanationsResourceProvider.GetStringLower("Where"));
		string explanation1 = FormulasBlock.GetNewExplanation("f_{cu} =", ToStr(ctx.Fck, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("fcu_HK"));
		string explanation2 = _explanationsResourceProvider.GetString("CrtBearingRes_HK") + FormulasBlock.UlWrapper(formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanation1)));
		formulas.AddNewExplanation("\\omega =", ToStr(ctx.CrtBearingStrength, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, explanation2, true);

		// c = t_p·√(p_yp / (3·ω)). For example, t_p = 20, p_yp = 275 and ω = 18 give √5.09 ≈ 2.26
		// and c ≈ 45. The formula and explanation variables are reused here because the ω
		// explanation has already been added.
		formula = FormulasBlock.GetNewFormula(@"c = t_p \cdot \sqrt{\dfrac{p_{yp}}{" + ToStr(3, false) + @"\cdot \omega}}", _explanationsResourceProvider.GetStringLower("Where"));
		explanation1 = FormulasBlock.GetNewExplanation("t_p =", ToStr(ctx.BasePlateThickness, SyneLin.Connections.Data.ConverterType.Length1_Pls), ThicknessUnitStr, _explanationsResourceProvider.GetString("BasePlateTh"));
		explanation2 = FormulasBlock.GetNewExplanation("p_{yp} =", ToStr(ctx.BasePlateFy, SyneLin.Connections.Data.ConverterType.Stress1), StressUnitStr, _explanationsResourceProvider.GetString("DesignYieldStrengthBasePlate"));
		string explanation3 = _explanationsResourceProvider.GetString("EffectiveAreaOverlap") + FormulasBlock.UlWrapper(formula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanation1 + explanation2)));
		formulas.AddNewExplanation("c =", ToStr(ctx.EffAreaOffset, SyneLin.Connections.Data.ConverterType.Length2), LengthUnitStr, explanation3, true);

		formulas.GetExplanations();
		formulas.NewBlankLine();

		return formulas.GetFormulasBlock();
	}

	public override string GetFormulas(ConnectionBasicTypes.IBaseCheckResData results)
	{
		// A null result and any other result type both throw ArgumentException, since as yields
		// null for both.
		ConcreteBlockCheckResData checkContext = results as ConcreteBlockCheckResData;
		if (checkContext == null)
		{
			throw new ArgumentException($"Expected {nameof(ConcreteBlockCheckResData)}", nameof(results));
		}

		TexGenerator formulas = new TexGenerator();
		formulas.AddCalculationDescription(GetConcreteBlockCompressiveResistanceFormula(checkContext));
		return formulas.GetHtmlContent();
	}
}
