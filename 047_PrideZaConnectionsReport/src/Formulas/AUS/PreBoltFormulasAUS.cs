/*
 * Renders the preloaded-bolt part of the report from a BoltCheckResData. The first block is a slip
 * check comparing slip resistance with design shear. The second is a linear interaction check of
 * the shear and tension ratios against 1.00, followed by a detailing message when detailing
 * failed. Every number shown is read from the result object and only formatted here; the pass or
 * fail relation symbol is chosen from the stored unity or interaction value.
 */
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.ConnectionBasicTypes;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.AUS
{
    public class PreBoltFormulasAUS : FormulasGenerator
    {
        #pragma warning disable IDE0052 // Remove unread private members
        private SteelCommon.Translations.Providers.IExplanationsResourceProvider _explanationsResourceProvider;
        #pragma warning restore IDE0052 // Remove unread private members

        public PreBoltFormulasAUS(SteelCommon.Translations.Providers.IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Slip check block: phi V_sf is shown as phi · mu · N_ti · k_h, and its factors are listed
        /// beneath with the values the result object stores.
        /// </summary>
        private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            // The relation sits between the resistance on the left and the design force on the
            // right, so a passing check shows '>='. Example: UnityCheckShear 0.8 prints phi V_sf
            // >= V_sf*, while 1.2 prints '<'; exactly 1.0 counts as passing.
            string overUnit = ctx.UnityCheckShear <= 1.0
                ? FormulasBlock.GetHTMLRel(">=")
                : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulas = new FormulasBlock(isLatexFormulas: true);
            formulas.NewHeader(_explanationsResourceProvider.GetString("SlipCheck"), CodeReferences.AUS.PreBoltShear);
            formulas.NewEquation(@"\phi V_{sf} = \phi \cdot \mu \cdot N_{ti} \cdot k_h =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, overUnit, @"V_{sf}^* =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr);
            formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
            formulas.AddNewExplanation(@"\mu =", ToStr(ctx.SlipCoeff, ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("mi"), isLatex: true);
            formulas.AddNewExplanation(@"N_{ti} =", ToStr(ctx.Nti, ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("Nti"), isLatex: true);
            formulas.AddNewExplanation(@"k_h =", ToStr(ctx.CoeffKh, ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("Kh"), isLatex: true);
            formulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiBoltTensionShear, ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("PhiTS"), isLatex: true);

            formulas.GetExplanations();
            formulas.NewBlankLine();

            return formulas.GetFormulasBlock();
        }

        private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
        {
            // Here the computed ratio is on the left and the limit on the right, so the symbols
            // are reversed from the slip check: 0.75 prints '<=' and 1.05 prints '>'.
            string overUnit = ctx.InteractionTensionShear <= 1.0
                ? FormulasBlock.GetHTMLRel("<=")
                : FormulasBlock.GetHTMLRel(">");

            FormulasBlock formulas = new FormulasBlock(isLatexFormulas: true);
            formulas.NewHeader(_explanationsResourceProvider.GetString("InterCheck"), CodeReferences.AUS.PreBoltTension);
            // Units and the right-hand label are null because both sides are plain numbers; the
            // limit 1.00 goes through ToStr like the other values.
            formulas.NewEquation(@"\left(\frac{V_{sf}^*}{\phi V_{sf}}\right) + \left(\frac{N_{tf}^*}{\phi N_{tf}}\right) =", ToStr(ctx.InteractionTensionShear, ConverterType.GeneralNumberWithPrecision), null, overUnit, null, ToStr(1.00, true), null);
            formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
            formulas.AddNewExplanation(@"V_{sf}^* =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("ShearForceDesigned"), isLatex: true);
            formulas.AddNewExplanation(@"\phi V_{sf} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("Vsf"), isLatex: true);
            formulas.AddNewExplanation(@"N_{tf}^* =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("Nf_AUS"), isLatex: true);
            // The tension capacity is presented as equal to N_ti, so this line reuses the same Nti
            // value printed in the slip check.
            formulas.AddNewExplanation(@"N_{tf} = N_{ti} =", ToStr(ctx.Nti, ConverterType.Force), ForceUnitStr, _explanationsResourceProvider.GetString("Ntf"), isLatex: true);
            formulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiBoltTensionShear, ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("PhiTS"), isLatex: true);

            formulas.GetExplanations();
            formulas.NewBlankLine();

            return formulas.GetFormulasBlock();
        }

        /// <summary>
        /// Accepts only BoltCheckResData; any other type, or null, throws ArgumentException. The
        /// slip and interaction blocks are always added, in that order.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (results is not BoltCheckResData)
                throw new ArgumentException("Expected BoltCheckResData", nameof(results));

            var boltCheck = (BoltCheckResData)results;

            TexGenerator texGenerator = new TexGenerator();
            texGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(boltCheck));
            texGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(boltCheck));

            // A detailing message is added only when the status is exactly false and a detailing
            // list exists; a failed status without detailing data adds nothing.
            if ((boltCheck.IsDetailingStatusOK == false) && (boltCheck.DetailingChecksBolt != null))
            {
                texGenerator.AddCalculationDescription(
                    FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(
                        boltCheck, InitializeDetailingCodeReference(), _explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
