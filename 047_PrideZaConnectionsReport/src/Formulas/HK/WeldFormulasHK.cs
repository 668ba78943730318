/*
 * Produces the HTML report of a weld resistance check under the Hong Kong code. GetFormulas first
 * screens out butt welds, which get a fixed note and nothing else. For other welds it adds an
 * optional fire design note, then one resistance block chosen by WeldCheckMethodHK, and finally
 * detailing messages when detailing failed. The simplified block compares the resultant stress f_w
 * with the design strength p_w, while the directional block sums squared longitudinal and
 * transverse force ratios using the load-direction factor K. The simplified block may show p_w as
 * a tabulated value, the directional block always shows its formula, and both only format values
 * stored in WeldCheckResData.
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
using System.Linq;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.HK
{
    public class WeldFormulasHK : FormulasGenerator
    {
        IExplanationsResourceProvider _explanationsResourceProvider;

        public WeldFormulasHK(IExplanationsResourceProvider explanationsResourceProvider)
        {
            _explanationsResourceProvider = explanationsResourceProvider;
        }

        #region HKG - Simplified method
        /// <summary>
        /// Simplified check: it passes when f_w ≤ p_w. The sign comes from UnityCheckWeld, so a
        /// ratio of exactly 1.0 prints ≤.
        /// </summary>
        private string GetWeldResistanceFormula_SimplifiedMethod(WeldCheckResData ctx)
        {
            string mathRel = ctx.UnityCheckWeld <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

            var formulasBlock = new FormulasBlock();

            // AIR - recomendation when electrode material is higher strength than parent material
            if (ctx.ChecksNonconformities?.Results?.Any(x => x.DetailingCheckType == DetailingCheckType.WLDA05) == true)
            {
                // The null-conditional chain makes a missing nonconformity object or result list
                // evaluate to null, which is not true, so the note is skipped instead of throwing.
                formulasBlock.NewPlainHtml(CodeReferences.HK.WeldElectrodeStrengthShallBeGreaterThanParentMaterialStrength);
                formulasBlock.NewBlankLine();
            }

            formulasBlock.NewHeader(_explanationsResourceProvider.GetString(StringId.WeldCheck), CodeReferences.HK.WeldRes);
            // Equations
            formulasBlock.NewEquation(
                    $"f_w =",
                    ToStr(ctx.Fn, ConverterType.WeldsAndElectrodes), StressUnitStr,
                    mathRel,
                    "p_w =", ToStr(ctx.Rnd, ConverterType.WeldsAndElectrodes), StressUnitStr);
            // Explanations for equations  
            formulasBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            // f_w is the vector sum of the three stress components; for example σ⊥ 60, τ⊥ 40 and
            // τ∥ 30 N/mm² give √6100 ≈ 78.1 N/mm². The component lines are nested inside the f_w
            // explanation rather than added as separate explanations.
            string listFlatFormula = FormulasBlock.GetNewFormula(@"f_w = \sqrt{\sigma_\perp^2 + \tau_\perp^2 + \tau_\parallel^2}",
                                                    _explanationsResourceProvider.GetStringLower(StringId.Where));
            string listFlatSigma = FormulasBlock.GetNewExplanation("\\sigma_\\perp =", ToStr(ctx.SigmaPerpendicular, ConverterType.WeldsAndElectrodes),
                StressUnitStr, _explanationsResourceProvider.GetString(StringId.weldSigma));
            string listFlatTauy = FormulasBlock.GetNewExplanation("\\tau_\\perp =", ToStr(ctx.Tauy, ConverterType.WeldsAndElectrodes), StressUnitStr,
                _explanationsResourceProvider.GetString(StringId.weldTauy));
            string listFlatTaux = FormulasBlock.GetNewExplanation("\\tau_\\parallel =", ToStr(ctx.Taux, ConverterType.WeldsAndElectrodes), StressUnitStr,
                 _explanationsResourceProvider.GetString(StringId.weldTaux)
                 );
            // Builds an outer list holding the formula and an inner list of the components,
            // appended after the localized f_w description.
            string fwExplanation = _explanationsResourceProvider.GetString(StringId.fw_HK) + FormulasBlock.UlWrapper(
                                                listFlatFormula +
                                                FormulasBlock.LiWrapper(
                                                    FormulasBlock.UlWrapper(
                                                        listFlatSigma +
                                                        listFlatTauy +
                                                        listFlatTaux)));

            formulasBlock.AddNewExplanation(
                "f_w =", ToStr(ctx.Fn, ConverterType.WeldsAndElectrodes), StressUnitStr,
                fwExplanation,
                true,
                true);
            // When p_w comes from the design strength tables, no formula is shown, only the value
            // with the table reference.
            if (ctx.IsWeldDesignStrengthTableValue)
            {
                // From design strength table (Tables 101-111).
                formulasBlock.AddNewExplanation(
                    "p_w =", ToStr(ctx.Rnd, ConverterType.WeldsAndElectrodes), StressUnitStr,
                    String.Format(_explanationsResourceProvider.GetString(StringId.SigmaW_HKG) + CodeReferences.HK.WeldsResDesignStrengthTbls),
                    false);
            }
            else
            {
                // The formula text depends on IsEcenWeldMaterialAndElectrode. With Ue 490 and Us
                // 410 the first form gives min(245, 225.5) = 225.5 and the second gives 0.38·410 =
                // 155.8. Only the text changes; the printed p_w is always ctx.Rnd.
                string listTauwU =
                        ctx.IsEcenWeldMaterialAndElectrode
                        ?
                        @"p_w = \text{min} \{" + ToStr(0.5, true) + @"\cdot U_e," + ToStr(0.55, true) + @"\cdot U_s \}"
                        :
                        @"p_w =" + ToStr(0.38, true) + @"\cdot \text{min} \{ U_e, U_s \}";

                string listTauwUFormula = FormulasBlock.GetNewFormula(listTauwU, _explanationsResourceProvider.GetStringLower(StringId.Where));
                string listTauwUstr = FormulasBlock.GetNewExplanation("U_e =", ToStr(ctx.Ue, ConverterType.WeldsAndElectrodes),
                    StressUnitStr, _explanationsResourceProvider.GetString(StringId.MinTensStrengthElectrode));
                string listTauwUs = FormulasBlock.GetNewExplanation("U_s =", ToStr(ctx.Us, ConverterType.WeldsAndElectrodes),
                    StressUnitStr, _explanationsResourceProvider.GetString(StringId.MinTensStrength));
                string tauwuExplanation = _explanationsResourceProvider.GetString(StringId.DesignStressFilletWeld) + FormulasBlock.UlWrapper(
                                                             listTauwUFormula +
                                                             FormulasBlock.LiWrapper(
                                                                 FormulasBlock.UlWrapper(
                                                                     listTauwUstr +
                                                                     listTauwUs)));

                formulasBlock.AddNewExplanation(
                "p_w =", ToStr(ctx.Rnd, ConverterType.WeldsAndElectrodes), StressUnitStr, tauwuExplanation, true, true);
            }

            // Emits the queued explanations before the block text is read.
            formulasBlock.GetExplanations();
            return formulasBlock.GetFormulasBlock();
        }
        #endregion
        #region HKG - Directional method(eurocode method using K)
        /// <summary>
        /// Directional check: it passes when (F_L/P_L)² + (F_T/P_T)² ≤ 1. ctx.Fn is printed here as
        /// this dimensionless ratio, whereas the simplified builder prints it as a stress.
        /// </summary>
        private string GetWeldResistanceFormula_DirectionalMethod(WeldCheckResData ctx)
        {
            string mathRel = ctx.UnityCheckWeld <= 1.0 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

            var formulasBlock = new FormulasBlock();                        
            
            formulasBlock.NewHeader(_explanationsResourceProvider.GetString(StringId.WeldCheck), CodeReferences.HK.WeldRes);
            // Equations
            formulasBlock.NewEquation($"\\left( \\dfrac{{F_L}}{{P_L}} \\right)^2 + \\left( \\dfrac{{F_T}}{{P_T}} \\right)^2 =",
                ToStr(ctx.Fn, ConverterType.SafetyFactor), null,
                mathRel,
                null, ToStr(1.0),null);
            // Explanations for equations            
            formulasBlock.NewPlainHtml(_explanationsResourceProvider.GetString(StringId.Where));
            // Forces and resistances are per unit weld length; for example F_L 500 and F_T 800
            // N/mm against P_L 1320 and P_T 2021 N/mm give 0.143 + 0.157 = 0.30.
            formulasBlock.AddNewExplanation("F_L =", ToStr(ctx.WeldLongitudinalForce, ConverterType.Number), ForcePerLengthUnitStr,
                _explanationsResourceProvider.GetString(StringId.WeldFL_HK));
            formulasBlock.AddNewExplanation("F_T =", ToStr(ctx.WeldTransversalForce, ConverterType.Number), ForcePerLengthUnitStr,
                _explanationsResourceProvider.GetString(StringId.WeldFT_HK));         
            // P_L = a·p_w, so a throat of 6 mm with p_w 220 N/mm² gives 1320 N/mm.
            formulasBlock.AddNewExplanation("P_L = a \\cdot p_w =", ToStr(ctx.WeldLongitudinalResistance, ConverterType.Number), ForcePerLengthUnitStr,
                _explanationsResourceProvider.GetString(StringId.WeldPL_HK));
            formulasBlock.AddNewExplanation("a =", ToStr(ctx.Thickness), ThicknessUnitStr,
                _explanationsResourceProvider.GetString(StringId.Th));
           

            // Same p_w formula choice as in the simplified method, but with no table branch: the
            // formula is always shown.
            string listTauwU =
                ctx.IsEcenWeldMaterialAndElectrode
                ?
                @"p_w = \text{min} \{" + ToStr(0.5, true) + @"\cdot U_e," + ToStr(0.55, true) + @"\cdot U_s \}"
                :
                @"p_w =" + ToStr(0.38, true) + @"\cdot \text{min} \{ U_e, U_s \}";

            string listTauwUFormula = FormulasBlock.GetNewFormula(listTauwU, _explanationsResourceProvider.GetStringLower(StringId.Where));
            string listTauwUstr = FormulasBlock.GetNewExplanation("U_e =", ToStr(ctx.Ue, ConverterType.WeldsAndElectrodes),
                StressUnitStr, _explanationsResourceProvider.GetString(StringId.MinTensStrengthElectrode));
            string listTauwUs = FormulasBlock.GetNewExplanation("U_s =", ToStr(ctx.Us, ConverterType.WeldsAndElectrodes),
                StressUnitStr, _explanationsResourceProvider.GetString(StringId.MinTensStrength));
            string tauwuExplanation = _explanationsResourceProvider.GetString(StringId.DesignStressFilletWeld) + FormulasBlock.UlWrapper(
                                                         listTauwUFormula +
                                                         FormulasBlock.LiWrapper(
                                                             FormulasBlock.UlWrapper(
                                                                 listTauwUstr +
                                                                 listTauwUs)));

            formulasBlock.AddNewExplanation(
                "p_w =", ToStr(ctx.Rnd, ConverterType.WeldsAndElectrodes), StressUnitStr, tauwuExplanation, true, true);

            // P_T scales P_L by K; with K 1.531 and P_L 1320 N/mm it is about 2021 N/mm.
            formulasBlock.AddNewExplanation("P_T = K \\cdot P_L =", ToStr(ctx.WeldTransversalResistance, ConverterType.Number), ForcePerLengthUnitStr,
                _explanationsResourceProvider.GetString(StringId.ShearForceWeld));
            // K corection factor for the effect of load direction
            string listK = FormulasBlock.GetNewFormula("K = " + ToStr(1.25, true) + "\\cdot \\sqrt{ \\dfrac{" + ToStr(1.5, true) + "}{1 + \\cos^2{\\theta}} } =",
              _explanationsResourceProvider.GetStringLower(StringId.Where));
            // K = 1.25·√(1.5/(1 + cos²θ)) ranges from 1.25·√0.75 ≈ 1.083 at θ = 0° up to 1.25·√1.5
            // ≈ 1.531 at θ = 90°. The printed K is WeldCoeffK_HK and is not recomputed.
            string listKTheta = FormulasBlock.GetNewExplanation("\\theta =", ToStr(ctx.WeldTheta_HK, ConverterType.Angle),
               AngleUnitStr, _explanationsResourceProvider.GetString(StringId.WeldTheta_HK));

            string coeffK = _explanationsResourceProvider.GetString(StringId.Coeff) + FormulasBlock.UlWrapper(
                                                         listK +
                                                         FormulasBlock.LiWrapper(
                                                             FormulasBlock.UlWrapper(
                                                                 listKTheta)));

            // K is explained last, after P_T, so its derivation follows the line that uses it.
            formulasBlock.AddNewExplanation("K =", ToStr(ctx.WeldCoeffK_HK, ConverterType.SafetyFactor), null, coeffK, true, true);

            formulasBlock.GetExplanations();
            return formulasBlock.GetFormulasBlock();
        }
        #endregion

        public override string GetFormulas(IBaseCheckResData results)
        {
            WeldCheckResData Results;
            // A null argument also fails this test and throws ArgumentException.
            if (results is not WeldCheckResData)
            {
                throw new System.ArgumentException("Expected WeldCheckResData", nameof(results));
            }
            else
            {
                Results = results as WeldCheckResData;
            }

            TexGenerator texGenerator = new TexGenerator();
            // The may-fail butt weld case is tested first, so when both butt weld flags are set
            // only its note is shown. Either butt weld case returns early, skipping the fire note,
            // the resistance block and detailing.
            if (Results.IsButtWeldThatMayFail)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldThatMayFailFormulaInfo(_explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
                
            }

            if (Results.IsButtWeld)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetButtWeldFormulaInfo(_explanationsResourceProvider));
                return texGenerator.GetHtmlContent();
            }

            // The fire note is placed before the resistance block; it does not change which method
            // is used.
            if(Results.FireDesign)
            {
                texGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForWelds(Results, this, _explanationsResourceProvider));
            }

            // Any method value other than Simplifed selects the directional block.
            texGenerator.AddCalculationDescription(Results.WeldCheckMethodHK == WeldCheckMethodHK.Simplifed
                ? GetWeldResistanceFormula_SimplifiedMethod(Results)
                : GetWeldResistanceFormula_DirectionalMethod(Results));

            // As with bolts, detailing output needs both a failed status and a non-null weld
            // detailing list.
            if (!Results.IsDetailingStatusOK && Results.DetailingChecksWeld != null)
            {
                texGenerator.AddCalculationDescription(DetailingMessageFactory
                    .GenerateDetailingMessage(Results, InitializeDetailingCodeReference(), _explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }
    }
}
