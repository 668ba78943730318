/*
 * Produces report HTML for a preloaded bolt: a tension check, a shear check and a tension-shear
 * interaction check, always in that order, then a detailing message when detailing fails. Each
 * block builder reads its values from the same bolt result and only formats them. Comparisons
 * decide which relation sign is printed, never the values. The preload P appears either as a table
 * value or as derived from the tension resistance. The tension and shear blocks branch on the same
 * flag, so the two stay consistent.
 */
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;


namespace PrideZa.Connections.Report.Formulas.CHN
{
	class PreBoltFormulasCHN : FormulasGenerator
	{
		/// <summary>
		/// Supplies all translated captions; readonly and shared by every block method.
		/// </summary>
		readonly IExplanationsResourceProvider explanationsResourceProvider;

		public PreBoltFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}

		public override string GetFormulas(IBaseCheckResData results)
		{
			// A null argument and a wrong result type both yield null from the as-cast and end in
			// the ArgumentException.
			BoltCheckResData ctx = results as BoltCheckResData;
			if (ctx == null)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			TexGenerator texFormulaGenerator = new TexGenerator();

			texFormulaGenerator.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx));
			texFormulaGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));
			texFormulaGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(ctx));

			// Detailing text is added only when the status is not OK and detailing checks exist. A
			// failing status with no detailing data adds nothing.
			if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt is not null)
			{
				texFormulaGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(
					ctx,
					InitializeDetailingCodeReference(),
					explanationsResourceProvider));
			}

			return texFormulaGenerator.GetHtmlContent();
		}

		private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
		{
			// Resistance stands on the left of the printed relation. A passing check, such as N_t
			// = 80 against N^b_t = 100 (unity 0.8), prints ≥, and a failing one prints <. A unity
			// of exactly 1 counts as passing.
			string rel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.TensionCheck)), PrideZa.SteelCommon.Translations.CodeReferences.CHN.PreBoltTension);

			// With a table preload the resistance is written as the highlighted factor times P.
			// Otherwise it is written from the tensile area and the bolt tensile strength.
			if (ctx.IsPreloadedForceTableValue)
			{
				// This 0.8 must match the 0.8 in the shear block, which divides N^b_t by it to
				// show P.
				block.NewEquation(
					@"N^b_t =" + ToStr(0.8, colored: true) + @"\cdot P =",
					ToStr(ctx.BoltTensionResistance,ConverterType.Force),
					ForceUnitStr,
					rel,
					@"N_t =",
					ToStr(ctx.BoltTensionForce,ConverterType.Force),
					ForceUnitStr, 
					equality:false);

				block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);
				block.AddNewExplanation("N_t =", ToStr(ctx.BoltTensionForce,ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.Nt)),
					newLineBefore: false,
					endsWithPoint: false);
				block.AddNewExplanation("N^b_t =", ToStr(ctx.BoltTensionResistance,ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.Ntb)),
					newLineBefore: false,
					endsWithPoint: false);
				block.AddNewExplanation("P =", ToStr(ctx.BoltPreloadedForce, ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.PreloadedForceCHN)),
					newLineBefore: false,
					endsWithPoint: false);
			}
			else
			{
				block.NewEquation(
					"N^b_t = A_s \\cdot f^b_t =",
					ToStr(ctx.BoltTensionResistance,ConverterType.Force),
					ForceUnitStr,
					rel,
					"N_t =",
					ToStr(ctx.BoltTensionForce,ConverterType.Force),
					ForceUnitStr, 
					equality: false);

				block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);
				block.AddNewExplanation("N_t =", ToStr(ctx.BoltTensionForce,ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.Nt)),
					newLineBefore: false,
					endsWithPoint: false);
				block.AddNewExplanation("N^b_t =", ToStr(ctx.BoltTensionResistance,ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.Ntb)),
					newLineBefore: false,
					endsWithPoint: false);

				// The helper obtains the effective diameter from the tensile area, so A_s and d_e
				// in the nested explanation come from one source.
				double d = ConnectorCalculatorHelper.GetConnectorDiameterReducedByThread(ctx.ConnectorTensileArea);
				var formulaAs = FormulasBlock.GetNewFormula(
						@"A_s = \frac{\pi \space \cdot \space d_e^2}{4}",
						explanationsResourceProvider.GetStringLower(nameof(ResStrings.Where)));
				var formulaDe = FormulasBlock.GetNewExplanation(
					expressionLatex: @"d_e =",
					ToStr(d,ConverterType.Thickness),
					ThicknessUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.de)),
					beforeText: " ");

				// Nests the area formula, and below it the d_e definition, as lists inside the A_s
				// explanation text.
				string With = explanationsResourceProvider.GetString(nameof(ResStrings.AsBolt)) +
				              FormulasBlock.UlWrapper(formulaAs +
				                                      FormulasBlock.LiWrapper(
					                                      FormulasBlock.UlWrapper(formulaDe)));

				block.AddNewExplanation("A_s =", ToStr(ctx.ConnectorTensileArea,ConverterType.Area),
					AreaUnitStr,
					With);
				block.AddNewExplanation("f^b_t =", ToStr(ctx.fbt_CHN,ConverterType.Stress),
					StressUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.ftb)),
					newLineBefore: false,
					endsWithPoint: false);
			}

			block.GetExplanations();

			block.NewBlankLine();

			return block.GetFormulasBlock();
		}

		private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
		{
			// Same sign rule as tension: resistance on the left, ≥ while the unity check is at
			// most 1.
			string rel = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			FormulasBlock block = new FormulasBlock(true);
			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.ShearCheck)), PrideZa.SteelCommon.Translations.CodeReferences.CHN.PreBoltShear);
			// The resistance is only printed, not computed here. For example, k = 1.0, μ = 0.45
			// and P = 125 give 0.9·1.0·0.45·125 ≈ 50.6.
			block.NewEquation(
				@"N^b_v =" + ToStr(0.9, colored: true) + @"\cdot k \cdot \mu \cdot P =",
				ToStr(ctx.BoltShearResistance,ConverterType.Force),
				ForceUnitStr,
				rel,
				@"N_v =",
				ToStr(ctx.BoltShearForce,ConverterType.Force),
				ForceUnitStr, 
				equality:false);

			block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);
			block.AddNewExplanation("N_v =", ToStr(ctx.BoltShearForce,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Nv)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation("N^b_v =", ToStr(ctx.BoltShearResistance,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Nvb)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation("k =", ToStr(ctx.PreBoltHoleFactor,ConverterType.Ratio),
				null,
				explanationsResourceProvider.GetString(nameof(ResStrings.PreBoltsK_CHN)),
				newLineBefore: false,
				endsWithPoint:false);
			block.AddNewExplanation("\\mu =", ToStr(ctx.SlipResistanceCoeff,ConverterType.Ratio),
				null,
				explanationsResourceProvider.GetString(nameof(ResStrings.SlipCoeffCHN)),
				newLineBefore: false,
				endsWithPoint: false);

			// Uses the same flag as the tension block, so a table preload is listed as a plain
			// value in both.
			if (ctx.IsPreloadedForceTableValue)
			{
				block.AddNewExplanation("P =", ToStr(ctx.BoltPreloadedForce, ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.PreloadedForceCHN)),
					newLineBefore: false,
					endsWithPoint: false);
			}
			else
			{
				// Otherwise P is shown as back-derived from the tension resistance: N^b_t = 100
				// gives P = 125.
				var formula = FormulasBlock.GetNewFormula(@"P = \frac{N^b_t}{" + ToStr(0.8, colored: true) + @"} =",
					explanationsResourceProvider.GetStringLower(nameof(ResStrings.Where)));
				var formulaNtb = FormulasBlock.GetNewExplanation(
					expressionLatex: @"N^b_t =",
					ToStr(ctx.BoltTensionResistance,ConverterType.Force),
					ForceUnitStr,
					explanationsResourceProvider.GetString(nameof(ResStrings.Ntb)),
					beforeText: " ");

				string With =
					explanationsResourceProvider.GetString(nameof(ResStrings.PreloadedForceCHN_NonTableValue)) +
					FormulasBlock.UlWrapper(formula +
					                        FormulasBlock.LiWrapper(
						                        FormulasBlock.UlWrapper(formulaNtb)));

				block.AddNewExplanation("P =", ToStr(ctx.BoltPreloadedForce,ConverterType.Force),
					ForceUnitStr,
					With);
			}

			block.GetExplanations();
			block.NewBlankLine();

			return block.GetFormulasBlock();
		}

		private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
		{
			// Here the utilization is on the left, so a passing check prints ≤, the reverse of the
			// blocks above.
			string rel = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			FormulasBlock block = new FormulasBlock(true);
			block.NewHeader(explanationsResourceProvider.GetString(nameof(ResStrings.InterCheck)), PrideZa.SteelCommon.Translations.CodeReferences.CHN.PreBoltInterTensShear);
			// The sum is read from the result, not recomputed. For example, 30/60 + 40/100 = 0.9
			// prints ≤ 1.
			block.NewEquation(
				@"\frac{N_v}{N^b_v} + \frac{N_t}{N^b_t} =",
				ToStr(ctx.InteractionTensionShear, true),
				null,
				rel,
				null,
				ToStr(1, true),
				null, 
				equality:false);

			// All four forces and resistances are listed again, so this block reads on its own
			// without the two above.
			block.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResStrings.Where)), blank: false);
			block.AddNewExplanation(
				expressionLatex:@"N_v =",
				ToStr(ctx.BoltShearForce,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Nv)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation(
				expressionLatex: @"N_t =",
				ToStr(ctx.BoltTensionForce,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Nt)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation(
				expressionLatex: @"N^b_v =",
				ToStr(ctx.BoltShearResistance,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Nvb)),
				newLineBefore: false,
				endsWithPoint: false);
			block.AddNewExplanation(
				expressionLatex: @"N^b_t =",
				ToStr(ctx.BoltTensionResistance,ConverterType.Force),
				ForceUnitStr,
				explanationsResourceProvider.GetString(nameof(ResStrings.Ntb)),
				newLineBefore: false,
				endsWithPoint: false);

			// Called once all explanations are added and before GetFormulasBlock; its return value
			// is unused.
			block.GetExplanations();

			block.NewBlankLine();

			return block.GetFormulasBlock();
		}
	}
}
