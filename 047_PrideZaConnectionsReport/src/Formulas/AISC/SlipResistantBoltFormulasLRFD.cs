/*
 * Produces HTML formula blocks for slip-critical bolts checked with factored resistances: tension
 * pull-out through the plate, bolt tension, and slip. Each public method takes a result record and
 * a formatting helper. It writes a header with a code reference, then one equation comparing the
 * resistance with the applied force, then a "where" list of symbols, and returns the block as a
 * string. Nothing is computed here: every number is read from the result record and only
 * formatted. The only shared state is the injected explanations provider, which supplies every
 * localized label.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System.Text;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Each method builds its own FormulasBlock and keeps no state between calls, so the three
    /// sections can be requested independently and in any order.
    /// </summary>
    public class SlipResistantBoltFormulasLRFD : ISlipResistantBoltFormulasGeneratorAISC
    {
        /// <summary>
        /// Looks up localized headings and explanation texts by key; it is set once in the
        /// constructor and read by every method.
        /// </summary>
        IExplanationsResourceProvider explanationsProvider;

        public SlipResistantBoltFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            explanationsProvider = explanationsResourceProvider;
        }
        #region Plate and connector Formulas

        /// <summary>
        /// Shows the plate punching resistance, φ·0.6·Fu·π·dp·t, against the bolt tension force,
        /// then lists Fu, dp, t and φ taken from the result record.
        /// </summary>
        public string GetBoltTensionPullOutResistanceFormula(
                BoltCheckResData ctx,
                IFormulaStringUtil S)
        {
            var formBuilder = new FormulasBlock(useDefaultStyling: true);
            // The relation sign comes from comparing the two displayed values. A resistance of 50
            // kN against a tension of 40 kN shows ">=", and 40 kN against 50 kN shows "<". Equal
            // values count as passing.
            string rel2 = ctx.BoltPunchingResistance >= ctx.BoltTensionForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            formBuilder.NewHeader(explanationsProvider.GetString("TensionPullOutResistanceCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsLrfdPlateFracture));
            formBuilder.NewEquation(
                $"\\phi R_n = \\phi \\cdot {S.ToStr(0.6, true)} \\cdot F_u \\cdot \\pi \\cdot d_p \\cdot t =", S.ToStr(ctx.BoltPunchingResistance, Converters.BoltPunchingTensionForce),
                                        S.ForceUnitStr, rel2, $"F_t =", S.ToStr(ctx.BoltTensionForce, Converters.BoltTensionForce), S.ForceUnitStr);

            formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
            formBuilder.AddNewExplanation("F_u =", S.ToStr(ctx.PlateFuForPunching, Converters.BoltAnchorFuForPunching), S.StressUnitStr, explanationsProvider.GetString("FuPlate"), appendDot: false);
            formBuilder.AddNewExplanation("d_p =", S.ToStr(ctx.BoltHeadOrNutDimension, Converters.Thickness), S.ThicknessUnitStr, explanationsProvider.GetString("BoltHeadMeanDimension"), appendDot: false);
            formBuilder.AddNewExplanation("t =", S.ToStr(ctx.PlateThicknessForPunching, Converters.Thickness), S.ThicknessUnitStr, explanationsProvider.GetString("TearoutPlateThickness"), appendDot: false);
            formBuilder.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, Converters.BoltPhi), null, explanationsProvider.GetString("PhiTS"), appendDot: false);

            // Every method closes with the same sequence: GetExplanations after all
            // AddNewExplanation calls, then one blank line, then GetFormulasBlock to obtain the
            // finished string.
            formBuilder.GetExplanations();
            formBuilder.NewBlankLine(1);
            return formBuilder.GetFormulasBlock();
        }

        /// <summary>
        /// Shows the bolt tension resistance, φ·Fnt·Ab, against the same tension force that the
        /// pull-out check displays.
        /// </summary>
        public string GetBoltTensileResistanceFormula(
            BoltCheckResData ctx,
            IFormulaStringUtil S)
        {
            var formBuilder = new FormulasBlock(useDefaultStyling: true);
            string rel2 = ctx.BoltTensionResistance >= ctx.BoltTensionForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            formBuilder.NewHeader(explanationsProvider.GetString("TensionCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsLrfdPlateYielding));
            formBuilder.NewEquation(
                $"\\phi R_n = \\phi \\cdot F_{{nt}} \\cdot A_b =", S.ToStr(ctx.BoltTensionResistance, Converters.BoltTensionForce),
                                        S.ForceUnitStr, rel2, $"F_t =", S.ToStr(ctx.BoltTensionForce, Converters.BoltTensionForce), S.ForceUnitStr);

            formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
            // Only the Fnt entry has its explanation text extended with a separate code reference;
            // the other symbols get plain text.
            formBuilder.AddNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, Converters.BoltAnchorFnt), S.StressUnitStr,
                S.GetExplanationSupplementedByCodeReference(explanationsProvider.GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsLrfdFnt)), appendDot: false);
            formBuilder.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, Converters.BoltArea), S.AreaUnitStr, explanationsProvider.GetString("AbGross"), appendDot: false);
            formBuilder.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, Converters.BoltPhi), null, explanationsProvider.GetString("PhiTS"), appendDot: false);

            formBuilder.GetExplanations();
            formBuilder.NewBlankLine(1);
            return formBuilder.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the slip check: φ·k_sc·μ·D_u·h_f·T_b·n_s against the shear force V, with k_sc
        /// explained through its own nested formula.
        /// </summary>
        public string GetBoltShearResistanceFormula(
            BoltCheckResData ctx,
            IFormulaStringUtil S)
        {
            var formBuilder = new FormulasBlock(useDefaultStyling: true);
            // Unlike the other two checks, the sign comes from the precomputed shear unity check
            // rather than from the displayed values. A ratio of 0.9 shows ">=" and a ratio of 1.1
            // shows "<".
            string rel2 = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            formBuilder.NewHeader(explanationsProvider.GetString("SlipCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsLrfdSlip));
            formBuilder.NewEquation(
                $"\\phi R_n = \\phi \\cdot k_{{sc}} \\cdot \\mu \\cdot D_u \\cdot h_f \\cdot T_b \\cdot n_s = ",
                S.ToStr(ctx.BoltShearResistance, Converters.BoltShearForce), S.ForceUnitStr, rel2, $"V =", S.ToStr(ctx.BoltShearForce, Converters.BoltShearForce), S.ForceUnitStr);

            formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
            formBuilder.AddNewExplanation("\\mu =", S.ToStr(ctx.SlipResistanceCoeff, Converters.BoltSlipMi), null, explanationsProvider.GetString("mi"), appendDot: false);
            formBuilder.AddNewExplanation("D_u =", S.ToStr(ctx.ConstDu, Converters.BoltSlipDu), null, explanationsProvider.GetString("Du"), appendDot: false);
            formBuilder.AddNewExplanation("h_f =", S.ToStr(ctx.FillersFactorHf, Converters.BoltSlipHf), null, explanationsProvider.GetString("hf"), appendDot: false);
            formBuilder.AddNewExplanation("T_b =", S.ToStr(ctx.Tb, Converters.BoltForce), S.ForceUnitStr, explanationsProvider.GetString("Tb"), appendDot: false);
            // The number of slip planes n_s is always printed as 1, whatever the record holds.
            formBuilder.AddNewExplanation("n_s =", 1.ToString(), null, explanationsProvider.GetString("numOfFrictionSurfaces"), appendDot: false);

            // k_sc is explained as a nested list: its defining formula first, then an inner list
            // defining F_t and n_b, which appear nowhere else in this block.
            string ksc = FormulasBlock.GetNewFormula($"k_{{sc}} = 1 - \\frac{{F_t}}{{D_u \\cdot T_b \\cdot n_b}}", explanationsProvider.GetStringLower("Where"));
            string ft = FormulasBlock.GetNewExplanation("F_{t} =", S.ToStr(ctx.BoltTensionForce, Converters.BoltTensionForce), S.ForceUnitStr, explanationsProvider.GetString("FtLFRD"), null, " ");
            // n_b is likewise always printed as 1.
            string nb = FormulasBlock.GetNewExplanation("n_{b} =", 1.ToString(), null, explanationsProvider.GetString("nb"), null, " ");

            string ksc_explanation = explanationsProvider.GetString("Ksc") + FormulasBlock.UlWrapper(ksc + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ft + nb)));
            // This entry passes appendDot as true, while every other entry in the file passes
            // false.
            formBuilder.AddNewExplanation("k_{sc} =", S.ToStr(ctx.CoeffKsc, Converters.BoltSlipKsc), appendDot: true, explanation: ksc_explanation);
            formBuilder.AddNewExplanation("\\phi =", S.ToStr(ctx.BoltSlipRes_Phi, Converters.BoltSlipPhi), null, explanationsProvider.GetString("PhiSlip"), appendDot: false);

            formBuilder.GetExplanations();
            formBuilder.NewBlankLine(1);
            return formBuilder.GetFormulasBlock();
        }
        #endregion
    }
}
