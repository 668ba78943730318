/*
 * Turns a plate check result into the report's design-value section. GetFormulas accepts only a
 * PlateCheckResData and may first add an HSS warning. It then adds exactly one block: the
 * elevated-temperature block for fire analysis, or the ambient yield-strength block. The ambient
 * block itself has two forms, a capacity-design form for dissipative items and the plain
 * capacity-factor form. Each block is built in a fresh FormulasBlock as a header, equations, a
 * 'Where' list of explanations and a trailing blank line. All localised text comes from the
 * explanations provider given to the constructor.
 */
using System;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.Connections.Report.Formulas.AUS
{
    /// <summary>
    /// The only state is the provider, so one instance can render any number of plate results; each
    /// call builds its own FormulasBlock and TexGenerator.
    /// </summary>
    public class PlateFormulasAUS : FormulasGenerator
    {
        #pragma warning disable IDE0052 // Remove unread private members
        /// <summary>
        /// Source of every localised header and explanation string; it is set once by the
        /// constructor and read by all the block builders.
        /// </summary>
        private SteelCommon.Translations.Providers.IExplanationsResourceProvider _explanationsResourceProvider;
        #pragma warning restore IDE0052 // Remove unread private members

        public PlateFormulasAUS(SteelCommon.Translations.Providers.IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Builds the ambient-temperature design strength block. Dissipative items are shown in
        /// capacity-design form using MaterialFyForCapacityDesign, others as phi times f_y using
        /// MaterialDesignFy; both forms then list the characteristic f_y.
        /// </summary>
        private string GetDesignYieldStrengthFormula(PlateCheckResData Ctx)
        {
            FormulasBlock formulas = new FormulasBlock(isLatexFormulas: true);
            formulas.NewHeader(_explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));

            // This value is printed as the coefficient in front of phi_om and is also the divisor
            // for the phi_om that is shown. As a result, 0.9 times the shown phi_om gives back
            // OverstrengthFactor: an OverstrengthFactor of 1.35 is shown as phi_om = 1.5, and 0.9
            // × 1.5 = 1.35. Changing it alters both places at once.
            double designYieldStrength = 0.9;
            // Only an exact true selects the capacity-design form; any other value falls through
            // to the plain phi f_y equation.
            if (Ctx.IsDissipativeItem == true)
                formulas.NewEquation(ToStr(designYieldStrength, true) + "\\phi_{om} f_{y} = ", ToStr(Ctx.MaterialFyForCapacityDesign, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);
            else
                formulas.NewEquation("\\phi f_{y} = ", ToStr(Ctx.MaterialDesignFy, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);

            formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
            formulas.AddNewExplanation("f_{y} = ", ToStr(Ctx.MaterialFy, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr, _explanationsResourceProvider.GetString("CharacteristicYieldStrength"), isLatex: true);
            if (Ctx.IsDissipativeItem == true)
            {
                formulas.AddNewExplanation("\\phi_{om} = ", ToStr((Ctx.OverstrengthFactor / designYieldStrength), SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("OverstrengthFactor"), isLatex: true);
            }
            else
                formulas.AddNewExplanation("\\phi = ", ToStr(Ctx.MaterialSafetyFactor, SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("CapacityFactor"), "CapacityFactor", _explanationsResourceProvider.GetString("Table")), isLatex: true);

            // Called only after every AddNewExplanation; its return value is discarded, and the
            // block text is read back only through GetFormulasBlock below.
            formulas.GetExplanations();
            formulas.NewBlankLine();

            return formulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the fire-case block. It shows the design yield and proportional-limit strengths
        /// at temperature T, then the reduced material properties, then the ambient values and the
        /// reduction factors k_y, k_p, k_E and phi.
        /// </summary>
        private string GetDesignValuesFormulasForFire(PlateCheckResData Ctx)
        {
            // Here MaterialFy holds the reduced strength f_y(T), so dividing by k_y recovers the
            // ambient f_y shown in the explanations and used for f_p(T). Example: MaterialFy 250
            // with k_y 0.5 gives f_y 500, and k_p 0.4 then gives f_p(T) = 200. A k_y of zero
            // yields an infinite or NaN double rather than an exception.
            double designYieldStrengthBeforeFiMultiply = Ctx.MaterialFy / Ctx.ReductionFactorKyTheta;

            FormulasBlock formulas = new FormulasBlock(isLatexFormulas: true);
            formulas.NewHeader(_explanationsResourceProvider.GetString("DesignValuesUsedInAnalysis"));
            formulas.NewEquation("\\phi f_{y}(T) = ", ToStr(Ctx.MaterialDesignFy, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);
            formulas.NewEquation("\\phi f_{p}(T) = ", ToStr(Ctx.ProportionalLimit, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);

            formulas.NewHeader(_explanationsResourceProvider.GetString("PropertiesAtElevatedTemperaturesSteel"));
            formulas.NewEquation("f_{y}(T) = k_{y} f_{y} = ", ToStr(Ctx.MaterialFy, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);
            formulas.NewEquation("f_{p}(T) = k_{p} f_{y} = ", ToStr(Ctx.ReductionFactorKpTheta * designYieldStrengthBeforeFiMultiply, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);
            // E(T) is taken directly from SlopeOfLinearElasticRange and is formatted with the
            // stress unit, the same as the ambient E listed below.
            formulas.NewEquation("E(T) = k_{E} {E} = ", ToStr(Ctx.SlopeOfLinearElasticRange, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr);

            formulas.NewPlainHtml(_explanationsResourceProvider.GetString("Where"));
            formulas.AddNewExplanation("f_{y} = ", ToStr(designYieldStrengthBeforeFiMultiply, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr, _explanationsResourceProvider.GetString("CharacteristicYieldStrength"), isLatex: true);
            formulas.AddNewExplanation("E = ", ToStr(Ctx.MaterialModulusOfElasticity, SyneLin.Connections.Data.ConverterType.StressUnit), StressUnitStr, _explanationsResourceProvider.GetString("ModulusOfElasticity"), isLatex: true);
            formulas.AddNewExplanation("k_{y} = ", ToStr(Ctx.ReductionFactorKyTheta, SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("ReductionFactorForYieldStrength"), isLatex: true);
            formulas.AddNewExplanation("k_{p} = ", ToStr(Ctx.ReductionFactorKpTheta, SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("ReductionFactorForProportionalLimit"), isLatex: true);
            formulas.AddNewExplanation("k_{E} = ", ToStr(Ctx.ReductionFactorKETheta, SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, _explanationsResourceProvider.GetString("ReductionFactorForSlopeOfLinearElasticRange"), isLatex: true);
            formulas.AddNewExplanation("\\phi = ", ToStr(Ctx.MaterialSafetyFactor, SyneLin.Connections.Data.ConverterType.GeneralNumberWithPrecision), null, GetExplanationWithCodeReference(_explanationsResourceProvider.GetString("CapacityFactor"), "CapacityFactor", _explanationsResourceProvider.GetString("Table")), isLatex: true);

            formulas.GetExplanations();
            formulas.NewBlankLine();

            return formulas.GetFormulasBlock();
        }

        /// <summary>
        /// Delegates to the shared plate formulas builder, passing this generator and the same
        /// resource provider; a new builder is made on every call.
        /// </summary>
        private string GetWarningMessageForHighStrengthHSS(PlateCheckResData Ctx)
        {
            var commonBuilder = new FormulaHelpers.CommonFormulasBuilderPlate(Ctx, this, _explanationsResourceProvider);
            return commonBuilder.GetWarningMessageForHighStrengthHSS();
        }

        /// <summary>
        /// Entry point for a plate result. Any other IBaseCheckResData type raises
        /// ArgumentException naming the parameter; a null argument also fails the 'is not' test and
        /// throws the same exception.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (results is not PlateCheckResData)
                throw new ArgumentException("Expected PlateCheckResData", nameof(results));

            var plateCheck = (PlateCheckResData)results;

            TexGenerator texGenerator = new TexGenerator();

            // When present, the HSS warning always comes first in the output, ahead of the design
            // values.
            if (plateCheck.IsHSSReduction == true)
            {
                texGenerator.AddCalculationDescription(GetWarningMessageForHighStrengthHSS(plateCheck));
            }
            // The fire and ambient blocks are mutually exclusive: fire analysis never shows the
            // ambient or capacity-design form.
            if (plateCheck.IsAnalysisTypeFIR)
                texGenerator.AddCalculationDescription(GetDesignValuesFormulasForFire(plateCheck));
            else
                texGenerator.AddCalculationDescription(GetDesignYieldStrengthFormula(plateCheck));

            return texGenerator.GetHtmlContent();
        }
    }
}
