
using CodeReferences = PrideZa.SteelCommon.PresentationLogic.CodeReferences;/*
 * Renders the design strength section for a steel plate in a connection report. It covers ordinary
 * design values, a fire variant, and an optional warning for reduced high-strength hollow
 * sections. PlateFormulasAISC picks a load-factor or allowable-stress generator from the code
 * edition at construction and hands it each request, with itself as the formatting utility.
 * GetFormulas checks the result type and first adds the hollow-section warning when IsHSSReduction
 * is set. It then adds exactly one design-values block: the fire block when IsAnalysisTypeFIR is
 * set, otherwise the yield strength block. All values arrive precomputed in PlateCheckResData; the
 * generators only format and label them.
 */
namespace PrideZa.Connections.Report.Formulas.AISC
{
    using System;
    using System.Linq;
    using System.Text;
    using CI.BasicTypes;
    using CI.StructModel;
    using CI.StructModel.CodeEditions;
    using ConModeler.ConnectionPlugIn;
    using SyneLin.Connections.Data;
    using PrideZa.Connections.PresentationLogic.Formulas;
    using PrideZa.ReportTools;
    using PrideZa.SteelCommon.PresentationLogic;
    using PrideZa.SteelCommon.Translations.Providers;

    public class PlateFormulasASD : IPlatesFormulasGeneratorAISC
    {
        private IExplanationsResourceProvider explanationsResourceProvider;

        public PlateFormulasASD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// For a dissipative item this shows the capacity-design value Ry·Fy/αs, otherwise the
        /// ordinary Fy/Ω. The same IsDissipativeItem test later picks the matching explanation
        /// lines, so the two tests must stay in step.
        /// </summary>
        public string GetDesignYieldStrengthFormula(PlateCheckResData ctx, IFormulaStringUtil fg)
        {
            FormulasBlock f = new FormulasBlock();
            f.NewHeader(explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));
            if (ctx.IsDissipativeItem)
            {
                f.NewEquation(@"\frac {R_{y} F_{y}} {\alpha_{s}} = ", fg.ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.Stress), fg.StressUnitStr);
            }
            else
            {
                f.NewEquation(@"\frac {F_{y}} {\Omega} = ", fg.ToStr(ctx.MaterialDesignFy, ConverterType.Stress), fg.StressUnitStr);
            }

