/*
 * Renders the Hong Kong slip-resistance check for one preloaded bolt as HTML. GetFormulas checks
 * the result type and always emits two blocks in fixed order: the slip shear check, then the
 * tension-shear interaction check. It then adds a detailing message only when detailing failed.
 * Both builders only format values already held in BoltCheckResData, and each picks its comparison
 * sign from the stored unity or interaction ratio.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.HK
{
    public class PreBoltFormulasHK : FormulasGenerator
    {
        /// <summary>
        /// Localized text source shared by both builders and passed on to the detailing message
        /// factory.
        /// </summary>
        IExplanationsResourceProvider _explanationsResourceProvider;

        public PreBoltFormulasHK(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            // The sign compares resistance to force. A shear unity check of 1.0 or less prints
            // P_SL ≥ F_s and anything above prints P_SL < F_s, so exactly 1.0 counts as passing.
            string mathRel = ctx.UnityCheckShear <= 1.0 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            var formulasBlock = new FormulasBlock();
            formulasBlock.NewHeader(_explanationsResourceProvider.GetString(StringId.ShearCheck), CodeReferences.HK.PreBoltShear);
            // The equation is P_SL = 0.9·Ks·μ·P0. For Ks 1.0, μ 0.5 and P0 144 kN it reads 64.8
            // kN, but the printed value is BoltShearResistance from the result and is not
            // recomputed here.
            formulasBlock.NewEquation($"P_{{SL}} = {ToStr(0.9, true)}\\cdot K_s \\cdot \\mu \\cdot P_0 =",
                       ToStr(ctx.BoltShearResistance, ConverterType.BoltForce), ForceUnitStr, mathRel,
                       "F_s =", ToStr(ctx.BoltShearForce, ConverterType.BoltForce), ForceUnitStr);
            formulasBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            formulasBlock.AddNewExplanation("K_s =", ToStr(ctx.PreBoltHoleFactor, ConverterType.SafetyFactor), null,
                _explanationsResourceProvider.GetString(StringId.HoleCoeff));
            formulasBlock.AddNewExplanation("\\mu =", ToStr(ctx.SlipResistanceCoeff, ConverterType.SafetyFactor), null,
                _explanationsResourceProvider.GetString(StringId.SlipFactorConParts));
            formulasBlock.AddNewExplanation("P_0 =", ToStr(ctx.BoltPreloadedForce, ConverterType.BoltForce), ForceUnitStr,
                _explanationsResourceProvider.GetString(StringId.ProofLoad_HK));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
        {
            // Here the ratio sits on the left, so the sign is ≤ for ratios up to 1.0 and > above.
            string mathRel = ctx.InteractionTensionShear <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
                        
            var formulasBlock = new FormulasBlock();
            formulasBlock.NewHeader(_explanationsResourceProvider.GetString(StringId.InterCheck), CodeReferences.HK.PreBoltInterTensShear);
            // Worked case: F_s 30 kN over P_SL 64.8 kN gives 0.463, and F_tot 40 kN over 0.9·144 =
            // 129.6 kN gives 0.309, for a total of 0.772 ≤ 1. The total shown is
            // InteractionTensionShear from the result.
            formulasBlock.NewEquation($"\\dfrac{{F_s}}{{P_{{SL}}}} + \\dfrac{{F_{{tot}}}}{{{ToStr(0.9, true)}\\cdot P_0}} =",
                ToStr(ctx.InteractionTensionShear, ConverterType.SafetyFactor), null, mathRel,
                null, ToStr(1.0, true), null);
            formulasBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            formulasBlock.AddNewExplanation("F_s =", ToStr(ctx.BoltShearForce, ConverterType.BoltForce), ForceUnitStr,
                _explanationsResourceProvider.GetString(StringId.ShearForceBolt));
            formulasBlock.AddNewExplanation("P_{SL} =", ToStr(ctx.BoltShearResistance, ConverterType.BoltForce), ForceUnitStr,
                _explanationsResourceProvider.GetString(StringId.SlipResPreBolt));
            formulasBlock.AddNewExplanation("F_{tot} =", ToStr(ctx.BoltTensionForce, ConverterType.BoltForce), ForceUnitStr,
                _explanationsResourceProvider.GetString(StringId.Ftot_HK));
            // P0 is described here with a different text id than in the shear block.
            formulasBlock.AddNewExplanation("P_0 =", ToStr(ctx.BoltPreloadedForce, ConverterType.BoltForce), ForceUnitStr,
                _explanationsResourceProvider.GetString(StringId.SpecMinProofLoad_HK));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();
            return formulasBlock.GetFormulasBlock();
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            BoltCheckResData Results;
            // A null argument also fails this test and throws, so Results is never null
            // afterwards.
            if (results is not BoltCheckResData)
            {
                throw new System.ArgumentException("Expected BoltCheckResData", nameof(results));
            }
            else
            {
                Results = results as BoltCheckResData;
            }

            TexGenerator texGenerator = new TexGenerator();

            texGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(Results));
            texGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(Results));

            // Detailing text is added only when the check failed and the bolt detailing list
            // exists; a failed status with a null list adds nothing.
            if (!Results.IsDetailingStatusOK && Results.DetailingChecksBolt != null)
            {
                texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(Results,  InitializeDetailingCodeReference(), _explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }
        
    }
}
