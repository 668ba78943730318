/*
 * Turns a plate check result into report HTML listing the strength values used, written as LaTeX
 * equations followed by a translated "where" list that defines each symbol. GetFormulas checks the
 * input type and may first add a high-strength warning. It then adds exactly one block: the
 * elevated-temperature values when the analysis type is fire, otherwise the ambient yield strength
 * block. Every value is read from the result object or derived from it here; nothing is checked,
 * only displayed.
 */
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;


namespace PrideZa.Connections.Report.Formulas.CHN
{
	class PlateFormulasCHN : FormulasGenerator
	{
		/// <summary>
		/// Supplies every translated caption and header; set once in the constructor and shared by
		/// all block builders below.
		/// </summary>
		readonly IExplanationsResourceProvider explanationsResourceProvider;

		public PlateFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}

		public override string GetFormulas(IBaseCheckResData results)
		{
			// A wrong result type and a null argument both make the as-cast yield null, so both
			// end in the ArgumentException.
			PlateCheckResData ctx = results as PlateCheckResData;
			if (ctx == null)
			{
				throw new ArgumentException("Expected PlateCheckResData", nameof(results));
			}

			TexGenerator texFormulaGenerator = new TexGenerator();

			// The warning is added before the strength values so it appears above them in the
			// report.
			if (ctx.IsHSSReduction)
			{
				texFormulaGenerator.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(ctx));
			}