            f.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            f.AddNewExplanation("F_{y} = ", fg.ToStr(ctx.MaterialFy, ConverterType.Stress), fg.StressUnitStr, explanationsResourceProvider.GetString("CharacteristicYieldStrength"), false);
            if (ctx.IsDissipativeItem)
            {
                // αs is a local constant used both in its own line and in the Ry value, so
                // changing it changes both. The Ry printed is OverstrengthFactor times αs; for
                // example, an OverstrengthFactor of 1.2 prints as 1.8.
                double alphaS = 1.50;
                f.AddNewExplanation("R_{y} = ", fg.ToStr(ctx.OverstrengthFactor * alphaS, ConverterType.Factor), null, fg.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("RatioExpectedToMinimumYieldStrength"), fg.CodeReferenceProvider.GetCommon(CodeReferences.ReferenceCommon.AISC360_10___E3_1___SL_)), false);
                f.AddNewExplanation(@"\alpha_{s} = ", fg.ToStr(alphaS, ConverterType.Factor), null, fg.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("ForceLevelAdjustmentFactor"), fg.CodeReferenceProvider.GetCommon(CodeReferences.ReferenceCommon.AISC341_16___E3_3____)), false);
            }
            else
            {
                f.AddNewExplanation(@"\Omega = ", fg.ToStr(ctx.MaterialSafetyFactor, ConverterType.Factor), null, fg.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("SafetyFactorForSteelMaterial"), fg.CodeReferenceProvider.GetSteel(CodeReferences.ReferenceSteel.AISC360_16___B3_2)), false);
            }

            f.GetExplanations();
            f.NewBlankLine();
            return f.GetFormulasBlock();
        }

        /// <summary>
        /// Here ctx.MaterialFy holds the temperature-reduced strength Fy(T), and MaterialDesignFy
        /// and ProportionalLimit hold reduced values divided by Ω. The method therefore works back
        /// to the ambient Fy for the explanation lines.
        /// </summary>
        public string GetDesignValuesFormulasForFire(PlateCheckResData ctx, IFormulaStringUtil fg)
        {
            // Recovers the unreduced Fy by dividing by ky. For example, a MaterialFy of 200 MPa
            // with ky 0.5 gives 400 MPa. A ky of zero produces infinity or NaN in double
            // arithmetic rather than an exception, and that value is printed.
            double kyXf = ctx.MaterialFy / ctx.ReductionFactorKyTheta;

            FormulasBlock f = new FormulasBlock();
            f.NewHeader(explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));
            f.NewEquation(@"\frac {F_{y}(T)} {\Omega} = ", fg.ToStr(ctx.MaterialDesignFy, ConverterType.Stress), fg.StressUnitStr);
            f.NewEquation(@"\frac {F_{p}(T)} {\Omega} = ", fg.ToStr(ctx.ProportionalLimit, ConverterType.Stress), fg.StressUnitStr);

            f.NewHeader(explanationsResourceProvider.GetString("PropertiesAtElevatedTemperaturesSteel"));
            f.NewEquation(@"F_{y}(T) = k_{y} F_{y} = ", fg.ToStr(ctx.MaterialFy, ConverterType.Stress), fg.StressUnitStr);
            // Fp(T) is rebuilt as kp times the recovered Fy instead of being read from ctx.
            // Continuing the example, kp 0.3 gives 0.3 × 400 = 120 MPa.
            f.NewEquation(@"F_{p}(T) = k_{p} F_{y} = ", fg.ToStr(ctx.ReductionFactorKpTheta * kyXf, ConverterType.Stress), fg.StressUnitStr);
            // E(T) is read directly from SlopeOfLinearElasticRange, while the ambient E below
            // comes from MaterialModulusOfElasticity.
            f.NewEquation(@"E(T) = k_{E} {E} = ", fg.ToStr(ctx.SlopeOfLinearElasticRange, ConverterType.Stress), fg.StressUnitStr);

            f.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            f.AddNewExplanation("F_{y} = ", fg.ToStr(kyXf, ConverterType.Stress), fg.StressUnitStr, explanationsResourceProvider.GetString("CharacteristicYieldStrength"), false);
            f.AddNewExplanation("E = ", fg.ToStr(ctx.MaterialModulusOfElasticity, ConverterType.Stress), fg.StressUnitStr, explanationsResourceProvider.GetString("ModulusOfElasticity"), false);

            f.AddNewExplanation("k_{y} = ", fg.ToStr(ctx.ReductionFactorKyTheta, ConverterType.Factor), null, explanationsResourceProvider.GetString("ReductionFactorForYieldStrength"), false);
            f.AddNewExplanation("k_{p} = ", fg.ToStr(ctx.ReductionFactorKpTheta, ConverterType.Factor), null, explanationsResourceProvider.GetString("ReductionFactorForProportionalLimit"), false);
            f.AddNewExplanation("k_{E} = ", fg.ToStr(ctx.ReductionFactorKETheta, ConverterType.Factor), null, explanationsResourceProvider.GetString("ReductionFactorForSlopeOfLinearElasticRange"), false);

            f.AddNewExplanation("\\Omega = ", fg.ToStr(ctx.MaterialSafetyFactor, ConverterType.Factor), null, fg.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("SafetyFactorForSteelMaterial"), fg.CodeReferenceProvider.GetSteel(CodeReferences.ReferenceSteel.AISC360_16___B3_2)), false);

            f.GetExplanations();
            f.NewBlankLine();
            return f.GetFormulasBlock();
        }
    }

    /// <summary>
    /// The code edition fixes the generator at construction. The resource provider is also kept
    /// here because this class, not the generators, builds the hollow-section warning.
    /// </summary>
    public class PlateFormulasAISC : FormulasGenerator
    {
        private IPlatesFormulasGeneratorAISC PlateFormulasGenerator { get; set; }

        public readonly IExplanationsResourceProvider explanationsResourceProvider;

        public PlateFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;

            if (codeEditionData.SteelEdition.IsLRFD())
            {
                this.PlateFormulasGenerator = new PlateFormulasLRFD(explanationsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                this.PlateFormulasGenerator = new PlateFormulasASD(explanationsResourceProvider);
            }
            else
            {
                // An edition that is neither load-factor nor allowable-stress has no generator, so
                // construction fails here.
                throw new InvalidOperationException();
            }
        }

        private string GetDesignYieldStrengthFormula(PlateCheckResData plateResults)
        {
            return this.PlateFormulasGenerator.GetDesignYieldStrengthFormula(plateResults, this);
        }

        private string GetDesignValuesFormulasForFire(PlateCheckResData plateResults)
        {
            return this.PlateFormulasGenerator.GetDesignValuesFormulasForFire(plateResults, this);
        }

        /// <summary>
        /// Builds the hollow-section message from the reduction factor Cf and the unreduced yield
        /// strength. All four sentences are formatted up front, each resource string taking its
        /// reference and values as format arguments. Only the sentences for the chosen branch are
        /// appended.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(PlateCheckResData plateResults)
        {
            FormulasBlock f = new FormulasBlock();
            f.NewHeader(this.explanationsResourceProvider.GetString("HollowSectionReduction"), null);
            string reference = this.CodeReferenceProvider.GetCommon(CodeReferences.ReferenceCommon.AISC358_6);
            string referenceSteelWarning = this.CodeReferenceProvider.GetSteel(CodeReferences.ReferenceSteel.AISC360_16___I3_2_6b);
            string RequiredHollowSectionReductionFactor = this.ToStr(plateResults.Cf, ConverterType.Factor);
            string YieldStrengthWithoutReduction = this.ToStr(plateResults.MaterialFyWithoutReduction, ConverterType.Stress) + " " + this.StressUnitStr;
            // Both limits are fixed stresses converted to report units by ToStr. The second one is
            // also the threshold tested below.
            string MaxYieldStrengthForHSS = this.ToStr(358527378.56, ConverterType.Stress) + " " + this.StressUnitStr;
            string MaxYieldStrengthMaterial = this.ToStr(700000000, ConverterType.Stress) + " " + this.StressUnitStr;
            string ReferenceOnlyMaterialsWithYieldStrengthBelowLimitArePermitted = string.Format(this.explanationsResourceProvider.GetString("OnlyMaterialsWithYieldStrengthBelowLimitArePermitted"), referenceSteelWarning, MaxYieldStrengthForHSS);
            string ReferenceHSSYieldStrengthShouldNotExceed = string.Format(this.explanationsResourceProvider.GetString("HSSYieldStrengthShouldNotExceed"), reference, MaxYieldStrengthMaterial);
            string ReferenceYieldStrengthIsReducedByFactor = string.Format(this.explanationsResourceProvider.GetString("YieldStrengthIsReducedByFactor"), YieldStrengthWithoutReduction, RequiredHollowSectionReductionFactor);
            string ReferenceHSSYieldStrengthIsReducedByFactor = string.Format(this.explanationsResourceProvider.GetString("HSSYieldStrengthIsReducedByFactor"), reference, YieldStrengthWithoutReduction, RequiredHollowSectionReductionFactor);

            var message = new StringBuilder();
            double cf = plateResults.Cf;
            // This is an exact double comparison, so only a Cf equal to one of these three
            // literals produces text. For any other Cf the message stays empty, yet the header is
            // still written and an empty string goes to NewPlainHtml.
            if (cf == 0.9 || cf == 0.86 || cf == 0.8)
            {
                // Up to and including the limit, the text is a warning that the yield strength was
                // reduced. Above the limit it becomes an error that adds the exceeded limit and
                // the prohibition. For example, with Cf 0.86 an unreduced strength equal to the
                // limit warns, and one above it errors.
                if (plateResults.MaterialFyWithoutReduction <= 700000000)
                {
                    message.Append(this.explanationsResourceProvider.GetString("Warning") + ": ");
                    message.Append(ReferenceOnlyMaterialsWithYieldStrengthBelowLimitArePermitted);
                    message.Append(" " + ReferenceHSSYieldStrengthIsReducedByFactor);
                }
                else
                {
                    message.Append(this.explanationsResourceProvider.GetString("Error") + ": ");
                    message.Append(ReferenceOnlyMaterialsWithYieldStrengthBelowLimitArePermitted);
                    message.Append(" " + ReferenceHSSYieldStrengthShouldNotExceed);
                    message.Append(" " + ReferenceYieldStrengthIsReducedByFactor);
                    message.Append(" " + this.explanationsResourceProvider.GetString("CodesProhibitVeryHighStrengthSteelForHSS"));
                }
            }

            f.NewPlainHtml(message.ToString(), false, EquationPart.Left, "div");

            f.NewBlankLine();
            return f.GetFormulasBlock();
        }

        /// <summary>
        /// Wrong types are rejected with ArgumentException, and so is null, because a null
        /// reference never matches the type pattern.
        /// </summary>
        public override string GetFormulas(PrideZa.ConnectionBasicTypes.IBaseCheckResData results)
        {
            if (results is not PlateCheckResData pl)
            {
                throw new ArgumentException("Expected PlateCheckResData", nameof(results));
            }

            var generator = new TexGenerator();
            // The warning is added before the design values so it appears above them in the
            // report.
            if (pl.IsHSSReduction)
            {
                generator.AddCalculationDescription(this.GetWarningMessageForHighStrengthHSS(pl));
            }

            // Fire and ordinary design values are exclusive, so a fire analysis never shows the
            // yield strength block.
            if (pl.IsAnalysisTypeFIR)
            {
                generator.AddCalculationDescription(this.GetDesignValuesFormulasForFire(pl));
            }
            else
            {
                generator.AddCalculationDescription(this.GetDesignYieldStrengthFormula(pl));
            }

            return generator.GetHtmlContent();
        }
    }
}
