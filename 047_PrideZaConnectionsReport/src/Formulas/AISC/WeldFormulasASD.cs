/*
 * Builds the HTML report blocks for the weld-metal and base-metal strength checks in the R_n/Ω
 * form, each comparing a resistance with the force and listing where every term comes from. Both
 * methods only format values already held in WeldCheckResData through IFormulaStringUtil, so
 * nothing is recalculated here. Each call creates its own FormulasBlock and fills it in a fixed
 * order: header with code clause, main equation, the "Where" label, the term explanations, then
 * the explanation flush, a blank line and the finished string. Fire design and PJP welds change
 * the equation text, the clause and the extra entries.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    public class WeldFormulasASD : IWeldFormulasGeneratorAISC
    {
        /// <summary>
        /// Source of the localized labels and term descriptions used by every header and
        /// explanation entry.
        /// </summary>
        private IExplanationsResourceProvider explanations;
        /// <summary>
        /// Used only for the k_{w,θ} description that appears in fire design.
        /// </summary>
        private ICheckResultDetailsResourceProvider checkResultDetails;
        public WeldFormulasASD(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
        {
            explanations = explanationsResourceProvider;
            checkResultDetails = checkResultDetailsResourceProvider;
        }
        /// <summary>
        /// The resistance, force and term values shown all come from ctx, so the F_nw formula text
        /// describes the rule but does not produce the printed number.
        /// </summary>
        public string GetWeldResistanceFormula(WeldCheckResData ctx, IFormulaStringUtil S)
        {
            bool isPjp = ctx.WeldType2.IsPJP();
            // The unity check decides the sign between resistance and force: 0.85 gives ">=", 1.02
            // gives "<", and exactly 1.0 still gives ">=" because the test is inclusive.
            string relation = ((ctx.UnityCheckWeld <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
            // PJP welds cite the general J2 clause, and every other weld type cites J2.4.
            string codeReference = (isPjp ? S.CodeReferenceProvider.GetSteel(ReferenceSteel.AISC360_2016_J2) : S.CodeReferenceProvider.GetSteel(ReferenceSteel.AISC360_2016_J2_4));
            FormulasBlock block = new FormulasBlock(true);
            block.NewHeader(explanations.GetString("WeldCheck"), codeReference);
            // In fire design the equation carries the extra k_{w,θ} factor, and a matching
            // explanation entry is added after Ω so the reader sees its value.
            if (ctx.FireDesign)
            {
                block.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nw} \\cdot A_{we}}{\\Omega} \\cdot k_{w,\\theta}=", S.ToStr(ctx.WeldResistance, ConverterType.ForceConverter), S.ForceUnitStr, relation, "F_n =", S.ToStr(ctx.Fn, ConverterType.ForceConverter), S.ForceUnitStr, exceedingLimit: false, redColor: false);
            }
            else
            {
                block.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nw} \\cdot A_{we}}{\\Omega} =", S.ToStr(ctx.WeldResistance, ConverterType.ForceConverter), S.ForceUnitStr, relation, "F_n =", S.ToStr(ctx.Fn, ConverterType.ForceConverter), S.ForceUnitStr, exceedingLimit: false, redColor: false);
            }
            block.NewPlainHtml(explanations.GetString("Where"), isIndented: false, part: EquationPart.LeftPart, tag: "span");
            // With the directional increase the formula text includes (1 + 0.5·sin^1.5 θ); for
            // F_EXX = 480 MPa it reads 0.6·480·1.5 = 432 MPa at θ = 90° and 288 MPa at θ = 0°.
            if (ctx.UseDirectionalStrengthIncrease)
            {
                string fnwFormula = FormulasBlock.GetNewFormula("F_{nw} = " + S.ToStr(0.6, true) + " \\cdot F_{EXX} \\cdot (1 +" + S.ToStr(0.5, true) + " \\cdot sin^{" + S.ToStr(1.5, true) + "} \\theta)", explanations.GetStringLower("Where"));
                string fexxExplanation = FormulasBlock.GetNewExplanation("F_{EXX} =", S.ToStr(ctx.Fexx, ConverterType.StressConverter), S.StressUnitStr, explanations.GetString("Fexx"), null, " ", indent: true);
                string thetaExplanation = FormulasBlock.GetNewExplanation("\\theta =", S.ToStr(ctx.ThetaWeld, ConverterType.AngleConverter), S.AngleUnitStr, explanations.GetString("thetaWeld_FromLongAxis"), null, "", indent: true);
                // The inputs sit in a list nested inside a list item below the formula, so F_EXX
                // and θ appear indented under the F_nw expression.
                string fnwExplanation = explanations.GetString("Fnw") + FormulasBlock.UlWrapper(fnwFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fexxExplanation + thetaExplanation)));
                block.AddNewExplanation("F_{nw} =", S.ToStr(ctx.FnWeld, ConverterType.StressConverter), S.StressUnitStr, fnwExplanation, true, true, false);
            }
            else
            {
                string fnwFormula = FormulasBlock.GetNewFormula("F_{nw} = " + S.ToStr(0.6, true) + " \\cdot F_{EXX}", explanations.GetStringLower("Where"));
                string fexxExplanation = FormulasBlock.GetNewExplanation("F_{EXX} =", S.ToStr(ctx.Fexx, ConverterType.StressConverter), S.StressUnitStr, explanations.GetString("Fexx"), null, " ", indent: true);
                // Non-PJP welds get one more list item with the HSS weld note; for PJP welds the
                // empty string adds nothing to the nested list.
                string hssNote = (isPjp ? string.Empty : FormulasBlock.LiWrapper(explanations.GetString("HssWelds")));
                string fnwExplanation = explanations.GetString("Fnw") + FormulasBlock.UlWrapper(fnwFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fexxExplanation + hssNote)));
                block.AddNewExplanation("F_{nw} =", S.ToStr(ctx.FnWeld, ConverterType.StressConverter), S.StressUnitStr, fnwExplanation, true, true, false);
            }
            // The weld area shown here is WeldElemArea, a different ctx field from the Awe shown
            // in the base-metal block.
            block.AddNewExplanation("A_{we} =", S.ToStr(ctx.WeldElemArea, ConverterType.AreaConverter), S.AreaUnitStr, explanations.GetString("Awe"), false, true, false);
            block.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaW, true), null, explanations.GetString("OmegaW"), false, true, false);
            if (ctx.FireDesign)
            {
                block.AddNewExplanation("k_{w,\\theta} =", S.ToStr(ctx.kwTheta, ConverterType.NumericConverter), null, checkResultDetails.GetString("kwTheta"), false, true, false);
            }
            // The return value is discarded, so the call matters only for its effect on the block;
            // it follows every AddNewExplanation and precedes taking the final string.
            block.GetExplanations();
            block.NewBlankLine(1);
            return block.GetFormulasBlock();
        }
        /// <summary>
        /// Follows the same order as the weld block, but compares with the base-metal unity check,
        /// cites J2.5 for non-PJP welds and explains F_nBM and A_BM instead of F_nw and A_we.
        /// </summary>
        public string GetBaseMetalResistanceFormula(WeldCheckResData ctx, IFormulaStringUtil S)
        {
            bool isPjp = ctx.WeldType2.IsPJP();
            string relation = ((ctx.UnityCheckBaseMetal <= 1.0) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
            string codeReference = (isPjp ? S.CodeReferenceProvider.GetSteel(ReferenceSteel.AISC360_2016_J2) : S.CodeReferenceProvider.GetSteel(ReferenceSteel.AISC360_2016_J2_5));
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanations.GetString("BaseMetalCheck"), codeReference);
            if (ctx.FireDesign)
            {
                formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nBM} \\cdot A_{BM}}{\\Omega} \\cdot k_{w,\\theta}=", S.ToStr(ctx.BaseMetalResistance, ConverterType.ForceConverter), S.ForceUnitStr, relation, "F_n =", S.ToStr(ctx.Fn, ConverterType.ForceConverter), S.ForceUnitStr, exceedingLimit: false, redColor: false);
            }
            else
            {
                formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nBM} \\cdot A_{BM}}{\\Omega} =", S.ToStr(ctx.BaseMetalResistance, ConverterType.ForceConverter), S.ForceUnitStr, relation, "F_n =", S.ToStr(ctx.Fn, ConverterType.ForceConverter), S.ForceUnitStr, exceedingLimit: false, redColor: false);
            }
            formulasBlock.NewPlainHtml(explanations.GetString("Where"), isIndented: false, part: EquationPart.LeftPart, tag: "span");
            // The F_nBM formula text is fixed at 0.6·F_u; with F_u = 450 MPa it reads 270 MPa,
            // while the printed value is ctx.Fnbm.
            string fnbmFormula = FormulasBlock.GetNewFormula("F_{nBM} = " + S.ToStr(0.6, true) + " \\cdot F_u", explanations.GetStringLower("Where"));
            string fuExplanation = FormulasBlock.GetNewExplanation("F_u =", S.ToStr(ctx.FuBaseMetal, ConverterType.StressConverter), S.StressUnitStr, explanations.GetString("Fup_AM"), null, " ", indent: true);
            string aweExplanation = FormulasBlock.GetNewExplanation("A_{we} =", S.ToStr(ctx.Awe, ConverterType.AreaConverter), S.AreaUnitStr, explanations.GetString("Awe"), null, " ", indent: true);
            string fnbmExplanation = explanations.GetString("Fnbm") + FormulasBlock.UlWrapper(fnbmFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fuExplanation)));
            // For PJP welds the base-metal area equals the effective weld area; otherwise it is
            // written as A_we·√2, so A_we = 100 mm² reads as about 141 mm², and the printed value
            // is ctx.Abm.
            string abmFormula = (isPjp ? FormulasBlock.GetNewFormula("A_{BM} = A_{we}", explanations.GetStringLower("Where")) : FormulasBlock.GetNewFormula("A_{BM} = A_{we} \\cdot \\sqrt{2}", explanations.GetStringLower("Where")));
            // A_we is not a top-level entry in this block; it only appears nested under the A_BM
            // formula.
            string abmExplanation = explanations.GetString("Abm") + FormulasBlock.UlWrapper(abmFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(aweExplanation)));
            formulasBlock.AddNewExplanation("F_{nBM} =", S.ToStr(ctx.Fnbm, ConverterType.StressConverter), S.StressUnitStr, fnbmExplanation, true, true, false);
            formulasBlock.AddNewExplanation("A_{BM} =", S.ToStr(ctx.Abm, ConverterType.AreaConverter), S.AreaUnitStr, abmExplanation, true, true, false);
            formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaW, true), null, explanations.GetString("omegaWresFactor"), false, true, false);
            if (ctx.FireDesign)
            {
                formulasBlock.AddNewExplanation("k_{w,\\theta} =", S.ToStr(ctx.kwTheta, ConverterType.NumericConverter), null, checkResultDetails.GetString("kwTheta"), false, true, false);
            }
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }
    }
}
