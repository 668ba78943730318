/*
 * Turns the stored results of one bolt check into HTML report content. The report shows tension,
 * shear, bearing and combined tension–shear checks as formula blocks with values, units and
 * explanations. GetFormulas is the single entry point. It adds an optional fire-design note, then
 * the four check blocks in a fixed order, then an optional detailing message, and finally puts any
 * failing-info warnings ahead of the first equation. Each check method builds its own
 * FormulasBlock and only displays values already computed on the result object; none of the
 * resistances are recalculated here. The two resource providers set in the constructor supply all
 * translated labels and warnings.
 */
using System;
using System.Collections.Generic;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.OpenModel.Connection;
using SyneLin.ConnectionCalculator.CalculationModel;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.Connections.Report.FormulaHelpers;
using ConModeler.ConnectionPlugIn;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.IS
{
    /// <summary>
    /// Formulas generator for Bolt checks according to IS
    /// </summary>
    public class BoltFormulasIS : FormulasGenerator
    {
        /// <summary>
        /// Supplies the translated headers, labels and explanation texts used in every formula
        /// block, and is passed on to the fire-design and detailing helpers.
        /// </summary>
        private readonly IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Used only for the bolt-in-bending warning in GetFailingInfo.
        /// </summary>
        private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="BoltFormulasIS"/> class
        /// </summary>        
        public BoltFormulasIS(
            IExplanationsResourceProvider explanationsResourceProvider,
            IConnectionChecksResourceProvider connectionChecksResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.connectionChecksResourceProvider = connectionChecksResourceProvider;
        }

        /// <summary>
        /// Get formulas
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // The pattern test fails for null as well as for any other result type, so both end in
            // an ArgumentException instead of a null dereference later.
            if (results is not ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
            {
                throw new ArgumentException("Expected BoltCheckResData", nameof(results));
            }
            // Blocks are added in call order, so the report order matches the order of the
            // AddCalculationDescription calls below.
            TexGenerator generator = new TexGenerator();

            // The fire-design note is added before any check so that it heads the section whenever
            // FireDesign is set.
            if (ctx.FireDesign)
            {
                generator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForBolts(ctx, this, this.explanationsResourceProvider));
            }

            // Tension comes first because its T_db and T_b values are reused in the interaction
            // block, which comes last.
            generator.AddCalculationDescription(this.GetBoltTensileResistanceFormula(ctx));
            generator.AddCalculationDescription(this.GetBoltShearResistanceFormula(ctx));
            generator.AddCalculationDescription(this.GetBoltBearingResistanceFormula(ctx));
            generator.AddCalculationDescription(this.GetInteractionTensionShearResistanceFormula(ctx));

            /// Detailing message
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
            {
                // A detailing message appears only when detailing failed and bolt detailing checks
                // exist; a failed status with null DetailingChecksBolt adds nothing.
                generator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, this.InitializeDetailingCodeReference(), this.explanationsResourceProvider));
            }

            // Add failing info before the first equation
            InsertFailingInfoBeforeFormulas(this.GetFailingInfo(ctx), generator);

            // The HTML is produced once, after all blocks and the failing info have been placed.
            return generator.GetHtmlContent();
        }

        /// <summary>
        /// The relation sign is chosen from the unity check, not from the two printed values. For
        /// example, UnityCheckTension = 0.8 shows T_db ≥ T_b, and 1.2 shows T_db &lt; T_b.
        /// </summary>
        private string GetBoltTensileResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            /// Check string
            string rel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            // =======
            // BODY
            FormulasBlock formulasBlock = new FormulasBlock(true);

            // The header carries the code clause reference for bolt tension.
            formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("TensionCheck"), CodeReferences.IS.BoltTension);

            // T_db = T_nb/\gamma_mb = T_b
            formulasBlock.NewEquation("T_{db} = \\dfrac{T_{nb}}{\\gamma_{mb}} =", ToStr(ctx.BoltTensionResistance), ForceUnitStr, rel, "T_b =", ToStr(ctx.BoltTensionForce), ForceUnitStr, false, false);

            // The "Where" label sits on the left side, ahead of the explanation rows that follow.
            formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false, EquationPart.lhs);

            // The min formula is display text only. The value printed is ctx.Tnb_IS, so changing
            // the formula string does not change the result.
            formulasBlock.AddNewExplanation("T_{nb} = \\text{min} \\{ " + ToStr(0.9) + "\\cdot f_{ub} \\, A_n, \\: f_{yb} \\, A_s \\, \\dfrac{\\gamma_{mb}}{\\gamma_{m0}} \\} =", ToStr(ctx.Tnb_IS), ForceUnitStr, this.explanationsResourceProvider.GetString("NomTensCapacityBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("UltTensStrengthBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("f_{yb} =", ToStr(ctx.ConnectorFy, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("YieldStrengthBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("A_n =", ToStr(ctx.ConnectorTensileArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("NetTensStressAreaBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorGrossArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("CrossSectionAreaShank"), isHtml: false, useMathJax: true);
            // Both partial safety factors are listed because γ_mb divides T_nb in the main
            // equation and the γ_mb/γ_m0 ratio appears inside T_nb.
            formulasBlock.AddNewExplanation("\\gamma_{mb} =", ToStr(ctx.GammaMb_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: this.explanationsResourceProvider.GetString("PartSafetyFactBearBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("\\gamma_{m0} =", ToStr(ctx.GammaM0_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: this.explanationsResourceProvider.GetString("PartSafetyFactorResYield"), isHtml: false, useMathJax: true);

            // Called after every AddNewExplanation in the block; each check method keeps this
            // order before adding the blank line and returning.
            formulasBlock.GetExplanations();

            // New line
            formulasBlock.NewBlankLine();

            // Each check method returns a finished block string that GetFormulas wraps as one
            // calculation description.
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// The relation sign comes from UnityCheckShear in the same way as in the tension block.
        /// The shear equation can include two optional reduction factors.
        /// </summary>
        private string GetBoltShearResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            /// Check string
            string rel = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            // =======
            // BODY
            FormulasBlock formulasBlock = new FormulasBlock(true);

            formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("ShearCheck"), CodeReferences.IS.BoltShear);

            // V_dsb = V_nsb/\gamma_mb = V_sb
            formulasBlock.NewEquation("V_{dsb} = \\dfrac{V_{nsb}}{\\gamma_{mb}} BETALG BETAPK =", ToStr(ctx.BoltShearResistance), ForceUnitStr, rel, "V_{sb} =", ToStr(ctx.BoltShearForce), ForceUnitStr, false, false);

            // The equation above contains the tokens BETALG and BETAPK. Both are always replaced
            // further down, either by a factor term or by an empty string, so the raw token never
            // reaches the report.
            formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false, EquationPart.lhs);

            // If the shear plane passes through the thread, the net tensile area A_n is used;
            // otherwise the shank area A_s is used. The explanation row below matches this choice.
            var areaSymbol = ctx.ShearPlaneThread ? "A_n" : "A_s";
            formulasBlock.AddNewExplanation("V_{nsb} = \\dfrac{f_{ub}}{\\sqrt{3}} \\cdot " + areaSymbol + " =", ToStr(ctx.Vnsb_IS), ForceUnitStr, this.explanationsResourceProvider.GetString("NomShearCapacityBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("UltTensStrengthBolt"), isHtml: false, useMathJax: true);
            // Only the area named in the V_nsb formula is explained, so the two rows stay
            // consistent.
            if (ctx.ShearPlaneThread)
            {
                formulasBlock.AddNewExplanation("A_n =", ToStr(ctx.ConnectorTensileArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("NetShearArea"), isHtml: false, useMathJax: true);
            }
            else
            {
                formulasBlock.AddNewExplanation("A_s =", ToStr(ctx.ConnectorGrossArea, SyneLin.Connections.Data.ConverterType.Area), AreaUnitStr, this.explanationsResourceProvider.GetString("GrossShearArea"), isHtml: false, useMathJax: true);
            }
            formulasBlock.AddNewExplanation("\\gamma_{mb} =", ToStr(ctx.GammaMb_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: this.explanationsResourceProvider.GetString("PartSafetyFactBearBolt"), isHtml: false, useMathJax: true);


            // The long-grip reduction is shown only when the shared calculator says it applies to
            // this grip length and diameter. Example of the displayed formula: l_g = 120 and d =
            // 20 give 8/(3 + 6) ≈ 0.89.
            if (GenericCalculatorIS.IsGripLengthReductionApplicable(ctx.ConnectorGripLength, ctx.ConnectorDiameter))
            {
                // Beta_lg
                string formBetaLg = FormulasBlock.GetNewFormula("\\beta_{lg} = \\dfrac{8}{3 + \\frac{l_g}{d}}", this.explanationsResourceProvider.GetStringLower("Where"));
                // Grip length and diameter are formatted with the same converter and thickness
                // unit, so the ratio l_g/d reads consistently.
                string expBetaLgLG = FormulasBlock.GetNewExplanation("l_g =", ToStr(ctx.ConnectorGripLength, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("lg_IS"));
                string expBetaLgD = FormulasBlock.GetNewExplanation("d =", ToStr(ctx.ConnectorDiameter, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("dBolt"));

                // The comment is HTML (a nested list holding the formula and its terms), which is
                // why this explanation passes isHtml: true.
                string commentBetaLg = this.explanationsResourceProvider.GetString("betaLg_IS")
                    + FormulasBlock.UlWrapper(formBetaLg
                    + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expBetaLgLG + expBetaLgD)));

                formulasBlock.AddNewExplanation("\\beta_{lg} =", ToStr(ctx.BetaLg_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: commentBetaLg, isHtml: true, useMathJax: true);

                // replace placeholder with actual value
                formulasBlock.ReplaceSubstring("BETALG", "\\cdot \\beta_{lg}");
            }
            else
            {
                // An empty replacement removes the factor from the equation completely when no
                // grip reduction applies.
                formulasBlock.ReplaceSubstring("BETALG", string.Empty);
            }

            // The packing reduction appears only when the shared calculator accepts the
            // filler-plate thickness. Example of the displayed formula: t_pk = 8 gives 1 −
            // 0.0125·8 = 0.9.
            if (GenericCalculatorIS.IsPackingReductionApplicable(ctx.FillerPlatesPackTh))
            {
                // Beta_pk
                string formBetaPk = FormulasBlock.GetNewFormula(@"\beta_{pk} = 1 - " + ToStr(0.0125, changeFormat: false) + "\\cdot t_{pk}", this.explanationsResourceProvider.GetStringLower("Where"));
                // The packing thickness is the only term explained inside the β_pk comment.
                string expBetaPk = FormulasBlock.GetNewExplanation("t_{pk} =", ToStr(ctx.FillerPlatesPackTh, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("tPk_IS"));

                string commentBetaLg = this.explanationsResourceProvider.GetString("betaPk_IS")
                    + FormulasBlock.UlWrapper(formBetaPk
                    + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expBetaPk)));

                // The printed value is ctx.BetaPacking, not a value evaluated from the formula
                // string.
                formulasBlock.AddNewExplanation("\\beta_{pk} =", ToStr(ctx.BetaPacking, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: commentBetaLg, isHtml: true, useMathJax: true);

                // replace placeholder with actual value
                formulasBlock.ReplaceSubstring("BETAPK", "\\cdot \\beta_{pk}");
            }
            else
            {
                // Both placeholders must be resolved before GetExplanations and GetFormulasBlock,
                // whichever branches run.
                formulasBlock.ReplaceSubstring("BETAPK", string.Empty);
            }

            formulasBlock.GetExplanations();

            // New line
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Bearing is checked against the decisive plate taken from the results. Its name, ultimate
        /// strength and thickness all come from ctx.BearingDecisivePlate.
        /// </summary>
        private string GetBoltBearingResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            /// Check string
            string rel = ctx.UnityCheckBearing <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            // =======
            // BODY
            FormulasBlock formulasBlock = new FormulasBlock(true);

            // Bearing

            formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("BearCheck"), CodeReferences.IS.BoltBear);
            // The note names the decisive plate so that the f_u and t rows below can be tied to
            // it.
            formulasBlock.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, this.explanationsResourceProvider));
            // HBFACTOR is a placeholder for the hole-type reduction. It is resolved after the
            // explanations are added.
            formulasBlock.NewEquation("V_{dpb} = \\dfrac{V_{npb}}{\\gamma_{mb}} HBFACTOR =",
                ToStr(ctx.BoltBearingResistance), ForceUnitStr, rel,
                "V_{sb} =", ToStr(ctx.BoltBearingForce), ForceUnitStr, false, false);

            formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false, EquationPart.lhs);
            // The formula text is display only; the value shown is ctx.Vnpb_IS.
            formulasBlock.AddNewExplanation("V_{npb} = " + ToStr(2.5) + "\\cdot k_b \\cdot d \\cdot t \\cdot f_u =", ToStr(ctx.Vnpb_IS), ForceUnitStr, this.explanationsResourceProvider.GetString("NomBearCapacityBolt"), isHtml: false, useMathJax: true);
            // k_b is the smallest of the edge, pitch, strength-ratio and unity terms. For example,
            // e = 30 and d_0 = 22 give e/(3d_0) ≈ 0.45, which governs if the other terms are
            // larger.
            formulasBlock.AddNewExplanation("k_b = \\text{min} \\{ \\dfrac{e}{3 \\, d_0},\\, \\dfrac{p}{3 \\, d_0} - " + ToStr(0.25) + ", \\,\\dfrac{f_{ub}}{f_u}, \\," + ToStr(1.0) + "\\} =", ToStr(ctx.kb_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, this.explanationsResourceProvider.GetString("kb_IS"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("e =", ToStr(ctx.BoltMinEdgeDist, SyneLin.Connections.Data.ConverterType.Distance), LengthUnitStr, this.explanationsResourceProvider.GetString("eBear_IS"), isHtml: false, useMathJax: true);

            // A pitch at or above double.MaxValue is printed without a unit, so no length unit is
            // attached to that value.
            string maxIntDistStr = ctx.BoltMinInterDist >= double.MaxValue ? null : LengthUnitStr;
            formulasBlock.AddNewExplanation("p =", ToStr(ctx.BoltMinInterDist, SyneLin.Connections.Data.ConverterType.Distance), maxIntDistStr, this.explanationsResourceProvider.GetString("pBear_IS"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("f_{ub} =", ToStr(ctx.ConnectorFu, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("UltTensStrengthBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("f_u =", ToStr(ctx.BearingDecisivePlate.UltimateStrength, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, this.explanationsResourceProvider.GetString("UltTensStrengthPlate"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("d =", ToStr(ctx.ConnectorDiameter, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("dBolt"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("d_0 =", ToStr(ctx.BoreHoleDiameter, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("boltHoleDiam"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("t =", ToStr(ctx.BearingDecisivePlate.Thickness, SyneLin.Connections.Data.ConverterType.PinBoltTorqForAng), ThicknessUnitStr, this.explanationsResourceProvider.GetString("PlateTh"), isHtml: false, useMathJax: true);

            formulasBlock.AddNewExplanation("\\gamma_{mb} =", ToStr(ctx.GammaMb_IS, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, comment: this.explanationsResourceProvider.GetString("PartSafetyFactBearBolt"), isHtml: false, useMathJax: true);

            // This is an exact comparison, so only a factor of exactly 1.0 leaves out the h_b row
            // and term.
            if (ctx.BoltHoleBearResRedFactor != 1.0)
            {
                // Exactly 0.7 picks the oversized/short-slotted text; any other value other than
                // 1.0 gets the long-slotted text.
                string hbFactor = ctx.BoltHoleBearResRedFactor == 0.7 ? this.explanationsResourceProvider.GetString("BoltHoleRedFactor_OversizedShortSlotted") : this.explanationsResourceProvider.GetString("BoltHoleRedFactor_LongSlotted");
                formulasBlock.AddNewExplanation("h_b =", ToStr(ctx.BoltHoleBearResRedFactor, SyneLin.Connections.Data.ConverterType.Coefficient2), unitStr: null, hbFactor, isHtml: false, useMathJax: true);

                // replace placeholder with actual value
                formulasBlock.ReplaceSubstring("HBFACTOR", "\\cdot h_b");
            }
            else
            {
                // With no hole reduction, the token is removed and V_dpb is shown as V_npb/γ_mb
                // alone.
                formulasBlock.ReplaceSubstring("HBFACTOR", string.Empty);
            }

            formulasBlock.GetExplanations();

            // New line
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Unlike the other checks, a lower value passes here. An interaction of 0.9 shows ≤ 1, and
        /// 1.1 shows &gt; 1.
        /// </summary>
        private string GetInteractionTensionShearResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            /// Check string
            string rel = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

            // =======
            // BODY
            FormulasBlock formulasBlock = new FormulasBlock(true);

            formulasBlock.NewHeader(this.explanationsResourceProvider.GetString("InterCheck"), CodeReferences.IS.BoltInterTensShear);

            // Both sides are dimensionless, so all unit strings are null and the right side is the
            // constant 1.0.
            formulasBlock.NewEquation("\\left(\\dfrac{V_{sb}}{TEMPLATERES}\\right)^2 + \\left(\\dfrac{T_b}{T_{db}}\\right)^2 =",
                ToStr(ctx.InteractionTensionShear, SyneLin.Connections.Data.ConverterType.Coefficient2), null, rel, null, ToStr(1.0), null, false, false);

            // The shear term uses whichever of shear or bearing has the larger unity check; a tie
            // goes to shear.
            formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), false, EquationPart.lhs);
            // Placeholder TEMPLATERES will be replaced by real value
            if (ctx.UnityCheckShear >= ctx.UnityCheckBearing)
            {
                formulasBlock.ReplaceSubstring("TEMPLATERES", "V_{dsb}");
                /// Shear template
                formulasBlock.AddNewExplanation("V_{sb} =", ToStr(ctx.BoltShearForce), ForceUnitStr, this.explanationsResourceProvider.GetString("FactoredShearForce"), isHtml: false, useMathJax: true);
                formulasBlock.AddNewExplanation("V_{dsb} =", ToStr(ctx.BoltShearResistance), ForceUnitStr, this.explanationsResourceProvider.GetString("DesignShearRes"), isHtml: false, useMathJax: true);
            }
            else
            {
                // In the bearing case, V_sb in the explanation is BoltBearingForce, which keeps it
                // consistent with the bearing block.
                formulasBlock.ReplaceSubstring("TEMPLATERES", "V_{dpb}");
                formulasBlock.AddNewExplanation("V_{sb} =", ToStr(ctx.BoltBearingForce), ForceUnitStr, this.explanationsResourceProvider.GetString("FactoredBearingForce"), isHtml: false, useMathJax: true);
                formulasBlock.AddNewExplanation("V_{dpb} =", ToStr(ctx.BoltBearingResistance), ForceUnitStr, this.explanationsResourceProvider.GetString("DesignBearingRes"), isHtml: false, useMathJax: true);
            }

            // The tension terms are always listed and repeat the values shown in the tension
            // block.
            formulasBlock.AddNewExplanation("T_b =", ToStr(ctx.BoltTensionForce), ForceUnitStr, this.explanationsResourceProvider.GetString("FactoredTensForce"), isHtml: false, useMathJax: true);
            formulasBlock.AddNewExplanation("T_{db} =", ToStr(ctx.BoltTensionResistance), ForceUnitStr, this.explanationsResourceProvider.GetString("DesignTensResBolt"), isHtml: false, useMathJax: true);

            formulasBlock.GetExplanations();

            // New line
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the warnings that GetFormulas inserts before the first equation. An empty list
        /// means nothing is inserted.
        /// </summary>
        private List<string> GetFailingInfo(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            List<string> res = new List<string>();
            if (ctx.IsBoltInBending)
            {
                // Currently the only warning is for bolts in bending, with text from the
                // connection-checks provider.
                res.Add(CommonFormulas.GetWarningForBoltsInBending(this.connectionChecksResourceProvider));
            }

            return res;
        }
    }
}
