/*
 * Produces HTML formula blocks for stand-off anchors checked with allowable strengths: axial
 * tension, axial compression with buckling, shear, bending, and the combined steel interaction of
 * axial force and bending. Each method reads precomputed values from the result record and picks
 * the pass or fail relation from a unity check or ratio. It then writes a header with a code
 * reference, the governing equation and a "where" list, and returns the block as a string. In the
 * interaction, the sign of the bolt tension force decides whether the compression or the tension
 * resistance is shown. The injected explanations provider is the only shared state.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Text;

namespace PrideZa.Connections.Report.Formulas.AISC
{
    /// <summary>
    /// Each method builds a new FormulasBlock and keeps no state between calls, so the sections are
    /// independent of each other and of call order.
    /// </summary>
    public class StandOffAnchorFormulasASD : IStandOffAnchorFormulasGeneratorAISC
    {
        /// <summary>
        /// Looks up localized headings and explanation texts by key; it is set once in the
        /// constructor and read by every method.
        /// </summary>
        IExplanationsResourceProvider explanationsProvider;

        public StandOffAnchorFormulasASD(IExplanationsResourceProvider explanationsResourceProvider)
        {
            explanationsProvider = explanationsResourceProvider;
        }

		/// <summary>
		/// Shows the tension resistance, A_s·F_y/Ω_t, against F_t, using the thread-reduced anchor
		/// area A_s.
		/// </summary>
		public string GetStandOffAnchorAxialTensileCapacityFormula(
				BoltCheckResData ctx,
				IFormulaStringUtil S)
		{
			var formBuilder = new FormulasBlock(useDefaultStyling: true);
			// A tension unity check of 0.7 shows resistance ">=" force, and 1.05 shows "<". A
			// value of exactly 1 passes.
			string rel = ctx.UnityCheckTension <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			formBuilder.NewHeader(explanationsProvider.GetString("StandoffTensileRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsAsdTensileYielding));
			formBuilder.NewEquation(
				$"\\frac{{P_n}}{{\\Omega_t}} = \\frac{{A_s \\cdot F_y}}{{\\Omega_t}} =", S.ToStr(ctx.BoltTensionResistance, Converters.BoltTensionForce),
											S.ForceUnitStr, rel, $"F_t =", S.ToStr(ctx.BoltTensionForce, Converters.BoltTensionForce), S.ForceUnitStr);

			formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
			formBuilder.AddNewExplanation("\\Omega_t =", S.ToStr(ctx.Omega, Converters.BoltOmega), null, explanationsProvider.GetString("Omega"), appendDot: false);
			formBuilder.AddNewExplanation("A_s =", S.ToStr(ctx.AnchorAreaRedByThread, Converters.BoltArea), S.AreaUnitStr, explanationsProvider.GetString("As"), appendDot: false);
			formBuilder.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, Converters.BoltFyForStandOff), S.StressUnitStr, explanationsProvider.GetString("Fy"), appendDot: false);

			formBuilder.GetExplanations();
			formBuilder.NewBlankLine(1);
			return formBuilder.GetFormulasBlock();
		}

		public string GetStandOffAnchorAxialCompressionCapacityFormula(
			BoltCheckResData ctx,
			IFormulaStringUtil S)
		{
			var formBuilder = new FormulasBlock(useDefaultStyling: true);
			string rel = ctx.UnityCheckCompression <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			formBuilder.NewHeader(explanationsProvider.GetString("StandoffCompressiveRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsAsdCompressionMember));
			formBuilder.NewEquation(
				$"\\frac{{P_n}}{{\\Omega_c}} = \\frac{{F_{{cr}} \\cdot A_s}}{{\\Omega_c}} =", S.ToStr(ctx.CompressionResistance, Converters.BoltForce),
											S.ForceUnitStr, rel, $"F_t =", S.ToStr(Math.Abs(ctx.BoltTensionForce), Converters.BoltForce), S.ForceUnitStr);

			formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
			formBuilder.AddNewExplanation("\\Omega_c =", S.ToStr(ctx.Omega, Converters.BoltOmega), null, explanationsProvider.GetString("Omega"), appendDot: false);
			// The flag only selects which Fcr expression is printed. Both branches print the same
			// ctx.Fcr value.
			if (ctx.FcrStandOffFstEq)
			{
				formBuilder.AddNewExplanation($"F_{{cr}} = {S.ToStr(0.658, true)} ^{{\\frac{{F_y}}{{F_e}}}} \\cdot F_y =", S.ToStr(ctx.Fcr, Converters.BoltSigma), S.StressUnitStr, explanationsProvider.GetString("Fcr"), appendDot: false);
			}
			else
			{
				formBuilder.AddNewExplanation($"F_{{cr}} = {S.ToStr(0.877, true)} \\cdot F_e =", S.ToStr(ctx.Fcr, Converters.BoltSigma), S.StressUnitStr, explanationsProvider.GetString("Fcr"), appendDot: false);
			}
			// F_e uses an effective length of 2·l, matching the L_c entry below. For example, a 50
			// mm gap l gives L_c = 100 mm.
			formBuilder.AddNewExplanation("F_e = \\frac{\\pi^2 \\cdot E}{\\left(\\frac{2 \\cdot l}{r}\\right)^2} =", S.ToStr(ctx.Fe, Converters.BoltSigma), S.StressUnitStr, explanationsProvider.GetString("Fe"), appendDot: false);
			formBuilder.AddNewExplanation($"L_c = 2 \\cdot l = ", S.ToStr(ctx.LcStandOff, Converters.Length), S.LengthUnitStr, explanationsProvider.GetString("Lc"), appendDot: false);
			formBuilder.AddNewExplanation("l =", S.ToStr(ctx.le, Converters.Length), S.LengthUnitStr, explanationsProvider.GetString("Lgap"), appendDot: false);
			formBuilder.AddNewExplanation("r = \\sqrt{\\frac{I}{A_s}} =", S.ToStr(ctx.r, Converters.Thickness), S.ThicknessUnitStr, explanationsProvider.GetString("rGyration"), appendDot: false);
			formBuilder.AddNewExplanation("I = \\frac{\\pi \\cdot {d_s}^4}{64} =", S.ToStr(ctx.Is, Converters.BoltIs), S.Length4UnitStr, explanationsProvider.GetString("I"), appendDot: false);
			formBuilder.AddNewExplanation("A_s = ", S.ToStr(ctx.AnchorAreaRedByThread, Converters.BoltArea), S.AreaUnitStr, explanationsProvider.GetString("As"), appendDot: false);

			formBuilder.GetExplanations();
			formBuilder.NewBlankLine(1);
			return formBuilder.GetFormulasBlock();
		}

		/// <summary>
		/// Shows the shear resistance, 0.6·A_v·F_y/Ω_v, against the shear force V. A_v is explained
		/// through a nested list that defines it as a multiple of A_s.
		/// </summary>
		public string GetStandOffAnchorShearCapacityFormula(
			BoltCheckResData ctx,
			IFormulaStringUtil S)
		{
			var formBuilder = new FormulasBlock(useDefaultStyling: true);
			string rel = ctx.UnityCheckShearRes <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			formBuilder.NewHeader(explanationsProvider.GetString("StandoffShearRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsAsdShearYielding));
			formBuilder.NewEquation(
				$"\\frac{{V_n}}{{\\Omega_v}} = \\frac{{{S.ToStr(0.6, true)} \\cdot A_v \\cdot F_y}}{{\\Omega_v}} =", S.ToStr(ctx.BoltShearResistanceAnchor, Converters.BoltShearForce),
											S.ForceUnitStr, rel, $"V =", S.ToStr(ctx.BoltShearForce, Converters.BoltShearForce), S.ForceUnitStr);

			formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
			formBuilder.AddNewExplanation("\\Omega_v =", S.ToStr(ctx.Omega, Converters.BoltOmega), null, explanationsProvider.GetString("Omega"), appendDot: false);
			// This factor passes false as the second ToStr argument, while the other constants in
			// the file pass true.
			string av = FormulasBlock.GetNewFormula($"A_v ={S.ToStr(0.844, false)}\\cdot A_s", explanationsProvider.GetStringLower("Where"));
			string as1 = FormulasBlock.GetNewExplanation("A_s =", S.ToStr(ctx.AnchorAreaRedByThread, Converters.BoltArea), S.AreaUnitStr, explanationsProvider.GetString("As"), null, " ");
			string av_explanation = explanationsProvider.GetString("Av") + FormulasBlock.UlWrapper(av + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(as1)));

			formBuilder.AddNewExplanation("A_v =", S.ToStr(ctx.Av, Converters.BoltAs), S.AreaUnitStr, explanation: av_explanation);
			formBuilder.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, Converters.BoltFyForStandOff), S.StressUnitStr, explanationsProvider.GetString("Fy"), appendDot: false);

			formBuilder.GetExplanations();
			formBuilder.NewBlankLine(1);
			return formBuilder.GetFormulasBlock();
		}

		/// <summary>
		/// First prints the rule for the allowable moment, Z·F_y/Ω_b capped by 1.6·S_x·F_y/Ω_b,
		/// with no value. It then prints the governing branch, comparing the moment resistance with
		/// M_f.
		/// </summary>
		public string GetStandOffAnchorBendingCapacityFormula(
			BoltCheckResData ctx,
			IFormulaStringUtil S)
		{
			var formBuilder = new FormulasBlock(useDefaultStyling: true);
			string rel = ctx.UnityCheckBending <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

			formBuilder.NewHeader(explanationsProvider.GetString("StandoffBendingRes"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.rsAsdAnchorBending));
			// This opening line passes null for the value and unit and puts the cap on the right,
			// so it states the limit rather than a result.
			formBuilder.NewEquation(
				$"\\frac{{M_n}}{{\\Omega_b}} = \\frac{{Z \\cdot F_y}}{{\\Omega_b}}", null, null,
											FormulasBlock.GetHTMLRel("<="), $"\\frac{{{S.ToStr(1.6, true)} \\cdot S_x \\cdot F_y}}{{\\Omega_b}}");
			// When the limit is not reached, the plastic Z expression is shown; otherwise the
			// 1.6·S_x cap is shown. Both branches print the same MomentResistance value, so the
			// flag only changes which formula text goes with it.
			if(!ctx.BendingResistanceLimitReached)
			{
				formBuilder.NewEquation(
					$"\\frac{{M_n}}{{\\Omega_b}} = \\frac{{Z \\cdot F_y}}{{\\Omega_b}} = ", S.ToStr(ctx.MomentResistance, Converters.MomentZp),
											S.MomentUnitStr, rel, $"M_f =", S.ToStr(ctx.BoltMomentForce, Converters.BoltMoment), S.MomentUnitStr);
			}
			else
            {
                formBuilder.NewEquation(
					$"\\frac{{M_n}}{{\\Omega_b}} = \\frac{{{S.ToStr(1.6, true)} \\cdot S_x \\cdot F_y}}{{\\Omega_b}} = ", S.ToStr(ctx.MomentResistance, Converters.MomentZp),
											S.MomentUnitStr, rel, $"M_f =", S.ToStr(ctx.BoltMomentForce, Converters.BoltMoment), S.MomentUnitStr);
			}

			formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
			formBuilder.AddNewExplanation("\\Omega_b =", S.ToStr(ctx.Omega, Converters.BoltOmega), null, explanationsProvider.GetString("Omega"), appendDot: false);
			// Z is explained with d_s^3/6, and the thread-reduced diameter d_s is given in an
			// inner list.
			string z = FormulasBlock.GetNewFormula($"Z = \\frac{{d_s^3}}{{6}}", explanationsProvider.GetStringLower("Where"));
			string ds = FormulasBlock.GetNewExplanation("d_s =", S.ToStr(ctx.AnchorDiamRedByThread, Converters.BoltDs), S.ThicknessUnitStr, explanationsProvider.GetString("ds"), null, " ");
			string z_explanation = explanationsProvider.GetString("Z") + FormulasBlock.UlWrapper(z + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(ds)));

			formBuilder.AddNewExplanation("Z =", S.ToStr(ctx.PlasticSectionModulus, Converters.BoltZ), S.Length3UnitStr, explanation: z_explanation);
			formBuilder.AddNewExplanation("S_x =", S.ToStr(ctx.ElasticSectionModulus, Converters.BoltSx), S.Length3UnitStr, explanationsProvider.GetString("Sx"), appendDot: false);
			formBuilder.AddNewExplanation("F_y =", S.ToStr(ctx.ConnectorFy, Converters.BoltFyForStandOff), S.StressUnitStr, explanationsProvider.GetString("Fy"), appendDot: false);

			formBuilder.GetExplanations();
			formBuilder.NewBlankLine(1);
			return formBuilder.GetFormulasBlock();
		}

		/// <summary>
		/// Always throws InvalidOperationException, so this generator produces no concrete
		/// interaction section.
		/// </summary>
		public string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx, IFormulaStringUtil S) => throw new InvalidOperationException();

		/// <summary>
		/// Shows the combined check N/P_n + M/M_n against 1 and lists each of the four terms.
		/// </summary>
		public string GetStandoffSteelLinearInteractionFormula(
			BoltCheckResData ctx,
			IFormulaStringUtil S)
		{
			var formBuilder = new FormulasBlock(useDefaultStyling: true);
			// Here the ratio is compared with 1 directly, so the relation reads "<=" or ">". A
			// ratio of 0.8 shows "<= 1", and 1.2 shows "> 1".
			string rel = ctx.InteractionTensionShearSteel <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");

			// The header gets a null code reference, which no other section in this file uses.
			formBuilder.NewHeader(explanationsProvider.GetString("StandoffInteractionSteel"), null);
			// Passes the ratio with no unit, then the relation, no right-hand label, and the
			// literal 1 as the right-hand value.
			formBuilder.NewEquation(
				$"\\frac{{N}}{{P_n}} + \\frac{{M}}{{M_n}} =", S.ToStr(ctx.InteractionTensionShearSteel, Converters.Ratio), null,
											rel, null, Convert.ToString(1));

			formBuilder.NewPlainHtml(explanationsProvider.GetString("Where"), false, EquationPart.Left);
			formBuilder.AddNewExplanation("N =", S.ToStr(Math.Abs(ctx.BoltTensionForce), Converters.BoltTensionForce), S.ForceUnitStr, explanationsProvider.GetString("NfStandoff"), appendDot: false);
			// A negative axial force is treated as compression and shows the compression
			// resistance as P_n. Zero or a positive force shows the tension resistance. N itself
			// is printed as a magnitude, for example 12 kN for −12 kN.
			if(ctx.BoltTensionForce < 0)
			{
				formBuilder.AddNewExplanation("P_n =", S.ToStr(ctx.CompressionResistance, Converters.BoltTensionForce), S.ForceUnitStr, explanationsProvider.GetString("Cr"), appendDot: false);
			}
			else
			{
				formBuilder.AddNewExplanation("P_n =", S.ToStr(ctx.BoltTensionResistance, Converters.BoltTensionForce), S.ForceUnitStr, explanationsProvider.GetString("Tr"), appendDot: false);
			}
			formBuilder.AddNewExplanation("M =", S.ToStr(ctx.BoltMomentForce, Converters.BoltMoment), S.MomentUnitStr, explanationsProvider.GetString("Mf"), appendDot: false);
			formBuilder.AddNewExplanation("M_n =", S.ToStr(ctx.MomentResistance, Converters.BoltMoment), S.MomentUnitStr, explanationsProvider.GetString("Mr"), appendDot: false);
			
			formBuilder.GetExplanations();
			formBuilder.NewBlankLine(1);
			return formBuilder.GetFormulasBlock();
		}
	}
}
