/*
 * Renders the concrete block bearing check as an HTML formula block for the report. It picks one
 * of two clause layouts from the result's CrtCompCheckIS value. GetFormulas checks the result
 * type, then one private builder fills a FormulasBlock in a fixed order: header with code
 * reference, an early note when the block has zero stress areas, the stress-versus-resistance
 * equation, and nested explanations of each symbol. Every number comes already computed from
 * ConcreteBlockCheckResData and the builders only format it. The constants written into the
 * formula strings are printed, never used in arithmetic.
 */
using System;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SteelCommon.Translations;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using CodeReferencesIS = PrideZa.SteelCommon.Translations.CodeReferences.IS;

namespace PrideZa.Connections.Report.Formulas.IS
{
    /// <summary>
    /// Service for creating Concrete Block formulas for connection steel BIM according to IS 456:2000 and IS 800:2007.
    /// </summary>
    public class ConcreteBlockFormulasIS : FormulasGenerator
    {
        /// <summary>
        /// Source of every localized header, label and explanation. It is assigned only in the
        /// constructor and shared by both builders.
        /// </summary>
        IExplanationsResourceProvider _explanationsResourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcreteBlockFormulasIS"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Explanations resource provider.</param>
        public ConcreteBlockFormulasIS(IExplanationsResourceProvider explanationsResourceProvider) : base()
        {
            // The provider is stored as given with no null check, so a null provider fails only
            // when a builder first asks it for a string.
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Accepts only ConcreteBlockCheckResData; any other result, or null because the pattern
        /// match fails on null, ends in an ArgumentException naming the expected type. Each call
        /// adds exactly one clause section.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // check which properties are set - base on that call corresponding function
            if (results is ConcreteBlockCheckResData ctx)
            {
                var tex = new TexGenerator();

                // create the ResCalculationsDescr
                if (ctx.CrtCompCheckIS == CrtCompCheckIS.Is456CrtBlockComprCl_34_4)
                    tex.AddCalculationDescription(GetConcreteBlockCompressiveResistanceFormula_IS456_Cl34_4(ctx));
                else
                    tex.AddCalculationDescription(GetConcreteBlockCompressiveResistanceFormula_IS800_Cl7_4(ctx));

                return tex.GetHtmlContent();
            }
            else
            {
                var ctxName = nameof(ConcreteBlockCheckResData);
                throw new ArgumentException($"Expected {ctxName}", nameof(results));
            }
        }

