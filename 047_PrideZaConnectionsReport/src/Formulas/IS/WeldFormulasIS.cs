/*
 * Turns the check results of one weld into an HTML report fragment. Butt welds get only a fixed
 * explanatory note, and the method returns immediately. Other welds get an optional fire design
 * note, then the equivalent stress check against the weld design strength, then a detailing
 * message when detailing failed.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Text;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.IS
{
    public class WeldFormulasIS : PrideZa.Connections.PresentationLogic.Formulas.FormulasGenerator
    {
        /// <summary>
        /// Supplies all localized text for the weld report; it is assigned in the constructor and
        /// only read afterwards.
        /// </summary>
        private IExplanationsResourceProvider abd;

        public WeldFormulasIS(IExplanationsResourceProvider explanationsResourceProvider)
        {
            abd = explanationsResourceProvider;
        }

        /// <summary>
        /// Throws ArgumentException unless the results are WeldCheckResData, which also covers a
        /// null argument.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (!(results is WeldCheckResData weldCheckResData))
            {
                throw new System.ArgumentException("Expected WeldCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();
            // The may-fail butt weld case is tested first, so a weld flagged both ways gets only
            // this note and never the plain butt weld note.
            if (weldCheckResData.IsButtWeldThatMayFail)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(abd));
                return texGenerator.GetHtmlContent();
            }
            // Butt welds return here, so they never reach the fire note, the stress check or the
            // detailing message.
            if (weldCheckResData.IsButtWeld)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(abd));
                return texGenerator.GetHtmlContent();
            }

            // The fire design note is placed before the resistance check so it appears above it in
            // the report.
            if (weldCheckResData.FireDesign)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForWelds(weldCheckResData, this, abd));
            }

            texGenerator.AddCalculationDescription(GetWeldResistanceFormula(weldCheckResData));

            // The detailing message is appended only when detailing failed and the weld detailing
            // checks are present.
            if (!weldCheckResData.IsDetailingStatusOK && weldCheckResData.DetailingChecksWeld != null)
            {
                texGenerator.AddCalculationDescription(
                    DetailingMessageFactory.GenerateDetailingMessage(
                        weldCheckResData,
                        InitializeDetailingCodeReference(),
                        abd));
            }

            return texGenerator.GetHtmlContent();
        }

        /// <summary>
        /// Builds one block comparing the equivalent stress with the design strength, followed by
        /// the symbol definitions.
        /// </summary>
        private string GetWeldResistanceFormula(WeldCheckResData ctx)
        {
            // A UnityCheckWeld of 1 or less shows "<=", for example 0.9 gives f_e <= f_wd, and
            // anything above 1 shows ">".
            var HTMLRel = (ctx.UnityCheckWeld <= 1)
                    ? FormulasBlock.GetHTMLRel("<=")
                    : FormulasBlock.GetHTMLRel(">");

            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(abd.GetString("WeldCheck"), CodeReferences.IS.WeldRes);
            // The equivalent stress is read from ctx.Fn and the design strength from ctx.Rnd. The
            // displayed formula is a caption and is not evaluated here.
            fb.NewEquation(
                "f_e = \\sqrt{ f_a^2 + 3 \\cdot q^2 } =",
                ToStr(ctx.Fn, ConverterType.Stress), StressUnitStr,
                HTMLRel,
                "f_{wd} =",
                ToStr(ctx.Rnd, ConverterType.Stress), StressUnitStr,
                false);
            fb.NewPlainHtml(abd.GetString("Where"));
            fb.AddNewExplanation("f_e =", ToStr(ctx.Fn, ConverterType.Stress), StressUnitStr, abd.GetString("EqStressWeld"));
            fb.AddNewExplanation("f_a =", ToStr(ctx.SigmaPerpendicular, ConverterType.Stress), StressUnitStr, abd.GetString("NormalStressWeld_IS"));
            fb.AddNewExplanation("q =", ToStr(ctx.Taux, ConverterType.Stress), StressUnitStr, abd.GetString("ShearStressWeld_IS"));


            // The f_wd derivation is nested under its explanation: the formula first, then an
            // inner list defining f_u and γmw.
            string formulaMb = FormulasBlock.GetNewFormula("f_{wd} = \\dfrac{f_u}{\\sqrt{3} \\cdot \\gamma_{mw}}", abd.GetStringLower("Where"));
            string formulafy = FormulasBlock.GetNewExplanation("f_u =", ToStr(ctx.WeldResistance, ConverterType.Stress), StressUnitStr, abd.GetString("WeldOrBaseMetalStress_IS"), null, " ");
            string formulaGamma = FormulasBlock.GetNewExplanation("\\gamma_{mw} = ", ToStr(ctx.GammaMw_IS), null, abd.GetString("PartSafetyFactorWelds"), null, " ");
            string formulawd =
                abd.GetString("DesignStressFilletWeld") +
                FormulasBlock.UlWrapper(
                    formulaMb +
                    FormulasBlock.LiWrapper(
                        FormulasBlock.UlWrapper(
                            formulafy +
                            formulaGamma)
                    )
                );
            // The printed f_wd is ctx.Rnd, the same value that appears in the equation above.
            fb.AddNewExplanation("f_{wd} =", ToStr(ctx.Rnd, ConverterType.Stress), StressUnitStr, formulawd, true);

            fb.GetExplanations();
            return fb.GetFormulasBlock();
        }
    }
}
