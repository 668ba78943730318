/*
 * Builds the HTML report section for a fillet weld check from one WeldCheckResData result.
 * GetFormulas is the entry point: butt welds get only a fixed note, and other welds get a
 * resistance block, a utilisation block and, when detailing fails, a detailing message. The
 * resistance block and the utilisation block each start a fresh FormulasBlock, add equations and
 * then their explanation lines, and return the rendered markup. Both blocks rely on
 * FireResistanceHelpCheckShowing2Values to split one stored resistance into ambient and fire
 * values. Formula text is LaTeX-style, and labels come from the two resource providers set in the
 * constructor.
 */
using CI.Common.UnitConverters;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.EN
{
	/// <summary>
	/// Generator of weld formulas according to EN.
	/// </summary>
	public class WeldFormulasEN : FormulasGenerator
    {
        /// <summary>
        /// Supplies explanation texts for the resistance-method inputs, the butt weld notes, the
        /// detailing message and the utilisation block's "Where" label.
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Supplies headers and variable descriptions for both formula blocks, including the safety
        /// factor and fire-design labels.
        /// </summary>
        private ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider;

        /// <summary>
        /// Both providers are stored as given and are used later by every block builder; nothing
        /// here checks them for null.
        /// </summary>
        public WeldFormulasEN(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.checkResultDetailsResourceProvider = checkResultDetailsResourceProvider;
        }

        /// <summary>
        /// Returns the left-hand side of the equivalent stress resistance equation, ending in "= "
        /// so the caller's numeric value follows it. The safety factor symbol is passed in, so the
        /// same text serves γM2 and γMu. Method_a and Method_a_Directional share one expression,
        /// and any other enum value throws.
        /// </summary>
        private static string GetEquivalentStressResistanceExpression(WeldCheckResData ctx, string safetyFactorSymbol)
        {
            return ctx.ResistanceMethodEN switch
            {
                WeldResistanceMethodEN.TwoElasticityModuli => "\\sigma_{w,Rd} = (0.85 (0.9 f_u) + 0.15 f_{u,FM}) / " + safetyFactorSymbol + " = ",
                WeldResistanceMethodEN.Method_b => "\\sigma_{w,Rd} = (0.25 f_u + 0.75 f_{u,FM}) / (\\beta_{w,mod} " + safetyFactorSymbol + ") = ",
                WeldResistanceMethodEN.Method_a or
                WeldResistanceMethodEN.Method_a_Directional => "\\sigma_{w,Rd} = f_u / (\\beta_w " + safetyFactorSymbol + ") = ",
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(ctx.ResistanceMethodEN),
            };
        }

        /// <summary>
        /// Renders the resistance block. The header's code reference depends on the case: fire
        /// design takes priority, then the two-elasticity-moduli method, then every other method.
        /// Equations are written first, then the explanation lines for each symbol.
        /// </summary>
        private string GetWeldResistanceFormulas_Eq_Art4532_41(WeldCheckResData ctx)
        {
            // The block is created before the butt weld test, so a butt weld discards it and
            // returns an empty string.
            FormulasBlock formulasBlock = new FormulasBlock(true);
            if (ctx.WeldType2.IsButtWeld())
            {
                return string.Empty;
            }

            if (ctx.FireDesign)
            {
                formulasBlock.NewHeader(this.checkResultDetailsResourceProvider.GetString("WeldCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_88));
            }
            else if (ctx.ResistanceMethodEN == WeldResistanceMethodEN.TwoElasticityModuli)
            {
                formulasBlock.NewHeader(this.checkResultDetailsResourceProvider.GetString("WeldCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_86));
            }
            else
            {
                formulasBlock.NewHeader(this.checkResultDetailsResourceProvider.GetString("WeldCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_87));
            }

            // The relation sign sits between resistance on the left and demand on the right, so a
            // ratio of at most 1 shows "≥". For example, 300 / 360 ≈ 0.83 shows resistance ≥
            // demand, and 400 / 360 shows "<".
            string equivalentStressRelation = ((ctx.MaxEquivalentStress / ctx.EquivalentStressResistance <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
            // The perpendicular stress is compared by magnitude, so a compressive value of −200
            // against a resistance of 250 gives 0.8 and shows "≥".
            string perpendicularStressRelation = ((System.Math.Abs(ctx.SigmaPerpendicularMax) / ctx.SigmaPerpendicularResistance <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
            // Exactly one equation pair is written. Fire design wins over horizontal tying, and
            // plain design is the fallback. Only the symbols change between the pairs: the numbers
            // are always the stored ctx values.
            if (ctx.FireDesign)
            {
                // In fire design the left side is the lower of the ambient and fire resistances.
                // The stored EquivalentStressResistance is printed as that minimum, in line with
                // how FireResistanceHelpCheckShowing2Values splits it.
                formulasBlock.NewEquation("\\mathrm{min \\{\\sigma_{w,Rd}, \\sigma_{t,w,Rd}\\}} = ", ToStr(ctx.EquivalentStressResistance, ConverterType.Model), base.StressUnitStr, equivalentStressRelation, "\\sigma_{w,Ed} = [\\sigma_{\\perp}^2 + 3 (\\tau_{\\perp}^2 + \\tau_{\\parallel}^2)]^{0.5} = ", ToStr(ctx.MaxEquivalentStress, ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
                formulasBlock.NewEquation("\\mathrm{min \\{\\sigma_{\\perp,Rd}, \\sigma_{t,\\perp,Rd}\\}} = ", ToStr(ctx.SigmaPerpendicularResistance, ConverterType.Model), base.StressUnitStr, perpendicularStressRelation, "|\\sigma_{\\perp}| =", ToStr(System.Math.Abs(ctx.SigmaPerpendicularMax), ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
            }
            else if (ctx.IsHorizontalTying)
            {
                // Horizontal tying uses the same formulas, but the safety factor symbol γMu
                // replaces γM2.
                formulasBlock.NewEquation(GetEquivalentStressResistanceExpression(ctx, "\\gamma_{Mu}"), ToStr(ctx.EquivalentStressResistance, ConverterType.Model), base.StressUnitStr, equivalentStressRelation, "\\sigma_{w,Ed} = [\\sigma_{\\perp}^2 + 3 (\\tau_{\\perp}^2 + \\tau_{\\parallel}^2)]^{0.5} = ", ToStr(ctx.MaxEquivalentStress, ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
                formulasBlock.NewEquation("\\sigma_{\\perp,Rd} = " + ToStr(0.9, appendMI: true) + "\\space f_u\\space /\\space \\gamma_{Mu}\\space = ", ToStr(ctx.SigmaPerpendicularResistance, ConverterType.Model), base.StressUnitStr, perpendicularStressRelation, "|\\sigma_{\\perp}| =", ToStr(System.Math.Abs(ctx.SigmaPerpendicularMax), ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
            }
            else
            {
                formulasBlock.NewEquation(GetEquivalentStressResistanceExpression(ctx, "\\gamma_{M2}"), ToStr(ctx.EquivalentStressResistance, ConverterType.Model), base.StressUnitStr, equivalentStressRelation, "\\sigma_{w,Ed} = [\\sigma_{\\perp}^2 + 3 (\\tau_{\\perp}^2 + \\tau_{\\parallel}^2)]^{0.5} = ", ToStr(ctx.MaxEquivalentStress, ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
                formulasBlock.NewEquation("\\sigma_{\\perp,Rd} = " + ToStr(0.9, appendMI: true) + "\\space f_u\\space /\\space \\gamma_{M2}\\space = ", ToStr(ctx.SigmaPerpendicularResistance, ConverterType.Model), base.StressUnitStr, perpendicularStressRelation, "|\\sigma_{\\perp}| =", ToStr(System.Math.Abs(ctx.SigmaPerpendicularMax), ConverterType.Model), base.StressUnitStr, alignExplanations: false, SetBlankLine: false);
            }

            // These start at zero and are filled in by the helper below. The helper always runs,
            // but its results are printed only when FireDesign is set.
            double resistanceEpsEqvlnt = 0.0;
            double resistanceFireEqvlnt = 0.0;
            double resistanceEpsPerpen = 0.0;
            double resistanceFirePerpen = 0.0;
            FireResistanceHelpCheckShowing2Values(ref resistanceEpsEqvlnt, ref resistanceFireEqvlnt, ref resistanceEpsPerpen, ref resistanceFirePerpen, ctx);
            formulasBlock.NewPlainHtml(this.checkResultDetailsResourceProvider.GetString("Where"), addIndent: false, part: EquationPart.Denominator, tag: "span");
            // Under fire design the ambient formulas are explained with the back-computed ambient
            // values, because the equations above show only the minimum.
            if (ctx.FireDesign)
            {
                formulasBlock.AddNewExplanation(GetEquivalentStressResistanceExpression(ctx, "\\gamma_{M2}"), ToStr(resistanceEpsEqvlnt, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStressResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{\\perp,Rd} = " + ToStr(0.9, appendMI: true) + "\\space f_u\\space /\\space \\gamma_{M2}\\space = ", ToStr(resistanceEpsPerpen, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicularResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }

            formulasBlock.AddNewExplanation("f_u = ", ToStr(ctx.Fuw, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("f_u"), isExpanded: false, alignExplanation: true, addNewLine: false);
            // Each method lists only the material inputs its expression from
            // GetEquivalentStressResistanceExpression uses. Both filler-metal methods show
            // f_{u,FM}, Method_b also shows β_{w,mod}, and both Method_a variants show β_w. Any
            // other value throws, which matches the expression helper.
            switch (ctx.ResistanceMethodEN)
            {
                case WeldResistanceMethodEN.TwoElasticityModuli:
                    formulasBlock.AddNewExplanation("f_{u,FM} = ", ToStr(ctx.FuFillerMetal, ConverterType.Model), base.StressUnitStr, GetExplanationSupplementedByCodeReference(this.explanationsResourceProvider.GetString("WeldFuFillerMetal_EN"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_32)), isExpanded: false, alignExplanation: true, addNewLine: false);
                    break;
                case WeldResistanceMethodEN.Method_b:
                    formulasBlock.AddNewExplanation("f_{u,FM} = ", ToStr(ctx.FuFillerMetal, ConverterType.Model), base.StressUnitStr, GetExplanationSupplementedByCodeReference(this.explanationsResourceProvider.GetString("WeldFuFillerMetal_EN"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_32)), isExpanded: false, alignExplanation: true, addNewLine: false);
                    formulasBlock.AddNewExplanation("\\beta_{w,mod} = ", ToStr(ctx.BetaWMod, ConverterType.BetaW), null, GetExplanationSupplementedByCodeReference(this.explanationsResourceProvider.GetString("BetaWMod_EN"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_32)), isExpanded: false, alignExplanation: true, addNewLine: false);
                    break;
                case WeldResistanceMethodEN.Method_a:
                case WeldResistanceMethodEN.Method_a_Directional:
                    formulasBlock.AddNewExplanation("\\beta_w = ", ToStr(ctx.BetaW, ConverterType.BetaW), null, GetExplanationSupplementedByCodeReference(this.explanationsResourceProvider.GetString("BetaW_EN"), CodeReferenceProvider.GetSteel(ReferenceSteel.Steel_31)), isExpanded: false, alignExplanation: true, addNewLine: false);
                    break;
                default:
                    throw new System.Runtime.CompilerServices.SwitchExpressionException(ctx.ResistanceMethodEN);
            }

            // The label changes with horizontal tying, but the number printed is always
            // ctx.GammaM2. The γMu line therefore shows the GammaM2 value.
            if (ctx.IsHorizontalTying)
            {
                formulasBlock.AddNewExplanation("\\gamma_{Mu} = ", ToStr(ctx.GammaM2, ConverterType.BetaW), null, this.checkResultDetailsResourceProvider.GetString("SafetyFactorHt"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }
            else
            {
                formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.GammaM2, ConverterType.BetaW), null, this.checkResultDetailsResourceProvider.GetString("SafetyFactor"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }

            // The fire resistance lines are explained as the ambient value scaled by
            // k_{wθ}·γM2/γM,fi, followed by the two inputs of that factor.
            if (ctx.FireDesign)
            {
                formulasBlock.AddNewExplanation("\\sigma_{t,w,Rd} = \\sigma_{w,Rd} \\space k_{w \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ", ToStr(resistanceFireEqvlnt, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStressResistanceFire"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{t,\\perp,Rd} = \\sigma_{\\perp,Rd} \\space k_{w \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ", ToStr(resistanceFirePerpen, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicularResistanceFire"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("k_{w \\theta} = ", ToStr(ctx.kwTheta, ConverterType.BetaW), null, this.checkResultDetailsResourceProvider.GetString("kwTheta"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, ConverterType.BetaW), null, this.checkResultDetailsResourceProvider.GetString("SafetyFactorFire"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }

            // Explanations are collected by the AddNewExplanation calls above, and this call comes
            // after all of them and before the block is rendered.
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Splits the stored resistances into ambient and fire values using the factor f =
        /// kwTheta·GammaM2/GammaMfi. When f ≤ 1, the stored value is taken as the fire value and
        /// the ambient value is recovered by dividing by f. When f &gt; 1, the stored value is
        /// taken as ambient and the fire value is obtained by multiplying by f. Either way, the
        /// smaller of each pair equals the stored resistance.
        /// </summary>
        private static void FireResistanceHelpCheckShowing2Values(ref double resistanceEpsEqvlnt, ref double resistanceFireEqvlnt, ref double resistanceEpsPerpen, ref double resistanceFirePerpen, WeldCheckResData ctx)
        {
            // Example with f = 0.8 and a stored value of 320: ambient is 320 / 0.8 = 400 and fire
            // is 320. Example with f = 1.25 and a stored value of 400: ambient is 400 and fire is
            // 500.
            if (ctx.kwTheta * ctx.GammaM2 / ctx.GammaMfi <= 1.0)
            {
                resistanceEpsEqvlnt = ctx.EquivalentStressResistance / (ctx.kwTheta * ctx.GammaM2 / ctx.GammaMfi);
                resistanceFireEqvlnt = ctx.EquivalentStressResistance;
                resistanceEpsPerpen = ctx.SigmaPerpendicularResistance / (ctx.kwTheta * ctx.GammaM2 / ctx.GammaMfi);
                resistanceFirePerpen = ctx.SigmaPerpendicularResistance;
            }
            else
            {
                resistanceEpsEqvlnt = ctx.EquivalentStressResistance;
                resistanceFireEqvlnt = ctx.EquivalentStressResistance * (ctx.kwTheta * ctx.GammaM2 / ctx.GammaMfi);
                resistanceEpsPerpen = ctx.SigmaPerpendicularResistance;
                resistanceFirePerpen = ctx.SigmaPerpendicularResistance * (ctx.kwTheta * ctx.GammaM2 / ctx.GammaMfi);
            }
        }

        /// <summary>
        /// Renders the utilisation block. The stored UnityCheckStress is shown as the larger of the
        /// equivalent stress ratio and the perpendicular stress ratio, compared against 1.
        /// </summary>
        private string Eq_Intrc_Ut_Weld(WeldCheckResData ctx)
        {
            // The sign is "≤" only when both ratios are at most 1, so either stress component
            // exceeding its resistance flips it to ">". For example, ratios of 0.9 and 1.1 show
            // ">".
            string relation = ((ctx.MaxEquivalentStress / ctx.EquivalentStressResistance <= 1.0 && System.Math.Abs(ctx.SigmaPerpendicularMax) / ctx.SigmaPerpendicularResistance <= 1.0) ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">"));
            FormulasBlock formulasBlock = new FormulasBlock(true);
            CheckValueConverter checkValueConverter = new CheckValueConverter();
            formulasBlock.NewHeader(this.checkResultDetailsResourceProvider.GetString("UtilStress"), null);
            // In fire design each denominator is the minimum of the ambient and fire resistances,
            // and both resistances are listed separately using the same split as in the resistance
            // block.
            if (ctx.FireDesign)
            {
                double resistanceEpsEqvlnt = 0.0;
                double resistanceFireEqvlnt = 0.0;
                double resistanceEpsPerpen = 0.0;
                double resistanceFirePerpen = 0.0;
                FireResistanceHelpCheckShowing2Values(ref resistanceEpsEqvlnt, ref resistanceFireEqvlnt, ref resistanceEpsPerpen, ref resistanceFirePerpen, ctx);
                // The numbers come from UnityCheckStress and are not recalculated here, so the
                // shown ratio depends on that stored value matching the listed stresses.
                formulasBlock.NewEquation("U_t = \\max (\\frac{\\sigma_{w,Ed}}{\\mathrm{min \\{\\sigma_{w,Rd}, \\sigma_{t,w,Rd}\\}}}\\space ;\\space \\frac{|\\sigma_{\\perp}|}{\\mathrm{min \\{\\sigma_{\\perp,Rd}, \\sigma_{t,\\perp,Rd}\\}}}) = ", ToStr(ctx.UnityCheckStress, ConverterType.BetaW), null, relation, null, ToStr(1.0, appendMI: true), null, alignExplanations: false, SetBlankLine: false);
                formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), addIndent: false, part: EquationPart.Denominator, tag: "span");
                formulasBlock.AddNewExplanation("\\sigma_{w,Ed} =", ToStr(ctx.MaxEquivalentStress, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStress"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{w,Rd} =", ToStr(resistanceEpsEqvlnt, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStressResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{t,w,Rd} =", ToStr(resistanceFireEqvlnt, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStressResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
                // σ⊥ is listed with its sign here, while the equation uses its absolute value.
                formulasBlock.AddNewExplanation("\\sigma_{\\perp} =", ToStr(ctx.SigmaPerpendicularMax, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicular"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{\\perp,Rd} =", ToStr(resistanceEpsPerpen, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicularResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{t,\\perp,Rd} =", ToStr(resistanceFirePerpen, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicularResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }
            else
            {
                // Outside fire design the stored resistances are listed directly. This branch also
                // covers horizontal tying, because its formula has no safety factor symbol.
                formulasBlock.NewEquation("U_t = \\max (\\frac{\\sigma_{w,Ed}}{\\sigma_{w,Rd}}\\space ;\\space \\frac{|\\sigma_{\\perp}|}{\\sigma_{\\perp,Rd}}) = ", ToStr(ctx.UnityCheckStress, ConverterType.BetaW), null, relation, null, ToStr(1.0, appendMI: true), null, alignExplanations: false, SetBlankLine: false);
                formulasBlock.NewPlainHtml(this.explanationsResourceProvider.GetString("Where"), addIndent: false, part: EquationPart.Denominator, tag: "span");
                formulasBlock.AddNewExplanation("\\sigma_{w,Ed} =", ToStr(ctx.MaxEquivalentStress, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStress"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{w,Rd} =", ToStr(ctx.EquivalentStressResistance, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldEquivalentStressResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{\\perp} =", ToStr(ctx.SigmaPerpendicularMax, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicular"), isExpanded: false, alignExplanation: true, addNewLine: false);
                formulasBlock.AddNewExplanation("\\sigma_{\\perp,Rd} =", ToStr(ctx.SigmaPerpendicularResistance, ConverterType.Model), base.StressUnitStr, this.checkResultDetailsResourceProvider.GetString("WeldSigmaPerpendicularResistance"), isExpanded: false, alignExplanation: true, addNewLine: false);
            }

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Accepts only WeldCheckResData and throws ArgumentException for any other result type.
        /// The checks run in order: a butt weld that may fail, then a butt weld, then the two
        /// formula blocks. The detailing message is added last, and only when detailing is not OK
        /// and its check data is present.
        /// </summary>
        public override string GetFormulas(ConnectionBasicTypes.IBaseCheckResData results)
        {
            if (results is not WeldCheckResData ctx)
            {
                throw new ArgumentException("Expected WeldCheckResData", "results");
            }

            TexGenerator texGenerator = new TexGenerator();
            // This test comes before the plain butt weld test, so a weld that is both shows only
            // the may-fail note. Each butt weld case returns straight away with that single
            // description.
            if (ctx.IsButtWeldThatMayFail)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
            }

            if (ctx.IsButtWeld)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
            }

            // The resistance block is added before the utilisation block, so the report lists
            // resistances before the ratio built from them.
            texGenerator.AddCalculationDescription(GetWeldResistanceFormulas_Eq_Art4532_41(ctx));
            texGenerator.AddCalculationDescription(Eq_Intrc_Ut_Weld(ctx));
            // Both conditions are required: a failed status without DetailingChecksWeld data adds
            // no message.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksWeld != null)
            {
                texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
