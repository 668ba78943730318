/*
 * Produces the design-value section of a plate check for the report, with an optional
 * high-strength warning placed ahead of it. GetFormulas checks the result type and adds the
 * warning when IsHSSReduction is set. It then adds exactly one of two sections: the fire layout
 * with elevated-temperature properties when IsAnalysisTypeFIR is set, otherwise the ambient design
 * yield layout. Each section builds one FormulasBlock from values already held in
 * PlateCheckResData. Only the fire section derives numbers itself, by recovering the ambient f_y
 * from the reduced value.
 */
using System;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ConnectionBasicTypes;
using PrideZa.SteelCommon.Translations;
using PrideZa.ReportTools;
using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Data;

namespace PrideZa.Connections.Report.Formulas.IS
{
    /// <summary>
    /// Service for creating Plate formulas for connection steel BIM according to IS.
    /// </summary>
    public class PlateFormulasIS : FormulasGenerator
    {
        /// <summary>
        /// Source of every localized string used here; it is also handed on to the warning builder.
        /// </summary>
        IExplanationsResourceProvider _explanationsResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlateFormulasIS"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Explanations resources.</param>
        public PlateFormulasIS(IExplanationsResourceProvider explanationsResourceProvider) : base()
        {
            // Stored without a null check.
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Null or a non-plate result throws ArgumentException. Sections go into one TexGenerator
        /// in order: warning first, then design values.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // check which properties are set - base on that call corresponding function
            if (results is PlateCheckResData ctx)
            {
                var tex = new TexGenerator();

                // The warning does not replace the design values, so a high-strength fire case
                // gets both the warning and the fire section.
                if (ctx.IsHSSReduction)
                    tex.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(ctx));
                
                // Fire analysis replaces the ambient design yield section rather than adding to
                // it.
                if(ctx.IsAnalysisTypeFIR)
                    tex.AddCalculationDescription(GetDesignValuesFormulasForFire(ctx));

                else
                    tex.AddCalculationDescription(GetDesignYieldStrengthFormula(ctx));


                return tex.GetHtmlContent();
            }
            else
            {
                var ctxName = nameof(PlateCheckResData);
                throw new ArgumentException($"Expected {ctxName}", nameof(results));
            }
        }

