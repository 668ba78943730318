/*
 * Turns an already computed bolt check into report text with four blocks in fixed order: tension,
 * shear, bearing and the squared tension–shear interaction. An optional fire design note goes
 * first, and a detailing message may follow the four blocks. Each private builder fills a
 * FormulasBlock in the sequence header, equation, "Where", explanations, blank line, and returns
 * it as a string. GetFormulas appends these strings to one TexGenerator and then inserts any
 * failing info ahead of the formulas. All displayed results are read from BoltCheckResData;
 * nothing is recomputed.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;

using CodeReferences = PrideZa.SteelCommon.Translations.CodeReferences;
namespace PrideZa.Connections.Report.Formulas.AUS
{
    public class BoltFormulasAUS : FormulasGenerator
    {
        /// <summary>
        /// Supplies the headers and explanation texts of the formula blocks.
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;
        /// <summary>
        /// Used only for the bending warning text in GetFailingInfo.
        /// </summary>
        private IConnectionChecksResourceProvider connectionChecksResourceProvider;
        public BoltFormulasAUS(IExplanationsResourceProvider explanationsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.connectionChecksResourceProvider = connectionChecksResourceProvider;
        }


        /// <summary>
        /// Builds the tension check, comparing the stored ctx.BoltTensionResistance with
        /// ctx.BoltTensionForce.
        /// </summary>
        private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
        {
            // The symbol follows the stored unity check: UnityCheckTension 0.8 prints ">=", and
            // 1.2 prints "<".
            string rel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("TensionCheck"), CodeReferences.AUS.BoltTension);
            g_resultsAnchorFormulas.NewEquation(@"\phi N_{tf} = \phi \cdot A_s \cdot f_{uf} =",
                ToStr(ctx.BoltTensionResistance),
                ForceUnitStr,
                rel,
                "N_{tf}^* =",
                ToStr(ctx.BoltTensionForce),
                ForceUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"A_s =", ToStr(ctx.ConnectorTensileArea, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("AbTensile"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"f_{uf} =", ToStr(ctx.ConnectorFu, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("fuf"), false, true);
            // The same PhiBoltTensionShear value is explained in the tension, shear and
            // interaction blocks.
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiBoltTensionShear, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiTS"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the bolt shear check. The printed equation is assembled from optional parts, and
        /// each part is matched by an explanation line further down.
        /// </summary>
        private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            string rel = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("ShearCheck"), CodeReferences.AUS.BoltShear);

            // Exact double comparison: only a factor of exactly 1 drops the r_s term. For example,
            // 0.9 adds "\cdot r_s" to the equation and an r_s line to the explanations.
            string rs = (ctx.ShearReductionFactor != 1d) ? " \\cdot r_s " : string.Empty;
            // A shear plane through the thread uses core area A_c; otherwise shank area A_o is
            // used. The choice is repeated at the explanations, so both spots must change
            // together.
            string area = ctx.ShearPlaneThread ? "A_c" : "A_o";

            // The a_v term is added only for a threaded shear plane with ConnectorFu of at least
            // 840000000. The same condition guards the a_v explanation below, keeping equation and
            // list in step. For example, thread true, Fu below the limit and r_s 0.9 yields "\phi
            // \cdot r_s \cdot 0.62 \cdot f_{uf} \cdot A_c".
            if (ctx.ShearPlaneThread && ctx.ConnectorFu >= 840000000)
            {
                g_resultsAnchorFormulas.NewEquation(@"\phi V_f = \phi" + rs + @"\cdot a_{v} \cdot" + ToStr(0.62, true) + @"\cdot f_{uf} \cdot " + area +" =",
                ToStr(ctx.BoltShearResistance),
                ForceUnitStr,
                rel,
                "V_f^* =",
                ToStr(ctx.BoltShearForce),
                ForceUnitStr, false, false);
            }
            else
            {
                g_resultsAnchorFormulas.NewEquation(@"\phi V_f = \phi" + rs + @"\cdot" + ToStr(0.62, true) + @"\cdot f_{uf} \cdot " + area + " =",
                ToStr(ctx.BoltShearResistance),
                ForceUnitStr,
                rel,
                "V_f^* =",
                ToStr(ctx.BoltShearForce),
                ForceUnitStr, false, false);
            }

            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"f_{uf} =", ToStr(ctx.ConnectorFu, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("fuf"), false, true);
            if (ctx.ShearPlaneThread && ctx.ConnectorFu >= 840000000)
            {
                // The value is the literal text "5 / 6", not a converted number, so it gets no
                // unit.
                g_resultsAnchorFormulas.AddNewExplanation(@"a_{v} =", "5 / 6", null, explanationsResourceProvider.GetString("AvExplanation"), false, true);
            }
            if (ctx.ShearPlaneThread)
            {
                g_resultsAnchorFormulas.AddNewExplanation(@"A_c =", ToStr(ctx.ConnectorCoreArea, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("CoreArea"), false, true);
            }
            else
            {
                g_resultsAnchorFormulas.AddNewExplanation(@"A_o =", ToStr(ctx.ConnectorGrossArea, ConverterType.area), AreaUnitStr, explanationsResourceProvider.GetString("ShankArea"), false, true);
            }
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiBoltTensionShear, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiTS"), false, true);
            if (ctx.ShearReductionFactor != 1d)
            {
                g_resultsAnchorFormulas.AddNewExplanation(@"r_s =", ToStr(ctx.ShearReductionFactor, ConverterType.gamma), null, explanationsResourceProvider.GetString("ShearRedFactor"), false, true);
            }
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the bearing check. It first prints the symbolic definition of V_b with its upper
        /// limit, then the stored resistance against the stored bearing force.
        /// </summary>
        private string GetBoltBearingResistanceFormula(BoltCheckResData ctx)
        {
            string rel = ctx.UnityCheckBearing <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("BearCheck"), CodeReferences.AUS.BoltBear);
            // ctx.BearingDecisivePlate is dereferenced here and below without a null check, so the
            // result object must always carry it.
            g_resultsAnchorFormulas.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsResourceProvider));

            // Null values and units make this a formula-only line: the limit a_e · t_p · f_up is
            // shown but not evaluated, since the governing value already sits in
            // ctx.BoltBearingResistance.
            g_resultsAnchorFormulas.NewEquation(@"V_b = " + ToStr(3.2, true) + " \\cdot d_f \\cdot t_p \\cdot f_{up} ", null, null, FormulasBlock.GetHTMLRel("<="), @" a_e \cdot t_p \cdot f_{up} ", null, null, false, false);
            g_resultsAnchorFormulas.NewEquation(@"\phi V_b = ",
                ToStr(ctx.BoltBearingResistance),
                ForceUnitStr,
                rel,
                "V_b^* = ",
                ToStr(ctx.BoltBearingForce),
                ForceUnitStr, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"d_f =", ToStr(ctx.ConnectorDiameter, ConverterType.delta), ThicknessUnitStr, explanationsResourceProvider.GetString("dBolt"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"t_p =", ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.delta), ThicknessUnitStr, explanationsResourceProvider.GetString("TearoutPlateThickness"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"f_{up} =", ToStr(ctx.BearingDecisivePlate.UltimateStrength, ConverterType.fck), StressUnitStr, explanationsResourceProvider.GetString("Fup_AUS"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"a_e =", ToStr(ctx.TearOutDistance, ConverterType.edgeDist), LengthUnitStr, explanationsResourceProvider.GetString("TearoutDist"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation("\\phi =", ToStr(ctx.PhiBearing, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiBearingHoles"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Builds the interaction check, comparing the stored utilisation with 1 rather than a
        /// resistance with a demand.
        /// </summary>
        private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
        {
            // The symbols are reversed from the other checks because the left side is a
            // utilisation: 0.8 prints "<= 1", and 1.1 prints "> 1".
            string rel = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

            FormulasBlock g_resultsAnchorFormulas = new FormulasBlock(true);
            g_resultsAnchorFormulas.NewHeader(explanationsResourceProvider.GetString("InterCheck"), CodeReferences.AUS.BoltInterTensShear);

            g_resultsAnchorFormulas.NewEquation(@"\left(\frac{V_f^*}{\phi \space V_f}\right)^2 + \left(\frac{N_{tf}^*}{\phi \space N_{tf}}\right)^2 =",
                ToStr(ctx.InteractionTensionShear, ConverterType.gamma),
                null,
                rel,
                null,
                ToStr(1, true),
                null, false, false);
            g_resultsAnchorFormulas.NewPlainHtml(explanationsResourceProvider.GetString("Where"), false);
            g_resultsAnchorFormulas.AddNewExplanation(@"V_f^* =", ToStr(ctx.BoltShearForce), ForceUnitStr, explanationsResourceProvider.GetString("ShearForceDesigned"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi V_f =", ToStr(ctx.BoltShearResistance), ForceUnitStr, explanationsResourceProvider.GetString("VrLowest"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"N_{tf}^* =", ToStr(ctx.BoltTensionForce), ForceUnitStr, explanationsResourceProvider.GetString("Nf_AUS"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi N_{tf} =", ToStr(ctx.BoltTensionResistance), ForceUnitStr, explanationsResourceProvider.GetString("NrLowest"), false, true);
            g_resultsAnchorFormulas.AddNewExplanation(@"\phi =", ToStr(ctx.PhiBoltTensionShear, ConverterType.gamma), null, explanationsResourceProvider.GetString("PhiTS"), false, true);
            g_resultsAnchorFormulas.GetExplanations();
            g_resultsAnchorFormulas.NewBlankLine();

            return g_resultsAnchorFormulas.GetFormulasBlock();
        }

        /// <summary>
        /// Sections are added in report order: fire note, tension, shear, bearing, interaction,
        /// detailing message. Any failing info is then placed before all of them.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // A null argument also fails the pattern test and raises ArgumentException.
            if (!(results is BoltCheckResData ctx))
            {
                throw new System.ArgumentException("Expected BoltCheckResData", nameof(results));
            }

            TexGenerator formulasGenerator = new TexGenerator();
            if (ctx.FireDesign)
            {
                formulasGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForBolts(ctx, this, explanationsResourceProvider));
            }

            formulasGenerator.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx));
            formulasGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));
            formulasGenerator.AddCalculationDescription(GetBoltBearingResistanceFormula(ctx));
            formulasGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(ctx));
            // The detailing message is added only when detailing failed and the bolt detailing
            // data is present; if either is missing, no message appears.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt is not null)
            {
                formulasGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));
            }
            // Runs after all blocks are added; with an empty list from GetFailingInfo nothing is
            // inserted.
            FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), formulasGenerator);

            return formulasGenerator.GetHtmlContent();
        }

        /// <summary>
        /// Collects warnings to show ahead of the formulas. At present only the bolt-in-bending
        /// warning can be added, so the list is empty when ctx.IsBoltInBending is false.
        /// </summary>
        private List<string> GetFailingInfo(BoltCheckResData ctx)
        {
            List<string> failingInfo = new List<string>();
            if (ctx.IsBoltInBending)
            {
                failingInfo.Add(CommonFormulas.GetWarningForBoltsInBending(connectionChecksResourceProvider));
            }
            return failingInfo;
        }
    }
}
