/*
 * Produces the HTML report section for the slip check of a preloaded bolt under the Russian steel
 * code. A detailing message follows when the bolt fails its detailing checks. GetFormulas checks
 * the result type and delegates to GetBoltShearResistanceFormula. That method prints the
 * resistance N_bf against the acting shear N_s, then nests the derivations of Q_bh and of the
 * friction factor γ_b as HTML lists. All numbers come precomputed on the check result; this class
 * formats them and chooses which variant to show.
 */
using System;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.SNIP
{
    internal class PreBoltFormulasSNIP : FormulasGenerator
    {
        private readonly IExplanationsResourceProvider _explanationsResourceProvider;

        public PreBoltFormulasSNIP(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            // Any result that is not a BoltCheckResData, including null, raises ArgumentException.
            if (!(results is ConModeler.ConnectionPlugIn.BoltCheckResData ctx))
            {
                throw new ArgumentException("Expected BoltCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();
            texGenerator.AddCalculationDescription(this.GetBoltShearResistanceFormula(ctx));
            // The message is added only when detailing failed and the list of detailing checks
            // exists. A failed status with a null list therefore produces no message.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
            {
                texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, this.InitializeDetailingCodeReference(), _explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }

        private string GetBoltShearResistanceFormula(ConModeler.ConnectionPlugIn.BoltCheckResData ctx)
        {
            // A unity check of exactly 1 still counts as passing and prints the >= relation. For
            // example, 0.8 gives >= and 1.02 gives <.
            string rel = (ctx.UnityCheckShear <= 1) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(_explanationsResourceProvider.GetString("SlipCheck"), PrideZa.SteelCommon.Translations.CodeReferences.SNIP.PreBoltShear);
            // The primed symbol is chosen by the same BoltTensionForce > 0 test used for the γ_b
            // rows below, so the equation and its explanation always name the same factor.
            string gammaB = (ctx.BoltTensionForce > 0) ? @"\gamma_b'" : @"\gamma_b";
            // The resistance N_bf is on the left and the acting shear N_s on the right, joined by
            // the relation chosen above.
            formulasBlock.NewEquation(@"N_{bf} = Q_{bh} \cdot" + gammaB + @"\cdot \gamma_c =", this.ToStr(ctx.BoltShearResistance, ConverterType.Force), this.ForceUnitStr, rel, "N_s =", this.ToStr(ctx.BoltShearForce, ConverterType.Force), this.ForceUnitStr, false, false);

            formulasBlock.NewPlainHtml(this._explanationsResourceProvider.GetString("Where"), newLine: false);
            // The Q_bh explanation is nested HTML: its label, then a list holding the Q_bh formula
            // and an inner list of input values, concatenated in that order.
            string formulaQbh = FormulasBlock.GetNewFormula(@"Q_{bh} = \frac{R_{bt} \cdot A_{bn} \cdot \mu}{\gamma_h}", _explanationsResourceProvider.GetStringLower("Where"));
            string explanationRbt = FormulasBlock.GetNewExplanation("R_{bt}=", this.ToStr(ctx.DesignPreloadStrength, ConverterType.Stress), this.StressUnitStr, _explanationsResourceProvider.GetString("Rbh"));
            string explanationRbun = FormulasBlock.GetNewExplanation("R_{bun}=", this.ToStr(ctx.ConnectorFu, ConverterType.Stress), this.StressUnitStr, _explanationsResourceProvider.GetString("Rbun"));
            string explanationAbn = FormulasBlock.GetNewExplanation("A_{bn}=", this.ToStr(ctx.ConnectorTensileArea, ConverterType.Area), this.AreaUnitStr, _explanationsResourceProvider.GetString("AbTensile"));
            string explanationMin = FormulasBlock.GetNewExplanation("\\mu=", this.ToStr(ctx.SlipResistanceCoeff, ConverterType.None), null, _explanationsResourceProvider.GetString("mi"));
            string explanationgammaH = FormulasBlock.GetNewExplanation("\\gamma_h=", this.ToStr(ctx.SlipGammaH_SNIP, ConverterType.None), null, _explanationsResourceProvider.GetString("SlipGammaH_SNIP"));
            string explanationQbhInner = _explanationsResourceProvider.GetString("Qbh") +
                                         FormulasBlock.UlWrapper(formulaQbh +
                                                                 FormulasBlock.LiWrapper(
                                                                     FormulasBlock.UlWrapper(
                                                                         explanationRbt +
                                                                         explanationRbun +
                                                                         explanationAbn +
                                                                         explanationMin +
                                                                         explanationgammaH)));
            // true is passed here and for the tensioned γ_b' row, both of which carry nested HTML,
            // while the plain rows pass false.
            formulasBlock.AddNewExplanation("Q_{bh} =", this.ToStr(ctx.Qbh, ConverterType.Force), this.ForceUnitStr, explanationQbhInner, true, true);

            if (ctx.BoltTensionForce > 0.0)
            {
                // Under tension, γ_b is reduced by the ratio of tension to preload and clamped at
                // zero. For example, γ_b 1.0, N_t 50 kN and P_b 200 kN give 1.0·(1 − 0.25) = 0.75.
                // The printed value is SlipGammaBtens_SNIP from the result, not computed here.
                string formulaGammaB = FormulasBlock.GetNewFormula(@"\gamma_b' = \text{max} (\gamma_b \cdot \left( 1 - \frac{N_t}{P_b} \right), 0)", _explanationsResourceProvider.GetStringLower("Where"));
                string explanationGammaB = FormulasBlock.GetNewExplanation("\\gamma_b=", this.ToStr(ctx.SlipGammaB_SNIP, ConverterType.None), null, _explanationsResourceProvider.GetString("SlipGammaB_SNIP"));
                string explanationNt = FormulasBlock.GetNewExplanation("N_t =", this.ToStr(ctx.BoltTensionForce, ConverterType.Force), this.ForceUnitStr, _explanationsResourceProvider.GetString("Nt"));
                string explanationPb = FormulasBlock.GetNewExplanation(@"P_b = R_{bt} \cdot A_{bn} =", this.ToStr(ctx.BoltPreloadedForce, ConverterType.Force), this.ForceUnitStr, _explanationsResourceProvider.GetString("Pb"));
                string explanationGammaB_Tens_Inner = _explanationsResourceProvider.GetString("SlipGammaBtens_SNIP") + FormulasBlock.UlWrapper(formulaGammaB + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(explanationGammaB + explanationNt + explanationPb)));
                formulasBlock.AddNewExplanation("\\gamma_b'=", this.ToStr(ctx.SlipGammaBtens_SNIP, ConverterType.None), null, explanationGammaB_Tens_Inner, true, true);
            }
            else
            {
                formulasBlock.AddNewExplanation("\\gamma_b =", this.ToStr(ctx.SlipGammaB_SNIP, ConverterType.None), null, _explanationsResourceProvider.GetString("SlipGammaB_SNIP"), false, true);
            }

            // The γ_c row appears whether or not the bolt carries tension and is printed from
            // PhiBoltTensionShear.
            formulasBlock.AddNewExplanation("\\gamma_c =", this.ToStr(ctx.PhiBoltTensionShear, ConverterType.None), null, _explanationsResourceProvider.GetString("GammaC"), false, true);

            formulasBlock.GetExplanations();

            // When tension exceeds the preload, the displayed γ_b' formula sits at its zero clamp
            // and an extra note follows the explanations. At exact equality the formula also gives
            // zero, but no note is printed.
            if (ctx.BoltTensionForce > ctx.BoltPreloadedForce)
            {
                formulasBlock.NewPlainHtml(this._explanationsResourceProvider.GetString("SnipPreloadedBoltCheckNote"), newLine: true);
            }

            formulasBlock.NewBlankLine(1);
            return formulasBlock.GetFormulasBlock();
        }
    }
}
