/*
 * Builds the HTML report section for a base plate shear check. GetFormulas checks that the result
 * is a BasePlateShearCheckResData, passes it to GetBasePlateShearResistanceFormula, and wraps the
 * single returned block in a TexGenerator. The block shows the resistance equation V_r = φ_c·μ·C
 * against the acting shear V. A "where" list follows for the resistance factor, the friction
 * coefficient and the compressive force, with every label fetched by key from the explanations
 * provider given to the constructor.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.CAN;

public class BasePlateShearFormulasCAN : FormulasGenerator
{
	private IExplanationsResourceProvider explanationsProvider;

	public BasePlateShearFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider)
	{
		explanationsProvider = explanationsResourceProvider;
	}

	private string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx)
	{
		// The relation sign comes from the unity check: at or below 1.0 the block shows V_r >= V,
		// and above it V_r < V. A NaN unity check also fails the <= test and so shows "<".
		string HTMLRel = ((!(ctx.UnityCheck <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("BaseShearCheck"), null);
		formulasBlock.NewEquation("V_r = \\phi_c \\cdot \\mu \\cdot C =", ToStr(ctx.Vr), ForceUnitStr, HTMLRel, "V =", ToStr(ctx.V), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("\\phi_c =", ToStr(ctx.PhiC, ConverterType.Percent), null, explanationsProvider.GetString("PhiC"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("\\mu =", ToStr(ctx.FrictionCoefficient, ConverterType.Percent), null, explanationsProvider.GetString("FrictionCoeff"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("C =", ToStr(ctx.CompForce), ForceUnitStr, explanationsProvider.GetString("CompressiveForce"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	public override string GetFormulas(IBaseCheckResData results)
	{
		if (!(results is BasePlateShearCheckResData))
		{
			throw new ArgumentException("Expected BasePlateShearCheckResData", "results");
		}
		BasePlateShearCheckResData ctx = (BasePlateShearCheckResData)results;
		TexGenerator texGenerator = new TexGenerator();
		texGenerator.AddCalculationDescription(GetBasePlateShearResistanceFormula(ctx));
		return texGenerator.GetHtmlContent();
	}
}
