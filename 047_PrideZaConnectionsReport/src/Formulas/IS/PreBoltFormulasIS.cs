/*
 * Turns the check results of one preloaded friction bolt into an HTML report fragment that shows
 * the tension, shear and combined tension–shear checks as LaTeX equations with each symbol's
 * value. GetFormulas checks the input type and then appends three blocks in a fixed order:
 * tension, shear, then interaction. The interaction block reuses the design resistances and
 * applied forces from the first two blocks, so its values match theirs. A detailing message is
 * appended last, and only when detailing failed.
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

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.IS
{
    public class PreBoltFormulasIS : PrideZa.Connections.PresentationLogic.Formulas.FormulasGenerator
    {
        /// <summary>
        /// Supplies every localized caption and explanation string in this class; it is set once in
        /// the constructor and only read afterwards.
        /// </summary>
        private IExplanationsResourceProvider abc;
        public PreBoltFormulasIS(IExplanationsResourceProvider explanationsResourceProvider)
        {
            abc = explanationsResourceProvider;
        }
        /// <summary>
        /// Accepts only BoltCheckResData and throws ArgumentException for any other results type,
        /// including null, because the type pattern fails on null.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (!(results is BoltCheckResData boltCheckResData))
            {
                throw new System.ArgumentException("Expected BoltCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();

            // The order of these calls sets the order of the sections in the report, and later
            // sections refer to symbols defined in earlier ones.
            texGenerator.AddCalculationDescription(GetBoltTensileResistanceFormula(boltCheckResData));
			texGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(boltCheckResData));
			texGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(boltCheckResData));

            // The detailing section is added only when both conditions hold: detailing failed and
            // the bolt detailing checks are present.
            if (!boltCheckResData.IsDetailingStatusOK && boltCheckResData.DetailingChecksBolt != null)
            {
                texGenerator.AddCalculationDescription(
                    DetailingMessageFactory.GenerateDetailingMessage(
                        boltCheckResData,
                        InitializeDetailingCodeReference(),
                        abc));
            }

            return texGenerator.GetHtmlContent();
        }

		/// <summary>
		/// Builds the tension block: the governing equation comparing design resistance with
		/// applied force, then a list defining each symbol with its reported value and unit.
		/// </summary>
		private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
        {
            // The relation sign comes from the unity check, not from comparing the two printed
            // numbers. For example, UnityCheckTension 0.8 gives ">=", so the report reads T_df >=
            // T_f, and 1.2 gives "<".
            string HTMLRel = (ctx.UnityCheckTension <= 1)
                ? FormulasBlock.GetHTMLRel(">=")
                : FormulasBlock.GetHTMLRel("<");
            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(abc.GetString("TensionCheck"), CodeReferences.IS.PreBoltTension);
            fb.NewEquation("T_{df} = \\dfrac{T_{nf}}{\\gamma_{mf}} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, HTMLRel, "T_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, false);
            fb.NewPlainHtml(abc.GetString("Where"));
            // The nominal capacity is shown as the smaller of 0.9·f_ub·A_n and f_yb·A_s·γmf/γm0,
            // and the value printed after it is ctx.Tnf_IS as given in the results.
            fb.AddNewExplanation(
                "T_{nf} = \\text{min} " +
                "\\left( " + ToStr(0.9) + "\\cdot f_{ub} \\, A_n" + ", \\: f_{yb} \\, A_s \\, " + "\\dfrac{\\gamma_{mf}}{\\gamma_{m0}}" + " \\right) =",
                ToStr(ctx.Tnf_IS, ConverterType.Force),
                ForceUnitStr,
                abc.GetString("NomTensCapacityFrictionBolt"));
            fb.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, abc.GetString("UltTensStrengthBolt"));
            fb.AddNewExplanation("f_{yb} =", ToStr(ctx.ConnectorFy, ConverterType.Stress), StressUnitStr, abc.GetString("YieldStrengthBolt"));
            fb.AddNewExplanation("A_n =", ToStr(ctx.ConnectorTensileArea, ConverterType.LocationCoordinate), AreaUnitStr, abc.GetString("NetTensStressAreaBolt"));
            fb.AddNewExplanation("A_s =", ToStr(ctx.ConnectorGrossArea, ConverterType.LocationCoordinate), AreaUnitStr, abc.GetString("CrossSectionAreaShank"));
            fb.AddNewExplanation("\\gamma_{mf} =", ToStr(ctx.GammaMf_IS), null, abc.GetString("PartSafetyFactFrictionBolt"));
            fb.AddNewExplanation("\\gamma_{m0} =", ToStr(ctx.GammaM0_IS), null, abc.GetString("PartSafetyFactorResYield"));
            fb.GetExplanations();
            fb.NewBlankLine();

            return fb.GetFormulasBlock();
        }
		
		/// <summary>
		/// Builds the slip (shear) block in the same layout as the tension block. The preload F_0
		/// gets a nested sub-explanation of how it is derived.
		/// </summary>
		private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            // A unity check of exactly 1 still counts as passing and shows ">=".
            var HTMLRel = (ctx.UnityCheckShear <= 1)
                ? FormulasBlock.GetHTMLRel(">=")
                : FormulasBlock.GetHTMLRel("<");
            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(abc.GetString("ShearCheck"), CodeReferences.IS.PreBoltShear);
            fb.NewEquation("V_{dsf} = \\dfrac{V_{nsf}}{\\gamma_{mf}} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, HTMLRel, "V_{sf} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, false);
            fb.NewPlainHtml(abc.GetString("Where"));

            // The printed V_nsf is ctx.Vnsf_IS as given in the results; the factors listed below
            // it are shown for reference.
            fb.AddNewExplanation("V_{nsf} = \\mu_f \\cdot n_e \\cdot K_h \\cdot F_0 =", ToStr(ctx.Vnsf_IS, ConverterType.Force), ForceUnitStr, abc.GetString("NomShearCapacityBolt"));
            fb.AddNewExplanation("\\mu_f =", ToStr(ctx.SlipResistanceCoeff), null, abc.GetString("CoeffFriction"));
            // n_e is always printed as the constant 1 and is never read from the results.
            fb.AddNewExplanation("n_e =", ToStr(1d, onlyrd: false), null, abc.GetString("neSlip_IS"));
            fb.AddNewExplanation("K_h =", ToStr(ctx.PreBoltHoleFactor), null, abc.GetString("Kh_IS"));

            // These fragments are built separately so they can be nested under the F_0 explanation
            // rather than added to the block's top-level list.
            string formulaF0_1 = FormulasBlock.GetNewFormula("F_0 = A_n \\cdot f_0", abc.GetStringLower("Where"));
            string formulaF0_2 = FormulasBlock.GetNewExplanation("A_n =", ToStr(ctx.ConnectorTensileArea, ConverterType.LocationCoordinate), AreaUnitStr, abc.GetString("NetTensStressAreaBolt"), null, " ");
            string formulaF0_3 = FormulasBlock.GetNewExplanation("f_0 = " + ToStr(0.7) + "\\cdot f_{ub} =", ToStr(ctx.PreloadingForceProofStress, ConverterType.Stress), StressUnitStr, abc.GetString("ProofStress"), null, " ");
            string formulaF0_4 = FormulasBlock.GetNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, abc.GetString("UltTensStrengthBolt"), null, " ");
            // The caption is followed by a list holding the F_0 formula, which contains an inner
            // list defining A_n, f_0 and f_ub.
            string formulaF0 =
                abc.GetString("F0_IS") +
                FormulasBlock.UlWrapper(
                    formulaF0_1 +
                    FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(formulaF0_2 + formulaF0_3 + formulaF0_4))
                );

            fb.AddNewExplanation("F_0 =", ToStr(ctx.BoltPreloadedForce, ConverterType.Force), ForceUnitStr, formulaF0, true);
            fb.AddNewExplanation("\\gamma_{mf} =", ToStr(ctx.GammaMf_IS), null, abc.GetString("PartSafetyFactFrictionBolt"));

            fb.GetExplanations();
            fb.NewBlankLine();

            return fb.GetFormulasBlock();
        }

		/// <summary>
		/// Builds the interaction block, which prints the combined ratio (V_sf/V_df)² + (T_f/T_df)²
		/// against the limit 1.0.
		/// </summary>
		private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
        {
            // The sign is reversed here compared with the resistance blocks because the ratio
            // stands on the left. A value of 0.64 gives "<=", and 1.05 gives ">".
            var HTMLRel = (ctx.InteractionTensionShear <= 1)
                ? FormulasBlock.GetHTMLRel("<=")
                : FormulasBlock.GetHTMLRel(">");
            FormulasBlock fb = new FormulasBlock(true);
            fb.NewHeader(abc.GetString("InterCheck"), CodeReferences.IS.PreBoltInterTensShear);
            // The limit side has no label or unit, so those arguments are null and the right-hand
            // side is just the number 1.0.
            fb.NewEquation(
                "\\left(\\dfrac{V_{sf}}{V_{df}}\\right)^2 + \\left(\\dfrac{T_f}{T_{df}}\\right)^2 =",
                ToStr(ctx.InteractionTensionShear),
                null,
                HTMLRel,
                null,
                ToStr(1.0),
                null,
                false);
            fb.NewPlainHtml(abc.GetString("Where"));
            fb.AddNewExplanation("V_{sf} =", ToStr(ctx.BoltShearForce, ConverterType.Force), ForceUnitStr, abc.GetString("AppliedFactShearDesignLoad"));
            fb.AddNewExplanation("V_{df} =", ToStr(ctx.BoltShearResistance, ConverterType.Force), ForceUnitStr, abc.GetString("DesignShearStrength"));
            fb.AddNewExplanation("T_f =", ToStr(ctx.BoltTensionForce, ConverterType.Force), ForceUnitStr, abc.GetString("ExtAppliedFactTensDesignLoad"));
            fb.AddNewExplanation("T_{df} =", ToStr(ctx.BoltTensionResistance, ConverterType.Force), ForceUnitStr, abc.GetString("DesignTensStrength"));

            fb.GetExplanations();
            fb.NewBlankLine();
            return fb.GetFormulasBlock();
        }
    }
}
