/*
 * Produces the HTML report section for a plate check under the Russian steel code. It shows the
 * design yield values either at ambient temperature or, for a fire analysis, with the temperature
 * reduction factors applied. GetFormulas picks the path from flags on the check result. Each
 * private builder fills its own FormulasBlock with a header, the main equations, a "Where" line
 * and labelled explanation rows, then returns the block as a string. Every label comes from the
 * explanations provider passed to the constructor, which all builders share.
 */
using System;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
    internal class PlateFormulasSNIP : FormulasGenerator
    {
        private readonly IExplanationsResourceProvider _explanationsResourceProvider;

        public PlateFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Sections are appended in a fixed order: the optional high-strength warning comes first,
        /// then exactly one design-values block, either fire or ambient.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // Any result that is not a PlateCheckResData, including null, raises ArgumentException
            // instead of producing an empty report.
            if (!(results is ConModeler.ConnectionPlugIn.PlateCheckResData ctx))
            {
                throw new ArgumentException("Expected PlateCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();

            if (ctx.IsHSSReduction)
            {
                texGenerator.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(ctx));
            }

            // The fire and ambient blocks exclude each other, so a fire analysis never also prints
            // the ambient design yield equation.
            if (ctx.IsAnalysisTypeFIR)
            {
                texGenerator.AddCalculationDescription(this.GetDesignValuesFormulasForFire(ctx));
            }
            else
            {
                texGenerator.AddCalculationDescription(GetDesignYieldStrengthFormula(ctx));
            }

            return texGenerator.GetHtmlContent();
        }

        /// <summary>
        /// Ambient-temperature path. The printed design values come precomputed on the result; this
        /// method only formats them and picks the variant.
        /// </summary>
        private string GetDesignYieldStrengthFormula(ConModeler.ConnectionPlugIn.PlateCheckResData ctx)
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(_explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));

            // Dissipative items show the overstrength value from MaterialFyForCapacityDesign, and
            // all others show the reduced design value from MaterialDesignFy. The same flag
            // chooses the matching factor rows below, so the two tests must stay in step.
            if (ctx.IsDissipativeItem)
            {
                formulasBlock.NewEquation(@"\gamma_{ov} R_{yn} = ", this.ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.Stress), this.StressUnitStr, false);
            }
            else
            {
                formulasBlock.NewEquation(@"\frac {\gamma_{c} R_{yn}} {\gamma_{m}} = ", this.ToStr(ctx.MaterialDesignFy, ConverterType.Stress), this.StressUnitStr, false);
            }

            formulasBlock.NewPlainHtml(this._explanationsResourceProvider.GetString("Where"), newLine: false);

            // R_yn is listed in both cases because it appears in either equation.
            formulasBlock.AddNewExplanation("R_{yn} = ", this.ToStr(ctx.MaterialFy, ConverterType.Stress), this.StressUnitStr, _explanationsResourceProvider.GetString("CharacteristicYieldStrength"), false, true);
            if (ctx.IsDissipativeItem)
            {
                formulasBlock.AddNewExplanation(@"\gamma_{ov} = ", this.ToStr(ctx.OverstrengthFactor, ConverterType.None), null, _explanationsResourceProvider.GetString("OverstrengthFactor"), false, true);
            }
            else
            {
                formulasBlock.AddNewExplanation(@"\gamma_{c} = ", this.ToStr(ctx.MaterialServiceFactorGammaC_RUS, ConverterType.None), null, this.GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("ServiceFactorForSteelMaterial"), "ServiceFactorForSteelMaterial"), false, true);
                formulasBlock.AddNewExplanation(@"\gamma_{m} = ", this.ToStr(ctx.MaterialSafetyFactorGammaM_RUS, ConverterType.None), null, this.GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("SafetyFactorForSteelMaterial"), "SafetyFactorForSteelMaterial", this._explanationsResourceProvider.GetString("Table")), false, true);
            }

            // Runs after the last AddNewExplanation call and before the block is closed. The fire
            // builder keeps the same order.
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire path: two design equations, then the elevated-temperature properties, then the
        /// explanation rows. These rows include the ambient inputs, the three reduction factors and
        /// the same γ_c and γ_m rows as the ambient block.
        /// </summary>
        private string GetDesignValuesFormulasForFire(ConModeler.ConnectionPlugIn.PlateCheckResData ctx)
        {
            // ctx.MaterialFy is printed below as the already reduced k_y f_y, so dividing by k_y
            // recovers the ambient f_y. For example, 117.5 / 0.5 = 235. A k_y of zero gives an
            // infinite or NaN double rather than an exception.
            double fy_Temp = ctx.MaterialFy / ctx.ReductionFactorKyTheta;
            FormulasBlock formulasBlock = new FormulasBlock(true);

            formulasBlock.NewHeader(_explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));
            formulasBlock.NewEquation(@"\frac {\gamma_{c} f_{y}(T)} {\gamma_{m}} = ", this.ToStr(ctx.MaterialDesignFy, ConverterType.Stress), this.StressUnitStr, false);
            formulasBlock.NewEquation(@"\frac {\gamma_{c} f_{p}(T)} {\gamma_{m}} = ", this.ToStr(ctx.ProportionalLimit, ConverterType.Stress), this.StressUnitStr, false);

            formulasBlock.NewHeader(_explanationsResourceProvider.GetString("PropertiesAtElevatedTemperaturesSteel"));
            formulasBlock.NewEquation(@"f_{y}(T) = k_{y} f_{y} = ", this.ToStr(ctx.MaterialFy, ConverterType.Stress), this.StressUnitStr, false);
            // f_p(T) is computed here as k_p times the recovered ambient f_y. With k_p 0.4 and f_y
            // 235 it prints 94.
            formulasBlock.NewEquation(@"f_{p}(T) = k_{p} f_{y} = ", this.ToStr(ctx.ReductionFactorKpTheta * fy_Temp, ConverterType.Stress), this.StressUnitStr, false);
            // E(T) is taken straight from SlopeOfLinearElasticRange, while the ambient E row below
            // uses MaterialModulusOfElasticity.
            formulasBlock.NewEquation(@"E(T) = k_{E} {E} = ", this.ToStr(ctx.SlopeOfLinearElasticRange, ConverterType.Stress), this.StressUnitStr, false);

            formulasBlock.NewPlainHtml(this._explanationsResourceProvider.GetString("Where"), newLine: false);

            // The f_y printed here is the value recovered above, not ctx.MaterialFy.
            formulasBlock.AddNewExplanation("f_{y} = ", this.ToStr(fy_Temp, ConverterType.Stress), this.StressUnitStr, _explanationsResourceProvider.GetString("CharacteristicYieldStrength"), false, true);
            formulasBlock.AddNewExplanation("E = ", this.ToStr(ctx.MaterialModulusOfElasticity, ConverterType.Stress), this.StressUnitStr, _explanationsResourceProvider.GetString("ModulusOfElasticity"), false, true);
            formulasBlock.AddNewExplanation("k_{y} = ", this.ToStr(ctx.ReductionFactorKyTheta, ConverterType.None), null, _explanationsResourceProvider.GetString("ReductionFactorForYieldStrength"), false, true);
            formulasBlock.AddNewExplanation("k_{p} = ", this.ToStr(ctx.ReductionFactorKpTheta, ConverterType.None), null, _explanationsResourceProvider.GetString("ReductionFactorForProportionalLimit"), false, true);
            formulasBlock.AddNewExplanation("k_{E} = ", this.ToStr(ctx.ReductionFactorKETheta, ConverterType.None), null, _explanationsResourceProvider.GetString("ReductionFactorForSlopeOfLinearElasticRange"), false, true);
            formulasBlock.AddNewExplanation("\\gamma_{c} = ", this.ToStr(ctx.MaterialServiceFactorGammaC_RUS, ConverterType.None), null, this.GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("ServiceFactorForSteelMaterial"), "ServiceFactorForSteelMaterial"), false, true);
            formulasBlock.AddNewExplanation("\\gamma_{m} = ", this.ToStr(ctx.MaterialSafetyFactorGammaM_RUS, ConverterType.None), null, this.GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("SafetyFactorForSteelMaterial"), "SafetyFactorForSteelMaterial", this._explanationsResourceProvider.GetString("Table")), false, true);

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// A new CommonFormulasBuilderPlate is created on each call from the same result, this
        /// generator and the provider.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(ConModeler.ConnectionPlugIn.PlateCheckResData ctx)
        {
            return new CommonFormulasBuilderPlate(ctx, this, _explanationsResourceProvider).GetWarningMessageForHighStrengthHSS();
        }
    }
}
