/*
 * Builds the report blocks for a base-plate shear lug: the bearing check on the concrete and the
 * concrete breakout check. Each method reads finished values from BasePlateShearCheckResData and
 * picks ≥ or < from the stored unity check. It then writes one equation that compares the design
 * resistance with the lug force V and lists every symbol. Some explanations nest a sub-formula
 * with its own symbol list, built as HTML strings with GetNewFormula, GetNewExplanation, UlWrapper
 * and LiWrapper and passed with hasRichContent set. Resistances are only printed here, never
 * recomputed.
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
    /// Implements formula generation for shear lug checks according to AISC LRFD design code (ACI 349).
    /// </summary>
    /// <remarks>
    /// This class generates formulas for bearing capacity and concrete breakout checks for shear lugs
    /// according to AISC LRFD provisions. It handles the detailed calculation processes required for
    /// shear lug design checks.
    /// <para>The formulas generated include checks for:</para>
    /// <list type="bullet">
    /// <item>Bearing capacity check considering confined concrete</item>
    /// <item>Concrete breakout check for shear lugs according to ACI 349</item>
    /// </list>
    /// </remarks>
    public class ShearLugFormulasGeneratorLRFD : IShearLugFormulasGeneratorAISC
    {
        /// <summary>
        /// Explanations resource provider
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShearLugFormulasGeneratorLRFD"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Provider for explanation text resources.</param>
        public ShearLugFormulasGeneratorLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            // Lookups cast this provider to IResourceProvider, so it must implement that interface
            // as well.
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Generates the formula for the shear lug bearing capacity check.
        /// </summary>
        /// <param name="ctx">The shear check data containing the necessary values for bearing capacity calculation.</param>
        /// <param name="S">Formula string utility for formatting and generating the formula text.</param>
        /// <returns>A formatted string representing the bearing capacity check formula.</returns>
        /// <remarks>
        /// This method generates a detailed formula for the bearing capacity check of shear lugs,
        /// considering confined concrete effects according to AISC LRFD provisions.
        /// </remarks>
        public string GetBearingCapacityFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S)
        {
            // A unity check of exactly 1.0 counts as passing and prints ≥; only values above 1.0
            // print <. The relation only affects the text, since the printed numbers come from Pbr
            // and ShearLugForce.
            var designIsGood = ctx.UnityCheckBearingCapacity <= 1.0;
            string relation = designIsGood ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("BearCapacityCheck"), S.CodeReferenceProvider.GetCommon(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.AISC360_2022_J8));
            // Confinement from tensioned anchors applies only when N_y exceeds P_a. With N_y = 150
            // kN and P_a = 100 kN the difference is 50 > 0, so φ·K_c·(N_y − P_a) is appended to
            // the formula. With N_y = 100 kN and P_a = 120 kN it is −20, so the term is dropped
            // and a note is added instead. A difference of exactly zero also counts as no
            // confinement.
            bool confinement = (ctx.Ny - ctx.Pa) > 0;
            string insertedPart = confinement ? " + \\phi \\cdot K_c \\cdot (N_y - P_a)" : string.Empty;
            // The 1.3 factor exists only in the formula text, and the result shown is ctx.Pbr, so
            // a change to the bearing calculation must be mirrored here by hand.
            formulaBlock.NewEquation("\\phi_c P_{br} = \\phi \\cdot " + S.ToStr(1.3, compress: true) + " \\cdot f_c' \\cdot A_1" + insertedPart + " =",
                S.ToStr(ctx.Pbr, ConverterType.force), S.ForceUnitStr, relation, "V =", S.ToStr(ctx.ShearLugForce, ConverterType.force), S.ForceUnitStr);

            // The note tells the reader why the confinement term is missing from the equation.
            if (!confinement)
            {
                formulaBlock.NewSimpleNote((explanationsResourceProvider as IResourceProvider).GetString("EffectOfTensionAnchorsNotConsidered"));
            }

            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            formulaBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBr, compress: true), null, (explanationsResourceProvider as IResourceProvider).GetString("phiBr"));
            formulaBlock.AddNewExplanation("f_c' =", S.ToStr(ctx.Fc, ConverterType.stress), S.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("fc"));
            formulaBlock.AddNewExplanation("A_1 =", S.ToStr(ctx.ShearLugProjectionArea, ConverterType.area), S.AreaUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("A1Bearing"));
            // K_c, N_y and P_a are listed even when there is no confinement and the equation does
            // not use them.
            formulaBlock.AddNewExplanation("K_c =", S.ToStr(ctx.Kc, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("confinementCoeff"));

            // The N_y explanation is a small formula of its own: a title formula, then n, A_se and
            // F_y, each built as a separate HTML string with a space separator.
            string anchorExplanationTitle = FormulasBlock.GetNewFormula("N_y = n \\cdot A_{se} \\cdot F_y", (explanationsResourceProvider as IResourceProvider).GetStringLower("Where"));
            // The anchor count is cast to double so it can go through the same ToStr overload as
            // the other plain factors.
            string anchorExplanationNumberOfAnchors = FormulasBlock.GetNewExplanation("n =", S.ToStr((double)ctx.NumOfTensionedAnchors, compress: true), null, (explanationsResourceProvider as IResourceProvider).GetString("numOfTensAnc"), null, " ");
            string anchorExplanationTensiledArea = FormulasBlock.GetNewExplanation("A_{se} =", S.ToStr(ctx.ConnectorTensileArea, ConverterType.area), S.AreaUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("Ase"), null, " ");
            string anchorExplanationAnchorsFy = FormulasBlock.GetNewExplanation("F_y = ", S.ToStr(ctx.ConnectorFy, ConverterType.stress), S.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("Fy"), null, " ");

            // The localized N_y label comes first, followed by a list that holds the title formula
            // and a nested list of the three symbol explanations.
            string anchorExplanation = (explanationsResourceProvider as IResourceProvider).GetString("Ny") + FormulasBlock.UlWrapper(anchorExplanationTitle + FormulasBlock.LiWrapper
                                        (FormulasBlock.UlWrapper(anchorExplanationNumberOfAnchors
                                        + anchorExplanationTensiledArea
                                        + anchorExplanationAnchorsFy)));
            formulaBlock.AddNewExplanation("N_y = ", S.ToStr(ctx.Ny, ConverterType.force), S.ForceUnitStr, anchorExplanation, hasRichContent: true);
            formulaBlock.AddNewExplanation("P_a =", S.ToStr(ctx.Pa, ConverterType.force), S.ForceUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("Pa"));

            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);
            return formulaBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Generates the formula for the shear lug concrete breakout resistance check.
        /// </summary>
        /// <param name="ctx">The shear check data containing the necessary values for concrete breakout calculation according to ACI 349.</param>
        /// <param name="S">Formula string utility for formatting and generating the formula text.</param>
        /// <returns>A formatted string representing the concrete breakout check formula.</returns>
        /// <remarks>
        /// This method generates a detailed formula for checking concrete breakout resistance of shear lugs,
        /// based on ACI 349 provisions and considering the shear direction.
        /// </remarks>
        public string GetShearLugBreakoutCheckFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S)
        {
            var designIsGood = ctx.UnityCheckConeBreakoutResistance <= 1.0;
            string relation = designIsGood ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock block = new FormulasBlock(addFieldWrapper: true);
            // The ACI 349 B11 reference is a literal string here, not one taken from the code
            // reference provider as in the bearing check.
            block.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("CrtBreakoutCheck"), "ACI 349 – B11");

            // adjust constant according to the unit system
            string psi3 = FormulasGenerator.AreUnitsMetric(S.UnitConverterWrapper) ? S.ToStr(0.33, true) : S.ToStr(4.0, true);

            block.NewEquation("\\phi V_{cb} = \\phi \\cdot \\Psi_{\\alpha,v} \\cdot A_{vc} \\cdot" + psi3 + "\\cdot \\sqrt{f_c'} =", S.ToStr(ctx.Vcb, ConverterType.force), S.ForceUnitStr, relation, "V =", S.ToStr(ctx.ShearLugForce, ConverterType.force), S.ForceUnitStr);
            block.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            block.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiS, compress: true), null, (explanationsResourceProvider as IResourceProvider).GetString("phiS"));

            // The direction factor is √(1 / (cos²α_V + (0.5·sin α_V)²)). For α_V = 0 it gives 1,
            // for 45° it gives √(1/0.625) ≈ 1.265, and for 90° it gives √(1/0.25) = 2.
            string psiExplanationTitle = FormulasBlock.GetNewFormula("\\Psi_{\\alpha,V} = \\sqrt{\\frac{1}{(\\cos  \\space \\alpha_V)^2 + (" + S.ToStr(0.5, true) + " \\cdot \\sin \\alpha_V)^2}}", (explanationsResourceProvider as IResourceProvider).GetStringLower("Where"));
            string psiExplanationalAlphaV = FormulasBlock.GetNewExplanation("\\alpha_V=", S.ToStr(ctx.alphaV, ConverterType.angle), S.AngleUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("AlphaV_AM"), null, " ");

            string psiExplanation = (explanationsResourceProvider as IResourceProvider).GetString("psiAlphaVShearLug") + FormulasBlock.UlWrapper(psiExplanationTitle + FormulasBlock.LiWrapper
                                                                                                                                                (FormulasBlock.UlWrapper(psiExplanationalAlphaV)));

            // The printed Ψ value is ctx.psiAlphaV; it is not evaluated from the formula in its
            // explanation.
            block.AddNewExplanation("\\Psi_{\\alpha,V} =", S.ToStr(ctx.psiAlphaV, compress: true), null, psiExplanation, hasRichContent: true);
            block.AddNewExplanation("A_{vc} =", S.ToStr(ctx.AvcConeBreakoutArea, ConverterType.area), S.AreaUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("AvcShearLug"));
            block.AddNewExplanation("f_c' =", S.ToStr(ctx.Fc, ConverterType.stress), S.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("fc"));

            block.GetExplanations();
            block.NewBlankLine(1);
            return block.GetFormulasBlock();
        }
    }
}
