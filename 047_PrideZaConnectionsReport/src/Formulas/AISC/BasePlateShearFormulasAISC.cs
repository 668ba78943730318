/*
 * Renders the base plate shear section of the connection report as HTML, with formula text chosen
 * by the design method of the steel edition. The public generator checks the edition once in its
 * constructor and keeps an LRFD or ASD strategy object. That strategy writes the friction check
 * from the values already stored in the check result. When shear is carried by a shear lug,
 * GetFormulas tests the edition again: LRFD gets bearing and breakout formulas from a separate
 * shear lug generator, while ASD gets only an information note.
 */
using System;
using CI.Connections.Data;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Passes itself to the strategies as the formatting helper, so numbers and units in their
    /// output are formatted through this instance.
    /// </summary>
    public class BasePlateShearFormulasAISC : FormulasGenerator
    {
        readonly IExplanationsResourceProvider explanationsResourceProvider;
        readonly ICodeEditionData codeEditionData;

        /// <summary>
        /// Set once in the constructor and never left unset, because an edition that is neither
        /// LRFD nor ASD throws before construction finishes.
        /// </summary>
        private IBasePlateShearFormulasGeneratorAISC BasePlateShearFormulasGenerator { get; set; }

        public BasePlateShearFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.codeEditionData = codeEditionData;
            if (codeEditionData.SteelEdition.IsLRFD())
            {
                BasePlateShearFormulasGenerator = new BasePlateShearFormulasLRFD(explanationsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                BasePlateShearFormulasGenerator = new BasePlateShearFormulasASD(explanationsResourceProvider);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx)
        {
            return BasePlateShearFormulasGenerator.GetBasePlateShearResistanceFormula(ctx, this);
        }

        /// <summary>
        /// Accepts only BasePlateShearCheckResData; any other result type, including null, fails
        /// the pattern match and throws ArgumentException.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (results is BasePlateShearCheckResData ctx)
            {
                var builder = new TexGenerator();

                // Any transfer method not reported as a shear lug gets the friction formula from
                // the stored strategy.
                if (!ctx.ShearForceTransferMethod.IsShearForceTransferedByShearLug())
                {
                    builder.AddCalculationDescription(GetBasePlateShearResistanceFormula(ctx));
                }
                else
                {
                    // Tested again here instead of going through the stored strategy, because
                    // shear lug output comes from its own generator; the constructor already rules
                    // out an edition matching neither test.
                    if (codeEditionData.SteelEdition.IsLRFD())
                    {
                        IShearLugFormulasGeneratorAISC shearLugFormulasGenerator = new ShearLugFormulasGeneratorLRFD(explanationsResourceProvider);
                        builder.AddCalculationDescription(shearLugFormulasGenerator.GetBearingCapacityFormula(ctx, this));
                        builder.AddCalculationDescription(shearLugFormulasGenerator.GetShearLugBreakoutCheckFormula(ctx, this));
                    }
                    else if (codeEditionData.SteelEdition.IsASD())
                    {
                        // For ASD no shear lug capacity is shown; the section holds only the
                        // design note and the shear lug information text.
                        builder.AddCalculationDescription(GetFormulasInfoMessage(explanationsResourceProvider.GetString("AiscAsdDesignNote"), explanationsResourceProvider.GetString("AiscAsdShearLugInfo")));
                    }
                }

                return builder.GetHtmlContent();
            }
            else
            {
                throw new ArgumentException("Expected BasePlateShearCheckResData", "results");
            }
        }
    }

    /// <summary>
    /// ASD variant, which presents the friction resistance divided by the safety factor Omega_c.
    /// </summary>
    public class BasePlateShearFormulasASD : IBasePlateShearFormulasGeneratorAISC
    {
        private IExplanationsResourceProvider explanationsResourceProvider;

        public BasePlateShearFormulasASD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        public string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S)
        {
            // The relation sign follows the stored unity check, not a fresh comparison of Vr and
            // V: a unity check of 0.8 or exactly 1 shows ">=", while 1.2 shows "<".
            string compare = ctx.UnityCheck <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulas = new FormulasBlock(true);

            formulas.NewHeader(explanationsResourceProvider.GetString("BaseShearCheck"), S.CodeReferenceProvider.GetCommon(ReferenceCommon.AmericanSteel360));

            // Vr and V come from the result data and are only formatted here; the printed
            // expression is never evaluated, so its numbers match it only if the result was
            // computed by the same formula.
            formulas.NewEquation("\\frac{V_r}{\\Omega_c} = \\frac{\\mu \\cdot C}{\\Omega_c} =", S.ToStr(ctx.Vr, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr, compare, "V =", S.ToStr(ctx.V, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr);

            formulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), container: EquationPart.span);
            formulas.AddNewExplanation("\\Omega_c =", S.ToStr(ctx.OmegaC, forceDoubleFormat: true), explanation: explanationsResourceProvider.GetString("OmegaC"));
            formulas.AddNewExplanation("\\mu =", S.ToStr(ctx.FrictionCoefficient, forceDoubleFormat: true), explanation: explanationsResourceProvider.GetString("FrictionCoeff"));
            // C is printed from Nsd, the compressive force that the friction coefficient
            // multiplies.
            formulas.AddNewExplanation("C =", S.ToStr(ctx.Nsd, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr, explanation: explanationsResourceProvider.GetString("CompressiveForce"));

            // Comes after all three AddNewExplanation calls, so the list it produces holds every
            // symbol defined under "Where".
            formulas.GetExplanations();

            formulas.NewBlankLine();
            return formulas.GetFormulasBlock();
        }
    }

    /// <summary>
    /// LRFD variant with the same layout as the ASD one, except that the resistance factor phi_c
    /// multiplies the friction resistance instead of a safety factor dividing it.
    /// </summary>
    public class BasePlateShearFormulasLRFD : IBasePlateShearFormulasGeneratorAISC
    {
        private IExplanationsResourceProvider explanationsResourceProvider;

        public BasePlateShearFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }
        
        public string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S)
        {
            string compare = ctx.UnityCheck <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock formulas = new FormulasBlock(true);

            formulas.NewHeader(explanationsResourceProvider.GetString("BaseShearCheck"), S.CodeReferenceProvider.GetCommon(ReferenceCommon.AmericanSteel360));

            // As an illustration of the printed formula, phi_c 0.8, mu 0.5 and C 100 kN read as
            // 0.8 · 0.5 · 100 = 40 kN; the shown value is still ctx.Vr as stored.
            formulas.NewEquation("\\phi_c V_r = \\phi_c \\cdot \\mu \\cdot C =", S.ToStr(ctx.Vr, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr, compare, "V =", S.ToStr(ctx.V, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr);
            
            formulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), container: EquationPart.span);
            formulas.AddNewExplanation("\\phi_c =", S.ToStr(ctx.PhiC, forceDoubleFormat: true), explanation: explanationsResourceProvider.GetString("PhiC"));
            formulas.AddNewExplanation("\\mu =", S.ToStr(ctx.FrictionCoefficient, forceDoubleFormat: true), explanation: explanationsResourceProvider.GetString("FrictionCoeff"));
            formulas.AddNewExplanation("C =", S.ToStr(ctx.Nsd, SyneLin.Connections.Data.ConverterType.Force), S.ForceUnitStr, explanation: explanationsResourceProvider.GetString("CompressiveForce"));

            formulas.GetExplanations();

            formulas.NewBlankLine();
            return formulas.GetFormulasBlock();
        }
    }
}