			// Fire and ambient blocks exclude each other, so a fire result never shows the
			// dissipative values.
			if (ctx.IsAnalysisTypeFIR)
			{
				texFormulaGenerator.AddCalculationDescription(GetDesignValuesFormulasForFire(ctx));
			}
			else
			{
				texFormulaGenerator.AddCalculationDescription(GetDesignYieldStrengthFormula(ctx));
			}
			return texFormulaGenerator.GetHtmlContent();
		}


		private string GetDesignYieldStrengthFormula(PlateCheckResData ctx)
		{
			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.DesignValuesUsedInAnalysis)));

			// Dissipative items show the capacity-design strength and its overstrength factor in
			// place of the plain design strength f.
			if (ctx.IsDissipativeItem)
			{
				block.NewEquation(@"\gamma_{ov} f_{y} = ", ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.Stress), StressUnitStr, equality: false);
				// The ratio is only printed, not computed here. For example, η_j = 1.2 and γ_sh =
				// 1.0 give γ_ov = 1.2, and with f_y = 235 the line above reads 282.
				block.NewEquation(@"\gamma_{ov} = \frac {\eta_{j}} {\gamma_{sh}} = ", ToStr(ctx.OverstrengthFactor, ConverterType.Ratio), equality: false);
			}
			else
			{
				block.NewEquation("f = ", ToStr(ctx.MaterialDesignFy, ConverterType.Stress), StressUnitStr, equality: false);
			}

			block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);

			// Repeats the branch taken for the equations, so each symbol printed above is defined
			// below it.
			if (ctx.IsDissipativeItem)
			{
				block.AddNewExplanation(
					expressionLatex:@"f_{y} = ",
					ToStr(ctx.MaterialFy, ConverterType.Stress),
					StressUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.CharacteristicYieldStrength)),
					newLineBefore: false,
					newLineAfter: true,
					endsWithPoint: false);
				block.AddNewExplanation(
					@"\gamma_{ov} = ",
					ToStr(ctx.OverstrengthFactor,ConverterType.Ratio), 
					null,
					explanationsResourceProvider.GetString(nameof(ResStrings.OverstrengthFactor)), 
					newLineBefore: false,
					endsWithPoint: false);
				block.AddNewExplanation(
					@"\eta_{j} = ",
					ToStr(ctx.ConnectionCoefficient_CHN, ConverterType.Ratio),
					null,
					GetExplanationWithCodeReference(explanationsResourceProvider.GetString(nameof(ResStrings.ConnectionCoefficient)), "ConnectionCoefficient", explanationsResourceProvider.GetString(nameof(ResStrings.Table))),
					newLineBefore: false,
					endsWithPoint: false);
				block.AddNewExplanation(
					@"\gamma_{sh} = ",
					ToStr(ctx.StrainHardeningFactor, ConverterType.Ratio),
					null,
					explanationsResourceProvider.GetString(nameof(ResStrings.StrainHardeningFactor)), 
					newLineBefore: false,
					endsWithPoint: false);
			}
			else
			{
				block.AddNewExplanation(
					"f = ", 
					ToStr(ctx.MaterialDesignFy, ConverterType.Stress), 
					StressUnitStr, 
					GetExplanationWithCodeReference(explanationsResourceProvider.GetString(nameof(ResStrings.DesignYieldStrength)), "DesignYieldStrength", explanationsResourceProvider.GetString(nameof(ResStrings.Tables))), 
					newLineBefore: false,
					endsWithPoint: false);
			}

			// Called after the last explanation and before GetFormulasBlock. Its return value is
			// discarded, so only its effect on the block counts.
			block.GetExplanations();

			block.NewBlankLine();

			return block.GetFormulasBlock();
		}

		private string GetDesignValuesFormulasForFire(PlateCheckResData ctx)
		{
			// MaterialFy is printed below as the reduced k_y f_y, so the ambient yield strength is
			// recovered by dividing: 141 with k_y = 0.6 gives 235. A k_y of zero makes this double
			// division infinite or NaN rather than throwing.
			double designYieldStrength20 = ctx.MaterialFy / ctx.ReductionFactorKyTheta;

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.DesignValuesUsedInAnalysis)));

			// The summary shows the reduced yield strength and proportional limit exactly as
			// stored in the result.
			block.NewEquation("f_{y}(T) = ", ToStr(ctx.MaterialDesignFy, ConverterType.Stress), StressUnitStr, equality: false);
			block.NewEquation("f_{p}(T) = ", ToStr(ctx.ProportionalLimit, ConverterType.Stress), StressUnitStr, equality: false);

			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.PropertiesAtElevatedTemperaturesSteel)));

			block.NewEquation("f_{y}(T) = k_{y} f_{y} = ", ToStr(ctx.MaterialFy, ConverterType.Stress), StressUnitStr, equality: false);
			// The proportional limit is rebuilt from k_p and the recovered ambient f_y. With k_p =
			// 0.4 and f_y = 235 it shows 94.
			block.NewEquation("f_{p}(T) = k_{p} f_{y} = ", ToStr(ctx.ReductionFactorKpTheta * designYieldStrength20, ConverterType.Stress), StressUnitStr, equality: false);
			block.NewEquation("E(T) = k_{E} {E} = ", ToStr(ctx.SlopeOfLinearElasticRange, ConverterType.Stress), StressUnitStr, equality: false);
			block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);
			// This f_y is the quotient computed at the top, not a field of the result.
			block.AddNewExplanation("f_{y} = ", ToStr(designYieldStrength20, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString(nameof(ResStrings.CharacteristicYieldStrength)), newLineBefore: false, endsWithPoint: false);
			block.AddNewExplanation("E = ", ToStr(ctx.MaterialModulusOfElasticity, ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString(nameof(ResStrings.ModulusOfElasticity)), newLineBefore: false, endsWithPoint: false);
			block.AddNewExplanation("k_{y} = ", ToStr(ctx.ReductionFactorKyTheta,ConverterType.Ratio), null, explanationsResourceProvider.GetString(nameof(ResStrings.ReductionFactorForYieldStrength)), newLineBefore: false, endsWithPoint: false);
			block.AddNewExplanation("k_{p} = ", ToStr(ctx.ReductionFactorKpTheta, ConverterType.Ratio), null, explanationsResourceProvider.GetString(nameof(ResStrings.ReductionFactorForProportionalLimit)), newLineBefore: false, endsWithPoint: false);
			block.AddNewExplanation("k_{E} = ", ToStr(ctx.ReductionFactorKETheta, ConverterType.Ratio), null, explanationsResourceProvider.GetString(nameof(ResStrings.ReductionFactorForSlopeOfLinearElasticRange)), newLineBefore: false, endsWithPoint: false);

			block.GetExplanations();

			block.NewBlankLine();

			return block.GetFormulasBlock();
		}

		private string GetWarningMessageForHighStrengthHSS(PlateCheckResData ctx)
		{
			CommonFormulasBuilderPlate commonFormulasBuilder = new CommonFormulasBuilderPlate(ctx, this, explanationsResourceProvider);
			return commonFormulasBuilder.GetWarningMessageForHighStrengthHSS();
		}
	}
}
