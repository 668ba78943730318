/*
 * Turns a bolt check result into an HTML report section that lays out, under Chinese design code
 * references, the formulas and the computed values for the bolt's tension, shear, bearing and
 * combined tension–shear checks. GetFormulas is the only entry point: each private method builds
 * its own FormulasBlock with a header, a main equation, a "Where" line and explanation rows, and
 * returns it as a string. The TexGenerator collects those strings in order. Any failing-info
 * warnings go in ahead of the formulas just before the HTML is returned.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;

namespace PrideZa.Connections.Report.Formulas.CHN
{
	/// <summary>
	/// One instance holds its two resource providers for its lifetime; each GetFormulas call builds
	/// a new generator and blocks, so no state carries over between calls.
	/// </summary>
	internal class BoltFormulasCHN : FormulasGenerator
	{
		/// <summary>
		/// Both providers are stored as given with no null check, so a null here only fails later
		/// when a label or warning is looked up.
		/// </summary>
		public BoltFormulasCHN(IExplanationsResourceProvider explanationsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider)

		{
			this.explanationsProvider = explanationsResourceProvider;
			this.connectionChecksProvider = connectionChecksResourceProvider;
		}

		/// <summary>
		/// Supplies every translated label, explanation and the localized "Where" text used in the
		/// blocks.
		/// </summary>
		private IExplanationsResourceProvider explanationsProvider;
		/// <summary>
		/// Used only to get the bolts-in-bending warning text in GetFailingInfo.
		/// </summary>
		private IConnectionChecksResourceProvider connectionChecksProvider;
		#region API

		/// <summary>
		/// Throws ArgumentException for any result that is not a BoltCheckResData, since every
		/// block below reads bolt-specific fields.
		/// </summary>
		public override string GetFormulas(PrideZa.ConnectionBasicTypes.IBaseCheckResData results)
		{
			if (results is not BoltCheckResData ctx)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			TexGenerator generator = new TexGenerator();

			// The fire design note is added first, so it appears above all the check blocks.
			if (ctx.FireDesign)
			{
				generator.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetFireDesignNoteForBolts(ctx, this, explanationsProvider));
			}

			// The four checks are always added in this fixed order, whether or not each one
			// passes; only the relation sign inside each equation reflects the outcome.
			generator.AddCalculationDescription(this.GetBoltTensileResistanceFormula(ctx));
			generator.AddCalculationDescription(this.GetBoltShearResistanceFormula(ctx));
			generator.AddCalculationDescription(this.GetBoltBearingResistanceFormula(ctx));
			generator.AddCalculationDescription(this.GetInteractionTensionShearResistanceFormula(ctx));
			// The detailing message is added only when detailing failed and bolt detailing data is
			// present. If either condition is missing, the block is skipped rather than called
			// with nothing to report.
			if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
			{
				generator.AddCalculationDescription(FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(ctx, this.InitializeDetailingCodeReference(), this.explanationsProvider));
			}


			// Failing info is built last but inserted before the formulas. An empty list, from a
			// bolt not in bending, adds nothing.
			InsertFailingInfoBeforeFormulas(this.GetFailingInfo(ctx), generator);

			return generator.GetHtmlContent();
		}

		#endregion API

		#region Private Functions

		private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
		{
			#region Variables

			// The sign compares resistance with force. For example, a unity check of 0.8, or
			// exactly 1.0, shows N^b_t ≥ N_t, while 1.2 shows N^b_t < N_t.
			string isCorrect = (ctx.UnityCheckTension <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("TensionCheck"), SteelCommon.Translations.CodeReferences.CHN.BoltTension);
			// The resistance value is shown as given in ctx.BoltTensionResistance. The A_s·f^b_t
			// text is not recomputed here.
			block.NewEquation(@"N^b_t = A_s \cdot f^b_t =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, isCorrect, @"N_t =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);



			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:
			block.AddNewExplanation(@"N_t =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nt"));
			block.AddNewExplanation(@"N^b_t =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Ntb"));

			//Calculating A_s
			string andje = FormulasBlock.GetNewFormula(@"A_s = \frac{\pi \space \cdot \space d_e^2}{4}", this.explanationsProvider.GetStringLower("Where"));
			// The d_e row is built as a nested explanation and wrapped with the A_s formula inside
			// list markup. The A_s row therefore shows its derivation from the effective diameter,
			// and lengths use the thickness unit.
			string indje = FormulasBlock.GetNewExplanation(@"d_e =", ToStr(ctx.ConnectorEffDiameter, ConverterType.Length), this.ThicknessUnitStr, this.explanationsProvider.GetString("de"), useMultiRow: true);
			string withAndje = this.explanationsProvider.GetString("AsBolt") + FormulasBlock.UlWrapper(andje + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(indje)));
			block.AddNewExplanation(@"A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), this.AreaUnitStr, withAndje, true, true);

			block.AddNewExplanation(@"f^b_t =", ToStr(ctx.fbt_CHN, ConverterType.Stress), this.StressUnitStr, this.explanationsProvider.GetString("ftb"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}

		private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
		{
			#region Variables

			// Same pass rule as tension, but driven by UnityCheckShear: values ≤ 1 give "≥",
			// anything above gives "<".
			string isCorrect = (ctx.UnityCheckShear <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("ShearCheck"), SteelCommon.Translations.CodeReferences.CHN.BoltShear);
			// Shear uses the gross area A_g from the nominal diameter d, whereas tension uses A_s
			// from the effective diameter d_e.
			block.NewEquation(@"N^b_v = A_g \cdot f^b_v =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, isCorrect, @"N_v =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);

			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:

			block.AddNewExplanation(@"N_v =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nv"));
			block.AddNewExplanation(@"N^b_v =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nvb"));

			//Calculating A_g

			string andje = FormulasBlock.GetNewFormula(@"A_g = \frac{\pi \space \cdot \space d^2}{4}", this.explanationsProvider.GetStringLower("Where"));
			string indje = FormulasBlock.GetNewExplanation(@"d =", ToStr(ctx.ConnectorDiameter, ConverterType.Length), this.ThicknessUnitStr, this.explanationsProvider.GetString("dNomBolt"), useMultiRow: true);
			string withAndje = this.explanationsProvider.GetString("Ag") + FormulasBlock.UlWrapper(andje + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(indje)));
			block.AddNewExplanation(@"A_g =", ToStr(ctx.ConnectorGrossArea, ConverterType.Area), this.AreaUnitStr, withAndje, true, true);

			block.AddNewExplanation(@"f^b_v =", ToStr(ctx.fbv_CHN, ConverterType.Stress), this.StressUnitStr, this.explanationsProvider.GetString("fvb"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}

		private string GetBoltBearingResistanceFormula(BoltCheckResData ctx)
		{
			#region Variables

			string isCorrect = (ctx.UnityCheckBearing <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("BearCheck"), SteelCommon.Translations.CodeReferences.CHN.BoltBear);

			// Expects ctx.BearingDecisivePlate to be set. Its Name feeds this note and its
			// Thickness feeds the t row below, so the page names the plate that governs bearing.
			block.NewSimpleNote(FormulaHelpers.CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsProvider));
			// The force side reuses the label N_v but shows BoltBearingForce, which is a different
			// value from the shear block's BoltShearForce.
			block.NewEquation(@"N^b_c = d \cdot t \cdot f^b_c =", ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr, isCorrect, @"N_v =", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);


			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:
			block.AddNewExplanation(@"N_v =", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("NvBearing"));
			block.AddNewExplanation(@"N^b_c =", ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nvc"));

			block.AddNewExplanation(@"d =", ToStr(ctx.ConnectorDiameter, ConverterType.Length), this.ThicknessUnitStr, this.explanationsProvider.GetString("dNomBolt"));
			block.AddNewExplanation(@"t =", ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.Length), this.ThicknessUnitStr, this.explanationsProvider.GetString("PlateTh"));
			block.AddNewExplanation(@"f^b_c =", ToStr(ctx.fbc_CHN, ConverterType.Stress), this.StressUnitStr, this.explanationsProvider.GetString("fcb"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}

		private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
		{
			#region Variables

			// Unlike the other checks, the sign is reversed because the value is compared against
			// 1. For example, 0.9 gives "≤ 1" and 1.05 gives "> 1".
			string isCorrect = (ctx.InteractionTensionShear <= 1) ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			#endregion Variables

			FormulasBlock block = new FormulasBlock(true);

			block.NewHeader(this.explanationsProvider.GetString("InterCheck"), SteelCommon.Translations.CodeReferences.CHN.BoltInterTensShear);
			// The ratio has no unit, so the unit slots are null and the right side is the constant
			// 1 rendered as a formula number.
			block.NewEquation(@"\sqrt{ \left(\frac{N_v}{N^b_v}\right)^2 + \left(\frac{N_t}{N^b_t}\right)^2 }=", ToStr(ctx.InteractionTensionShear, ConverterType.Unitless), null, isCorrect, null, ToStr(1d, true), null);


			block.NewPlainHtml(this.explanationsProvider.GetString("Where")); // Where:
			block.AddNewExplanation(@"N_v =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nv"));
			block.AddNewExplanation(@"N_t =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nt"));
			block.AddNewExplanation(@"N^b_v =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Nvb"));
			block.AddNewExplanation(@"N^b_t =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, this.explanationsProvider.GetString("Ntb"));

			block.GetExplanations();
			block.NewBlankLine(1);

			return block.GetFormulasBlock();
		}

		/// <summary>
		/// In CHN formulas there's the assumption that bolt resists in pure tension. Bending formulas are not shown.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			// Returns a new, possibly empty list on each call. Only the bending case currently
			// adds an entry.
			List<string> failingInfo = new List<string>();

			if (ctx.IsBoltInBending)
			{
				failingInfo.Add(FormulaHelpers.CommonFormulas.GetWarningForBoltsInBending(connectionChecksProvider));
			}
			return failingInfo;
		}

		#endregion
	}
}
