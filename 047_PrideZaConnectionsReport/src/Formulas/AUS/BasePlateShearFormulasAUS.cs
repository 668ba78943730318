/*
 * Turns an already computed base plate shear check into report text. It shows either friction
 * shear resistance or, when shear goes through a shear lug, concrete bearing on the lug plus
 * either a breakout check or a reinforcement note. Each private builder fills its own
 * FormulasBlock in a fixed order: header, equation, "Where" line, explanations, blank line. It
 * returns that block as a string, and GetFormulas appends the strings to one TexGenerator. Every
 * number shown is read from the result object, so nothing is recalculated here.
 */
using CI.Connections.Data;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.AUS
{
    public class BasePlateShearFormulasAUS : FormulasGenerator
    {
        /// <summary>
        /// Supplies the localized header and explanation texts for every block this class builds.
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;

        public BasePlateShearFormulasAUS(IExplanationsResourceProvider explanationsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
        }

        /// <summary>
        /// Builds the friction check: the equation line shows ctx.Vr against V* = ctx.V, then
        /// explains φ, μ and N_c* from the same result object.
        /// </summary>
        private string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx)
        {
            // The relation symbol comes from the stored unity check, not from comparing the
            // printed values. A unity check of 0.95 or 1.0 prints ">=" (resistance covers demand),
            // and 1.05 prints "<".
            string rel = ctx.UnityCheck <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("BaseShearCheck"), CodeReferences.AUS.BasePlateShear);
            g_resultsAnchorFormulas.NewEquation(@"\phi V_f = \phi \cdot \mu \cdot N_c^* =",
                ToStr(ctx.Vr),
                ForceUnitStr,
                rel,
                "V^* =",
                ToStr(ctx.V),
                ForceUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiC, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiC"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"\mu =", ToStr(ctx.FrictionCoefficient, ConverterType.gamma), null, explanationsResourceProvider.GetString("mu"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"N_c^* =", ToStr(ctx.Nsd), ForceUnitStr, explanationsResourceProvider.GetString("Nsd"), false, true);
            // Runs after the last AddNewExplanation so the list it works from already holds all
            // explanation entries.
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the concrete bearing check on the shear lug, comparing ctx.Pbr with the lug force
        /// ctx.ShearLugForce.
        /// </summary>
        private string GetBearingCapacityFormula(BasePlateShearCheckResData ctx)
        {
            string rel = ctx.UnityCheckBearingCapacity <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("CrtBearingCheck"), CodeReferences.AUS.CrtBearingCapacity);
            // The 0.85 factor appears only as formula text; the resistance value itself is ctx.Pbr
            // as stored.
            g_resultsAnchorFormulas.NewEquation(@"\phi_c V_b =" + ToStr(0.85, true) + @" \cdot \phi_c \cdot f_c' \cdot A_{sl} =",
                ToStr(ctx.Pbr),
                ForceUnitStr,
                rel,
                "V^* =",
                ToStr(ctx.ShearLugForce),
                ForceUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi_c =", ToStr(ctx.PhiBr, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiC"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"f_c' =", ToStr(ctx.Fc, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("fc"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"A_{sl} =", ToStr(ctx.ShearLugProjectionArea, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("Asl"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the breakout check for the shear lug. Its demand is ctx.ShearLugForceComponent,
        /// which is also explained again as the last item of the list.
        /// </summary>
        private string GetShearLugBreakoutCheckFormula(BasePlateShearCheckResData ctx)
        {
            string rel = ctx.UnityCheckConeBreakoutResistance <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("ShearBreakoutCheck"), CodeReferences.AUS.ShearLugBreakout);
            // The 0.33 factor is printed text only; the shown resistance is the stored ctx.Vcb.
            g_resultsAnchorFormulas.NewEquation(@"\phi V_{ce} = \phi \cdot" + ToStr(0.33, true) + @"\cdot \sqrt{f_c'} \cdot A_{vc} =",
                ToStr(ctx.Vcb),
                ForceUnitStr,
                rel,
                "V^* =",
                ToStr(ctx.ShearLugForceComponent),
                ForceUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiS, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiC"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"f_c' =", ToStr(ctx.Fc, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("fc"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"A_{vc} =", ToStr(ctx.AvcConeBreakoutArea, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("Avc"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"V^* =", ToStr(ctx.ShearLugForceComponent), ForceUnitStr, explanationsResourceProvider.GetString("ShearLugForceComponent"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Chooses the sections by shear transfer method. With a shear lug, the bearing block
        /// always appears, followed by either the breakout block or an info message. Otherwise only
        /// the friction block is produced.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // A null argument or any other check type also fails this pattern test and ends in
            // ArgumentException.
            if (!(results is BasePlateShearCheckResData ctx))
            {
                throw new System.ArgumentException("Expected BasePlateShearCheckResData", nameof(results));
            }

            TexGenerator formulasGenerator = new TexGenerator();
            if (ctx.ShearForceTransferMethod.IsShearForceTransferedByShearLug())
            {
                formulasGenerator.AddCalculationDescription(GetBearingCapacityFormula(ctx));
                // Only when this returns true is the breakout block built. Otherwise the message
                // below reports the total shear ctx.V, with its unit, that the supplementary
                // reinforcement has to carry.
                if(AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrShear(ctx.ConeBreakoutCheckType))
                {
                    formulasGenerator.AddCalculationDescription(GetShearLugBreakoutCheckFormula(ctx));
                }
                else
                {
                    formulasGenerator.AddCalculationDescription(FormulasGenerator.GetFormulasInfoMessage(
                        explanationsResourceProvider.GetString("SupReinforcementHeader"),
                        explanationsResourceProvider.GetString("SupReinforcementMsgPart1") + " " + ToStr(ctx.V) + " " + ForceUnitStr + "."));
                }
            }
            else
            {
                formulasGenerator.AddCalculationDescription(GetBasePlateShearResistanceFormula(ctx));
            }

            return formulasGenerator.GetHtmlContent();
        }
    }
}
