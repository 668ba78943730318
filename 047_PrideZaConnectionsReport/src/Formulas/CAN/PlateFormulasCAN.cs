/*
 * Turns a plate check result into report HTML that shows the design yield strength used in the
 * analysis. GetFormulas casts the result to PlateCheckResData. It may first add a hollow-section
 * strength warning or error, then adds exactly one design-values block: the elevated-temperature
 * set for fire analysis, or the ambient set otherwise. Each private builder fills its own
 * FormulasBlock with a header, equations and a "where" list of symbol explanations, and returns it
 * as a string. The blocks share no state beyond the injected translation provider.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Linq;
using System.Text;

using Translations = PrideZa.SteelCommon.Translations;
namespace PrideZa.Connections.Report.Formulas.CAN
{
    public class PlateFormulasCAN : FormulasGenerator
    {
        /// <summary>
        /// Source of the translated text for every header, label and message; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private IExplanationsResourceProvider explanationsProvider;

        public PlateFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider)
        {
            explanationsProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Builds the ambient design strength block. Dissipative items show the overstrength-scaled
        /// strength R_y F_y for capacity design, and all other items show the resistance-factored
        /// φF_y. The "where" list explains only the factor that was actually used.
        /// </summary>
        private string GetDesignYieldStrengthFormula(PlateCheckResData ctx)
        {
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.DesignValuesUsedInAnalysis)));
            if (ctx.IsDissipativeItem)
            {
                output.NewEquation("R_{y} F_{y} = ", this.ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.MPa), StressUnitStr);
            }
            else
            {
                output.NewEquation("\\phi F_{y} = ", this.ToStr(ctx.MaterialDesignFy, ConverterType.MPa), StressUnitStr);
            }

            output.NewPlainHtml(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Where)));
            output.AddNewExplanation("F_{y} = ", this.ToStr(ctx.MaterialFy, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.CharacteristicYieldStrength)));
            // Must follow the same branch as the equation above, so the listed factor matches the
            // one in the displayed product.
            if (ctx.IsDissipativeItem)
            {
                output.AddNewExplanation("R_{y} = ", this.ToStr(ctx.OverstrengthFactor, ConverterType.Simple), null, this.GetExplanationSupplementedByCodeReference(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.OverstrengthFactor)), CodeReferenceProvider.GetSteel(ReferenceSteel._368_OverstrengthFactor)));
            }
            else
            {
                output.AddNewExplanation("\\phi = ", this.ToStr(ctx.MaterialSafetyFactor, ConverterType.Simple), null, this.GetExplanationSupplementedByCodeReference(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ResistanceFactorForSteelMaterial)), CodeReferenceProvider.GetSteel(ReferenceSteel._11_ResistanceFactor)));
            }

            output.GetExplanations();
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the fire-analysis block. It shows the factored elevated-temperature yield
        /// strength and proportional limit, then how each temperature property comes from its
        /// ambient value through a reduction factor.
        /// </summary>
        private string GetDesignValuesFormulasForFire(PlateCheckResData ctx)
        {
            // ctx.MaterialFy already holds the reduced yield strength here, so dividing by k_y
            // recovers the ambient F_y; for example, 175 MPa with k_y = 0.5 gives 350 MPa.
            double materialFy = ctx.MaterialFy / ctx.ReductionFactorKyTheta;
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.DesignValuesUsedInAnalysis)));
            output.NewEquation("\\phi F_{ym} = ", this.ToStr(ctx.MaterialDesignFy, ConverterType.MPa), StressUnitStr);
            output.NewEquation("\\phi F_{pm} = ", this.ToStr(ctx.ProportionalLimit, ConverterType.MPa), StressUnitStr);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.PropertiesAtElevatedTemperaturesSteel)));
            // The reduced value from the result is shown directly as F_ym, while F_pm below is
            // recomputed from the recovered ambient F_y; for example, k_p = 0.4 times 350 MPa
            // gives 140 MPa.
            output.NewEquation("F_{ym} = k_{y} F_{y} = ", this.ToStr(ctx.MaterialFy, ConverterType.MPa), StressUnitStr);
            output.NewEquation("F_{pm} = k_{p} F_{y} = ", this.ToStr(ctx.ReductionFactorKpTheta * materialFy, ConverterType.MPa), StressUnitStr);
            output.NewEquation("E_{m} = k_{E} {E} = ", this.ToStr(ctx.SlopeOfLinearElasticRange, ConverterType.MPa), StressUnitStr);
            output.NewPlainHtml(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Where)));
            // Lists the recovered ambient strength rather than ctx.MaterialFy, so the explained
            // F_y matches the one multiplied by k_y and k_p above.
            output.AddNewExplanation("F_{y} = ", this.ToStr(materialFy, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.CharacteristicYieldStrength)));
            output.AddNewExplanation("E = ", this.ToStr(ctx.MaterialModulusOfElasticity, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ModulusOfElasticity)));
            output.AddNewExplanation("k_{y} = ", this.ToStr(ctx.ReductionFactorKyTheta, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ReductionFactorForYieldStrength)));
            output.AddNewExplanation("k_{p} = ", this.ToStr(ctx.ReductionFactorKpTheta, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ReductionFactorForProportionalLimit)));
            output.AddNewExplanation("k_{E} = ", this.ToStr(ctx.ReductionFactorKETheta, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ReductionFactorForSlopeOfLinearElasticRange)));
            output.AddNewExplanation("\\phi = ", this.ToStr(ctx.MaterialSafetyFactor, ConverterType.Simple), null, this.GetExplanationSupplementedByCodeReference(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ResistanceFactorForSteelMaterial)), CodeReferenceProvider.GetSteel(ReferenceSteel._11_ResistanceFactor)));
            output.GetExplanations();
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the message shown when a hollow-section yield strength reduction was applied,
        /// combining translated templates with code references and the strength limits.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(PlateCheckResData ctx)
        {
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.HollowSectionReduction)));

            string hssYieldStrengthLimit = this.CodeReferenceProvider.GetCommon(ReferenceCommon.NnnN_NnnnN_HollowSectionYieldStrengthMaterialPrescriptiveAmericanaStandard);
            string yieldingOfPlateLimit = this.CodeReferenceProvider.GetCommon(ReferenceCommon.NnnN_NnnnN_PlateYieldStrengthMaterialPrescriptiveAmericanaStandard);
            // Cf is the factor the message reports as reducing the yield strength; it is formatted
            // as text here and read again as a number at the comparison below.
            string unityCheckPlate = ToStr(ctx.Cf, ConverterType.Simple);
            string fyHssTxt = ToStr(ctx.MaterialFyWithoutReduction, ConverterType.MPa) + " " + StressUnitStr;
            string yieldHSSLimitsTxt = ToStr(3.5852737856e+08, ConverterType.MPa) + " " + StressUnitStr;
            string hssLimitTxt = ToStr(7e+08, ConverterType.MPa) + " " + StressUnitStr;
            // All four messages are formatted up front, although each branch below uses only some
            // of them.
            string onlyMaterialsMessage = string.Format(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.OnlyMaterialsWithYieldStrengthBelowLimitArePermitted)), yieldingOfPlateLimit, yieldHSSLimitsTxt);
            string hssYieldStrengthShouldNotExceedMessage = string.Format(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.HSSYieldStrengthShouldNotExceed)), hssYieldStrengthLimit, hssLimitTxt);
            string yieldStrengthIsReducedMessage = string.Format(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.YieldStrengthIsReducedByFactor)), fyHssTxt, unityCheckPlate);
            string hssYieldStrengthIsReducedMessage = string.Format(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.HSSYieldStrengthIsReducedByFactor)), hssYieldStrengthLimit, fyHssTxt, unityCheckPlate);

            StringBuilder messageBuilder = new StringBuilder();
            var unitCheckPlate = ctx.Cf;
            if (unitCheckPlate == 0.9 || unitCheckPlate == 0.86 || unitCheckPlate == 0.8)
            {
                // A strength at or below the same limit shown in hssLimitTxt gives a warning that
                // the reduced strength is used. Above it, the text is marked as an error and adds
                // that the limit is exceeded and that very high strength steel is prohibited for
                // hollow sections.
                if (ctx.MaterialFyWithoutReduction <= 7e+08)
                {
                    // Warning
                    messageBuilder.Append(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Warning)) + ": ");
                    messageBuilder.Append(onlyMaterialsMessage);
                    messageBuilder.Append(" " + hssYieldStrengthIsReducedMessage);
                }
                else
                {
                    // Error
                    messageBuilder.Append(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Error)) + ": ");
                    messageBuilder.Append(onlyMaterialsMessage);
                    messageBuilder.Append(" " + hssYieldStrengthShouldNotExceedMessage);
                    messageBuilder.Append(" " + yieldStrengthIsReducedMessage);
                    messageBuilder.Append(" " + explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.CodesProhibitVeryHighStrengthSteelForHSS)));
                }
            }
            else
            {
                throw new NotImplementedException();
            }

            // The combined message is emitted as one plain HTML div rather than as equations.
            output.NewPlainHtml(messageBuilder.ToString(), false, EquationPart.Left, "div");
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        /// <summary>
        /// Returns formulas for the plate check
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // Only plate results are accepted; any other result type fails at once with
            // ArgumentException, before any output is built.
            if (!(results is PlateCheckResData ctx))
            {
                throw new ArgumentException("Expected PlateCheckResData", nameof(results));
            }

            TexGenerator builderHTML = new TexGenerator();

            // The hollow-section message is added first so it appears above the design values in
            // the report.
            if (ctx.IsHSSReduction)
            {
                builderHTML.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(ctx));
            }

            // Exactly one design-values block is added: the fire variant or the ambient one, never
            // both.
            if (ctx.IsAnalysisTypeFIR)
            {
                builderHTML.AddCalculationDescription(GetDesignValuesFormulasForFire(ctx));
            }
            else
            {
                builderHTML.AddCalculationDescription(GetDesignYieldStrengthFormula(ctx));
            }

            return builderHTML.GetHtmlContent();
        }
    }
}
