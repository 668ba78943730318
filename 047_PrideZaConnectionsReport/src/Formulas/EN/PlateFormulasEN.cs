/*
 * Turns the results of a plate check into HTML formula blocks for the report. GetFormulas is the
 * only entry point. It casts the result to PlateCheckResData and appends up to three sections in a
 * fixed order: first a hollow-section reduction note when IsHSSReduction is set, then either the
 * fire-situation design values (plus the steel heating calculation when temperature data exists)
 * or the ordinary design strength block. Each private builder creates its own FormulasBlock, adds
 * a header, equations, a "where" line and explanations, and returns the rendered string. The
 * builders share no state except the resource provider.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator.FireDesign;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Text;

using Explanations = PrideZa.SteelCommon.Translations.Explanations;
namespace PrideZa.Connections.Report.Formulas.EN
{
	/// <summary>
	/// Provides functionality to generate formulas for plate checks.
	/// </summary>
	public class PlateFormulasEN : FormulasGenerator
	{
		/// <summary>
		/// Source of every localized header and explanation text; it is assigned once in the
		/// constructor and only read afterwards.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;

		public PlateFormulasEN(IExplanationsResourceProvider explanationsResourceProvider)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
		}

		/// <summary>
		/// Shows which design strength the plate check used, choosing one of three cases: for
		/// analysis type HT the ultimate strength divided by gamma_Mu, for dissipative items the
		/// overstrength factor times the yield strength, and otherwise the yield strength divided
		/// by gamma_M0. The printed values are read from the result and not computed here, so the
		/// equation text only labels them. For example, a yield strength of 355 MPa with gamma_M0
		/// of 1.0 shows f_yd = 355 MPa. The three if/else chains test the same flags and must stay
		/// in step, so that each equation is followed by the explanations of its own symbols.
		/// </summary>
		private string GetDesignYieldStrengthFormula(PlateCheckResData plateResults)
		{
			FormulasBlock formula = new(true);
			formula.NewHeader(explanationsResourceProvider.GetString(nameof(ResourceIds.DesignValuesUsedInAnalysis)));

			if (plateResults.IsAnalysisTypeHT)
			{
				formula.NewEquation($@"f_{{yd}} = \frac {{f_{{uk}}}} {{\gamma_{{Mu}}}} = ",
					ToStr(plateResults.MaterialDesignFu, ConverterType.ToStressAnalysis), StressUnitStr);
			}
			else if (plateResults.IsDissipativeItem)
			{
				formula.NewEquation($@"f_{{yd}} = \gamma_{{ov}} f_{{yk}} = ",
					ToStr(plateResults.MaterialFyForCapacityDesign, ConverterType.ToStressAnalysis), StressUnitStr);
			}
			else
			{
				formula.NewEquation($@"f_{{yd}} = \frac {{f_{{yk}}}} {{\gamma_{{M0}}}} = ",
					ToStr(plateResults.MaterialDesignFy, ConverterType.ToStressAnalysis), StressUnitStr);
			}

			formula.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResourceIds.Where)));

			// The characteristic value explained here follows only the HT flag; the dissipative
			// case also uses f_yk, so it shares the else branch.
			if (plateResults.IsAnalysisTypeHT)
			{
				formula.AddNewExplanation($@"f_{{uk}} = ",
					ToStr(plateResults.MaterialFu, ConverterType.ToStressAnalysis), StressUnitStr,
					explanationsResourceProvider.GetString(nameof(ResourceIds.CharacteristicUltimateStrength)));
			}
			else
			{
				formula.AddNewExplanation($@"f_{{yk}} = ",
					ToStr(plateResults.MaterialFy, ConverterType.ToStressAnalysis), StressUnitStr,
					explanationsResourceProvider.GetString(nameof(ResourceIds.CharacteristicYieldStrength)));
			}

			// The factor explanations repeat the three-way choice of the equation above, and each
			// one is tagged with its own code clause.
			if (plateResults.IsAnalysisTypeHT)
			{
				formula.AddNewExplanation($@"\gamma_{{Mu}} = ", ToStr(plateResults.MaterialSafetyFactorHT, ConverterType.ToRatio),
					null,
					GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString(nameof(ResourceIds.PartialSafetyFactorHT)),
						CodeReferenceProvider.GetCommon(ReferenceCommon.EN_1993_Part1_2_ANNEX_Z)));
			}
			else if (plateResults.IsDissipativeItem)
			{
				formula.AddNewExplanation($@"\gamma_{{ov}} = ", ToStr(plateResults.OverstrengthFactor, ConverterType.ToRatio),
					null,
					GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString(nameof(ResourceIds.OverstrengthFactor)),
						CodeReferenceProvider.GetCommon(ReferenceCommon.EN_1998_1_6_3_OverstrengthRatio)));
			}
			else
			{
				formula.AddNewExplanation($@"\gamma_{{M0}} = ", ToStr(plateResults.MaterialSafetyFactor, ConverterType.ToRatio),
					null,
					GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString(nameof(ResourceIds.PartialSafetyFactor)),
						CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_01_1_6_3_2)));
			}

			// Every builder in this file calls this once, after its last explanation and before
			// the blank line and rendering; keep new explanations above it.
			formula.GetExplanations();
			formula.NewBlankLine(1);
			return formula.GetFormulasBlock();
		}

		/// <summary>
		/// The result stores reduced fire values, so the characteristic yield strength is recovered
		/// by dividing the reduced f_y,theta by k_y,theta, and the proportional limit f_p,theta is
		/// rebuilt from that as k_p,theta times f_yk.
		/// </summary>
		private string GetDesignValuesFormulasForFire(PlateCheckResData plateResults)
		{
			// Example: a reduced f_y,theta of 188 MPa with k_y,theta = 0.8 gives f_yk = 235 MPa,
			// and with k_p,theta = 0.6 the proportional limit shown below is 141 MPa.
			double ky_fi = plateResults.MaterialFy / plateResults.ReductionFactorKyTheta;

			FormulasBlock formula = new(true);
			formula.NewHeader(explanationsResourceProvider.GetString(nameof(ResourceIds.DesignValuesUsedInAnalysis)));
			// The first two lines show the design values divided by gamma_M,fi, as stored in the
			// result, before the elevated-temperature properties they come from.
			formula.NewEquation($@"\frac {{f_{{y,\theta}}}} {{\gamma_{{M,fi}}}} = ",
				ToStr(plateResults.MaterialDesignFy, ConverterType.ToStressAnalysis), StressUnitStr);
			formula.NewEquation($@"\frac {{f_{{p,\theta}}}} {{\gamma_{{M,fi}}}} = ",
				ToStr(plateResults.ProportionalLimit, ConverterType.ToStressAnalysis), StressUnitStr);
			formula.NewHeader(explanationsResourceProvider.GetString(nameof(ResourceIds.PropertiesAtElevatedTemperaturesSteel)));
			formula.NewEquation($@"f_{{y,\theta}} = k_{{y,\theta}} f_{{yk}} = ",
					ToStr(plateResults.MaterialFy, ConverterType.ToStressAnalysis), StressUnitStr);
			formula.NewEquation($@"f_{{p,\theta}} = k_{{p,\theta}} f_{{yk}} = ",
					ToStr(plateResults.ReductionFactorKpTheta * ky_fi, ConverterType.ToStressAnalysis), StressUnitStr);
			// E_a,theta is a modulus, so it is shown with the stress unit.
			formula.NewEquation($@"E_{{a,\theta}} = k_{{E,\theta}} {{E}} = ",
					ToStr(plateResults.SlopeOfLinearElasticRange, ConverterType.ToStressAnalysis),StressUnitStr);

			formula.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResourceIds.Where)));

			// f_yk here is the recovered ky_fi value, not a stored field.
			formula.AddNewExplanation($@"f_{{yk}} = ",
				ToStr(ky_fi, ConverterType.ToStressAnalysis), StressUnitStr,
				explanationsResourceProvider.GetString(nameof(ResourceIds.CharacteristicYieldStrength)));

			formula.AddNewExplanation($@"E = ",
				ToStr(plateResults.MaterialModulusOfElasticity, ConverterType.ToStressAnalysis), StressUnitStr,
				explanationsResourceProvider.GetString(nameof(ResourceIds.ModulusOfElasticity)));

			formula.AddNewExplanation($@"k_{{y,\theta}} = ", ToStr(plateResults.ReductionFactorKyTheta, ConverterType.ToRatio),
					null,
					explanationsResourceProvider.GetString(nameof(ResourceIds.ReductionFactorForYieldStrength)));

			formula.AddNewExplanation($@"k_{{p,\theta}} = ", ToStr(plateResults.ReductionFactorKpTheta, ConverterType.ToRatio),
					null,
					explanationsResourceProvider.GetString(nameof(ResourceIds.ReductionFactorForProportionalLimit)));

			formula.AddNewExplanation($@"k_{{E,\theta}} = ", ToStr(plateResults.ReductionFactorKETheta, ConverterType.ToRatio),
					null,
					explanationsResourceProvider.GetString(nameof(ResourceIds.ReductionFactorForSlopeOfLinearElasticRange)));

			formula.AddNewExplanation($@"\gamma_{{M,fi}} = ", ToStr(plateResults.GammaMfi, ConverterType.ToRatio),
					null,
					explanationsResourceProvider.GetString(nameof(ResourceIds.PartialFactorForFireSituation)));

			formula.GetExplanations();
			formula.NewBlankLine(1);
			return formula.GetFormulasBlock();
		}

		/// <summary>
		/// Builds the hollow-section reduction note from the factor Cf, which must equal exactly
		/// 0.9, 0.86 or 0.8; any other value throws NotImplementedException. A value of 0.9 gives
		/// an information line citing EN 1993-1-12. Values of 0.86 and 0.8 give a warning when the
		/// unreduced yield strength is at most 700 MPa, and an error with the prohibition text
		/// above that.
		/// </summary>
		private string GetWarningMessageForHighStrengthHSS(PlateCheckResData plateResults)
		{
			FormulasBlock formula = new(true);
			formula.NewHeader(explanationsResourceProvider.GetString(nameof(ResourceIds.HollowSectionReduction)));

			string ec_EN_1993_1_12 = CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_01_1_12);
			string ec = CodeReferenceProvider.GetCommon(ReferenceCommon.EN_1998_1_6_2_reduction_for_HSS);
			string Cf_str = ToStr(plateResults.Cf, ConverterType.ToRatio);
			string Current_Fy_str = ToStr(plateResults.MaterialFyWithoutReduction, ConverterType.ToStressAnalysis) + " " + StressUnitStr;
			// The two limits are written as 460e6 and 700e6 in base units, so ToStr converts them
			// for display like any other stress.
			string Fy1_str = ToStr(460*1e6, ConverterType.ToStressAnalysis) + " " + StressUnitStr;
			string Fy2_str = ToStr(700*1e6, ConverterType.ToStressAnalysis) + " " + StressUnitStr;

			// s1 and s2 fill one template with different clause references and limits; s4 and s5
			// likewise differ only in the clause they cite.
			string s1 = string.Format(explanationsResourceProvider.GetString(nameof(ResourceIds.HSSYieldStrengthShouldNotExceed)), ec_EN_1993_1_12, Fy1_str);
			string s2 = string.Format(explanationsResourceProvider.GetString(nameof(ResourceIds.HSSYieldStrengthShouldNotExceed)), ec, Fy2_str);
			string s3 = string.Format(explanationsResourceProvider.GetString(nameof(ResourceIds.YieldStrengthIsReducedByFactor)), Current_Fy_str, Cf_str);
			string s4 = string.Format(explanationsResourceProvider.GetString(nameof(ResourceIds.HSSYieldStrengthIsReducedByFactor)), ec_EN_1993_1_12, Current_Fy_str, Cf_str);
			string s5 = string.Format(explanationsResourceProvider.GetString(nameof(ResourceIds.HSSYieldStrengthIsReducedByFactor)), ec, Current_Fy_str, Cf_str);
			
			StringBuilder warningMessage = new StringBuilder();
			switch (plateResults.Cf)
			{
				case 0.9:
					warningMessage.Append(explanationsResourceProvider.GetString(nameof(ResourceIds.Information)) + ": ");
					warningMessage.Append(s4);
					break;
				case 0.86:
				case 0.8:
					// Example: Cf = 0.8 with an unreduced yield strength of 690 MPa gives a
					// warning with the 460 MPa limit and the EN 1998 reduction, while 750 MPa
					// gives an error listing both limits, the applied reduction and the
					// prohibition.
					if(plateResults.MaterialFyWithoutReduction <= 700 * 1e6)
                        {
						warningMessage.Append(explanationsResourceProvider.GetString(nameof(ResourceIds.Warning)) + ": ");
						warningMessage.Append(s1);
						warningMessage.Append(" " + s5);
					}
					else
                    {
						warningMessage.Append(explanationsResourceProvider.GetString(nameof(ResourceIds.Error)) + ": ");
						warningMessage.Append(s1);
						warningMessage.Append(" " + s2);
						warningMessage.Append(" " + s3);
						warningMessage.Append(" " + explanationsResourceProvider.GetString(nameof(ResourceIds.CodesProhibitVeryHighStrengthSteelForHSS)));
					}
					break;
				default:
					throw new NotImplementedException();
			}

			// The message is added as plain HTML inside a div rather than as an equation.
			formula.NewPlainHtml(warningMessage.ToString(), false, EquationPart.Text, "div");
			formula.NewBlankLine(1);
			return formula.GetFormulasBlock();
		}

		/// <summary>
		/// Dispatches on the concrete type of the temperature data. Unprotected steelwork gets the
		/// heating formula, protected steelwork returns an empty string so nothing is added, and
		/// any other type throws InvalidOperationException. The caller checks for null before
		/// calling this.
		/// </summary>
		private string GetFireTemperatureCalculationFormula(PlateCheckResData plateResults)
		{
			if (plateResults.FireTemperatureCalculationData is FireTemperatureCalculationDataENUnprotected)
			{
				return GetFireTemperatureCalculationFormulaENUnprotected(plateResults);
			}
			else if (plateResults.FireTemperatureCalculationData is FireTemperatureCalculationDataENProtected)
			{
				return string.Empty;
			}

			throw new InvalidOperationException();
		}

		/// <summary>
		/// Throws ArgumentException when given anything other than PlateCheckResData.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			if (results is not PlateCheckResData plateResults)
			{
				throw new ArgumentException("Expected PlateCheckResData", nameof(results));
			}

			TexGenerator sb = new TexGenerator();

			// The formula for equivalent yield stress for high-strength hollow sections should be displayed first
			if (plateResults.IsHSSReduction)
			{
				sb.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(plateResults));
			}

            // A fire analysis replaces the ordinary design strength block, so the two are never
            // both shown.
            if (plateResults.IsAnalysisTypeFIR)
            {
				sb.AddCalculationDescription(GetDesignValuesFormulasForFire(plateResults));
				// Without temperature data, only the fire design values appear.
				if (plateResults.FireTemperatureCalculationData is not null)
				{
					sb.AddCalculationDescription(GetFireTemperatureCalculationFormula(plateResults));
				}
			}
			else
            {
				sb.AddCalculationDescription(GetDesignYieldStrengthFormula(plateResults));
			}

			return sb.GetHtmlContent();
		}

		/// <summary>
		/// Shows the incremental steel heating method for unprotected members. Only the final
		/// temperature is printed as a number; the per-step increment, the specific heat and the
		/// net heat flux are listed without values because they change at every time step. Returns
		/// an empty string if the data is not the unprotected type, which the dispatcher already
		/// rules out.
		/// </summary>
		private string GetFireTemperatureCalculationFormulaENUnprotected(PlateCheckResData results)
		{
			FireTemperatureCalculationDataENUnprotected firCalculationData = results.FireTemperatureCalculationData as FireTemperatureCalculationDataENUnprotected;
			if (firCalculationData is null)
			{
				return string.Empty;
			}

			string title = explanationsResourceProvider.GetString(nameof(ResourceIds.SteelTemperature))
				+ " - "
				+ explanationsResourceProvider.GetString(nameof(ResourceIds.UnprotectedInternalSteelwork));
			string references = CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_2_83_A);

			FormulasBlock formula = new(true);
			formula.NewHeader(title, references);

			formula.NewEquation($@"\theta_{{a}} = \theta_{{a,init}} + \sum \Delta \theta_{{a,t}} = ", ToStr(firCalculationData.FireTemperature, ConverterType.ToTemperature),
				TemperatureUnitStr);
			formula.NewEquation($@"\Delta \theta_{{a,t}} = k_{{sh}} \frac {{ A_{{m}} / V }} {{ c_{{a}} \rho_{{a}} }} h_{{net}} \Delta t", string.Empty, string.Empty);

			formula.NewPlainHtml(Explanations.Explanations.Where);
			formula.AddNewExplanation($@"\theta_{{a,init}} = ", ToStr(firCalculationData.InitTemperature, ConverterType.ToTemperature),
				TemperatureUnitStr,
				explanationsResourceProvider.GetString(nameof(ResourceIds.InitialTemperature)));
			formula.AddNewExplanation($@"\Delta \theta_{{a,t}}", string.Empty,
				null,
				explanationsResourceProvider.GetString(nameof(ResourceIds.IncreaseOfTemperature))
				+ " "
				+ GetNoteVariesInTime(explanationsResourceProvider));
			formula.AddNewExplanation($@"k_{{sh}} = ", ToStr(firCalculationData.ShadowEffectCorrectionFactor, ConverterType.ToRatio),
				null,
				explanationsResourceProvider.GetString(nameof(ResourceIds.CorrectionFactorShadowEffect)));
			// The section factor has the dimension of one over length, so its unit is built as 1
			// over the geometry length unit.
			formula.AddNewExplanation($@"A_{{m}} / V = ", ToStr(firCalculationData.SectionFactor, ConverterType.ToSectionFactor), "1/" + GeometryLengthUnitStr,
				explanationsResourceProvider.GetString(nameof(ResourceIds.SectionFactorUnprotectedSteel)));
			formula.AddNewExplanation($@"c_{{a}}", string.Empty,
				null,
				explanationsResourceProvider.GetString(nameof(ResourceIds.SpecificHeatOfSteel))
				+ " "
				+ GetNoteVariesInTime(explanationsResourceProvider));
			formula.AddNewExplanation($@"\rho_{{a}} = ", ToStr(firCalculationData.UnitMass, ConverterType.MassToVolume), MassToVolumeUnitStr,
				Explanations.Explanations.UnitMass);
			formula.AddNewExplanation($@"h_{{net}}", string.Empty,
				null,
				explanationsResourceProvider.GetString(nameof(ResourceIds.NetHeatFluxPerUnitAreaDesignValue))
				+ " "
				+ GetNoteVariesInTime(explanationsResourceProvider));
			formula.AddNewExplanation($@"\Delta t = ", ToStr(firCalculationData.TimeInterval, ConverterType.ToTime), ShortTimeUnitStr,
				explanationsResourceProvider.GetString(nameof(ResourceIds.TimeInterval)));
			formula.GetExplanations();
			formula.NewBlankLine(1);

			return formula.GetFormulasBlock();
		}

		/// <summary>
		/// Wraps the localized "varies in time" text in parentheses so it can be appended to an
		/// explanation.
		/// </summary>
		private static string GetNoteVariesInTime(IExplanationsResourceProvider explanationsResourceProvider)
		{
			return "(" + explanationsResourceProvider.GetString(nameof(ResourceIds.VariesInTime)) + ")";
		}
	}
}