        /// <summary>
        /// Two variants share one layout: dissipative items show the overstrength-based value used
        /// for capacity design, and all others show f_yk divided by γ_m0. The printed result is
        /// read from the result object, not computed from the listed factors.
        /// </summary>
        private string GetDesignYieldStrengthFormula(PlateCheckResData ctx)
        {
            var formulaBlock = new FormulasBlock(isResultsLayout: true);
            // Passing null as the code reference leaves the header without one.
            formulaBlock.NewHeader(_explanationsResourceProvider.GetString(StringKeyValue.DesignValuesUsedInAnalysis), null);
            if (ctx.IsDissipativeItem)
            {
                formulaBlock.NewEquation("f_{yd} = {\\gamma_{ov}} f_{yk} = ",
                                         $"{ToStr(ctx.MaterialFyForCapacityDesign, ConverterType.TwoDecDigFormatter)}",
                                         StressUnitStr,
                                         false);
            }
            else
            {
                formulaBlock.NewEquation("f_{yd} = \\frac {f_{yk}} {\\gamma_{m0}} = ",
                                         $"{ToStr(ctx.MaterialDesignFy, ConverterType.TwoDecDigFormatter)}",
                                         StressUnitStr,
                                         false);
            }

            

            formulaBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringKeyValue.Where), isPartOfPreviousLine: false);
            formulaBlock.AddNewExplanation("f_{yk} = ",
                ToStr(ctx.MaterialFy, ConverterType.TwoDecDigFormatter),
                StressUnitStr,
                _explanationsResourceProvider.GetString(StringKeyValue.CharacteristicYieldStrength),
                insertEol: false,
                renderMath: true);
            // This test must match the one above so that the factor explained is the one in the
            // printed equation.
            if (ctx.IsDissipativeItem)
            {
                // The explanation text is paired with a code reference selected by the string key
                // passed beside it.
                formulaBlock.AddNewExplanation("\\gamma_{ov} = ",
                ToStr(ctx.OverstrengthFactor, ConverterType.ThreeDecDigFormatter),computationChildren: GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringKeyValue.OverstrengthFactor),"OverstrengthFactor"),
                insertEol: false,
                renderMath: true);
            }
            else
            {
                formulaBlock.AddNewExplanation("\\gamma_{m0} = ",
                ToStr(ctx.MaterialSafetyFactor, ConverterType.ThreeDecDigFormatter), computationChildren: GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringKeyValue.PartialSafetyFactor),"PartialSafetyFactor"),
                insertEol: false,
                renderMath: true);
            }
            
            // Explanations are collected only after every AddNewExplanation, ahead of the blank
            // line and the final GetFormulasBlock.
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine();
            return formulaBlock.GetFormulasBlock();
        }

        private string GetDesignValuesFormulasForFire(PlateCheckResData ctx)
        {
            // ctx.MaterialFy is treated as already reduced, so dividing by k_y recovers the
            // ambient yield: MaterialFy 175 with k_y 0.7 gives 250. A k_y of zero makes this
            // double division give infinity or NaN rather than throw.
            double materialTempFy = ctx.MaterialFy / ctx.ReductionFactorKyTheta;
            var formulaBlock = new FormulasBlock(isResultsLayout: true); 
            formulaBlock.NewHeader(_explanationsResourceProvider.GetString(StringKeyValue.DesignValuesUsedInAnalysis), null);
            // Both design values are shown divided by γ_m0 in the formula text, but the numbers
            // are read directly from MaterialDesignFy and ProportionalLimit.
            formulaBlock.NewEquation("\\frac {f_{y}(T)} {\\gamma_{m0}} = ",
                                     $"{ToStr(ctx.MaterialDesignFy, ConverterType.TwoDecDigFormatter)}",
                                     StressUnitStr,
                                     false);
            formulaBlock.NewEquation("\\frac {f_{p}(T)} {\\gamma_{m0}} = ",
                                     $"{ToStr(ctx.ProportionalLimit, ConverterType.TwoDecDigFormatter)}",
                                     StressUnitStr,
                                     false);

            // A second header in the same block introduces the reduced properties that sit behind
            // the design values above.
            formulaBlock.NewHeader(_explanationsResourceProvider.GetString(StringKeyValue.PropertiesAtElevatedTemperaturesSteel), null);
            // f_y(T) prints MaterialFy unchanged, which is why the ambient f_y explained below is
            // the recovered value.
            formulaBlock.NewEquation("f_{y}(T) = k_{y} f_{y} = ",
                                     $"{ToStr(ctx.MaterialFy, ConverterType.TwoDecDigFormatter)}",
                                     StressUnitStr,
                                     false);
            // f_p(T) is the one value computed here: k_p times the recovered ambient f_y. For
            // example, k_p 0.5 with f_y 250 prints 125.
            formulaBlock.NewEquation("f_{p}(T) = k_{p} f_{y} = ",
                                     $"{ToStr((ctx.ReductionFactorKpTheta)*materialTempFy, ConverterType.TwoDecDigFormatter)}",
                                     StressUnitStr,
                                     false);
            // E(T) is read from SlopeOfLinearElasticRange and uses the stress unit string.
            formulaBlock.NewEquation("E(T) = k_{E} {E} = ",
                                     $"{ToStr((ctx.SlopeOfLinearElasticRange), ConverterType.TwoDecDigFormatter)}",
                                     StressUnitStr,
                                     false);
            formulaBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringKeyValue.Where), isPartOfPreviousLine: false);
            // Shows materialTempFy rather than ctx.MaterialFy under the characteristic yield
            // strength label.
            formulaBlock.AddNewExplanation("f_{y} = ",
                ToStr(materialTempFy, ConverterType.TwoDecDigFormatter),
                StressUnitStr,
                _explanationsResourceProvider.GetString(StringKeyValue.CharacteristicYieldStrength),
                insertEol: false,
                renderMath: true);
            formulaBlock.AddNewExplanation("E = ",
                ToStr(ctx.MaterialModulusOfElasticity, ConverterType.TwoDecDigFormatter),
                StressUnitStr,
                _explanationsResourceProvider.GetString(StringKeyValue.ModulusOfElasticity),
                insertEol: false,
                renderMath: true);

            // Reduction factors are dimensionless, printed with three decimals, and their labels
            // are passed as computation children.
            formulaBlock.AddNewExplanation("k_{y} = ",
                ToStr(ctx.ReductionFactorKyTheta, ConverterType.ThreeDecDigFormatter),
                computationChildren: _explanationsResourceProvider.GetString(StringKeyValue.ReductionFactorForYieldStrength),
                insertEol: false,
                renderMath: true);
            formulaBlock.AddNewExplanation("k_{p} = ",
                ToStr(ctx.ReductionFactorKpTheta, ConverterType.ThreeDecDigFormatter),
                computationChildren: _explanationsResourceProvider.GetString(StringKeyValue.ReductionFactorForProportionalLimit),
                insertEol: false,
                renderMath: true);
            formulaBlock.AddNewExplanation("k_{E} = ",
                ToStr(ctx.ReductionFactorKETheta, ConverterType.ThreeDecDigFormatter),
                computationChildren: _explanationsResourceProvider.GetString(StringKeyValue.ReductionFactorForSlopeOfLinearElasticRange),
                insertEol: false,
                renderMath: true);
            formulaBlock.AddNewExplanation("\\gamma_{m0} = ",
                ToStr(ctx.MaterialSafetyFactor, ConverterType.ThreeDecDigFormatter),
                computationChildren: GetExplanationWithCodeReference(_explanationsResourceProvider.GetString(StringKeyValue.PartialSafetyFactor),"PartialSafetyFactor"),
                insertEol: false,
                renderMath: true);
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine();
            return formulaBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Delegates to CommonFormulasBuilderPlate, passing the result, this generator and the
        /// shared provider.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(PlateCheckResData ctx)
            => new CommonFormulasBuilderPlate(ctx, this, _explanationsResourceProvider).GetWarningMessageForHighStrengthHSS();
    }
}