        private string GetConcreteBlockCompressiveResistanceFormula_IS456_Cl34_4(ConcreteBlockCheckResData ctx)
        {
            // The relation symbol depends on the unity check alone: 0.85 prints "<=" between σ_c
            // and ω, while 1.20 prints ">". A value of exactly 1 still takes the first case.
            var strRelToOn = ctx.UnityCheckStress <= 1
                ? FormulasBlock.GetHTMLRel("<=")
                : FormulasBlock.GetHTMLRel(">");

            var formulaBlock = new FormulasBlock(isResultsLayout: true);
            formulaBlock.NewHeader(_explanationsResourceProvider.GetString(StringKeyValue.ConcreteBlockBearingRes), CodeReferencesIS.CrtBlockCompRes_IS456_Cl7_34_4);
            // When the block has zero stress areas the section stops after its header and returns
            // a note instead, so none of the values below are printed.
            if (FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
                return FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(formulaBlock, _explanationsResourceProvider);

            // σ_c and ω are both read from the result and N_c/A_2 is not recomputed here, so the
            // printed values are exactly what the check produced.
            formulaBlock.NewEquation("\\sigma_c = \\dfrac{N_c}{A_2} =",
                                     ToStr(ctx.AverageStress, ConverterType.TwoDecDigFormatter),
                                     StressUnitStr,
                                     strRelToOn,
                                     "\\omega =",
                                     ToStr(ctx.CrtBearingStrength, ConverterType.TwoDecDigFormatter),
                                     StressUnitStr,
                                     false,
                                     false);

            formulaBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringKeyValue.Where), isPartOfPreviousLine: false);
            // Force and area each use their own formatter and unit string. A_2 here is Aeff2,
            // while A_1 further down is Aeff.
            formulaBlock.AddNewExplanation("N_c =", ToStr(ctx.Nsd, ConverterType.ForceFormatter), ForceUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.CompressiveForce), insertEol: false, renderMath: true);
            formulaBlock.AddNewExplanation("A_2 =", ToStr(ctx.Aeff2, ConverterType.TwoDecDigForAreaFormatter), AreaUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.A2_IS), insertEol: false, renderMath: true);

            // The factor only goes into the formula text, with its value preserved. ω itself is
            // taken from CrtBearingStrength, so changing this number changes the printed formula
            // but not the result.
            double factor = 0.45;
            // Doubled braces are literal LaTeX braces inside the interpolated string. The min term
            // caps the area ratio: A_1 = 40000 with A_2 = 10000 gives a root of 2, and A_1 = 90000
            // gives 3, which the formula still limits to 2.
            var expl2 = FormulasBlock.GetNewFormula($"\\omega ={ToStr(factor, preserveValue: true)}\\cdot f_{{ck}} \\cdot \\text{{ min}} \\{{ \\sqrt{{\\dfrac{{ A_1}} {{ A_2}} }}, 2 \\}}", _explanationsResourceProvider.GetStringLower(StringKeyValue.Where));
            var expl3 = FormulasBlock.GetNewExplanation("f_{ck} =", ToStr(ctx.Fck, ConverterType.TwoDecDigFormatter), StressUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.fck_IS), appendingText: " ", renderMath: true);
            var expl4 = FormulasBlock.GetNewExplanation("A_1 =", ToStr(ctx.Aeff, ConverterType.TwoDecDigForAreaFormatter), AreaUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.A1_IS), appendingText: " ", renderMath: true);
            // Lists are nested: the ω formula is the outer item, with an inner list holding the
            // f_ck and A_1 definitions beneath it.
            var additionalText = _explanationsResourceProvider.GetString(StringKeyValue.CrtBearingRes_IS) + FormulasBlock.UlWrapper(expl2 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expl3 + expl4)));
            formulaBlock.AddNewExplanation("\\omega =", ToStr(ctx.CrtBearingStrength, ConverterType.TwoDecDigFormatter), StressUnitStr, additionalText, insertEol: true, renderMath: true);
            // GetExplanations follows the last AddNewExplanation, and GetFormulasBlock comes last
            // to return the assembled HTML.
            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine();
            return formulaBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Same layout as the IS 456 builder, but it uses A_eff in the stress ratio, a plain factor
        /// times f_ck for ω, and an extra explanation of the offset c.
        /// </summary>
        private string GetConcreteBlockCompressiveResistanceFormula_IS800_Cl7_4(ConcreteBlockCheckResData ctx)
        {
            var strRelToOn = ctx.UnityCheckStress <= 1
                ? FormulasBlock.GetHTMLRel("<=")
                : FormulasBlock.GetHTMLRel(">");

            var formulaBlock = new FormulasBlock(isResultsLayout: true);
            formulaBlock.NewHeader(_explanationsResourceProvider.GetString(StringKeyValue.ConcreteBlockBearingRes), CodeReferencesIS.CrtBlockCompRes_IS800_Cl7_4);
            // Uses the same zero-stress-area test as the IS 456 builder but returns the note
            // worded for a zero effective area.
            if (FormulaHelpers.CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
                return FormulaHelpers.CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroEffectiveArea(formulaBlock, _explanationsResourceProvider);

            formulaBlock.NewEquation("\\sigma_c = \\dfrac{N_c}{A_{eff}} =",
                                     ToStr(ctx.AverageStress, ConverterType.TwoDecDigFormatter),
                                     StressUnitStr,
                                     strRelToOn,
                                     "\\omega =",
                                     ToStr(ctx.CrtBearingStrength, ConverterType.TwoDecDigFormatter),
                                     StressUnitStr,
                                     false,
                                     false);

            formulaBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringKeyValue.Where), isPartOfPreviousLine: false);
            formulaBlock.AddNewExplanation("N_c =", ToStr(ctx.Nsd, ConverterType.ForceFormatter), ForceUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.CompressiveForce), insertEol: false, renderMath: true);
            formulaBlock.AddNewExplanation("A_{eff} =", ToStr(ctx.Aeff, ConverterType.TwoDecDigForAreaFormatter), AreaUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.Aeff_IS), insertEol: false, renderMath: true);

            // This factor is printed into the ω formula only; the ω shown is CrtBearingStrength
            // from the result.
            double factor = 0.6;
            var expl2 = FormulasBlock.GetNewFormula($"\\omega ={ToStr(factor, preserveValue: true)}\\cdot f_{{ck}}", _explanationsResourceProvider.GetStringLower(StringKeyValue.Where));
            var expl3 = FormulasBlock.GetNewExplanation("f_{ck} =", ToStr(ctx.Fck, ConverterType.TwoDecDigFormatter), StressUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.fck_IS), appendingText: " ", renderMath: true);
            var additionalText = _explanationsResourceProvider.GetString(StringKeyValue.CrtBearingRes_IS) + FormulasBlock.UlWrapper(expl2 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expl3)));
            formulaBlock.AddNewExplanation("\\omega =", ToStr(ctx.CrtBearingStrength, ConverterType.TwoDecDigFormatter), StressUnitStr, additionalText, insertEol: true, renderMath: true);

            // This coefficient appears only in the printed denominator of c; the c value shown is
            // EffAreaOffset from the result.
            double m0 = 1.5;
            // Triple braces around the interpolation give a literal LaTeX brace followed by the
            // formatted number, so the root's denominator reads coefficient times f_ck times γ_m0.
            var expl4 = FormulasBlock.GetNewFormula($"c = t_s \\cdot \\sqrt{{\\dfrac{{f_y}}{{{ToStr(m0, preserveValue: true)}\\cdot f_{{ck}} \\cdot \\gamma_{{m0}}}}}}", _explanationsResourceProvider.GetStringLower(StringKeyValue.Where));
            var expl5 = FormulasBlock.GetNewExplanation("t_s =", ToStr(ctx.BasePlateThickness, ConverterType.ThicknessFormatter), ThicknessUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.BasePlateTh), appendingText: " ", renderMath: true);
            var expl6 = FormulasBlock.GetNewExplanation("f_y =", ToStr(ctx.BasePlateFy, ConverterType.TwoDecDigFormatter), StressUnitStr, _explanationsResourceProvider.GetString(StringKeyValue.fyColumnBase_IS), appendingText: " ", renderMath: true);
            // γ_m0 is dimensionless, so no unit is passed; it is printed with three decimals and
            // its label goes in through the named children parameter.
            var expl7 = FormulasBlock.GetNewExplanation("\\gamma_{m0} =", ToStr(ctx.GammaM0_IS, ConverterType.ThreeDecDigFormatter), children: _explanationsResourceProvider.GetString(StringKeyValue.PartSafetyFactorResYield), appendingText: " ", renderMath: true);
            var additionalText2 = _explanationsResourceProvider.GetString(StringKeyValue.EffectiveAreaOverlap) + FormulasBlock.UlWrapper(expl4 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(expl5 + expl6 + expl7)));
            // The offset is formatted as a length, unlike the stresses and areas above it.
            formulaBlock.AddNewExplanation("c =", ToStr(ctx.EffAreaOffset, ConverterType.LengthFormatter), LengthUnitStr, additionalText2, insertEol: true, renderMath: true);

            formulaBlock.GetExplanations();
            formulaBlock.NewBlankLine();
            return formulaBlock.GetFormulasBlock();
        }
    }
}
