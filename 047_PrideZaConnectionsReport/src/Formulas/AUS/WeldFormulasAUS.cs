/*
 * Renders the weld part of the report from a WeldCheckResData. Butt welds never get a resistance
 * calculation: a butt weld that may fail, or a plain butt weld, each produce a single shared info
 * note and return at once. Any other weld gets an optional fire-design note, then the fillet
 * resistance check of phi v_w against the design force per length. A detailing message follows
 * when detailing failed.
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
    public class WeldFormulasAUS : FormulasGenerator
    {
        #pragma warning disable IDE0052 // Remove unread private members
        private SteelCommon.Translations.Providers.IExplanationsResourceProvider _explanationsResourceProvider;
        #pragma warning restore IDE0052 // Remove unread private members

        public WeldFormulasAUS(SteelCommon.Translations.Providers.IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Fillet weld check. The resistance shown is Rnd as stored; the expression phi · 0.60 ·
        /// f_uw · t_t is printed text only, and its 0.60 takes part in no computation here.
        /// </summary>
        private string GetWeldResistanceFormula(WeldCheckResData ctx)
        {
            // A passing unity value (at most 1.0) shows the resistance '>=' the design force,
            // otherwise '<'. For example, 0.9 prints '>=' and 1.1 prints '<'.
            string overUnit = ctx.UnityCheckWeld <= 1.0
                ? FormulasBlock.GetHTMLRel(">=")
                : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulas = new FormulasBlock(isLatexFormulas: true);
            formulas.NewHeader(_explanationsResourceProvider.GetString("WeldCheck"), CodeReferences.AUS.WeldRes);
            formulas.NewEquation(@"\phi v_w = \phi \cdot" + ToStr(0.60, true) + @"\cdot f_{uw} \cdot t_t =", ToStr(ctx.Rnd, ConverterType.ForcePerLength), ForcePerLengthUnitStr, overUnit, @"v_w^* =", ToStr(ctx.Fn, ConverterType.ForcePerLength), ForcePerLengthUnitStr);
            formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
            formulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiW, ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("phiWresFactor"), isLatex: true);
            formulas.AddNewExplanation(@"f_{uw} =", ToStr(ctx.Fuw, ConverterType.StressUnit), StressUnitStr, _explanationsResourceProvider.GetString("Fuw"), isLatex: true);
            formulas.AddNewExplanation(@"t_t =", ToStr(ctx.Thickness), ThicknessUnitStr, _explanationsResourceProvider.GetString("Th"), isLatex: true);
            formulas.AddNewExplanation(@"v_w^* =", ToStr(ctx.Fn, ConverterType.ForcePerLength), ForcePerLengthUnitStr, _explanationsResourceProvider.GetString("VwUnitForce"), isLatex: true);

            formulas.GetExplanations();

            return formulas.GetFormulasBlock();
        }

        /// <summary>
        /// Only WeldCheckResData is accepted; other types and null throw ArgumentException.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (results is not WeldCheckResData)
                throw new ArgumentException("Expected WeldCheckResData", nameof(results));

            var weldCheck = (WeldCheckResData)results;

            TexGenerator texGenerator = new TexGenerator();

            // This is tested before IsButtWeld, so a weld flagged both ways gets only the may-fail
            // note, and neither butt case reaches the fire note or the detailing message.
            if (weldCheck.IsButtWeldThatMayFail)
            {
                texGenerator.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetButtWeldThatMayFailFormulaInfo(_explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
            }

            if (weldCheck.IsButtWeld)
            {
                texGenerator.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetButtWeldFormulaInfo(_explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
            }

            // The fire note is placed ahead of the resistance check, which is still shown in full.
            if (weldCheck.FireDesign)
            {
                texGenerator.AddCalculationDescription(FormulaHelpers.CommonFormulas.GetFireDesignNoteForWelds(weldCheck, this, _explanationsResourceProvider));
            }

            texGenerator.AddCalculationDescription(GetWeldResistanceFormula(weldCheck));

            // Same rule as for bolts: the message appears only when the status is exactly false
            // and the weld detailing list is non-null.
            if ((weldCheck.IsDetailingStatusOK == false) && (weldCheck.DetailingChecksWeld != null))
            {
                texGenerator.AddCalculationDescription(
                    FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(
                        weldCheck, InitializeDetailingCodeReference(), _explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
