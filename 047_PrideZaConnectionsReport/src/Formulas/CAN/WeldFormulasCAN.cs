/*
 * Turns one weld check result into HTML report text for the Canadian steel code. GetFormulas is
 * the entry point: butt welds get only a descriptive note, and every other weld gets a resistance
 * block. That block is built as a partial-penetration (PJP) block or a fillet block, depending on
 * the weld type. An optional base-metal block and detailing messages can follow. Each private
 * builder fills its own FormulasBlock and returns it as a string, and a shared TexGenerator puts
 * these strings together in order.
 */
using System;
using PrideZa.ConnectionBasicTypes;

using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Data;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;

namespace PrideZa.Connections.Report.Formulas.CAN
{
    public class WeldFormulasCAN : FormulasGenerator
    {
        /// <summary>
        /// Supplies every localized header, label and tooltip text. It is set once in the
        /// constructor and used by all the builders.
        /// </summary>
        private IExplanationsResourceProvider acr;

        public WeldFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider)
        {
            acr = explanationsResourceProvider;
        }

        private string GetWeldResistanceForFilletWeldFormula(WeldCheckResData ctx)
        {
            // The relation sign compares resistance with force, so a unity check of 0.8 shows ">="
            // and 1.2 shows "<". A check of exactly 1.0 still counts as passing.
            string htmlRel = ctx.UnityCheckWeld <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(acr.GetString("WeldCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.CAN13));

            // With the directional increase, the equation adds the (1 + 0.5·sin^1.5 θ) factor. The
            // θ explanation is then added below, so both places test the same flag.
            if (ctx.UseDirectionalStrengthIncrease)
            {
                fb.NewEquation("V_r =" + ToStr(0.67, true) + "\\cdot \\phi_w \\cdot A_w \\cdot X_u \\cdot (1 +" + ToStr(0.5, true) + "\\cdot {\\sin}^{" + ToStr(1.5, true) + "} \\theta) \\cdot M_w =", ToStr(ctx.WeldResistance, ConverterType.Force), ForceUnitStr, htmlRel, "F_w =", ToStr(ctx.Fn, ConverterType.Force), ForceUnitStr);
            }
            else
            {
                fb.NewEquation("V_r =" + ToStr(0.67, true) + "\\cdot \\phi_w \\cdot A_w \\cdot X_u \\cdot M_w =", ToStr(ctx.WeldResistance, ConverterType.Force), ForceUnitStr, htmlRel, "F_w =", ToStr(ctx.Fn, ConverterType.Force), ForceUnitStr);
            }
            fb.NewPlainHtml(acr.GetString("Where"));

            fb.AddNewExplanation("\\phi_w =", ToStr(ctx.PhiW, ConverterType.PU), null, acr.GetString("phiWcapacityFactor"));
            fb.AddNewExplanation("A_w =", ToStr(ctx.WeldElemArea, ConverterType.Area), AreaUnitStr, acr.GetString("Aw_AM"));
            fb.AddNewExplanation("X_u =", ToStr(ctx.Xu, ConverterType.Stress), StressUnitStr, acr.GetString("Xu"));

            if (ctx.UseDirectionalStrengthIncrease)
            {
                fb.AddNewExplanation("\\theta =", ToStr(ctx.Theta1Weld, ConverterType.Angle), AngleUnitStr, acr.GetString("thetaWeld_FromForceLine"));
            }

            // The M_w tooltip gives both cases, single orientation (M_w = 1.0) and the θ1/θ2 ratio
            // for mixed orientations. It shows them whatever value ctx.Mw actually has.
            string expl1 = FormulasBlock.GetNewExplanation("M_w =" + ToStr(1.0, true), null, null, acr.GetString("MwSingleOrient"), null);

            string expl2 = FormulasBlock.GetNewExplanation("M_w = \\frac{" + ToStr(0.85, true) + " + \\theta_1 / 600}{" + ToStr(0.85, true) + " + \\theta_2 / 600}", null, null, acr.GetString("MwMultipleOrient") + acr.GetStringLower("Where"), null);
            string expl21 = FormulasBlock.GetNewExplanation("\\theta_1", null, null, acr.GetString("MwTheta1"), null);
            string expl22 = FormulasBlock.GetNewExplanation("\\theta_2", null, null, acr.GetString("MwTheta2"), null);
            // The θ1 and θ2 definitions are nested as a sub-list under the mixed-orientation
            // formula, so they read as its "where" terms.
            string ul_li_expl2 = expl2 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expl21 + expl22));

            string tooltipContent = acr.GetString("MwHeader") + FormulasBlock.UlWrapper((expl1 + ul_li_expl2));
            // The trailing true marks this entry as taking the prebuilt HTML tooltip instead of a
            // plain explanation string.
            fb.AddNewExplanation("M_w =", ToStr(ctx.Mw, ConverterType.PU), null, tooltipContent, true);

            // Called after every AddNewExplanation, so all the collected entries go into the block
            // before the closing blank line.
            fb.GetExplanations();
            fb.NewBlankLine();

            return fb.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the PJP resistance block. It differs from the fillet block in three ways: it
        /// cites CAN15, it has no M_w factor and it has no directional sin θ term.
        /// </summary>
        private string GetWeldResistanceForPJPWeldFormula(WeldCheckResData ctx)
        {
            string htmlRel = ctx.UnityCheckWeld <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(acr.GetString("WeldCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.CAN15));

            fb.NewEquation("V_r =" + ToStr(0.67, true) + "\\cdot \\phi_w \\cdot A_w \\cdot X_u =", ToStr(ctx.WeldResistance, ConverterType.Force), ForceUnitStr, htmlRel, "F_w =", ToStr(ctx.Fn, ConverterType.Force), ForceUnitStr);
            fb.NewPlainHtml(acr.GetString("Where"));

            fb.AddNewExplanation("\\phi_w =", ToStr(ctx.PhiW, ConverterType.PU), null, acr.GetString("phiWcapacityFactor"));
            fb.AddNewExplanation("A_w =", ToStr(ctx.WeldElemArea, ConverterType.Area), AreaUnitStr, acr.GetString("Aw_AM"));
            fb.AddNewExplanation("X_u =", ToStr(ctx.Xu, ConverterType.Stress), StressUnitStr, acr.GetString("Xu"));

            fb.GetExplanations();
            fb.NewBlankLine();

            return fb.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the base-metal block. This shows the fusion-face resistance 0.67·φw·Am·Fu
        /// compared against the same weld force F_w as the weld check.
        /// </summary>
        private string GetBaseMetalResistanceFormula(WeldCheckResData ctx)
        {
            string htmlRel = ctx.UnityCheckBaseMetal <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            // The PJP test chooses two things here: the clause reference (CAN15 or CAN13) and the
            // area definition in the tooltip.
            bool isPJP = ctx.WeldType2.IsPJP();

            FormulasBlock fb = new FormulasBlock(true);
            string refCodeCAN = isPJP ? CodeReferenceProvider.GetSteel(ReferenceSteel.CAN15) : CodeReferenceProvider.GetSteel(ReferenceSteel.CAN13);
            fb.NewHeader(acr.GetString("BaseMetalCheck"), refCodeCAN);

            fb.NewEquation("V_r =" + ToStr(0.67, true) + "\\cdot \\phi_w \\cdot A_m \\cdot F_u =", ToStr(ctx.BaseMetalResistance, ConverterType.Force), ForceUnitStr, htmlRel, "F_w =", ToStr(ctx.Fn, ConverterType.Force), ForceUnitStr);
            fb.NewPlainHtml(acr.GetString("Where"));

            fb.AddNewExplanation("V_r =", ToStr(ctx.BaseMetalResistance, ConverterType.Force), ForceUnitStr, acr.GetString("Vrwf"));
            fb.AddNewExplanation("F_w =", ToStr(ctx.Fn, ConverterType.Force), ForceUnitStr, acr.GetString("Fw"));
            fb.AddNewExplanation("\\phi_w =", ToStr(ctx.PhiW, ConverterType.PU), null, acr.GetString("phiWcapacityFactor"));

            // For PJP welds, A_m comes from the effective throat E. For fillet welds, it comes
            // from the leg size z. Both multiply by the weld length L.
            string expl1 = isPJP ? FormulasBlock.GetNewFormula("A_m = E \\cdot L", acr.GetStringLower("Where")) : FormulasBlock.GetNewFormula("A_m = z \\cdot L", acr.GetStringLower("Where"));
            string expl2 = isPJP ? FormulasBlock.GetNewExplanation("E", null, null, acr.GetString("EffectiveThroat"), null) : FormulasBlock.GetNewExplanation("z", null, null, acr.GetString("weldLegSize"), null);
            string expl3 = FormulasBlock.GetNewExplanation("L", null, null, acr.GetString("lenWeld"), null);

            string tooltipContent = acr.GetString("AwfHeader") + FormulasBlock.UlWrapper(expl1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expl2 + expl3)));
            fb.AddNewExplanation("A_m =", ToStr(ctx.FusionAreaElem, ConverterType.Area), AreaUnitStr, tooltipContent, true);
            fb.AddNewExplanation("F_u =", ToStr(ctx.FuBaseMetal, ConverterType.Stress), StressUnitStr, acr.GetString("Fup_AM"));

            fb.GetExplanations();
            fb.NewBlankLine();

            return fb.GetFormulasBlock();
        }

        /// <summary>
        /// Accepts only WeldCheckResData. Any other result type, or null, raises ArgumentException
        /// rather than producing an empty report.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            WeldCheckResData ctx = results as WeldCheckResData;
            if (ctx is null)
            {
                throw new ArgumentException("Expected WeldCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();

            // The may-fail butt-weld case is tested before the plain butt-weld case, and both
            // return at once. A butt weld therefore never gets resistance formulas, a fire note or
            // detailing messages.
            if (ctx.IsButtWeldThatMayFail)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(acr));

                return texGenerator.GetHtmlContent();
            }

            if (ctx.IsButtWeld)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(acr));

                return texGenerator.GetHtmlContent();
            }

            // The fire-design note is added first, so it appears above the resistance formulas in
            // the output.
            if (ctx.FireDesign)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForWelds(ctx, this, acr));
            }

            // The weld type picks the builder, and anything that is not PJP takes the fillet path.
            string calculationDescription = ctx.WeldType2.IsPJP() ? GetWeldResistanceForPJPWeldFormula(ctx) : GetWeldResistanceForFilletWeldFormula(ctx);

            texGenerator.AddCalculationDescription(calculationDescription);

            // The base-metal block appears only when the result asks for it, and always after the
            // weld resistance block.
            if (ctx.BaseMetalCapacity)
            {
                texGenerator.AddCalculationDescription(GetBaseMetalResistanceFormula(ctx));
            }

            // Detailing messages are added only when the detailing status has failed and there are
            // detailing checks to report. Both conditions must hold.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksWeld is not null)
            {
                texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), acr));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
