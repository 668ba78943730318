/*
 * Builds the HTML report section for a concrete block's bearing check under the Chinese code. It
 * shows one of two formulas, chosen by whether the pad is reinforced. Both variants share the same
 * layout: a header with its code reference, an equation comparing bearing resistance F_c with load
 * F_l, and explanation rows. In both, β_l is broken down as √(A_b/A_l). When the helper reports
 * zero-stress areas, either variant stops after the header and returns a note that the check was
 * not performed.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.CHN
{
	internal class ConcreteBlockFormulasCHN : FormulasGenerator
	{
		/// <summary>
		/// Only the explanations provider is needed, since no warnings are produced for concrete
		/// blocks.
		/// </summary>
		public ConcreteBlockFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider)

		{
			this.explanationsProvider = explanationsResourceProvider;
		}

		private IExplanationsResourceProvider explanationsProvider;
		#region API

		/// <summary>
		/// Rejects any result that is not a ConcreteBlockCheckResData with an ArgumentException
		/// before anything is built.
		/// </summary>
		public override string GetFormulas(PrideZa.ConnectionBasicTypes.IBaseCheckResData results)
		{
			if (results is not ConcreteBlockCheckResData ctx)
			{
				throw new ArgumentException("Expected ConcreteBlockCheckResData", nameof(results));
			}

			TexGenerator generator = new TexGenerator();

			// Exactly one of the two variants is added. The other is never built, so its fields
			// are not read.
			generator.AddCalculationDescription(ctx.ReinforcedConcretePad ? this.GetConcreteBlockCompressiveResistanceFormula_ReinforcedConcretePad(ctx) : this.GetConcreteBlockCompressiveResistanceFormula_PlainConcretePad(ctx));

			return generator.GetHtmlContent();
		}

		#endregion API

		#region Private Functions

		private string GetConcreteBlockCompressiveResistanceFormula_ReinforcedConcretePad(ConcreteBlockCheckResData ctx)
		{
			#region Variables

			// For example, a stress unity check of 0.7 shows F_c ≥ F_l, while 1.3 shows F_c < F_l.
			string isCorrect = (ctx.UnityCheckStress <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("ConcreteBlockBearingRes"), SteelCommon.Translations.CodeReferences.CHN.CrtBlockCompResReinforcedPad);

			// The header is already in the block. Returning the note here leaves out the equation
			// and all explanation rows, and the values behind them are never shown.
			if (FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
			{
				return FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(block, explanationsProvider);
			}

			// The factor 1.35 appears only in the displayed formula. The value on the right is
			// ctx.CrtBearingStrength as given, and is not computed from the rows below.
			block.NewEquation(@"F_c =" + ToStr(1.35, true) + @"\cdot \beta_c \cdot \beta_l \cdot f_c \cdot A_{ln} =", ToStr(ctx.CrtBearingStrength, ConverterType.Force), ForceUnitStr, isCorrect, @"F_l =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr);


			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:
			block.AddNewExplanation(@"\beta_c =", ToStr(ctx.BetaC_CHN, ConverterType.Unitless), null, this.explanationsProvider.GetString("BetaC_CHN"));

			//Calculating beta_l
			string andje = FormulasBlock.GetNewFormula(@"\beta_l = \sqrt{\frac{A_b}{A_l}}", this.explanationsProvider.GetStringLower("Where"));
			// A_b is taken from Aeff2 and A_l from Aeff. For example, A_b = 40000 and A_l = 10000
			// give β_l = √4 = 2 in the formula. The row itself shows the stored BetaL_CHN.
			string indje = FormulasBlock.GetNewExplanation(@"A_b =", ToStr(ctx.Aeff2, ConverterType.Area), this.AreaUnitStr, this.explanationsProvider.GetString("Ab_CHN"), useMultiRow: true);
			string indje1 = FormulasBlock.GetNewExplanation(@"A_l =", ToStr(ctx.Aeff, ConverterType.Area), this.AreaUnitStr, this.explanationsProvider.GetString("Al_CHN"), useMultiRow: true);
			string withAndje = this.explanationsProvider.GetString("BetaL_CHN") + FormulasBlock.UlWrapper(andje + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(indje + indje1)));
			// The nested list places the β_l formula and its A_b and A_l rows under the β_l
			// explanation.
			block.AddNewExplanation(@"\beta_l =", ToStr(ctx.BetaL_CHN, ConverterType.Unitless), null, withAndje, true, true);
			block.AddNewExplanation(@"f_c =", ToStr(ctx.Fck, ConverterType.Stress), this.StressUnitStr, this.explanationsProvider.GetString("fc_CHN"));
			// Only the reinforced variant has the net area A_ln, taken from AeffNet. The plain
			// variant multiplies by A_l instead.
			block.AddNewExplanation(@"A_{ln} =", ToStr(ctx.AeffNet, ConverterType.Area), this.AreaUnitStr, this.explanationsProvider.GetString("Aln_CHN"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}

		private string GetConcreteBlockCompressiveResistanceFormula_PlainConcretePad(ConcreteBlockCheckResData ctx)
		{
			#region Variables

			// Uses the same pass rule as the reinforced variant: UnityCheckStress ≤ 1 gives "≥".
			string isCorrect = (ctx.UnityCheckStress <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("ConcreteBlockBearingRes"), SteelCommon.Translations.CodeReferences.CHN.CrtBlockCompResPlainPad);

			if (FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
			{
				return FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(block, explanationsProvider);
			}

			// This variant shows ω·β_l·f_cc·A_l in place of 1.35·β_c·β_l·f_c·A_ln. The strength
			// value still comes from ctx.CrtBearingStrength.
			block.NewEquation(@"F_c = \omega \cdot \beta_l \cdot f_{cc} \cdot A_l =", ToStr(ctx.CrtBearingStrength, ConverterType.Force), ForceUnitStr, isCorrect, @"F_l =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr);

			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:
			// ω comes from OmegaFactor and takes the place of β_c, which this variant does not
			// show.
			block.AddNewExplanation(@"\omega =", ToStr(ctx.OmegaFactor, ConverterType.Unitless), null, this.explanationsProvider.GetString("OmegaFactorCrtPadCHN"));

			//Calculating beta_l
			string andje = FormulasBlock.GetNewFormula(@"\beta_l = \sqrt{\frac{A_b}{A_l}}", this.explanationsProvider.GetStringLower("Where"));
			string indje = FormulasBlock.GetNewExplanation(@"A_b =",ToStr(ctx.Aeff2, ConverterType.Area),this.AreaUnitStr,this.explanationsProvider.GetString("Ab_CHN"), useMultiRow:true);
			string indje1 = FormulasBlock.GetNewExplanation(@"A_l =",ToStr(ctx.Aeff, ConverterType.Area),this.AreaUnitStr,this.explanationsProvider.GetString("Al_CHN"), useMultiRow:true);
			string withAndje = this.explanationsProvider.GetString("BetaL_CHN") + FormulasBlock.UlWrapper(andje + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(indje + indje1)));
			block.AddNewExplanation(@"\beta_l =", ToStr(ctx.BetaL_CHN, ConverterType.Unitless),null , withAndje, true, true);

			// f_cc is taken from FckExt, whereas the reinforced variant shows f_c from Fck.
			block.AddNewExplanation(@"f_{cc} =", ToStr(ctx.FckExt, ConverterType.Stress), this.StressUnitStr, this.explanationsProvider.GetString("fcc_CHN"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}
		#endregion
	}
}
