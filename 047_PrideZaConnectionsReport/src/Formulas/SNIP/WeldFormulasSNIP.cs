/*
 * Builds the HTML calculation text for one weld check result. GetFormulas casts the result and
 * picks a path: butt welds get a single note and return early, while fillet welds get, in order,
 * an optional fire-design note, the weld-metal resistance check, the base-metal resistance check
 * and an optional detailing message, all added to one TexGenerator. Each resistance check builds
 * its own FormulasBlock: a header with the code reference, the unity-check equation compared with
 * 1, and a "Where" list of symbol explanations. Derived quantities such as the effective length
 * and the design resistance get nested lists. The only shared state is the explanation provider
 * set at construction.
 */
using System;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences.SNIP;
using SyneLin.Connections.Data;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
    internal class WeldFormulasSNIP : PrideZa.Connections.PresentationLogic.Formulas.FormulasGenerator
    {
        /// <summary>
        /// Source of every localized label and explanation text in the report. It is assigned once
        /// in the constructor and is also passed on to CommonFormulas and DetailingMessageFactory.
        /// </summary>
        private readonly IExplanationsResourceProvider _explanationsResourceProvider;

        public WeldFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            // Any other result type casts to null and is rejected with an ArgumentException, so
            // this generator only ever renders weld results.
            ConModeler.ConnectionPlugIn.WeldCheckResData ctx = results as ConModeler.ConnectionPlugIn.WeldCheckResData;
            if (ctx == null)
            {
                throw new ArgumentException("Expected WeldCheckResData", nameof(results));
            }
            // Blocks appear in the HTML in the order they are added to this generator, so the
            // order of the calls below is the report order.
            TexGenerator texGen = new TexGenerator();
            // The may-fail butt weld case is tested first, so if both butt-weld flags are set,
            // only its note is shown. Both butt-weld branches return before the fire note, the
            // resistance checks and detailing are reached.
            if (ctx.IsButtWeldThatMayFail)
            {
                texGen.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(_explanationsResourceProvider));
                return texGen.GetHtmlContent();
            }
            if (ctx.IsButtWeld)
            {
                texGen.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(_explanationsResourceProvider));
                return texGen.GetHtmlContent();
            }

            // The fire-design note is added before the resistance checks, so it leads the
            // fillet-weld section.
            if (ctx.FireDesign)
            {
                texGen.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForWelds(ctx, this, _explanationsResourceProvider));
            }

            texGen.AddCalculationDescription(GetWeldResistanceFormula(ctx));
            texGen.AddCalculationDescription(GetBaseMetalResistanceFormula(ctx));
            // Both conditions must hold: a failed detailing status with no DetailingChecksWeld
            // data produces no message, and available data with an OK status is also skipped.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksWeld != null)
            {
                texGen.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(
                    ctx,
                    InitializeDetailingCodeReference(),
                    this._explanationsResourceProvider
                    ));
            }

            return texGen.GetHtmlContent();
        }

        private string GetWeldResistanceFormula(ConModeler.ConnectionPlugIn.WeldCheckResData ctx)
        {
            // Only the displayed relation depends on this comparison. A unity of exactly 1.0 still
            // shows "<=", while 1.02 shows ">". The unity value itself is read from ctx, not
            // recomputed here.
            string check_sign = ctx.UnityCheckWeld <= 1 ?
                    FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formula = new FormulasBlock(true);
            formula.NewHeader(_explanationsResourceProvider.GetString("WeldCheck"), CodeReferences.WeldRes);
            // The ratio is printed symbolically and paired with ctx.UnityCheckWeld. The listed
            // quantities below are shown for reference only and are not multiplied here.
            formula.NewEquation(@"\frac{N}{\beta_f  \space \cdot  \space k_f  \space \cdot l_{we}  \space \cdot R_{wf}  \space \cdot \space \gamma_c} =",
                ToStr(ctx.UnityCheckWeld, ConverterType.none), null,
                check_sign, null, ToStr(1, true));

            formula.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false, EquationPart.Left);

            formula.AddNewExplanation("N =", ToStr(ctx.Fn, ConverterType.force), this.ForceUnitStr,
                txt: _explanationsResourceProvider.GetString("Nweld_SNIP"));

            formula.AddNewExplanation("\\beta_f =", ToStr(ctx.BetaF_SNIP, ConverterType.none), null,
                txt: _explanationsResourceProvider.GetString("BetaF_SNIP"));

            formula.AddNewExplanation("k_f =", ToStr(ctx.LegSize, ConverterType.thickness), ThicknessUnitStr,
                txt: _explanationsResourceProvider.GetString("weldLegSize"));

            // This nested derivation reads l_we = l_w / l · l_e with l_w = l − 10 mm. For example,
            // l = 110 mm gives l_w = 100 mm, and with l_e = 220 mm, l_we = 100 / 110 · 220 = 200
            // mm. The printed numbers come from ctx.LengthReduced, ctx.Length and ctx.LengthElem,
            // not from this text.
            string l_we_reduced = FormulasBlock.GetNewFormula(
                "l_{we} = \\frac{l_w}{l} \\cdot l_e", _explanationsResourceProvider.GetStringLower("Where"));

            string l_w_explanation = FormulasBlock.GetNewExplanation(
                "l_w = l - 10 " + @"\text{ mm} =", ToStr(ctx.LengthReduced, ConverterType.length), LengthUnitStr,
                txt: _explanationsResourceProvider.GetString("WeldLw_SNIP"));

            string l_explanation = FormulasBlock.GetNewExplanation("l =", ToStr(ctx.Length, ConverterType.length), LengthUnitStr,
                txt: _explanationsResourceProvider.GetString("WeldL_SNIP"));

            string l_e_explanation = FormulasBlock.GetNewExplanation("l_e =", ToStr(ctx.LengthElem, ConverterType.length), LengthUnitStr,
                txt: _explanationsResourceProvider.GetString("WeldLe_SNIP"));

            // The nesting is: the label, then a list holding the l_we formula and an item that
            // contains a sub-list of the l_w, l and l_e explanations.
            string l_we_explanation = _explanationsResourceProvider.GetString("WeldLwe_SNIP") +
                            FormulasBlock.UlWrapper(l_we_reduced +
                            FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(l_w_explanation +
                            l_explanation +
                            l_e_explanation)));

            formula.AddNewExplanation("l_{we} =", ToStr(ctx.LengthElemReduced, ConverterType.length), LengthUnitStr, l_we_explanation, true);

            // The formula text is R_wf = 0.55 · R_wun / γ_wm. For example, R_wun = 410 MPa and
            // γ_wm = 1.25 give 0.55 · 410 / 1.25 = 180.4 MPa. The printed value is ctx.Rwf_SNIP,
            // so this text must match how that value was produced.
            string R_wf = FormulasBlock.GetNewFormula(
                "R_{wf} =" + ToStr(0.55, true) + " \\cdot \\frac{R_{wun}}{\\gamma_{wm}}", _explanationsResourceProvider.GetStringLower("Where"));

            string R_wun_explanation = FormulasBlock.GetNewExplanation("R_{wun} =", ToStr(ctx.Fuw, ConverterType.stress), StressUnitStr,
                txt: _explanationsResourceProvider.GetString("Rwun_SNIP"));

            string gamma_wm = FormulasBlock.GetNewExplanation("\\gamma_{wm} =", ToStr(ctx.GammaWm_SNIP, ConverterType.none), null,
                txt: _explanationsResourceProvider.GetString("GammaWm_SNIP"));

            string R_wf_explanation = _explanationsResourceProvider.GetString("Rwf_SNIP") +
                                     FormulasBlock.UlWrapper(R_wf + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(
                                     R_wun_explanation + gamma_wm)));

            // The R_wf line carries the nested explanation built above, in the same way as the
            // l_we line.
            formula.AddNewExplanation("R_{wf} =", ToStr(ctx.Rwf_SNIP, ConverterType.stress), this.StressUnitStr,
                R_wf_explanation, true);

            formula.AddNewExplanation("\\gamma_c =", ToStr(ctx.GammaC, ConverterType.none), null,
                txt: _explanationsResourceProvider.GetString("GammaC"));

            formula.GetExplanations();
            return formula.GetFormulasBlock();
        }

        /// <summary>
        /// This mirrors the weld-metal check but uses β_z and R_wz with the unity from
        /// ctx.UnityCheckBaseMetal. The N, k_f, l_we and γ_c explanations are rebuilt here with
        /// identical text, so a change to one check's wording usually needs the same change in the
        /// other.
        /// </summary>
        private string GetBaseMetalResistanceFormula(ConModeler.ConnectionPlugIn.WeldCheckResData ctx)
        {
            // As in the weld check, only the displayed relation depends on this test: exactly 1.0
            // shows "<=".
            string check_sign = ctx.UnityCheckBaseMetal <= 1 ?
                    FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulaMetal = new FormulasBlock(true);
            formulaMetal.NewHeader(_explanationsResourceProvider.GetString("BaseMetalCheck"), CodeReferences.WeldBaseMetal);
            formulaMetal.NewEquation(@"\frac{N}{\beta_z \space \cdot \space k_f \cdot \space l_{we} \cdot \space R_{wz} \cdot \space \gamma_c} =",
                ToStr(ctx.UnityCheckBaseMetal, ConverterType.none), null,
                check_sign, null, ToStr(1, true));

            formulaMetal.NewPlainHtml(_explanationsResourceProvider.GetString("Where"), false, EquationPart.Left);
            formulaMetal.AddNewExplanation("N =", ToStr(ctx.Fn, ConverterType.force), this.ForceUnitStr,
                txt: _explanationsResourceProvider.GetString("Nweld_SNIP"));
            formulaMetal.AddNewExplanation("\\beta_z =", ToStr(ctx.BetaZ_SNIP, ConverterType.none), null,
                txt: _explanationsResourceProvider.GetString("BetaZ_SNIP"));
            formulaMetal.AddNewExplanation("k_f =", ToStr(ctx.LegSize, ConverterType.thickness), ThicknessUnitStr,
                txt: _explanationsResourceProvider.GetString("weldLegSize"));

            // This is the same effective-length derivation as in the weld-metal check, built from
            // the same ctx fields.
            string l_we_reduced = FormulasBlock.GetNewFormula(
                "l_{we} = \\frac{l_w}{l} \\cdot l_e", _explanationsResourceProvider.GetStringLower("Where"));

            string l_w_explanation = FormulasBlock.GetNewExplanation(
                "l_w = l - 10 " + @"\text{ mm} =", ToStr(ctx.LengthReduced, ConverterType.length), LengthUnitStr,
                txt: _explanationsResourceProvider.GetString("WeldLw_SNIP"));

            string l_explanation = FormulasBlock.GetNewExplanation("l =", ToStr(ctx.Length, ConverterType.length), LengthUnitStr, 
                txt: _explanationsResourceProvider.GetString("WeldL_SNIP"));

            string l_e_explanation = FormulasBlock.GetNewExplanation("l_e =", ToStr(ctx.LengthElem, ConverterType.length), LengthUnitStr,
                txt: _explanationsResourceProvider.GetString("WeldLe_SNIP"));

            string l_we_explanation = _explanationsResourceProvider.GetString("WeldLwe_SNIP") +
                            FormulasBlock.UlWrapper(l_we_reduced + FormulasBlock.LiWrapper( FormulasBlock.UlWrapper(
                            l_w_explanation + l_explanation + l_e_explanation)));

            formulaMetal.AddNewExplanation("l_{we} =", ToStr(ctx.LengthElemReduced, ConverterType.length), LengthUnitStr, l_we_explanation, true);

            // The formula text is R_wz = 0.45 · R_un. For example, R_un = 370 MPa gives 166.5 MPa.
            // The printed value is ctx.Rwz_SNIP, so the factor shown here must agree with the one
            // used to produce it.
            string R_wz = FormulasBlock.GetNewFormula(
                "R_{wz} =" + ToStr(0.45, true) + " \\cdot R_{un}", _explanationsResourceProvider.GetStringLower("Where"));

            string R_un_explanation = FormulasBlock.GetNewExplanation("R_{un} =", ToStr(ctx.FuBaseMetal, ConverterType.stress), StressUnitStr,
                txt: _explanationsResourceProvider.GetString("Run_SNIP"));

            // Unlike R_wf, the sub-list holds only R_un, because no partial factor appears in this
            // formula.
            string R_wz_explanation = _explanationsResourceProvider.GetString("Rwz_SNIP") +
                                     FormulasBlock.UlWrapper(R_wz + 
                                     FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(R_un_explanation)));
            formulaMetal.AddNewExplanation("R_{wz} =", ToStr(ctx.Rwz_SNIP, ConverterType.stress), this.StressUnitStr,
                R_wz_explanation, true);

            // γ_c comes from the same ctx.GammaC as in the weld-metal check, so both checks always
            // show the same condition factor.
            formulaMetal.AddNewExplanation("\\gamma_c =", ToStr(ctx.GammaC, ConverterType.none), null,
                txt: _explanationsResourceProvider.GetString("GammaC"));

            formulaMetal.GetExplanations();
            return formulaMetal.GetFormulasBlock();
        }
    }
}
