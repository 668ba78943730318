/*
 * Produces one HTML formula block per stand-off anchor rod check under the load-and-resistance
 * method, each from a BoltCheckResData result and an IFormulaStringUtil that formats numbers,
 * units and code references. Every public method follows the same order on a fresh FormulasBlock:
 * pick the relation sign from the check outcome, add a header, the valued governing equation, a
 * "Where" line and one explanation per symbol, then emit the explanations and a blank line before
 * returning the block's markup. The only shared state is the injected explanations provider, which
 * supplies every localized text by key. All numbers are precomputed in the result object and only
 * displayed here.
 */
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Text;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Each method stands alone and may be called in any order, since nothing but the resource
    /// provider is kept between calls.
    /// </summary>
    public class StandOffAnchorFormulasLRFD : IStandOffAnchorFormulasGeneratorAISC
    {
        /// <summary>
        /// Set once by the constructor and looked up by key for every header and explanation text.
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        public StandOffAnchorFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }
        /// <summary>
        /// Shows φt·As·Fy against the applied tension Ft. The sign compares the two values
        /// directly, so equality passes: a resistance of 100 against a force of 100 prints &gt;=,
        /// while a force of 101 prints &lt;.
        /// </summary>
        public string GetStandOffAnchorAxialTensileCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.BoltTensionResistance >= ctx.BoltTensionForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffTensileRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.EC3_3_6));
            formulasBlock.NewEquation("\\phi_t P_n = \\phi_t \\cdot A_s \\cdot F_y =", S.ToStr(ctx.BoltTensionResistance, ConverterType.TORESL), S.ForceUnitStr, relation, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.TORESL), S.ForceUnitStr, false);
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("\\phi_t =", S.ToStr(ctx.PhiLRFD, ConverterType.TORES01), null, explanationsResourceProvider.GetString("phiB"), false, true);
            formulasBlock.AddNewExplanation("A_s =", S.ToStr(ctx.AnchorAreaRedByThread, ConverterType.TOALL), S.AreaUnitStr, explanationsResourceProvider.GetString("As"), false, true);
            formulasBlock.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true);
            // Placed after the last AddNewExplanation and before the closing blank line, the same
            // order every method here keeps.
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Unlike the tension check, the sign comes from the precomputed compression unity check,
        /// where a ratio of 1.0 or below prints &gt;= and anything above prints &lt;. The compared
        /// force is printed as an absolute value, so an axial force of -40 appears as 40.
        /// </summary>
        public string GetStandOffAnchorAxialCompressionCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.UnityCheckCompression <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffCompressiveRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.EC3_C81));
            formulasBlock.NewEquation("\\phi_c P_n = \\phi_c \\cdot F_{cr} \\cdot A_s = ", S.ToStr(ctx.CompressionResistance, ConverterType.TORESL), S.ForceUnitStr, relation, "F_t =", S.ToStr(Math.Abs( ctx.BoltTensionForce), ConverterType.TORESL), S.ForceUnitStr, false);
            formulasBlock.NewPlainHtml( explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("\\phi_c =", S.ToStr(ctx.PhiLRFD, ConverterType.TORES01), null, explanationsResourceProvider.GetString("phiB"), false, true);
            // FcrStandOffFstEq only chooses which critical-stress expression is shown, the 0.658
            // exponent form or the 0.877·Fe form. The printed Fcr value comes from the result in
            // both branches.
            if (ctx.FcrStandOffFstEq)
            {
                formulasBlock.AddNewExplanation("F_{cr} = " + S.ToStr(0.658, true) + " ^{\\frac{F_y}{F_e}} \\cdot F_y =", S.ToStr(ctx.Fcr, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fcr"), false, true);
            }
            else
            {
                formulasBlock.AddNewExplanation("F_{cr} = " + S.ToStr(0.877, true) + " \\cdot F_e =", S.ToStr(ctx.Fcr, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fcr"), false, true);
            }
            // The slenderness uses an effective length of twice the gap l, matching Lc = 2·l
            // below. For l = 50 the report shows Lc = 100, but both values are read from the
            // result rather than recomputed.
            formulasBlock.AddNewExplanation("F_e = \\frac{\\pi^2 \\cdot E}{\\left(\\frac{2 \\cdot l}{r}\\right)^2} =", S.ToStr(ctx.Fe, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fe"), false, true);
            formulasBlock.AddNewExplanation("L_c = 2 \\cdot l = ", S.ToStr(ctx.LcStandOff, ConverterType.TODIM), S.LengthUnitStr, explanationsResourceProvider.GetString("Lc"), false, true);
            formulasBlock.AddNewExplanation("l =", S.ToStr(ctx.le, ConverterType.TODIM), S.LengthUnitStr, explanationsResourceProvider.GetString("Lgap"), false, true);
            formulasBlock.AddNewExplanation("r = \\sqrt{\\frac{I}{A_s}} =", S.ToStr(ctx.r, ConverterType.TOTHKNESS), S.ThicknessUnitStr, explanationsResourceProvider.GetString("rGyration"), false, true);
            formulasBlock.AddNewExplanation("I = \\frac{\\pi \\space \\cdot \\space {d_s}^4}{64} =", S.ToStr(ctx.Is, ConverterType.TODIMFORCE), S.Length4UnitStr, explanationsResourceProvider.GetString("I"), false, true);
            formulasBlock.AddNewExplanation("A_s = ", S.ToStr(ctx.AnchorAreaRedByThread, ConverterType.TOALL), S.AreaUnitStr, explanationsResourceProvider.GetString("As"), false, true);
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Shows φv·0.6·Av·Fy against the shear force V. The sign comes from the shear unity check,
        /// with a ratio of 1.0 or below shown as passing.
        /// </summary>
        public string GetStandOffAnchorShearCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.UnityCheckShearRes <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffShearRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.EC3_C88));
            formulasBlock.NewEquation("\\phi_v V_n = \\phi_v \\cdot" + S.ToStr(0.6, true) + "\\cdot A_v \\cdot F_y =", S.ToStr(ctx.BoltShearResistanceAnchor, ConverterType.TORESL), S.ForceUnitStr, relation, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.TORESL), S.ForceUnitStr, false);
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("\\phi_v =", S.ToStr(ctx.PhiLRFD, ConverterType.TORES01), null, explanationsResourceProvider.GetString("phi"), false, true);
            // Av gets a nested explanation: its description text, then a bulleted sub-list with
            // the 0.844·As formula and, one level deeper, the As value.
            var formula1 = FormulasBlock.GetNewFormula("A_v =" + S.ToStr(0.844, false) + "\\cdot A_s", explanationsResourceProvider.GetStringLower("Where"));
            var adds1 = FormulasBlock.GetNewExplanation("A_s =", S.ToStr(ctx.AnchorAreaRedByThread, ConverterType.TOALL), S.AreaUnitStr, explanationsResourceProvider.GetString("As"), null, " ", true);

            var result = explanationsResourceProvider.GetString("Av") + FormulasBlock.UlWrapper(formula1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(adds1)));
            // The assembled string is passed as the Av description, so the sub-formula appears
            // beneath Av in the report.
            formulasBlock.AddNewExplanation("A_v =", S.ToStr(ctx.Av, ConverterType.TOALL), S.AreaUnitStr, result, true, true);
            formulasBlock.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true);
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// The general limit φb·Z·Fy ≤ φb·1.6·Sx·Fy is always printed first without values. One
        /// valued equation follows, and its left-hand form depends on which side governs.
        /// </summary>
        public string GetStandOffAnchorBendingCapacityFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.UnityCheckBending <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffBendingRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.EC3_C77));
            formulasBlock.NewEquation("\\phi_b M_n = \\phi_b \\cdot Z \\cdot F_y", null, null, FormulasBlock.GetHTMLRel("<="), "\\phi_b \\cdot " + S.ToStr(1.6, true) + " \\cdot S_x \\cdot F_y", null, null, false);
            // When BendingResistanceLimitReached is false the plastic Z·Fy form is shown,
            // otherwise the capped 1.6·Sx·Fy form. MomentResistance is printed in both branches,
            // so the flag only changes the label.
            if (!ctx.BendingResistanceLimitReached)
            {
                formulasBlock.NewEquation("\\phi_b M_n = \\phi_b \\cdot Z \\cdot F_y = ", S.ToStr(ctx.MomentResistance, ConverterType.TORESMOMENT), S.MomentUnitStr, relation, "M_f =", S.ToStr(ctx.BoltMomentForce, ConverterType.TORESMOMENT), S.MomentUnitStr, false);
            }
            else
            {
                formulasBlock.NewEquation("\\phi_b M_n = \\phi_b \\cdot " + S.ToStr(1.6, true) + " \\cdot S_x \\cdot F_y = ", S.ToStr(ctx.MomentResistance, ConverterType.TORESMOMENT), S.MomentUnitStr, relation, "M_f =", S.ToStr(ctx.BoltMomentForce, ConverterType.TORESMOMENT), S.MomentUnitStr, false);
            }
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("\\phi_b =", S.ToStr(ctx.PhiLRFD, ConverterType.TORES01), null, explanationsResourceProvider.GetString("phiB"), false, true);

            // Z is explained with its own sub-list, Z = ds^3/6 with ds the thread-reduced
            // diameter, built the same way as Av in the shear block. For example, ds = 12 gives
            // 1728/6 = 288 in cubed length units, though the printed Z comes from the result.
            var formula1 = FormulasBlock.GetNewFormula("Z = \\frac{d_s^3}{6}", explanationsResourceProvider.GetStringLower("Where"));
            var res1 = FormulasBlock.GetNewExplanation("d_s =", S.ToStr(ctx.AnchorDiamRedByThread, ConverterType.TOTHKNESS), S.ThicknessUnitStr, explanationsResourceProvider.GetString("ds"), null, " ", true);
            var result1 = explanationsResourceProvider.GetString("Z") + FormulasBlock.UlWrapper(formula1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(res1)));

            formulasBlock.AddNewExplanation("Z =", S.ToStr(ctx.PlasticSectionModulus, ConverterType.TOVOLUME), S.Length3UnitStr, result1, true, true);
            formulasBlock.AddNewExplanation("S_x =", S.ToStr(ctx.ElasticSectionModulus, ConverterType.TOVOLUME), S.Length3UnitStr, explanationsResourceProvider.GetString("Sx"), false, true);
            formulasBlock.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, ConverterType.TORESUX), S.StressUnitStr, explanationsResourceProvider.GetString("Fy"), false, true);
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Prints the linear sum N/Pn + M/Mn against 1 using the precomputed ratio. Here a ratio of
        /// exactly 1.0 prints &lt;= and anything larger prints &gt;.
        /// </summary>
        public string GetStandoffSteelLinearInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.InteractionTensionShearSteel <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffInteraction"), null);
            // A positive BoltTensionForce selects the tension texts, and zero or negative selects
            // the compression texts, for both N and Pn. Pn also prints the matching tension or
            // compression resistance.
            var first = ctx.BoltTensionForce > 0 ? explanationsResourceProvider.GetString("Nt") : explanationsResourceProvider.GetString("NfStandoff");
            var second = ctx.BoltTensionForce > 0 ? explanationsResourceProvider.GetString("Tr") : explanationsResourceProvider.GetString("compRes");
            formulasBlock.NewEquation("\\frac{N}{P_n} + \\frac{M}{M_n} =", S.ToStr(ctx.InteractionTensionShearSteel, ConverterType.TORES01), null, relation, null, S.ToStr(1, true), null, false);
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("N =", S.ToStr(Math.Abs(ctx.BoltTensionForce), ConverterType.TORESL), S.ForceUnitStr, first, false, true);
            formulasBlock.AddNewExplanation("P_n =", S.ToStr(ctx.BoltTensionForce > 0 ? ctx.BoltTensionResistance : ctx.CompressionResistance, ConverterType.TORESL), S.ForceUnitStr, second, false, true);
            formulasBlock.AddNewExplanation("M =", S.ToStr(ctx.BoltMomentForce, ConverterType.TORESMOMENT), S.MomentUnitStr, explanationsResourceProvider.GetString("Mf"), false, true);
            formulasBlock.AddNewExplanation("M_n =", S.ToStr(ctx.MomentResistance, ConverterType.TORESMOMENT), S.MomentUnitStr, explanationsResourceProvider.GetString("Mr"), false, true);
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Prints the 5/3-power interaction of shear and tension against 1. It then lists the
        /// individual concrete unity checks for breakout, pull-out, side-face blowout, shear
        /// breakout and pry-out. The header carries no code reference.
        /// </summary>
        public string GetStandoffConcreteLinearInteractionFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx, IFormulaStringUtil S)
        {
            var relation = ctx.InteractionTensionShearConcrete <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(explanationsResourceProvider.GetString("StandoffInteractionConcreteAISC"), null);
            formulasBlock.NewEquation("(\\frac{V}{min(\\phi V_{cbg}, \\phi V_{cp}})^{5/3} + (\\frac{F_t}{min(\\phi N_{cbg}, \\phi N_p, \\phi N_{sb}})^{5/3} =", S.ToStr(ctx.InteractionTensionShearConcrete, ConverterType.TORES01), null, relation, null, S.ToStr(1, true), null, false);
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            formulasBlock.AddNewExplanation("\\beta_{N,cbg} =", S.ToStr(ctx.UnityCheckConeTensionRes, ConverterType.TORESCHECKVALUE), S.CheckValueUnitStr, explanationsResourceProvider.GetString("CrtBreakoutTens"), false, true);
            formulasBlock.AddNewExplanation("\\beta_{N,pn} =", S.ToStr(ctx.UnityCheckConcretePullOutRes, ConverterType.TORESCHECKVALUE), S.CheckValueUnitStr, explanationsResourceProvider.GetString("CrtPullout"), false, true);
            formulasBlock.AddNewExplanation("\\beta_{N,sb} =", S.ToStr(ctx.UnityCheckConcreteEdgefailureRes, ConverterType.TORESCHECKVALUE), S.CheckValueUnitStr, explanationsResourceProvider.GetString("CrtSidefaceBlowout"), false, true);
            formulasBlock.AddNewExplanation("\\beta_{V,cbg} =", S.ToStr(ctx.UnityCheckConcreteShearBreakOutRes, ConverterType.TORESCHECKVALUE), S.CheckValueUnitStr, explanationsResourceProvider.GetString("CrtBreakoutShear"), false, true);
            formulasBlock.AddNewExplanation("\\beta_{V,cp} =", S.ToStr(ctx.UnityCheckPryOutfailureResistanceRes, ConverterType.TORESCHECKVALUE), S.CheckValueUnitStr, explanationsResourceProvider.GetString("CrtPryout"), false, true);
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }
    }
}
