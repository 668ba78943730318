
using CodeReferences = PrideZa.SteelCommon.PresentationLogic.CodeReferences;/*
 * Renders the concrete bearing check of a connection report as an HTML formula block under the J7
 * code reference. ConcreteBlockFormulasAISC picks one of two interchangeable generators when it is
 * constructed, based on the steel code edition. The load-factor generator shows φc·fp,max and the
 * allowable-stress one shows fp,max/Ωc. GetFormulas checks that the result is concrete block data,
 * passes it to the chosen generator with the outer generator itself as the formatting utility, and
 * wraps the returned block into HTML through TexGenerator. Both generators print the same equation
 * and the same nested explanation of fp,max and differ only in the resistance factor.
 */
namespace PrideZa.Connections.Report.Formulas.AISC
{
    using System;
    using System.Text;
    using CI.StructModel.CodeEditions;
    using ConModeler.ConnectionPlugIn;
    using SyneLin.Connections.Data;
    using PrideZa.Connections.PresentationLogic.Formulas;
    using PrideZa.ReportTools;
    using PrideZa.SteelCommon.PresentationLogic;
    using PrideZa.SteelCommon.Translations.Providers;

    public class ConcreteBlockFormulasLRFD : IConcreteBlockFormulasGeneratorAISC
    {
        private IExplanationsResourceProvider explanationsResourceProvider;

