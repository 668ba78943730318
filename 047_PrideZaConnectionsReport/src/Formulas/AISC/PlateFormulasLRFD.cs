/*
 * Builds the HTML report blocks that show the design yield strength of a plate, once for normal
 * conditions and once for fire. Both methods follow the same steps on a FormulasBlock: a localized
 * header, then equations whose values come from PlateCheckResData and are formatted by
 * IFormulaStringUtil, then a "Where" span and one explanation per symbol. Each method ends with
 * GetExplanations, a blank line and GetFormulasBlock, which returns the string. Most values are
 * printed as supplied; only the fire block works out the ambient yield strength and the
 * proportional limit itself.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System.Text;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Provides formula generation for plate resistance checks in AISC LRFD design code.
    /// </summary>
    /// <remarks>
    /// This class implements formulas for plate yield strength checks according to AISC 360 LRFD provisions.
    /// It handles both dissipative and non-dissipative items.
    /// </remarks>
    public class PlateFormulasLRFD : IPlatesFormulasGeneratorAISC
    {
        /// <summary>
        /// Explanations resource provider
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlateFormulasLRFD"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Provider for explanation text resources.</param>
        public PlateFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            // Every text lookup below casts this provider to IResourceProvider with as, so it must
            // implement that interface too; otherwise the cast yields null and the first GetString
            // call throws NullReferenceException.
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <inheritdoc />
        public string GetDesignYieldStrengthFormula(PlateCheckResData ctx, IFormulaStringUtil fg)
        {
            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            // Design values section
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("DesignValuesUsedInAnalysis"));

            // Dissipative items show the expected strength R_y F_y from
            // MaterialFyForCapacityDesign, and all other items show the factored φ F_y from
            // MaterialDesignFy. The same flag picks the matching factor explanation further down,
            // so the two branches must stay in step.
            if (ctx.IsDissipativeItem)
            {
                formulaBlock.NewEquation(@"R_{y} F_{y} = ", fg.ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.stress), fg.StressUnitStr);
            }
            else
            {
                formulaBlock.NewEquation(@"\phi F_{y} = ", fg.ToStr(ctx.MaterialDesignFy, ConverterType.stress), fg.StressUnitStr);
            }

            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            // F_y is always listed because both equation forms above contain it.
            formulaBlock.AddNewExplanation(@"F_{y} = ", fg.ToStr(ctx.MaterialFy, ConverterType.stress), fg.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("CharacteristicYieldStrength"));

            if (ctx.IsDissipativeItem)
            {
                // R_y comes from OverstrengthFactor and carries the AISC360_2022_F5_3 reference;
                // the unit is null because the factor is dimensionless.
                formulaBlock.AddNewExplanation(@"R_{y} = ", fg.ToStr(ctx.OverstrengthFactor, ConverterType.dimensionless),
                    null, fg.GetExplanationSupplementedByCodeReference((explanationsResourceProvider as IResourceProvider).GetString("RatioExpectedToMinimumYieldStrength"),
                        fg.CodeReferenceProvider.GetCommon(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.AISC360_2022_F5_3)));
            }
            else
            {
                // φ comes from MaterialSafetyFactor and carries the AISC360_2022_B4 reference.
                formulaBlock.AddNewExplanation(@"\phi = ", fg.ToStr(ctx.MaterialSafetyFactor, ConverterType.dimensionless), null,
                    fg.GetExplanationSupplementedByCodeReference((explanationsResourceProvider as IResourceProvider).GetString("ResistanceFactorForSteelMaterial"),
                        fg.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_2022_B4)));
            }

            // GetExplanations is called only after every AddNewExplanation and before the closing
            // blank line and GetFormulasBlock; every method in these generators keeps this order.
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);

            return formulaBlock.GetFormulasBlock();
        }

        public string GetDesignValuesFormulasForFire(PlateCheckResData ctx, IFormulaStringUtil fg)
        {
            // In the fire data MaterialFy already holds the reduced strength F_y(T), as the
            // equation below prints it, so dividing by k_y recovers the ambient F_y. For example,
            // MaterialFy = 200 and k_y = 0.8 give fy = 250. With k_y = 0 the double division
            // yields Infinity, or NaN if MaterialFy is also 0.
            double fy = ctx.MaterialFy / ctx.ReductionFactorKyTheta;
            FormulasBlock formulaBlock = new FormulasBlock(addFieldWrapper: true);
            // Design values section
            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("DesignValuesUsedInAnalysis"));
            formulaBlock.NewEquation(@"\phi F_{y}(T) = ", fg.ToStr(ctx.MaterialDesignFy, ConverterType.stress), fg.StressUnitStr);
            // The factored yield strength and the factored proportional limit are both taken
            // directly from the check data.
            formulaBlock.NewEquation(@"\phi F_{p}(T) = ", fg.ToStr(ctx.ProportionalLimit, ConverterType.stress), fg.StressUnitStr);

            formulaBlock.NewHeader((explanationsResourceProvider as IResourceProvider).GetString("PropertiesAtElevatedTemperaturesSteel"));
            formulaBlock.NewEquation(@"F_{y}(T) = k_{y} F_{y} = ", fg.ToStr(ctx.MaterialFy, ConverterType.stress), fg.StressUnitStr);
            // F_p(T) is derived here rather than read: k_p times the recovered ambient F_y.
            // Continuing the example, k_p = 0.6 and fy = 250 give 150.
            formulaBlock.NewEquation(@"F_{p}(T) = k_{p} F_{y} = ", fg.ToStr(ctx.ReductionFactorKpTheta * fy, ConverterType.stress), fg.StressUnitStr);
            // E(T) is printed from SlopeOfLinearElasticRange, while the ambient E and k_E are
            // explained separately below.
            formulaBlock.NewEquation(@"E(T) = k_{E} {E} = ", fg.ToStr(ctx.SlopeOfLinearElasticRange, ConverterType.stress), fg.StressUnitStr);

            formulaBlock.NewPlainHtml((explanationsResourceProvider as IResourceProvider).GetString("Where"), tag: "span");
            formulaBlock.AddNewExplanation(@"F_{y} = ", fg.ToStr(fy, ConverterType.stress), fg.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("CharacteristicYieldStrength"));
            formulaBlock.AddNewExplanation(@"E = ", fg.ToStr(ctx.MaterialModulusOfElasticity, ConverterType.stress), fg.StressUnitStr, (explanationsResourceProvider as IResourceProvider).GetString("ModulusOfElasticity"));
            formulaBlock.AddNewExplanation(@"k_{y} = ", fg.ToStr(ctx.ReductionFactorKyTheta, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("ReductionFactorForYieldStrength"));
            formulaBlock.AddNewExplanation(@"k_{p} = ", fg.ToStr(ctx.ReductionFactorKpTheta, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("ReductionFactorForProportionalLimit"));
            formulaBlock.AddNewExplanation(@"k_{E} = ", fg.ToStr(ctx.ReductionFactorKETheta, ConverterType.dimensionless), null, (explanationsResourceProvider as IResourceProvider).GetString("ReductionFactorForSlopeOfLinearElasticRange"));
            // The fire block always explains φ; it has no dissipative branch.
            formulaBlock.AddNewExplanation(@"\phi = ", fg.ToStr(ctx.MaterialSafetyFactor, ConverterType.dimensionless), null,
                    fg.GetExplanationSupplementedByCodeReference((explanationsResourceProvider as IResourceProvider).GetString("ResistanceFactorForSteelMaterial"),
                        fg.CodeReferenceProvider.GetSteel(PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceSteel.AISC360_2022_B4)));

            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine(1);

            return formulaBlock.GetFormulasBlock();
        }
    }
}
