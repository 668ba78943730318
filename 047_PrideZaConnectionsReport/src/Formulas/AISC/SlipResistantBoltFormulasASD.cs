/*
 * Produces the three AISC ASD report blocks for a slip-resistant bolt: pull-out through the plate,
 * tension in the bolt and slip. Each method reads finished values from BoltCheckResData and
 * decides whether to print ≥ or <. It then writes one R_n/Ω equation compared with a bolt force
 * and explains every symbol with localized text and, where given, a code reference. The slip block
 * nests the k_sc sub-formula inside its explanation. Nothing is recomputed; the formulas are text
 * printed beside stored results.
 */
using System.Text;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Implements formula generation for slip-resistant bolt checks according to AISC ASD (Allowable Strength Design) design code.
    /// </summary>
    /// <remarks>
    /// This class generates formulas for tension pull-out, tension resistance, and shear resistance checks for bolts
    /// according to AISC ASD provisions. It handles the detailed calculation processes required for bolt design checks.
    /// </remarks>
    public class SlipResistantBoltFormulasASD : ISlipResistantBoltFormulasGeneratorAISC
    {
        /// <summary>
        /// Explanations resource provider
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="SlipResistantBoltFormulasASD"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Provider for explanation text resources.</param>
        public SlipResistantBoltFormulasASD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Generates the formula for the bolt tension pull-out resistance check according to AISC ASD.
        /// </summary>
        /// <param name="ctx">The bolt check data containing the necessary values for tension pull-out calculation.</param>
        /// <param name="S">Formula string utility for formatting and generating the formula text.</param>
        /// <returns>A formatted string representing the tension pull-out check formula.</returns>
        public string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
        {
            // Pull-out compares resistance and force directly instead of reading a stored unity
            // check; equal values print ≥.
            var designIsGood = ctx.BoltPunchingResistance >= ctx.BoltTensionForce;
            string relation = designIsGood ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("TensionPullOutResistanceCheck"), S.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_10_2016_J3_10));
            // The printed formula is 0.6·F_u·π·d_p·t/Ω. For example, F_u = 400 MPa, d_p = 20 mm, t
            // = 10 mm and Ω = 2 give 0.6·400·π·20·10 ≈ 150 800 N, so R_n/Ω ≈ 75.4 kN. The number
            // shown is ctx.BoltPunchingResistance, not this product.
            formulaBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{" + S.ToStr(0.6, compress: true) + " \\cdot F_u \\cdot \\pi \\cdot d_p \\cdot t}{\\Omega} =",
                S.ToStr(ctx.BoltPunchingResistance, ConverterType.force), S.ForceUnitStr, relation, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.force), S.ForceUnitStr);
            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            formulaBlock.AddNewExplanation("F_u =", S.ToStr(ctx.PlateFuForPunching, ConverterType.stress), S.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("FuPlate"));
            // d_p and t are lengths, but both use ThicknessUnitStr as their unit label.
            formulaBlock.AddNewExplanation("d_p =", S.ToStr(ctx.BoltHeadOrNutDimension, ConverterType.length), S.ThicknessUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("BoltHeadMeanDimension"));
            formulaBlock.AddNewExplanation("t =", S.ToStr(ctx.PlateThicknessForPunching, ConverterType.length), S.ThicknessUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("TearoutPlateThickness"));
            // Pull-out and tension share OmegaTensileShear, while the slip block uses
            // OmegaSlipRes.
            formulaBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("OmegaTS"));
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);

            return formulaBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Generates the formula for the bolt tension resistance check according to AISC ASD.
        /// </summary>
        /// <param name="ctx">The bolt check data containing the necessary values for tension resistance calculation.</param>
        /// <param name="S">Formula string utility for formatting and generating the formula text.</param>
        /// <returns>A formatted string representing the tension check formula.</returns>
        public string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
        {
            // This is the same direct comparison as pull-out, against the same tension force F_t.
            var designIsGood = ctx.BoltTensionResistance >= ctx.BoltTensionForce;
            string relation = designIsGood ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            // The tension and slip headers both cite AISC360_10_2016_J3_6; pull-out cites J3_10.
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("TensionCheck"), S.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_10_2016_J3_6));
            formulaBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nt} \\cdot A_b}{\\Omega} =", S.ToStr(ctx.BoltTensionResistance, ConverterType.force), S.ForceUnitStr, relation, "F_t =",
                S.ToStr(ctx.BoltTensionForce, ConverterType.force), S.ForceUnitStr);
            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            formulaBlock.AddNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, ConverterType.stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference((explanationsResourceProvider as IResourceProvider).GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_10_2016_Table_J3_2)));
            // A_b is the gross area, read from ConnectorGrossArea.
            formulaBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.area), S.AreaUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("AbGross"));
            formulaBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("OmegaTS"));
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);

            return formulaBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Generates the formula for the bolt shear resistance check according to AISC ASD.
        /// </summary>
        /// <param name="ctx">The bolt check data containing the necessary values for shear resistance calculation.</param>
        /// <param name="S">Formula string utility for formatting and generating the formula text.</param>
        /// <returns>A formatted string representing the slip check formula.</returns>
        public string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
        {
            // Unlike the other two checks, slip uses the stored UnityCheckShear, so the relation
            // and the printed numbers come from different fields; a value of exactly 1.0 prints ≥.
            var designIsGood = ctx.UnityCheckShear <= 1.0;
            string relation = designIsGood ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("SlipCheck"), S.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_10_2016_J3_6));
            // The formula multiplies k_sc, μ, D_u, h_f, T_b and n_s and then divides by Ω. The
            // result shown is ctx.BoltShearResistance, compared with the bolt shear force V.
            formulaBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{k_{sc} \\space \\cdot \\space \\mu \\space \\cdot \\space D_u \\space \\cdot \\space h_f \\space \\cdot \\space T_b \\space \\cdot \\space n_s}{\\Omega} = ",
                S.ToStr(ctx.BoltShearResistance, ConverterType.force), S.ForceUnitStr, relation, "V =",
                S.ToStr(ctx.BoltShearForce, ConverterType.force), S.ForceUnitStr);
            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            formulaBlock.AddNewExplanation("\\mu =", S.ToStr(ctx.SlipResistanceCoeff, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("mi"));
            formulaBlock.AddNewExplanation("D_u =", S.ToStr(ctx.ConstDu, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("Du"));
            formulaBlock.AddNewExplanation("h_f =", S.ToStr(ctx.FillersFactorHf, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("hf"));
            formulaBlock.AddNewExplanation("T_b =", S.ToStr(ctx.Tb, ConverterType.force), S.ForceUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("Tb"));
            // n_s is printed as a fixed 1.0 rather than read from the check data; n_b in the k_sc
            // explanation is fixed the same way.
            formulaBlock.AddNewExplanation("n_s =", S.ToStr(1.0, true), null, (explanationsResourceProvider as IResourceProvider).GetString("numOfFrictionSurfaces"));

            // k_sc = 1 − 1.5·F_t/(D_u·T_b·n_b) lowers the slip resistance as bolt tension grows.
            // With F_t = 20 kN, D_u = 1.13, T_b = 125 kN and n_b = 1, the ratio is 30/141.25 ≈
            // 0.212, so k_sc ≈ 0.788. The value printed is ctx.CoeffKsc.
            string kscExplainationTitle = FormulasBlock.GetNewFormula("k_{sc} = 1 - \\frac{" + S.ToStr(1.5, compress: true) + "\\cdot \\space F_t}{D_u \\space \\cdot \\space T_b \\space \\cdot \\space n_b}", (explanationsResourceProvider as IResourceProvider).GetStringLower("Where"));
            string kscExplainationTensionFt = FormulasBlock.GetNewExplanation("F_{t} =", S.ToStr(ctx.BoltTensionForce, ConverterType.force), S.ForceUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("FtASD"), null, " ");
            string kscExplainationTensionFNB = FormulasBlock.GetNewExplanation("n_{b} =", S.ToStr(1.0, true), null, (explanationsResourceProvider as IResourceProvider).GetString("nb"), null, " ");

            // The k_sc label is followed by a list holding the sub-formula and a nested list with
            // F_t and n_b; the HTML is passed in with hasRichContent set.
            string kscExplaination = (explanationsResourceProvider as IResourceProvider).GetString("Ksc") + FormulasBlock.UlWrapper(kscExplainationTitle + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(kscExplainationTensionFt + kscExplainationTensionFNB)));
            formulaBlock.AddNewExplanation("k_{sc} =", S.ToStr(ctx.CoeffKsc, ConverterType.dimensionless), null, kscExplaination, hasRichContent: true);
            formulaBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaSlipRes, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("OmegaSlip"));

            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);

            return formulaBlock.GetFormulasBlock();
        }
    }
}
