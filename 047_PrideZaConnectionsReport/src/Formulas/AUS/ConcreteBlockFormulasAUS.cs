/*
 * Turns an already computed concrete block bearing check into report text: average stress is
 * compared with φ f_b. f_b is explained through a nested list holding its defining formula and the
 * values f_c', A_1 and A_2. When the check data has zero stress areas, a note takes the place of
 * the formulas. GetFormulas adds this single block to a TexGenerator and returns its HTML.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.AUS
{
    public class ConcreteBlockFormulasAUS : FormulasGenerator
    {
        private IExplanationsResourceProvider explanationsResourceProvider;
        public ConcreteBlockFormulasAUS(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Returns either the zero-stress-area note or the full block, which compares the stored
        /// ctx.CrtBearingStrength with ctx.AverageStress.
        /// </summary>
        private string GetConcreteBlockBearingResistanceFormula(ConcreteBlockCheckResData ctx)
        {
            // UnityCheckStress 0.9 prints ">=" (strength covers stress); 1.1 prints "<".
            string rel = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("ConcreteBlockBearingRes"), CodeReferences.AUS.CrtBlockBearRes);

            // The header has already been added, so the block handed to the note builder carries
            // it. The equation and explanations are skipped entirely.
            if (CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
            {
                return CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(g_resultsAnchorFormulas, explanationsResourceProvider);
            }

            g_resultsAnchorFormulas.NewEquation(@"\phi f_b =",
                ToStr(ctx.CrtBearingStrength, ConverterType.fck),
                StressUnitStr,
                rel,
                "\\sigma =",
                ToStr(ctx.AverageStress, ConverterType.fck),
                StressUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);

            // The 0.9 and 1.8 factors and the square-root ratio are text only; the resulting f_b
            // comes from ctx.FckExt.
            string ulList1_0 = FormulasBlock.GetNewFormula(@"f_b =" + ToStr(0.9, true) + @"\cdot f_c' \cdot \sqrt{\frac{A_2}{A_1}}
										\le" + ToStr(1.8, true) + @"\cdot f_c'", explanationsResourceProvider.GetStringLower("Where"));

            string li11 = FormulasBlock.GetNewExplanation(@"f_c'=", ToStr(ctx.Fck, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("fc"));
            string li12 = FormulasBlock.GetNewExplanation(@"A_1=", ToStr(ctx.Aeff, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("A1"));
            string li13 = FormulasBlock.GetNewExplanation(@"A_2=", ToStr(ctx.Aeff2, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("A2"));

            // Nesting order matters: the label text comes first, then a list whose first item is
            // the f_b formula and whose second item is a sub-list of f_c', A_1 and A_2.
            string li1 = explanationsResourceProvider.GetString("fb") +
                FormulasBlock.UlWrapper(
                ulList1_0 +
                FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(li11 + li12 + li13)));

            // Unlike the other explanations, this one takes the nested HTML as its description, so
            // the f_b line expands into the formula and its inputs.
            g_resultsAnchorFormulas.AddNewExplanation(@"f_b = ",
                    ToStr(ctx.FckExt, ConverterType.fck),
                    StressUnitStr,
                    li1,
                    true);
            // PhiCrt is formatted with ToStr(…, true) rather than the gamma converter the other φ
            // values use.
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiCrt, true), null, explanationsResourceProvider.GetString("phiCapacityFactor"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// A null argument or any other check type fails the pattern test and raises
        /// ArgumentException.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (!(results is ConcreteBlockCheckResData ctx))
            {
                throw new System.ArgumentException("Expected ConcreteBlockCheckResData", nameof(results));
            }

            TexGenerator formulasGenerator = new TexGenerator();
            formulasGenerator.AddCalculationDescription(GetConcreteBlockBearingResistanceFormula(ctx));

            return formulasGenerator.GetHtmlContent();
        }
    }
}
