/*
 * Renders the bolt check section of the connection report as HTML for either LRFD or ASD. The
 * constructor picks an LRFD or ASD bolt strategy from the steel edition. GetFormulas then asks
 * that strategy for tension, pull-out, shear, bearing and tension-shear interaction text, always
 * in that order. A detailing message is added only when detailing fails, and warnings such as
 * bolts in bending are collected after the formulas and handed over with the builder. A static
 * helper supplies interaction message text by check outcome.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using CI.StructModel.CodeEditions;

#nullable enable

namespace PrideZa.Connections.Report.Formulas.AISC
{
    public class BoltFormulasAISC : FormulasGenerator
    {
        public readonly IExplanationsResourceProvider explanationsResourceProvider;
        public readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;

        private IBoltFormulasGeneratorAISC BoltFormulasGenerator { get; set; }

        /// <summary>
        /// The check result details provider goes only to the strategy, and the code edition is
        /// read here without being stored.
        /// </summary>
        public BoltFormulasAISC(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider, ICodeEditionData codeEditionData)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.connectionChecksResourceProvider = connectionChecksResourceProvider;
            if (codeEditionData.SteelEdition.IsLRFD())
            {
                BoltFormulasGenerator = new BoltFormulasLRFD(explanationsResourceProvider, checkResultDetailsResourceProvider);
            }
            else if (codeEditionData.SteelEdition.IsASD())
            {
                BoltFormulasGenerator = new BoltFormulasASD(explanationsResourceProvider, checkResultDetailsResourceProvider);
            }
            else
            {
                // Editions that are neither LRFD nor ASD stop construction, so the strategy
                // property is never left unset.
                throw new InvalidOperationException();
            }
        }

        string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil f)
        {
            return BoltFormulasGenerator.GetBoltTensileResistanceFormula(ctx, f);
        }
        
        string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil f)
        {
            return BoltFormulasGenerator.GetBoltTensionPullOutResistanceFormula(ctx, f);
        }

        string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil f)
        {
            return BoltFormulasGenerator.GetBoltShearResistanceFormula(ctx, f);
        }

        string GetBoltBearingResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil f)
        {
            return BoltFormulasGenerator.GetBoltBearingResistanceFormula(ctx, f);
        }
        
        string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil f)
        {
            return BoltFormulasGenerator.GetInteractionTensionShearResistanceFormula(ctx, f);
        }

        /// <summary>
        /// Any result that is not BoltCheckResData, null included, throws ArgumentException; each
        /// section call passes this instance as the formatting helper.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            if (results is BoltCheckResData ctx)
            {
                TexGenerator builder = new TexGenerator();
                builder.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx, this));
                builder.AddCalculationDescription(GetBoltTensionPullOutResistanceFormula(ctx, this));
                builder.AddCalculationDescription(GetBoltShearResistanceFormula(ctx, this));
                builder.AddCalculationDescription(GetBoltBearingResistanceFormula(ctx, this));
                builder.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(ctx, this));

                // Both conditions are needed: a failed detailing status with no bolt detailing
                // data adds no message.
                if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
                {
                    builder.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
                }

                // Runs after all sections have been added; when the bolt is not in bending the
                // list passed in is empty.
                InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx, connectionChecksResourceProvider), builder);

                return builder.GetHtmlContent();
            }
            else
            {
                throw new ArgumentException("Expected BoltCheckResData", "results");
            }
        }

        /// <summary>
        /// Only bolt bending adds an entry, so the returned list always holds zero or one warning
        /// and is never null.
        /// </summary>
        private List<string> GetFailingInfo(BoltCheckResData ctx, IConnectionChecksResourceProvider connectionChecksResourceProvider)
        {
            List<string> failingInfo = new List<string>();

            if (ctx.IsBoltInBending)
            {
                failingInfo.Add(CommonFormulas.GetWarningForBoltsInBendingAISC(connectionChecksResourceProvider));
            }

            return failingInfo;
        }

        /// <summary>
        /// Maps an interaction outcome to report text: Failed joins the failure text and the
        /// determining criterion text with one space, NotApplicable returns the no-check text, and
        /// every other outcome returns an empty string.
        /// </summary>
        internal static string GetInteractionTensionShearMessage(CheckOutcome checkOutcome, IExplanationsResourceProvider explanationsResourceProvider)
        {
            switch (checkOutcome)
            {
                case CheckOutcome.Failed:
                    return explanationsResourceProvider.GetString("TensionShearCheckFailed") + " " + explanationsResourceProvider.GetString("DeterminingCriterionIsTensileOrShearCheck");
                case CheckOutcome.NotApplicable:
                    return explanationsResourceProvider.GetString("TensionShearNoNeed2Check");
            }
            return string.Empty;
        }
    }
}