        public ConcreteBlockFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Only formats precomputed results and recalculates nothing, so the printed values agree
        /// only as far as ctx makes them agree. The left side is CrtBearingStrength, the right side
        /// is the average stress, and the unity check chooses the relation between them.
        /// </summary>
        public string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx, IFormulaStringUtil S)
        {
            // A unity check of 1 or less means the resistance covers the stress, so '>=' is
            // printed. For example, 0.8 gives '>=' and 1.05 gives '<'; exactly 1 counts as
            // passing.
            string rel = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock f = new FormulasBlock();
            // The header is added before the zero-stress test, so the block handed to the note
            // helper already carries the check title and code reference.
            f.NewHeader(explanationsResourceProvider.GetString("CompressiveResCheck"), S.CodeReferenceProvider.GetSteel(CodeReferences.ReferenceSteel.AISC360_10___J7));

            // On zero-stress areas the helper's note is returned instead of the equation, and none
            // of the explanation lines below are written.
            if (Report.FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
            {
                return Report.FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(f, explanationsResourceProvider);
            }

            f.NewEquation(
                "\\phi_c f_{p,max} =",
                S.ToStr(ctx.CrtBearingStrength, ConverterType.Stress),
                S.StressUnitStr,
                rel,
                "\\sigma =",
                S.ToStr(ctx.AverageStress, ConverterType.Stress),
                S.StressUnitStr,
                false);
            f.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            // The general formula text is fixed, and only its 0.85 and 1.7 factors go through
            // ToStr to follow the report's number format. The fp,max value itself is FckExt, shown
            // below; it is not recomputed from fc', A1 and A2.
            string eq = FormulasBlock.GetNewFormula(
                "f_{p,max} = " + S.ToStr(0.85, true) + " \\cdot f_c' \\cdot \\sqrt{\\frac{A_2}{A_1}} \\le" + S.ToStr(1.7, true) + "\\cdot f_c'",
                explanationsResourceProvider.GetStringLower("Where"));
            string fc = FormulasBlock.GetNewExplanation("f_c'=", S.ToStr(ctx.Fck, ConverterType.Stress), S.StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ");
            string a1 = FormulasBlock.GetNewExplanation("A_1=", S.ToStr(ctx.Aeff, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("A1"), null, " ");
            string a2 = FormulasBlock.GetNewExplanation("A_2=", S.ToStr(ctx.Aeff2, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("A2"), null, " ");
            // Nests the derivation into one description: the fp text, then a list holding the
            // formula and a sub-list with the fc', A1 and A2 lines. The whole result becomes the
            // description of the fp,max explanation.
            string concreteStress = explanationsResourceProvider.GetString("fp") + FormulasBlock.UlWrapper(eq + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fc + a1 + a2)));
            f.AddNewExplanation("f_{p,max} = ", S.ToStr(ctx.FckExt, ConverterType.Stress), S.StressUnitStr, concreteStress);
            f.AddNewExplanation("\\phi_c =", S.ToStr(ctx.PhiCrt, ConverterType.Factor), null, explanationsResourceProvider.GetString("PhiC"), false);
            f.GetExplanations();
            f.NewBlankLine();

            return f.GetFormulasBlock();
        }
    }

    public class ConcreteBlockFormulasASD : IConcreteBlockFormulasGeneratorAISC
    {
        private IExplanationsResourceProvider explanationsResourceProvider;

        public ConcreteBlockFormulasASD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Mirrors the load-factor method step for step, including the zero-stress early return and
        /// the pass/fail relation, but prints CrtBearingStrength as fp,max divided by Ωc.
        /// </summary>
        public string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx, IFormulaStringUtil S)
        {
            string rel = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock f = new FormulasBlock();
            f.NewHeader(explanationsResourceProvider.GetString("CompressiveResCheck"), S.CodeReferenceProvider.GetSteel(CodeReferences.ReferenceSteel.AISC360_10___J7));

            if (Report.FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
            {
                return Report.FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(f, explanationsResourceProvider);
            }

            f.NewEquation(
                "\\frac{f_{p,max}}{\\Omega_c} =",
                S.ToStr(ctx.CrtBearingStrength, ConverterType.Stress),
                S.StressUnitStr,
                rel,
                "\\sigma =",
                S.ToStr(ctx.AverageStress, ConverterType.Stress),
                S.StressUnitStr,
                false);
            f.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            string eq = FormulasBlock.GetNewFormula(
                "f_{p,max} = " + S.ToStr(0.85, true) + " \\cdot f_c' \\cdot \\sqrt{\\frac{A_2}{A_1}} \\le" + S.ToStr(1.7, true) + "\\cdot f_c'",
                explanationsResourceProvider.GetStringLower("Where"));
            string fc = FormulasBlock.GetNewExplanation("f_c'=", S.ToStr(ctx.Fck, ConverterType.Stress), S.StressUnitStr, explanationsResourceProvider.GetString("fc"), null, " ");
            string a1 = FormulasBlock.GetNewExplanation("A_1=", S.ToStr(ctx.Aeff, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("A1"), null, " ");
            string a2 = FormulasBlock.GetNewExplanation("A_2=", S.ToStr(ctx.Aeff2, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("A2"), null, " ");
            string concreteStress = explanationsResourceProvider.GetString("fp") + FormulasBlock.UlWrapper(eq + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fc + a1 + a2)));
            f.AddNewExplanation("f_{p,max} = ", S.ToStr(ctx.FckExt, ConverterType.Stress), S.StressUnitStr, concreteStress);
            // OmegaCrt replaces PhiCrt here. A change to the shared lines above must be made in
            // both generators to keep the two report forms alike.
            f.AddNewExplanation("\\Omega_c =", S.ToStr(ctx.OmegaCrt, ConverterType.Factor), null, explanationsResourceProvider.GetString("OmegaC"), false);
            f.GetExplanations();
            f.NewBlankLine();

            return f.GetFormulasBlock();
        }
    }

    /// <summary>
    /// The generator is chosen once at construction, so the edition fixes the report form for every
    /// call on this instance.
    /// </summary>
    public class ConcreteBlockFormulasAISC : FormulasGenerator
    {
        private IConcreteBlockFormulasGeneratorAISC ConcreteBlockFormulasGenerator { get; set; }

        public ConcreteBlockFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
        {
            if (codeEditionData.SteelEdition.IsLRFD())
            {
                this.ConcreteBlockFormulasGenerator = new ConcreteBlockFormulasLRFD(explanationsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                this.ConcreteBlockFormulasGenerator = new ConcreteBlockFormulasASD(explanationsResourceProvider);
            }
            else
            {
                // An edition that is neither load-factor nor allowable-stress has no generator, so
                // construction fails instead of leaving the property null.
                throw new InvalidOperationException();
            }
        }

        private string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx)
        {
            // Passes this instance as the IFormulaStringUtil, so number formatting, unit strings
            // and code references all come from this FormulasGenerator.
            return this.ConcreteBlockFormulasGenerator.GetConcreteBlockCompressiveResistanceFormula(ctx, this);
        }

        public override string GetFormulas(PrideZa.ConnectionBasicTypes.IBaseCheckResData results)
        {
            // Any other result type is rejected with ArgumentException, and so is null, because a
            // null reference never matches the type pattern.
            if (results is not ConcreteBlockCheckResData cb)
            {
                throw new ArgumentException("Expected ConcreteBlockCheckResData", nameof(results));
            }

            var generator = new TexGenerator();

            generator.AddCalculationDescription(this.GetConcreteBlockCompressiveResistanceFormula(cb));
            return generator.GetHtmlContent();
        }
    }
}
