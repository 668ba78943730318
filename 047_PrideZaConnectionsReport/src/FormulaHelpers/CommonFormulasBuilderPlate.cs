/*
 * Builds the report block that explains the yield-strength reduction for a high-strength hollow
 * section. The constructor stores one plate result, the string formatter and the explanation
 * texts. GetWarningMessageForHighStrengthHSS formats the reduction factor, the unreduced yield
 * strength and a fixed limit, then chooses between an information message and an error message.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Text;

namespace PrideZa.Connections.Report.FormulaHelpers
{
    public class CommonFormulasBuilderPlate
    {
        private PlateCheckResData results;
        private IFormulaStringUtil formulasGenerator;
        private IExplanationsResourceProvider explanationsResourceProvider;

        public CommonFormulasBuilderPlate(PlateCheckResData results, IFormulaStringUtil formulasGenerator, IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.results = results;
            this.formulasGenerator = formulasGenerator;
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// All three message templates are formatted before the branch, although each branch uses
        /// only some of them. The code reference, the limit, the unreduced strength and Cf are
        /// filled in as positional arguments.
        /// </summary>
        public string GetWarningMessageForHighStrengthHSS()
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("HollowSectionReduction"));

            string codeReferenceHollowSectionReductionStr = CodeReferencesHelper.GetHollowSectionReduction();
            string cfStr = formulasGenerator.ToStr(results.Cf, ConverterType.Ratio);
            string eps355Str = formulasGenerator.ToStr(results.MaterialFyWithoutReduction, ConverterType.Stress) + " " + formulasGenerator.StressUnitStr;
            // The limit is a fixed value in the same units as MaterialFyWithoutReduction, passed
            // through the stress converter so that it prints in the report's unit.
            string maxReducedToStr = formulasGenerator.ToStr(700000000, ConverterType.Stress) + " " + formulasGenerator.StressUnitStr;

            string messageTemplateExceeds = string.Format(explanationsResourceProvider.GetString("DueToLimitedStrengthAndDuctilityHSSYieldStrengthShouldNotExceed"), codeReferenceHollowSectionReductionStr, maxReducedToStr);
            string messageTemplateReductionFactor = string.Format(explanationsResourceProvider.GetString("YieldStrengthIsReducedByFactor"), eps355Str, cfStr);
            string messageTemplateReduced = string.Format(explanationsResourceProvider.GetString("DueToLimitedStrengthAndDuctilityHSSYieldStrengthIsReducedByFactor"), codeReferenceHollowSectionReductionStr, eps355Str, cfStr);

            StringBuilder customMessageOutput = new StringBuilder();
            double cf = results.Cf;
            // Only a Cf of exactly 0.9, 0.86 or 0.8 is accepted, compared by double equality; any
            // other value throws NotImplementedException before the block is finished. Example: Cf
            // 0.86 with an unreduced yield strength at or below the limit gives an Information
            // line; above the limit it gives an Error line with the limit, the reduction factor
            // and the prohibition sentence.
            if (cf == 0.9 || cf == 0.86 || cf == 0.8)
            {
                if (results.MaterialFyWithoutReduction <= 700000000)
                {
                    customMessageOutput.Append(explanationsResourceProvider.GetString("Information") + ": ");
                    customMessageOutput.Append(messageTemplateReduced);
                }
                else
                {
                    customMessageOutput.Append(explanationsResourceProvider.GetString("Error") + ": ");
                    customMessageOutput.Append(messageTemplateExceeds);
                    customMessageOutput.Append(" " + messageTemplateReductionFactor);
                    customMessageOutput.Append(" " + explanationsResourceProvider.GetString("CodesProhibitVeryHighStrengthSteelForHSS"));
                }
            }
            else
            {
                throw new NotImplementedException();
            }

            // The message is inserted as plain HTML and wrapped in a div element.
            formulasBlock.NewPlainHtml(customMessageOutput.ToString(), false, EquationPart.Both, "div");
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }
    }
}
