/*
 * Turns a plate check result into an HTML report section of design strength formulas for the Hong
 * Kong code. GetFormulas first checks the result type and may add the high strength hollow section
 * warning. It then picks exactly one of two builders: the ambient design strength block or the
 * fire design block. Each builder fills a new FormulasBlock with a header, the main equations and
 * a where-list of symbol explanations, then returns the block text, which TexGenerator collects in
 * call order. Almost every number shown comes ready-made from the result object; only the fire
 * block derives the characteristic yield strength and the proportional limit it prints.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.HK
{
    public class PlateFormulasHK : FormulasGenerator
    {
        /// <summary>
        /// Supplies localized header and explanation text. It is set once in the constructor and
        /// shared by every builder in the class.
        /// </summary>
        IExplanationsResourceProvider _explanationsResourceProvider;

        public PlateFormulasHK(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }
        /// <summary>
        /// Builds the ambient-temperature block. The design strength min(Ys/γm1, Yu/γm2) is printed
        /// from MaterialDesignFy and is not recomputed; for example Ys 355, Yu 470, γm1 1.0 and γm2
        /// 1.25 give min(355, 376) = 355.
        /// </summary>
        private string GetDesignYieldStrengthFormula(PlateCheckResData Ctx)
        {
            var formulas = new FormulasBlock();
            formulas.NewHeader(_explanationsResourceProvider.GetString(StringId.DesignValuesUsedInAnalysis));
            formulas.NewEquation(
            @"\text{min} (\frac {Y_{s}} {\gamma_{m1}} , \frac {Y_{u}} {\gamma_{m2}}) = ",
            ToStr(Ctx.MaterialDesignFy, ConverterType.PlateThickness), StressUnitStr);
            formulas.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            formulas.AddNewExplanation(@"Y_{s} = ", ToStr(Ctx.MaterialFy, ConverterType.PlateThickness), StressUnitStr, _explanationsResourceProvider.GetString(StringId.CharacteristicYieldStrength));
            formulas.AddNewExplanation(@"Y_{u} = ", ToStr(Ctx.MaterialFuWithoutReduction, ConverterType.PlateThickness), StressUnitStr, _explanationsResourceProvider.GetString(StringId.MinimumTensileStrength));

            // Both partial factor lines use the same "PartialSafetyFactor" reference key, with the
            // localized word for table passed as its argument.
            formulas.AddNewExplanation(@$"\gamma_{{m1}} = ", ToStr(Ctx.MaterialSafetyFactorGammaM1_HKG, ConverterType.SafetyFactor), null,
            GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringId.PartialSafetyFactor), "PartialSafetyFactor", new string[] { _explanationsResourceProvider.GetString(StringId.Table) }));
            formulas.AddNewExplanation(@$"\gamma_{{m2}} = ", ToStr(Ctx.MaterialSafetyFactorGammaM2_HKG, ConverterType.SafetyFactor), null,
            GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringId.PartialSafetyFactor), "PartialSafetyFactor", new string[] { _explanationsResourceProvider.GetString(StringId.Table) }));
            
            // Called after the last AddNewExplanation and before GetFormulasBlock, the same order
            // every builder in this document uses.
            formulas.GetExplanations();
            formulas.NewBlankLine();
            return formulas.GetFormulasBlock();
        }

        private string GetDesignValuesFormulasForFire(PlateCheckResData Ctx)
        {
            // MaterialFy already holds the reduced yield strength p_y(T), so dividing by ky
            // recovers the characteristic Ys; for example 213 / 0.6 = 355. ky must be nonzero. The
            // recovered value feeds both the Ys line and p_p(T) = kp·Ys below.
            double matFy = Ctx.MaterialFy / Ctx.ReductionFactorKyTheta;
            var formulas = new FormulasBlock();
            formulas.NewHeader(_explanationsResourceProvider.GetString(StringId.DesignValuesUsedInAnalysis));
            formulas.NewEquation(
                @"\frac {p_{y}(T)} {\gamma_{m}} = ",
                ToStr(Ctx.MaterialDesignFy, ConverterType.PlateThickness), StressUnitStr);
            formulas.NewEquation(
                @"\frac {p_{p}(T)} {\gamma_{m}} = ",
                ToStr(Ctx.ProportionalLimit, ConverterType.PlateThickness), StressUnitStr);
            formulas.NewHeader(_explanationsResourceProvider.GetString(StringId.PropertiesAtElevatedTemperaturesSteel));
            formulas.NewEquation(
                @"p_{y}(T) = k_{y} Y_{s} = ",
                ToStr(Ctx.MaterialFy, ConverterType.PlateThickness), StressUnitStr);
            // p_p(T) is computed here from kp and the recovered Ys, so kp 0.5 with Ys 355 prints
            // 177.5. The design line above prints ProportionalLimit from the result instead.
            formulas.NewEquation(
                @"p_{p}(T) = k_{p} Y_{s} = ",
                ToStr(Ctx.ReductionFactorKpTheta * matFy, ConverterType.PlateThickness), StressUnitStr);
            formulas.NewEquation(
                @"E(T) = k_{E} {E} = ",
                ToStr(Ctx.SlopeOfLinearElasticRange, ConverterType.PlateThickness), StressUnitStr);
            formulas.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            formulas.AddNewExplanation(
                @"Y_{s} = ", ToStr(matFy, ConverterType.PlateThickness), StressUnitStr,
                _explanationsResourceProvider.GetString(StringId.CharacteristicYieldStrength));
            formulas.AddNewExplanation(
                @"E = ", ToStr(Ctx.MaterialModulusOfElasticity, ConverterType.PlateThickness), StressUnitStr,
                _explanationsResourceProvider.GetString(StringId.ModulusOfElasticity));
            formulas.AddNewExplanation(
                @$"k_{{y}} = ", ToStr(Ctx.ReductionFactorKyTheta, ConverterType.SafetyFactor), null,
                _explanationsResourceProvider.GetString(StringId.ReductionFactorForYieldStrength));
            formulas.AddNewExplanation(
                @$"k_{{p}} = ", ToStr(Ctx.ReductionFactorKpTheta, ConverterType.SafetyFactor), null,
                _explanationsResourceProvider.GetString(StringId.ReductionFactorForProportionalLimit));
            formulas.AddNewExplanation(
                @$"k_{{E}} = ", ToStr(Ctx.ReductionFactorKETheta, ConverterType.SafetyFactor), null,
                _explanationsResourceProvider.GetString(StringId.ReductionFactorForSlopeOfLinearElasticRange));
            // The fire partial factor refers to the "PartialSafetyFactorFire" key and, unlike the
            // ambient block, passes no table argument.
            formulas.AddNewExplanation(
                @"\gamma_{m} = ", ToStr(Ctx.MaterialSafetyFactorForFire, ConverterType.SafetyFactor), null,
                GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringId.PartialSafetyFactor), "PartialSafetyFactorFire"));
            formulas.GetExplanations();
            formulas.NewBlankLine();
            return formulas.GetFormulasBlock();
        }
        /// <summary>
        /// Delegates to a CommonFormulasBuilderPlate created on each call with this generator and
        /// the same resource provider, so the warning wording is not built in this class.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(PlateCheckResData Ctx)
        {
            // Use CommonFormulasBuilderPlate to get the warning message
            var commonBuilder = new CommonFormulasBuilderPlate(Ctx, this, _explanationsResourceProvider);
            return commonBuilder.GetWarningMessageForHighStrengthHSS();
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            PlateCheckResData Results;
            // A null argument also fails this pattern test and raises ArgumentException, so
            // Results below is never null.
            if (results is not PlateCheckResData)
            {
                throw new System.ArgumentException("Expected PlateCheckResData", nameof(results));
            }
            else
            {
                Results = results as PlateCheckResData;
            }

            var texGenerator = new TexGenerator();

            // The HSS warning is added before the design values so it appears above them in the
            // output.
            if (Results.IsHSSReduction)
            {
                texGenerator.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(Results));
            }

            // The fire and ambient blocks are mutually exclusive: a fire analysis shows only the
            // elevated-temperature values.
            if (Results.IsAnalysisTypeFIR)
            {
                texGenerator.AddCalculationDescription(GetDesignValuesFormulasForFire(Results));
            }
            else
            {
                texGenerator.AddCalculationDescription(GetDesignYieldStrengthFormula(Results));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
