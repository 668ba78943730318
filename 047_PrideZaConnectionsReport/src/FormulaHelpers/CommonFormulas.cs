/*
 * Static helpers that turn check results and localized resource texts into notes for the
 * connection report. Some build a fresh FormulasBlock and return its HTML. Others append a note to
 * a block the caller supplies and return that block's whole content. The Add methods append a
 * message to the caller's failingInfo list only when their condition holds. The
 * supplementary-reinforcement helpers format the integral forces and pass them to
 * AnchorageSupplementaryReinforementInfo, using either its ResourceManager path or its
 * ICodeReferenceProvider path.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.Report.FormulaHelpers
{

    internal static class CommonFormulas
    {
        /// <summary>
        /// Returns a one-paragraph block that holds only the butt weld note; the may-fail variant
        /// below adds a second sentence after a space.
        /// </summary>
        internal static string GetButtWeldFormulaInfo(IExplanationsResourceProvider explanationsResourceProvider)
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("ButtWeldInfo"), true, EquationPart.Both);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Note for Butt Weld - may fail.
        /// </summary>
        internal static string GetButtWeldThatMayFailFormulaInfo(IExplanationsResourceProvider explanationsResourceProvider)
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewPlainHtml(string.Join(" ", explanationsResourceProvider.GetString("ButtWeldInfo"), explanationsResourceProvider.GetString("ButtWeldInfoMayFail")), true, EquationPart.Both);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// For cases when there is a gap between the connected plates.
        /// </summary>
        internal static string GetWarningForBoltsInBending(IConnectionChecksResourceProvider connectionChecksResourceProvider)
        {
            // Joins three sentences with single spaces into plain text rather than a
            // FormulasBlock, so the caller decides where the text goes.
            string message = string.Join(" ",
                connectionChecksResourceProvider.GetString("ThereIsGapBetweenConnectedPlates"),
                connectionChecksResourceProvider.GetString("BendingInBoltsIsNotConsideredInNumericalModelAndPlatesAreNotClamped"),
                connectionChecksResourceProvider.GetString("ProvidedResistancesOfBoltsInShearAndPlatesInBearingMayBeIncorrect"));

            return message;
        }

        /// <summary>
        /// Matches the warning above except for the third sentence, which comes from a different
        /// resource key.
        /// </summary>
        internal static string GetWarningForBoltsInBendingAISC(IConnectionChecksResourceProvider connectionChecksResourceProvider)
        {
            string message = string.Join(" ",
                connectionChecksResourceProvider.GetString("ThereIsGapBetweenConnectedPlates"),
                connectionChecksResourceProvider.GetString("BendingInBoltsIsNotConsideredInNumericalModelAndPlatesAreNotClamped"),
                connectionChecksResourceProvider.GetString("ProvidedResistancesOfBoltsInShearMayBeIncorrect")
                );

            return message;
        }

        /// <summary>
        /// Produces one sentence with two inline equations: the weld reduction factor kwTheta
        /// formatted as a ratio, then the fire temperature. The empty argument sits where the
        /// temperature equation receives TemperatureUnitStr, so the ratio appears without a unit.
        /// </summary>
        internal static string GetFireDesignNoteForWelds(WeldCheckResData ctx, IFormulaStringUtil s, IExplanationsResourceProvider explanationsResourceProvider)
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewSentenceWith2Equations(explanationsResourceProvider.GetString("AllChecksReduced"), @"k_{w,\theta} =", s.ToStr(ctx.kwTheta, ConverterType.Ratio), string.Empty, explanationsResourceProvider.GetString("DueToIncrTemp"), @" \theta =", s.ToStr(ctx.FireTemperature, ConverterType.Temperature), s.TemperatureUnitStr);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Bolt counterpart of the weld note, using kbTheta in place of kwTheta.
        /// </summary>
        internal static string GetFireDesignNoteForBolts(BoltCheckResData ctx, IFormulaStringUtil s, IExplanationsResourceProvider explanationsResourceProvider)
        {
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewSentenceWith2Equations(explanationsResourceProvider.GetString("AllChecksReduced"), @"k_{b,\theta} =", s.ToStr(ctx.kbTheta, ConverterType.Ratio), string.Empty, explanationsResourceProvider.GetString("DueToIncrTemp"), @" \theta =", s.ToStr(ctx.FireTemperature, ConverterType.Temperature), s.TemperatureUnitStr);
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Appends a blank line and a note to the caller's block and returns the whole block, so
        /// anything already in it is included in the result.
        /// </summary>
        internal static string GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroEffectiveArea(FormulasBlock formulasBlock, IExplanationsResourceProvider explanationsResourceProvider)
        {
            formulasBlock.NewBlankLine(1);
            formulasBlock.NewSimpleNote(explanationsResourceProvider.GetString("EffectiveAreaIsZero"));
            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Follows the same pattern as the zero effective area note, using the support-area text.
        /// </summary>
        internal static string GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroStressAreas(FormulasBlock formulasBlock, IExplanationsResourceProvider explanationsResourceProvider)
        {
            formulasBlock.NewBlankLine(1);
            formulasBlock.NewSimpleNote(explanationsResourceProvider.GetString("CrtCheckFailSupportArea"));
            return formulasBlock.GetFormulasBlock();
        }

        internal static bool HasConcreteBlockZeroStressAreas(IConcreteBlockCheckResData ctx)
        {
            return ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx);
        }

        /// <summary>
        /// The list starts with the general interaction sentence, and a message is added only when
        /// at least one of the tension or shear warnings applies, which makes Count greater than
        /// one. Example: tension applies and shear does not, so two sentences are joined by a space
        /// and the bulletin reference follows on a new line in parentheses. When neither warning
        /// applies, failingInfo is left unchanged.
        /// </summary>
        internal static void AddMessageThatAnchorInteractsWithAnchorsOfAnotherBasePlate(List<string> failingInfo, BoltCheckResData ctx, IExplanationsResourceProvider explanationsResourceProvider)
        {
            List<string> infoStrings = new List<string>()
                        {
                            $"{explanationsResourceProvider.GetString("BasePlateAnchorGridsInteractWithEachOther")} {explanationsResourceProvider.GetString("OutOfScopeOfStandardsForAnchorageDesign")}",
                        };
            if (AnchorCheckResultsHelper.ShouldShowAnchorsInteractingInTensionWarning(ctx))
            {
                infoStrings.Add(explanationsResourceProvider.GetString("ConcreteBreakoutInTensionAndConcretePryoutAreNotChecked"));
            }
            if (AnchorCheckResultsHelper.ShouldShowAnchorsInteractingInShearWarning(ctx))
            {
                infoStrings.Add(explanationsResourceProvider.GetString("ConcreteEdgeFailureIsNotChecked"));
            }
            if (infoStrings.Count > 1)
            {
                string message = $"{string.Join(" ", infoStrings)}<br/>({explanationsResourceProvider.GetString("CEB_FIB_Bulletin58_interactingAnchors")})";
                failingInfo.Add(message);
            }
        }

        /// <summary>
        /// Adds one four-sentence message when the helper reports anchorage to several concrete
        /// surfaces; otherwise the list is untouched.
        /// </summary>
        internal static void AddMessageThatBasePlatesAreOnMultipleConcreteSurfaces(List<string> failingInfo, IAnchorFormulasContext ctx, IExplanationsResourceProvider explanationsResourceProvider)
        {
            if (AnchorCheckResultsHelper.ShouldShowMultiSurfaceAnchorageWarning(ctx))
            {
                string stringToWrite = string.Join(" ",
                                    explanationsResourceProvider.GetString("BasePlatesAnchoredToMultipleConcreteBlockSurfaces"),
                                    explanationsResourceProvider.GetString("OutOfScopeOfStandardsForAnchorageDesign"),
                                    explanationsResourceProvider.GetString("ConcreteBreakoutPryoutEdgeFailureAndBlowOutAreNotChecked"),
                                    explanationsResourceProvider.GetString("MoreDetailedAnalysisIsRecommended")
                                    );
                failingInfo.Add(stringToWrite);
            }
        }

        /// <summary>
        /// The failure flags are read from the context as already decided; this method and the next
        /// only turn them into messages.
        /// </summary>
        internal static void AddMessageThatConeCheckInTensionFailed(List<string> failingInfo, IAnchorFormulasContext ctx, IExplanationsResourceProvider explanationsResourceProvider)
        {
            if (ctx.ConcreteConeCheckInTensionFailed)
            {
                failingInfo.Add(explanationsResourceProvider.GetString("ConcreteConeCheckInTensionFailed"));
            }
        }

        internal static void AddMessageThatEdgeCheckInShearFailed(List<string> failingInfo, IAnchorFormulasContext ctx, IExplanationsResourceProvider explanationsResourceProvider)
        {
            if (ctx.ConcreteConeCheckInShearFailed)
            {
                failingInfo.Add(explanationsResourceProvider.GetString("ConcreteConeCheckInShearFailed"));
            }
        }

        /// <summary>
        /// The bulletin reference always follows on its own line. The code reference is added as a
        /// third line only when it is non-empty, so null and empty behave the same.
        /// </summary>
        internal static void AddMessageThatAnchorsAreOfDifferentTypes(List<string> failingInfo, IAnchorFormulasContext ctx, string? codeReference, IExplanationsResourceProvider explanationsResourceProvider)
        {
            if (!ctx.AreBasePlatesAnchorsOfSameType)
            {
                string stringToWrite = $"{explanationsResourceProvider.GetString("AnchorBasePlatesDiffTypesInfo")}<br/>" +
                    $"({explanationsResourceProvider.GetString("CEB_FIB_Bulletin58_sameTypeAnchors")})";
                if (!string.IsNullOrEmpty(codeReference))
                {
                    stringToWrite += "<br/>(" + codeReference + ")";
                }
                failingInfo.Add(stringToWrite);
            }
        }

        /// <summary>
        /// Prefixes each ID with AnchorLabel and joins the results with a comma and a space after
        /// the note. Example: IDs 1 and 3 give the note, a space, then the label with 1 and the
        /// label with 3. Null IDs are treated as an empty sequence, which leaves the note followed
        /// by a single space.
        /// </summary>
        internal static string GetNoteForGroupOfAnchors(string note, IEnumerable<int>? anchorIDs)
        {
            IEnumerable<string>? strings = anchorIDs?.Select(x => ConnectionBasicConstants.AnchorLabel + x.ToString());
            if (strings == null)
            {
                strings = Enumerable.Empty<string>();
            }
            IEnumerable<string> anchorIDs2 = strings;
            return note + " " + string.Join(", ", anchorIDs2);
        }

        /// <summary>
        /// Both overloads build the same info object; they differ only in where the code reference
        /// text comes from.
        /// </summary>
        internal static string GetSupplementaryReinforcementInfo(IAnchorFormulasContext ctx, IFormulaStringUtil formulaStringUtil, System.Resources.ResourceManager codeReferenceManager, IExplanationsResourceProvider explanationsResourceProvider)
        {
            AnchorageSupplementaryReinforementInfo supplementaryReinforementInfo = GetAnchorageSupplementaryReinforcementInfo(ctx, formulaStringUtil, explanationsResourceProvider);
            return supplementaryReinforementInfo.GetInfoFormula(codeReferenceManager);
        }

        internal static string GetSupplementaryReinforcementInfo(IAnchorFormulasContext ctx, IFormulaStringUtil formulaStringUtil, SteelCommon.PresentationLogic.CodeReferences.Providers.ICodeReferenceProvider codeReferenceProvider, IExplanationsResourceProvider explanationsResourceProvider)
        {
            AnchorageSupplementaryReinforementInfo supplementaryReinforementInfo = GetAnchorageSupplementaryReinforcementInfo(ctx, formulaStringUtil, explanationsResourceProvider);
            return supplementaryReinforementInfo.GetInfoFormula(codeReferenceProvider);
        }

        /// <summary>
        /// shearToStr holds the formatted integral normal force and is passed as the N text, while
        /// shearToStr2 holds the shear force and is passed as the Q text. Both use the force
        /// converter and share ForceUnitStr.
        /// </summary>
        private static AnchorageSupplementaryReinforementInfo GetAnchorageSupplementaryReinforcementInfo(IAnchorFormulasContext ctx, IFormulaStringUtil formulaStringUtil, IExplanationsResourceProvider explanationsResourceProvider)
        {
            string shearToStr = formulaStringUtil.ToStr(ctx.IntegralNormalForce, ConverterType.Force);
            string shearToStr2 = formulaStringUtil.ToStr(ctx.IntegralShearForce, ConverterType.Force);
            return new AnchorageSupplementaryReinforementInfo(shearToStr, shearToStr2, formulaStringUtil.ForceUnitStr, ctx.ConeBreakoutCheckType, explanationsResourceProvider);
        }

        /// <summary>
        /// Returns plain text rather than a block: the decisive-plate label, a colon and the plate
        /// name.
        /// </summary>
        public static string GetNoteForDecisivePlateInBearing(string plateName, IExplanationsResourceProvider explanationsResourceProvider)
        {
            return $"{explanationsResourceProvider.GetString("DecisivePlate")}: {plateName}";
        }
    }
}
