/*
 * Assembles the weld check section of the report as HTML. The weld and base-metal formula blocks
 * are delegated to an LRFD or ASD generator chosen once from the steel code edition. GetFormulas
 * first checks the result type. It then either returns a fixed butt-weld note, or adds the weld
 * resistance block, an optional base-metal block and, when detailing fails, a detailing message.
 */
using System;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using CI.StructModel.CodeEditions;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    public class WeldFormulasAISC : FormulasGenerator
    {
        private readonly IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Chosen in the constructor and never reassigned afterwards.
        /// </summary>
        private IWeldFormulasGeneratorAISC WeldFormulasGenerator { get; set; }

        public WeldFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider,
            ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider, ICodeEditionData codeEditionData)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            // LRFD is tested before ASD. An edition that is neither makes construction throw, so
            // no instance exists without a generator.
            if (codeEditionData.SteelEdition.IsLRFD())
            {
                WeldFormulasGenerator =
                    new WeldFormulasLRFD(explanationsResourceProvider, checkResultDetailsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                WeldFormulasGenerator =
                    new WeldFormulasASD(explanationsResourceProvider, checkResultDetailsResourceProvider);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        private string GetWeldResistanceFormula(WeldCheckResData ctx)
        {
            // Passes this object so the selected generator can use its formatting helpers.
            return WeldFormulasGenerator.GetWeldResistanceFormula(ctx, this);
        }

        private string GetBaseMetalResistanceFormula(WeldCheckResData ctx)
        {
            return WeldFormulasGenerator.GetBaseMetalResistanceFormula(ctx, this);
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            if (!(results is WeldCheckResData ctx))
            {
                throw new ArgumentException("Expected WeldCheckResData", nameof(results));
            }

            var document = new TexGenerator();
            // The may-fail butt weld is tested before the plain butt-weld case. Both return at
            // once with only a descriptive note, so no resistance or detailing blocks follow.
            if (ctx.IsButtWeldThatMayFail)
            {
                document.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(explanationsResourceProvider));
                return document.GetHtmlContent();
            }
            
            if (ctx.IsButtWeld)
            {
                document.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(explanationsResourceProvider));
                return document.GetHtmlContent();
            }

            document.AddCalculationDescription(GetWeldResistanceFormula(ctx));
            if (ctx.BaseMetalCapacity)
            {
                document.AddCalculationDescription(GetBaseMetalResistanceFormula(ctx));
            }
            // Detailing output needs both a failed detailing status and a non-null check list. A
            // failed status with null checks adds nothing.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksWeld != null)
            {
                document.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
            }

            return document.GetHtmlContent();
        }
    }
}
