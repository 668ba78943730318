/*
 * Produces the SNiP bolt report section as HTML from a bolt check result. GetFormulas adds the
 * parts in a fixed order: an optional fire design note, then tension and shear. Next comes either
 * the bearing equation or, when bearing spacing checks failed, one entry per failing plate,
 * followed by the tension–shear interaction and finally a detailing message if detailing failed.
 * Each private builder makes its own FormulasBlock and returns its HTML, which is appended to one
 * shared TexGenerator. A list of warnings is gathered last and passed with that generator to
 * InsertFailingInfoBeforeFormulas.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using System.Text;
using CI.Connections.Data.Detailing;
using PrideZa.Connections.Report.FormulaHelpers;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
	/// <summary>
	/// Generates formulas for Bolt SNIP
	/// </summary>
	internal class BoltFormulasSNIP : FormulasGenerator
	{
		/// <summary>
		/// Supplies the localised headers, labels and explanation texts for every section of this
		/// class.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;

		/// <summary>
		/// Used only for the bending warning text in GetFailingInfo.
		/// </summary>
		private IConnectionChecksResourceProvider connectionChecksResourceProvider;

		public BoltFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;

			this.connectionChecksResourceProvider = connectionChecksResourceProvider;
		}

		/// <summary>
		/// Generates formulas.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			// Null input and results of any other check type both give null here and are rejected
			// below.
			BoltCheckResData typedResults = results as BoltCheckResData;
			if (typedResults == null)
			{
				throw new ArgumentException($"Expected {nameof(BoltCheckResData)}", nameof(results));
			}
			TexGenerator formulasRichText = new TexGenerator();
			// The fire design note is added before all equations, and only for fire design
			// results.
			if (typedResults.FireDesign)
			{
				formulasRichText.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForBolts(typedResults, this, explanationsResourceProvider));
			}
			formulasRichText.AddCalculationDescription(GetBoltTensileResistanceFormula(typedResults));
			formulasRichText.AddCalculationDescription(GetBoltShearResistanceFormula(typedResults));

			// A null bearing detailing result counts as passing, so the bearing equation is
			// printed; once any bearing spacing check fails, the failure entries are printed
			// instead, so the report shows one or the other, never both.
			if (typedResults.BearingDetailingErrorsSNIP == null || typedResults.BearingDetailingErrorsSNIP.AreAllDetailingChecksSatisfying())
			{
				formulasRichText.AddCalculationDescription(GetBoltBearingResistanceFormula(typedResults));
			}
			else
			{
				formulasRichText.AddCalculationDescription(this.GetBoltBearingErrorMessages(typedResults));
			}
			formulasRichText.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(typedResults));

			// Both conditions are needed: a failed detailing status without detailing check data
			// produces no message.
			if (!typedResults.IsDetailingStatusOK && typedResults.DetailingChecksBolt != null)
			{
				formulasRichText.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(typedResults, this.InitializeDetailingCodeReference(), this.explanationsResourceProvider));
			}


			// Warnings are collected after all sections exist and handed over with the filled
			// generator; the list is empty when the bolt is not in bending.
			InsertFailingInfoBeforeFormulas(GetFailingInfo(typedResults), formulasRichText);

			return formulasRichText.GetHtmlContent();
		}

		/// <summary>
		/// Returns bolt tensile resistance formula.
		/// </summary>
		/// <param name="ctx">Input parameters.</param>
		/// <returns>HTML string containing bolt tensile resistance formula.</returns>
		private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string boltTensileRelation = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.greaterOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan);
			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("TensionCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BoltTension);
			// The sign follows UnityCheckTension: 0.95 or exactly 1 shows N_bt ≥ N_t, 1.1 shows
			// N_bt < N_t; γ_c is the PhiBoltTensionShear value, which shear and bearing reuse.
			formulasBlock.NewEquation(
				@"N_{bt} = R_{bt} \cdot A_{bn} \cdot \gamma_c =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr,
				boltTensileRelation,
				"N_t =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("R_{bt} =", ToStr(ctx.Rbt_SNIP, ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("Rbt"));
			formulasBlock.AddNewExplanation("A_{bn} =", ToStr(ctx.ConnectorTensileArea, ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("Abn"));
			formulasBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("GammaC"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();

			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Returns bolt shear resistance formula.
		/// </summary>
		/// <param name="ctx">Input parameters.</param>
		/// <returns>HTML string containing bolt shear resistance formula.</returns>
		private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string boltShearRelation = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.greaterOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan);
			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("ShearCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BoltShear);
			// Shear uses the same γ_c (PhiBoltTensionShear) as tension, but its own γ_b
			// (GammaB_ShearSNIP); the sign follows UnityCheckShear in the same way as for tension.
			formulasBlock.NewEquation(
				@"N_{bs} = R_{bs} \cdot A_b \cdot \gamma_b \cdot \gamma_c =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr,
				boltShearRelation,
				"N_s =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("R_{bs} =", ToStr(ctx.Rbs_SNIP, ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("Rbs"));
			formulasBlock.AddNewExplanation("A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("AbGross"));
			formulasBlock.AddNewExplanation(@"\gamma_b =", ToStr(ctx.GammaB_ShearSNIP, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("GammaB"));
			formulasBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("GammaC"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();

			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Returns bolt bearing resistance formula.
		/// </summary>
		/// <param name="ctx">Input parameters.</param>
		/// <returns>HTML string containing bolt bearing resistance formula.</returns>
		private string GetBoltBearingResistanceFormula(BoltCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string boltBearingRelation = ctx.UnityCheckBearing <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.greaterOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan);
			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("BearCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BoltBear);
			// Names the plate that governs bearing; the t printed below is read from the same
			// BearingDecisivePlate, so the note and t always refer to one element.
			formulasBlock.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, this.explanationsResourceProvider));

			// The right side is labelled N_s as in the shear equation, but its value is
			// BoltBearingForce, and the sign follows UnityCheckBearing.
			formulasBlock.NewEquation(
				@"N_{bp} = R_{bp} \cdot d_b \cdot t \cdot \gamma_b \cdot \gamma_c =", ToStr(ctx.BoltBearingResistance, ConverterType.Force), ForceUnitStr,
				boltBearingRelation,
				"N_s =", ToStr(ctx.BoltBearingForce, ConverterType.Force), ForceUnitStr);
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("R_{bp} =", ToStr(ctx.Rbp_SNIP, ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("Rbp"));
			formulasBlock.AddNewExplanation("d_b =", ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), ThicknessUnitStr, this.explanationsResourceProvider.GetString("dBolt"));
			formulasBlock.AddNewExplanation("t =", ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.Thickness), ThicknessUnitStr, this.explanationsResourceProvider.GetString("TearoutPlateThickness"));
			// γ_b here is the bearing-specific GammaB_BearingSNIP, not the shear value.
			formulasBlock.AddNewExplanation(@"\gamma_b =", ToStr(ctx.GammaB_BearingSNIP, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("GammaB"));
			formulasBlock.AddNewExplanation(@"\gamma_c =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Factor), null, this.explanationsResourceProvider.GetString("GammaC"));
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();

			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Returns bolt bearing  error messages.
		/// </summary>
		/// <param name="ctx">Input paraneters</param>
		/// <returns>HTML string containing bearing error messages.</returns>
		private string GetBoltBearingErrorMessages(BoltCheckResData ctx)
		{
			var stringBuilder = new StringBuilder();
			bool first = true;

			// Reached only when BearingDetailingErrorsSNIP is not null and has a failing check, so
			// Results is read without a null test; an empty Results list returns an empty string.
			foreach (var desc in ctx.BearingDetailingErrorsSNIP.Results)
			{
				var formulasBlock = new FormulasBlock(true);

				// The header and the general failure message go only into the first entry's block,
				// so they appear once, above all plate entries.
				if (first)
				{
					formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("BearCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BoltBear);
					formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("BearingCheckFailedMsg"));
					first = false;
				}

				formulasBlock.NewPlainHtml($"{this.explanationsResourceProvider.GetString("Plate")}: {desc.TargetElementName}");

				// Pitch checks are written with s and the spacing description; every other bearing
				// check type is written with a and the edge distance description.
				bool pitchForCurrentDesc = desc.DetailingCheckType == DetailingCheckType.CHECK_BEARING_PITCH_SNIP;
				string measuredValue = pitchForCurrentDesc ? "s" : "a";
				var localisedEdgeOrPitch = pitchForCurrentDesc ? this.explanationsResourceProvider.GetString("bearingSpacing") : this.explanationsResourceProvider.GetString("bearingDist");
				// The left side prints ConstraintValue under the symbol s/d or a/d, the right side
				// the limit from MessageParams[2]; the sign is fixed to "less than" whatever the
				// two values are.
				formulasBlock.NewEquation(
					$"\\frac{{{measuredValue}}}{{d}} = ", ToStr(desc.ConstraintValue, ConverterType.Factor), null, FormulasBlock.GetHTMLRel(ComparisonRelation.lessThan), "r_{limit} =", ToStr(desc.MessageParams[2], ConverterType.Factor));
				
				formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);

				// MessageParams is read by position: 0 is the measured spacing or edge distance, 1
				// the diameter, 2 the ratio limit, so these indices must match how the detailing
				// result fills the array.
				formulasBlock.AddNewExplanation($"{measuredValue} =", ToStr(desc.MessageParams[0], ConverterType.Length), LengthUnitStr, localisedEdgeOrPitch);
				formulasBlock.AddNewExplanation("d =", ToStr(desc.MessageParams[1], ConverterType.Thickness), ThicknessUnitStr, this.explanationsResourceProvider.GetString("bearingDiam"));
				formulasBlock.AddNewExplanation("r_{limit} =", ToStr(desc.MessageParams[2], ConverterType.Factor), null, this.explanationsResourceProvider.GetString("ratioLimit"));

				formulasBlock.NewBlankLine();

				formulasBlock.GetExplanations();

				// Only the entry equal to Results[0] gets a second blank line; later entries end
				// with the single blank line above.
				if (desc.Equals(ctx.BearingDetailingErrorsSNIP.Results[0]))
					formulasBlock.NewBlankLine();

				stringBuilder.Append(formulasBlock.GetFormulasBlock());
			}

			// Entries are joined in Results order into one HTML string.
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns bolt tension/shear interaction resistance formula.
		/// </summary>
		/// <param name="ctx">Input parameters.</param>
		/// <returns>HTML string containing tension/shear interaction resistance formula.</returns>
		private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
		{
			// Create HTML string of equation comparison relation
			string interactionCheckRelation = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel(ComparisonRelation.lessOrEqual) : FormulasBlock.GetHTMLRel(ComparisonRelation.greaterThan);
			// Initialize formulas block
			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("InterCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.BoltInterTensShear);
			// The printed value is the precomputed InteractionTensionShear, not recalculated from
			// the four values listed; for example ratios of 0.6 and 0.8 give √(0.36 + 0.64) = 1.0,
			// which still shows "≤ 1". Unlike the resistance checks, the ratio is compared with 1,
			// so a pass uses ≤ and a failure uses >.
			formulasBlock.NewEquation(
				@"\sqrt{ \left(\frac{N_t}{N_{bt}}\right)^2 + \left(\frac{N_s}{N_{bs}}\right)^2 }=",
				ToStr(ctx.InteractionTensionShear, ConverterType.Factor), null,
				interactionCheckRelation, null, ToStr(1, true));
			formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false);
			formulasBlock.AddNewExplanation("N_t =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("Nt"));
			formulasBlock.AddNewExplanation("N_{bt} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("Nbt"));
			formulasBlock.AddNewExplanation("N_s =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("Ns"));
			formulasBlock.AddNewExplanation("N_{bs} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, this.explanationsResourceProvider.GetString("Nbs"));
			formulasBlock.NewBlankLine();

			formulasBlock.GetExplanations();
			return formulasBlock.GetFormulasBlock();
		}

		/// <summary>
		/// Collects warning texts reported with the bolt formulas; only the bending warning is
		/// produced here.
		/// </summary>
		private List<string> GetFailingInfo(BoltCheckResData ctx)
		{
			List<string> failingInfo = new();

			if (ctx.IsBoltInBending)
			{
				failingInfo.Add(CommonFormulas.GetWarningForBoltsInBending(this.connectionChecksResourceProvider));
			}

			// Empty when IsBoltInBending is false.
			return failingInfo;
		}

	}
}
