/*
 * Turns a base plate shear check result into an HTML report section of formulas with explanations.
 * GetFormulas is the entry point. It casts the generic result, then adds up to three FormulasBlock
 * sections to a TexGenerator in a fixed order: shear resistance, concrete bearing resistance and
 * utilization. The shear transfer method stored on the result decides which resistance formula is
 * shown and whether the bearing section appears at all. Every number comes precomputed from the
 * result object, and the methods only format it with ToStr and the unit strings and look up
 * localized text through the explanations provider.
 */
using System;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using CI.Connections.Data;

namespace PrideZa.Connections.Report.Formulas.EN
{
    /// <summary>
    /// Takes ToStr and the unit strings from FormulasGenerator; its only field is the provider, and
    /// no method writes to it, so one instance can format any number of results.
    /// </summary>
    public class BasePlateShearFormulasEN : FormulasGenerator
    {
        /// <summary>
        /// Supplies every localized header and explanation text by key; it is set once in the
        /// constructor and only read afterwards.
        /// </summary>
        IExplanationsResourceProvider abm;

        public BasePlateShearFormulasEN(IExplanationsResourceProvider explanationsResourceProvider)
        {
            abm = explanationsResourceProvider;
        }

        /// <summary>
        /// Builds the resistance block for one of two cases: with a shear lug, two axis checks of
        /// steel shear resistance against the absolute force; otherwise, one friction check V_Rd =
        /// N times C_f.
        /// </summary>
        string GetShearResistanceFormula(BasePlateShearCheckResData ctx)
        {

            var formulasBlockShear = new FormulasBlock(true);
            if (ctx.ShearForceTransferMethod.IsShearForceTransferedByShearLug())
            {
                formulasBlockShear.NewHeader(abm.GetString("LugShearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.Standard_EN1993_1_8_2005_3_6_2));
                // The sign is dropped, so a negative Vx is checked by its magnitude; the report
                // prints ctx.Vx, ctx.Vrdx and ctx.Avx under y subscripts and the Vy values under z
                // subscripts.
                double absVx = Math.Abs(ctx.Vx);
                // The symbol reads from resistance to force: a ratio up to 1 shows ">=". For
                // example, Vrdx 100 and Vx -80 give 0.8 and ">=". If Vrdx is zero and the force is
                // not, the ratio is infinite and "<" is shown.
                var shearRel = absVx / ctx.Vrdx <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
                formulasBlockShear.NewEquation("V_{Rd,y} = A_{vy} \\cdot \\frac {f_y}{\\sqrt{3} \\gamma_{M0}} = ", ToStr(ctx.Vrdx, ConverterType.Force), ForceUnitStr,
                                shearRel, "|V_{y}| =", ToStr(absVx, ConverterType.Force), ForceUnitStr);

                double absVy = Math.Abs(ctx.Vy);
                var shearRels = absVy / ctx.Vrdy <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
                formulasBlockShear.NewEquation("V_{Rd,z} = A_{vz} \\cdot \\frac {f_y}{\\sqrt{3} \\gamma_{M0}} = ", ToStr(ctx.Vrdy, ConverterType.Force), ForceUnitStr,
                    shearRels, "|V_{z}| =", ToStr(absVy, ConverterType.Force), ForceUnitStr);

                // The rows after the Where heading give each symbol of the equations above with
                // its value and unit; coefficient rows pass null for the unit.
                formulasBlockShear.NewPlainHtml(abm.GetString("Where"));
                formulasBlockShear.AddNewExplanation("A_{vy} = ", ToStr(ctx.Avx, ConverterType.Area), AreaUnitStr, abm.GetString("ShearLug_Avy"));
                formulasBlockShear.AddNewExplanation("A_{vz} = ", ToStr(ctx.Avy, ConverterType.Area), AreaUnitStr, abm.GetString("ShearLug_Avz"));
                formulasBlockShear.AddNewExplanation("f_y = ", ToStr(ctx.Fy, ConverterType.StressSmall), StressUnitStr, abm.GetString("Fy"));
                formulasBlockShear.AddNewExplanation("\\gamma_{M0} = ", ToStr(ctx.GammaM0, ConverterType.Coefficient), null, abm.GetString("SafetyFactor"));
            }
            else
            {
                formulasBlockShear.NewHeader(abm.GetString("BaseShearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.Standard_EN1993_1_8_3_6_2_2));
                // The comparison uses the magnitude of V, while the printed V keeps its sign.
                var shearRelation = Math.Abs(ctx.V) / ctx.Vr <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
                formulasBlockShear.NewEquation("V_{Rd} = N \\cdot C_f = ", ToStr(ctx.Vr, ConverterType.Force), ForceUnitStr,
                                shearRelation, "V =", ToStr(ctx.V, ConverterType.Force), ForceUnitStr);

                formulasBlockShear.NewPlainHtml(abm.GetString("Where"));
                formulasBlockShear.AddNewExplanation("N =", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr, abm.GetString("ShearLug_Nsd"));
                formulasBlockShear.AddNewExplanation("C_f =", ToStr(ctx.FrictionCoefficient, ConverterType.Ratio), null, abm.GetString("mu"));
            }
            // Runs for both branches, so either set of explanation rows is handled the same way
            // before the blank line and the final string.
            formulasBlockShear.GetExplanations();
            formulasBlockShear.NewBlankLine(1);
            return formulasBlockShear.GetFormulasBlock();
        }

        string GetUtilizationInShearFormula(BasePlateShearCheckResData ctx)
        {
            // The symbol is chosen from UnityCheck, while the printed value is MaxUnityCheck; a
            // ratio of exactly 1 gives "<=".
            var utilizationInShearRelation = ctx.UnityCheck <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

            var formulasBlockShearUtilization = new FormulasBlock(true);
            formulasBlockShearUtilization.NewHeader(abm.GetString("UtilizationInShear"));
            // With a lug, the printed formula is the maximum of the two axis ratios and the
            // bearing ratio V/V_cRd; with friction, it is V/V_Rd alone. The right side is always
            // the constant 1.
            if (ctx.ShearForceTransferMethod.IsShearForceTransferedByShearLug())
                formulasBlockShearUtilization.NewEquation("U_t = \\max (\\frac{|V_y|}{V_{Rd,y}}, \\frac{|V_z|}{V_{Rd,z}}, \\frac{V}{V_{cRd}}) = ", ToStr(ctx.MaxUnityCheck, ConverterType.Coefficient), null,
                    utilizationInShearRelation, null, ToStr(1, ConverterType.Ratio), null);
            else
                formulasBlockShearUtilization.NewEquation("U_t = \\frac{V}{V_{Rd}} = ", ToStr(ctx.MaxUnityCheck, ConverterType.Coefficient), null,
                    utilizationInShearRelation, null, ToStr(1, ConverterType.Ratio), null);

            formulasBlockShearUtilization.GetExplanations();
            formulasBlockShearUtilization.NewBlankLine(1);
            return formulasBlockShearUtilization.GetFormulasBlock();
        }

        string GetConcreteBearingResistanceFormula(BasePlateShearCheckResData ctx)
        {

            var formulasBlockVcRd = new FormulasBlock(true);
            formulasBlockVcRd.NewHeader(abm.GetString("Vcrd"), CodeReferenceProvider.GetConcrete(ReferenceConcrete.Standard_EN1992_1_1_2005_6_7_3_3));

            // The symbol comes from the precomputed UnityCheckBearingCapacity, not from comparing
            // the printed BearingResistance with V.
            var shearRelation = ctx.UnityCheckBearingCapacity <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            formulasBlockVcRd.NewEquation("V_{c,Rd} = A \\cdot \\sigma_{Rd,max}= ", ToStr(ctx.BearingResistance, ConverterType.Force), ForceUnitStr,
                                shearRelation, "V =", ToStr(ctx.V, ConverterType.Force), ForceUnitStr);

            formulasBlockVcRd.NewPlainHtml(abm.GetString("Where"));
            formulasBlockVcRd.AddNewExplanation("A = l \\cdot b =", ToStr(ctx.A, ConverterType.Area), AreaUnitStr, abm.GetString("ShearLug_A"));
            formulasBlockVcRd.AddNewExplanation("l =", ToStr(ctx.l, ConverterType.Length), LengthUnitStr, abm.GetString("ShearLug_l"));
            formulasBlockVcRd.AddNewExplanation("b =", ToStr(ctx.b, ConverterType.Length), LengthUnitStr, abm.GetString("ShearLug_b"));
            formulasBlockVcRd.AddNewExplanation("\\sigma_{Rd,max} = k_1 \\cdot v' \\cdot f_{ck} / \\gamma_c =", ToStr(ctx.SigmaRdmax, ConverterType.StressSmall), StressUnitStr, abm.GetString("Sigma_Rdmax"));
            formulasBlockVcRd.AddNewExplanation("k_1 = ", ToStr(ctx.k1Factor, ConverterType.Coefficient), null, abm.GetString("Factor_k1"));
            // Worked example of the printed formula: f_ck = 30 gives 1 - 30/250 = 0.88. The shown
            // value is vFactor from the result and is not recomputed here.
            formulasBlockVcRd.AddNewExplanation("v' = 1 - f_{ck} / 250 =", ToStr(ctx.vFactor, ConverterType.Coefficient), null, abm.GetString("Factor_v"));
            formulasBlockVcRd.AddNewExplanation("f_{ck} = ", ToStr(ctx.Fc, ConverterType.StressSmall), StressUnitStr, abm.GetString("Fck"));
            formulasBlockVcRd.AddNewExplanation("\\gamma_c =", ToStr(ctx.GammaC, ConverterType.Coefficient), null, abm.GetString("SafetyFactor"));
            formulasBlockVcRd.GetExplanations();
            formulasBlockVcRd.NewBlankLine(1);
            return formulasBlockVcRd.GetFormulasBlock();
        }

        public override string GetFormulas(IBaseCheckResData results)
        {
            // Any other result type throws an ArgumentException that names the parameter.
            if (results is not BasePlateShearCheckResData ctx)
            {
                throw new ArgumentException("Expected BasePlateShearCheckResData", nameof(results));
            }

            TexGenerator texGenerator = new TexGenerator();
            texGenerator.AddCalculationDescription(GetShearResistanceFormula(ctx));
            // The bearing block appears only for a lug and sits between resistance and
            // utilization, so the V/V_cRd term is defined before the utilization uses it.
            if (ctx.ShearForceTransferMethod.IsShearForceTransferedByShearLug())
            {
                texGenerator.AddCalculationDescription(GetConcreteBearingResistanceFormula(ctx));
            }
            texGenerator.AddCalculationDescription(GetUtilizationInShearFormula(ctx));
            return texGenerator.GetHtmlContent();

        }


    }
}
