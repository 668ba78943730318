/*
 * Assembles the full slip-resistant bolt report from three checks, tension, pull-out and slip, and
 * adds a detailing message when needed. The constructor picks an LRFD or ASD generator once, from
 * the steel code edition. GetFormulas then sends each check through that generator, handing over
 * this object as the formula string utility. Each returned block is appended to a TexGenerator in
 * a fixed order, and the TexGenerator's HTML is the result.
 */
using SyneLin.Connections;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using CI.StructModel.CodeEditions;
using PrideZa.ConnectionBasicTypes;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Provides formula generation for slip-resistant bolt checks in AISC design code, supporting both ASD and LRFD.
    /// </summary>
    /// <remarks>
    /// This class serves as a factory and coordinator for bolt formula generation, delegating to appropriate
    /// design code-specific generators (ASD or LRFD) based on the model's code edition.
    /// </remarks>
    public class SlipResistantBoltFormulasAISC : FormulasGenerator
    {
        /// <summary>
        /// Explanations resource provider
        /// </summary>
        private readonly IExplanationsResourceProvider explanationsResourceProvider;

        /// <summary>
        /// Gets or sets the bolt formulas generator.
        /// </summary>
        private ISlipResistantBoltFormulasGeneratorAISC BoltFormulasGenerator { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SlipResistantBoltFormulasAISC"/> class.
        /// </summary>
        /// <param name="explanationsResourceProvider">Provider for explanation text resources.</param>
        /// <param name="codeEditionData">Code edition data containing the design code information.</param>
        /// <exception cref="InvalidOperationException">Thrown when the design code is neither ASD nor LRFD.</exception>
        public SlipResistantBoltFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ICodeEditionData codeEditionData)
            : base()
        {
            // The provider is kept here for the detailing message; the check blocks get it through
            // the generator created below.
            this.explanationsResourceProvider = explanationsResourceProvider;

            // LRFD is tested before ASD, so an edition that reports both gets the LRFD generator.
            // Any other edition throws InvalidOperationException, so no instance ever exists
            // without a generator.
            if (codeEditionData.SteelEdition.IsLRFD())
            {
                BoltFormulasGenerator = new SlipResistantBoltFormulasLRFD(explanationsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                BoltFormulasGenerator = new SlipResistantBoltFormulasASD(explanationsResourceProvider);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Generates the formula for bolt tensile capacity check based on the design code.
        /// </summary>
        /// <param name="ctx">The bolt check data containing necessary parameters.</param>
        /// <returns>A formatted string containing the bolt tensile capacity formula.</returns>
        private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
        {
            // This object itself is the IFormulaStringUtil that the generator formats with; the
            // same holds for the two delegating methods below.
            return BoltFormulasGenerator.GetBoltTensileResistanceFormula(ctx, this);
        }

        /// <summary>
        /// Generates the formula for bolt tension pull-out capacity check based on the design code.
        /// </summary>
        /// <param name="ctx">The bolt check data containing necessary parameters.</param>
        /// <returns>A formatted string containing the bolt tension pull-out capacity formula.</returns>
        private string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx)
        {
            return BoltFormulasGenerator.GetBoltTensionPullOutResistanceFormula(ctx, this);
        }

        /// <summary>
        /// Generates the formula for bolt shear (slip) resistance check based on the design code.
        /// </summary>
        /// <param name="ctx">The bolt check data containing necessary parameters.</param>
        /// <returns>A formatted string containing the bolt shear capacity formula.</returns>
        private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            return BoltFormulasGenerator.GetBoltShearResistanceFormula(ctx, this);
        }

        /// <summary>
        /// Generates the complete formula documentation for bolt capacity checks.
        /// </summary>
        /// <param name="results">The bolt check data containing results and calculation parameters.</param>
        /// <returns>A string containing formatted HTML and mathematical formulas for all bolt capacity checks.</returns>
        /// <exception cref="ArgumentException">Thrown when the results parameter is not of type <see cref="BoltCheckResData"/>.</exception>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // Anything that is not BoltCheckResData, including null, throws ArgumentException
            // before any output is built.
            BoltCheckResData ctx = results as BoltCheckResData ?? throw new ArgumentException("Expected BoltCheckResData", nameof(results));

            TexGenerator texBuilder = new TexGenerator();

            // Blocks appear in the report in call order: tension, then pull-out, then slip.
            texBuilder.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx));
            texBuilder.AddCalculationDescription(GetBoltTensionPullOutResistanceFormula(ctx));
            texBuilder.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));

            // detailing
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
            {
                // Detailing is reported only when its status is not OK and the bolt detailing
                // checks exist; a failed status without detailing data adds nothing.
                texBuilder.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
            }

            return texBuilder.GetHtmlContent();
        }
    }
}
