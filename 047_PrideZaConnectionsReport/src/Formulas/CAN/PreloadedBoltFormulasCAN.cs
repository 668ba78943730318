/*
 * Turns a preloaded bolt check result into report HTML with three checks in a fixed order: tension
 * resistance, slip resistance, then the combined tension-shear interaction. Detailing messages
 * follow when detailing failed. Every check reads precomputed resistances, forces and unity checks
 * from BoltCheckResData and only displays them. The formulas shown are text, so the numbers come
 * from the result rather than being evaluated here. Each private builder creates its own
 * FormulasBlock and returns its string, sharing only the injected translation provider.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;

using Translations = PrideZa.SteelCommon.Translations;
namespace PrideZa.Connections.Report.Formulas.CAN
{
    public class PreloadedBoltFormulasCAN : FormulasGenerator
    {
        /// <summary>
        /// Source of the translated headers, symbol explanations and detailing messages; it is
        /// assigned only in the constructor.
        /// </summary>
        private IExplanationsResourceProvider explanationsProvider;

        public PreloadedBoltFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider)
        {
            explanationsProvider = explanationsResourceProvider;
        }

        private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
        {
            // A unity check of 1 or less is a pass and shows T_r ≥ T_f; above 1 the relation
            // flips, so 1.2 shows T_r < T_f. The sign follows ctx.UnityCheckTension, not a
            // comparison of the two printed forces.
            string sign = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.TensionCheck)), CodeReferenceProvider.GetSteel(ReferenceSteel._5_9_2_1_Ultimate));
            // The 0.75 factor appears only in the displayed expression; T_r itself is the value
            // stored in the result.
            output.NewEquation(@"T_r =" + ToStr(0.75, true) + @"\cdot \phi_b \cdot A_b \cdot F_u =",
                ToStr(ctx.BoltTensionResistance, ConverterType.kN), ForceUnitStr, sign, "T_f =", ToStr(ctx.BoltTensionForce, ConverterType.kN), ForceUnitStr);

            output.NewPlainHtml(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Where)));
            output.AddNewExplanation(@"\phi_b =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.phiB)));
            output.AddNewExplanation(@"A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.mm2), AreaUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Ab)));
            output.AddNewExplanation("F_u =", ToStr(ctx.ConnectorFu, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Fub)));

            output.GetExplanations();
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
        {
            // Same pass rule as for tension, driven by the shear unity check: 1 or less shows V_s
            // ≥ V_f.
            string sign = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.SlipCheck)), CodeReferenceProvider.GetSteel(ReferenceSteel._5_10_2_Slip));
            // For slotted holes the expression gains a leading 0.75 factor; otherwise the empty
            // string leaves it out. The shown formula thus matches the hole type, while V_s still
            // comes from the result.
            string ks = ctx.IsAnyHoleSlotted ? ToStr(0.75, true) + @" \cdot" : string.Empty;
            output.NewEquation(@"V_s =" + ks + ToStr(0.53, true) + @"\cdot c_s \cdot k_s \cdot A_b \cdot F_u =",
                ToStr(ctx.BoltShearResistance, ConverterType.kN), ForceUnitStr, sign, "V_f =", ToStr(ctx.BoltShearForce, ConverterType.kN), ForceUnitStr);

            output.NewPlainHtml(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Where)));
            output.AddNewExplanation(@"c_s =", ToStr(ctx.SlipFactorCs, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.cs)));
            output.AddNewExplanation(@"k_s =", ToStr(ctx.SlipCoeffKs, ConverterType.Simple), null, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.ks)));
            output.AddNewExplanation(@"A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.mm2), AreaUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.AbGross)));
            output.AddNewExplanation("F_u =", ToStr(ctx.ConnectorFu, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Fub)));

            output.GetExplanations();
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
        {
            // Here the left side is itself a utilization, so the relation compares it with 1
            // directly: 1 or less shows ≤, and above 1 shows >.
            string sign = ctx.InteractionTensionShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock output = new FormulasBlock(removeGroupsIfNoExplanations: true);
            output.NewHeader(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.InterCheck)), CodeReferenceProvider.GetSteel(ReferenceSteel._5_11_Interaction));
            // Displays the interaction sum against 1.0; for example, V_f/V_s = 0.4 and T_f/(A_b
            // F_u) = 0.2 give 0.4 + 1.9 × 0.2 = 0.78. The printed value is
            // ctx.InteractionTensionShear, and the null unit and label leave the right side as the
            // bare number.
            output.NewEquation(@"\frac{V_f}{V_s} +" + ToStr(1.9, true) + @"\cdot \frac{T_f}{A_b \cdot F_u} =",
                ToStr(ctx.InteractionTensionShear, ConverterType.Simple), null, sign, null, ToStr(1.0, true));

            output.NewPlainHtml(explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Where)));
            // The explanations repeat the forces and resistances from the tension and slip blocks,
            // so this check reads on its own.
            output.AddNewExplanation("V_f =", ToStr(ctx.BoltShearForce, ConverterType.kN), ForceUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.BoltShearForceFactored)));
            output.AddNewExplanation("V_s =", ToStr(ctx.BoltShearResistance, ConverterType.kN), ForceUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Vs)));
            output.AddNewExplanation("T_f =", ToStr(ctx.BoltTensionForce, ConverterType.kN), ForceUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Tf)));
            output.AddNewExplanation(@"A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.mm2), AreaUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Ab)));
            output.AddNewExplanation("F_u =", ToStr(ctx.ConnectorFu, ConverterType.MPa), StressUnitStr, explanationsProvider.GetString(nameof(Translations.SteelConnectionsNames.Fub)));

            output.GetExplanations();
            output.NewBlankLine();
            return output.GetFormulasBlock();
        }

        /// <summary>
        /// For given results generates formulas to be viewed in GUI.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // Only bolt results are accepted; anything else throws ArgumentException before any
            // output is built.
            if (!(results is BoltCheckResData ctx))
            {
                throw new ArgumentException("Expected BoltCheckResData", nameof(results));
            }

            TexGenerator tex = new TexGenerator();
            tex.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx));
            tex.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));
            tex.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(ctx));
            // Detailing text is added only when detailing failed and the bolt detailing checks
            // exist; a failed status with null checks adds nothing.
            if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
            {
                tex.AddCalculationDescription(Connections.Report.FormulaHelpers.DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsProvider));
            }

            return tex.GetHtmlContent();
        }
    }
}
