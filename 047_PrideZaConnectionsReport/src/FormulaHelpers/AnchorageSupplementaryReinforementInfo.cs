/*
 * Builds the supplementary-reinforcement note for an anchorage check as report HTML. The
 * constructor captures preformatted normal and shear force texts, their unit and the cone breakout
 * case. GetInfoFormula picks a code reference for that case, from either a ResourceManager or an
 * ICodeReferenceProvider, and wraps a header and a message body in a FormulasBlock. Both public
 * entry points share one private formatting path, and the NotNeeded case yields an empty string.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using PrideZa.SteelCommon.Translations.Providers;
using System.Resources;
using System.Text;

namespace PrideZa.Connections.Report.FormulaHelpers
{
    /// <summary>
    /// This class is responsible for generating supplementary reinforcement notes for anchorage checks.
    /// </summary>
    internal class AnchorageSupplementaryReinforementInfo
    {
        /// <summary>
        /// Supplies the localized texts for the header and every message fragment; it is set once
        /// in the constructor.
        /// </summary>
        private IExplanationsResourceProvider adv;
        /// <summary>
        /// Forces arrive already formatted, so no unit conversion happens here. Nstr is the normal
        /// force text and Qstr the shear force text, and each is shown in the body next to
        /// forceUnitStr.
        /// </summary>
        public AnchorageSupplementaryReinforementInfo(string Nstr, string Qstr, string forceUnitStr, ConeBreakoutCheckType coneBreakoutCheckType, IExplanationsResourceProvider explanationsResourceProvider)
        {
            adv = explanationsResourceProvider;
            _Nstr = Nstr;
            _Qstr = Qstr;
            _forceUnitStr = forceUnitStr;
            _coneBreakoutCheckType = coneBreakoutCheckType;
        }

        public string GetInfoFormula(ResourceManager codeReferenceManager)
        {
            string codeRef = GetReference(codeReferenceManager);
            return GetInfoFormula(codeRef);
        }

        public string GetInfoFormula(ICodeReferenceProvider codeReferenceProvider)
        {
            string codeRef = GetReference(codeReferenceProvider);
            return GetInfoFormula(codeRef);
        }

        private string GetInfoFormula(string codeReference)
        {
            ConeBreakoutCheckType coneBreakout = _coneBreakoutCheckType;
            // NotNeeded returns empty text before any block is built, so callers can concatenate
            // the result without checking. The reference has already been looked up by this point,
            // but it is discarded.
            if (coneBreakout == ConeBreakoutCheckType.NotNeeded)
            {
                return string.Empty;
            }
            FormulasBlock forms = new FormulasBlock(true);
            forms.NewHeader(adv.GetString("SupReinforcementHeader"), codeReference);
            forms.NewBlankLine(1);
            // The body is inserted as plain HTML rather than as an equation, so the force values
            // appear as ordinary text.
            forms.NewPlainHtml(GetInfoMessageBody(), false, EquationPart.Both);
            forms.GetExplanations();
            forms.NewBlankLine(1);
            return forms.GetFormulasBlock();
        }

        /// <summary>
        /// Assembles Part1, then the force fragments for the case, then the current-load-effect
        /// note, each separated by a space. Example: TensionConeAndShearEdgeFailure with Nstr 12.5,
        /// Qstr 3.0 and unit kN reads Part1, 12.5 kN, Part2, 3.0 kN, Part3 and the closing note.
        /// NotNeeded never reaches here from GetInfoFormula, so the switch has no default branch.
        /// </summary>
        private string GetInfoMessageBody()
        {
            StringBuilder infoMessage = new StringBuilder(adv.GetString("SupReinforcementMsgPart1"));
            switch (_coneBreakoutCheckType)
            {
                case ConeBreakoutCheckType.ShearEdgeFailure:
                    infoMessage.Append($" {_Qstr} {_forceUnitStr} {adv.GetString("SupReinforcementMsgPart3")}");
                    break;
                case ConeBreakoutCheckType.TensionConeFailure:
                    infoMessage.Append($" {_Nstr} {_forceUnitStr} {adv.GetString("SupReinforcementMsgPart2TensOnly")}");
                    break;
                case ConeBreakoutCheckType.TensionConeAndShearEdgeFailure:
                    infoMessage.Append($" {_Nstr} {_forceUnitStr} {adv.GetString("SupReinforcementMsgPart2")} {_Qstr} {_forceUnitStr} {adv.GetString("SupReinforcementMsgPart3")}");
                    break;
            }
            infoMessage.Append($" {adv.GetString("OnlyCurrentLoadEffectConsidered")}");
            return infoMessage.ToString();
        }

        /// <summary>
        /// The combined case joins the tension reference and then the shear reference with a
        /// semicolon. A single case falls back to empty text when its resource is missing, and any
        /// unlisted case gives empty text.
        /// </summary>
        private string GetReference(ResourceManager codeReferenceManager)
        {
            string codeRef;
            switch (_coneBreakoutCheckType)
            {
                case ConeBreakoutCheckType.ShearEdgeFailure:
                    codeRef = codeReferenceManager.GetString("AnchorageSupplementReinforcementShear") ?? string.Empty;
                    break;
                case ConeBreakoutCheckType.TensionConeFailure:
                    codeRef = codeReferenceManager.GetString("AnchorageSupplementReinforcementTension") ?? string.Empty;
                    break;
                case ConeBreakoutCheckType.TensionConeAndShearEdgeFailure:
                    // String concatenation treats a missing resource as empty text, so the
                    // separator still appears.
                    codeRef = codeReferenceManager.GetString("AnchorageSupplementReinforcementTension") + "; " + codeReferenceManager.GetString("AnchorageSupplementReinforcementShear");
                    break;
                default:
                    codeRef = string.Empty;
                    break;
            }
            return codeRef;
        }

        /// <summary>
        /// Uses the same case selection as the ResourceManager overload, but the texts come from
        /// the concrete reference provider.
        /// </summary>
        private string GetReference(ICodeReferenceProvider codeReferenceProvider)
        {
            string codeRef;
            switch (_coneBreakoutCheckType)
            {
                case ConeBreakoutCheckType.ShearEdgeFailure:
                    codeRef = codeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.ConcreteSupplementaryReinforcementShear);
                    break;
                case ConeBreakoutCheckType.TensionConeFailure:
                    codeRef = codeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.ConcreteSupplementaryReinforcementTension);
                    break;
                case ConeBreakoutCheckType.TensionConeAndShearEdgeFailure:
                    codeRef = codeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.ConcreteSupplementaryReinforcementTension) + "; " + codeReferenceProvider.GetConcrete(SteelCommon.PresentationLogic.CodeReferences.ReferenceConcrete.ConcreteSupplementaryReinforcementShear);
                    break;
                default:
                    codeRef = string.Empty;
                    break;
            }
            return codeRef;
        }

        /// <summary>
        /// These hold the force texts and unit exactly as the caller formatted them, and they are
        /// inserted verbatim.
        /// </summary>
        private readonly string _Nstr;
        private readonly string _Qstr;
        private readonly string _forceUnitStr;
        private readonly ConeBreakoutCheckType _coneBreakoutCheckType;
    }
}
