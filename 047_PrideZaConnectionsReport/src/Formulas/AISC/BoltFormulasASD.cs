/*
 * Builds the report text for AISC ASD bolt checks: tension pull-out, tensile strength, shear,
 * bearing, and combined tension–shear interaction. Each public method creates its own
 * FormulasBlock and adds a header with a code reference. It then adds one or more equations that
 * compare a stored resistance with a stored demand, followed by a "Where" list explaining each
 * symbol, and returns the block's string. Numbers come from BoltCheckResData and are formatted by
 * IFormulaStringUtil, which also supplies units and code references. Fire design adds a k_{b,θ}
 * factor to both equations and explanations. Apart from the two providers, no state is shared
 * between calls.
 */
using System;
using static CI.Extension;
using CI.Units;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsBase.Properties;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Formulas.AISC;

/// <summary>
/// Generates report formulas for bolt connections using the ASD (Allowable Stress Design) method according to AISC code.
/// </summary>
public class BoltFormulasASD : IBoltFormulasGeneratorAISC
{
	/// <summary>
	/// Source of the localized header and explanation labels, looked up by resource key.
	/// </summary>
	private readonly IExplanationsResourceProvider mExplanationsProvider;

	/// <summary>
	/// Used only for the "kbTheta" label that fire-design reports add.
	/// </summary>
	private readonly ICheckResultDetailsResourceProvider mCheckResultDetailsProvider;

	/// <summary>
	/// Initializes a new instance of the <see cref="T:PrideZa.Connections.Report.Formulas.AISC.BoltFormulasASD" /> class.
	/// </summary>
	public BoltFormulasASD(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		// Providers are stored without a null check, so a null provider only fails later, at the
		// first GetString call inside a formula method.
		mExplanationsProvider = explanationsResourceProvider;
		mCheckResultDetailsProvider = checkResultDetailsResourceProvider;
	}

	/// <summary>
	/// Gets the report formula for bolt tension pull-out resistance check in case of ASD.
	/// </summary>
	/// <param name="ctx">The bolt check result data.</param>
	/// <param name="S">The formula string utility.</param>
	/// <returns>Formula string.</returns>
	public string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// The relation symbol comes from comparing raw values, and equality counts as passing. For
		// example, a resistance of 50 against a force of 50 prints ">=", while 49.9 prints "<".
		string htmlRel = ((ctx.BoltPunchingResistance >= ctx.BoltTensionForce) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
		// In fire design the reduction term is appended after the fraction. Otherwise the empty
		// string leaves the equation exactly as in normal design.
		string kbThetaTerm = (ctx.FireDesign ? " \\space \\cdot \\space k_{b,\\theta}" : string.Empty);
		FormulasBlock formulasBlock = new FormulasBlock();
		formulasBlock.NewHeader(mExplanationsProvider.GetString("TensionPullOutResistanceCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_Tearout));
		// The 0.6 coefficient goes through S.ToStr so it follows the report's number format. The
		// right-hand value is the stored BoltPunchingResistance and is not recomputed from the
		// symbols shown.
		formulasBlock.NewEquation(string.Concat("\\frac{R_n}{\\Omega} = \\frac{" + S.ToStr(0.6) + " \\space \\cdot \\space F_u \\space \\cdot \\space \\pi \\space \\cdot \\space d_p \\space \\cdot \\space t}{\\Omega}", kbThetaTerm, " ="), S.ToStr(ctx.BoltPunchingResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		// The "Where" heading is placed in the explanation part, so the symbol list that follows
		// is grouped under it.
		formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
		// The punching explanations use the plate strength and thickness recorded for punching,
		// which may differ from the plate shown in the bearing check.
		formulasBlock.AddNewExplanation("F_u =", S.ToStr(ctx.PlateFuForPunching, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("FuPlate"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("d_p =", S.ToStr(ctx.BoltHeadOrNutDimension, ConverterType.Thickness), S.ThicknessUnitStr, mExplanationsProvider.GetString("BoltHeadMeanDimension"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("t =", S.ToStr(ctx.PlateThicknessForPunching, ConverterType.Thickness), S.ThicknessUnitStr, mExplanationsProvider.GetString("TearoutPlateThickness"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaTS"), numbersAsString: false, explanationAsHtml: true);
		if (ctx.FireDesign)
		{
			// Only listed when the equation actually contains the k_{b,θ} term, so the symbol list
			// and the equation stay consistent.
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
		}
		// Called after the last AddNewExplanation and before the blank line. Every method in this
		// class keeps that order before GetFormulasBlock.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine(1);
		// Returns everything accumulated in this block; a new block is built on each call.
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Gets the report formula for bolt tensile resistance check in case of ASD.
	/// </summary>
	/// <param name="ctx">The bolt check result data.</param>
	/// <param name="S">The formula string utility.</param>
	/// <returns>Formula string.</returns>
	public string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Same pass/fail rule as pull-out: the tension resistance is compared directly with the
		// tension force, and equality prints ">=".
		string htmlRel = ((ctx.BoltTensionResistance >= ctx.BoltTensionForce) ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<"));
		FormulasBlock formulasBlock = new FormulasBlock();
		formulasBlock.NewHeader(mExplanationsProvider.GetString("TensionCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_Tension));
		// The fire and normal equations differ only by the trailing k_{b,θ} factor; the displayed
		// resistance is the same stored value.
		if (ctx.FireDesign)
		{
			formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nt} \\space \\cdot \\space A_b}{\\Omega} \\space \\cdot \\space k_{b,\\theta}=", S.ToStr(ctx.BoltTensionResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		}
		else
		{
			formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nt} \\space \\cdot \\space A_b}{\\Omega} =", S.ToStr(ctx.BoltTensionResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		}
		formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
		// The F_{nt} label has the Table 6.2 code reference appended to it through the string
		// utility.
		formulasBlock.AddNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, ConverterType.Stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_2)), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, mExplanationsProvider.GetString("AbGross"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaTS"), numbersAsString: false, explanationAsHtml: true);
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine(1);
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Gets the report formula for shear resistance check in case of ASD.
	/// </summary>
	/// <param name="ctx">The bolt check result data.</param>
	/// <param name="S">The formula string utility.</param>
	/// <returns>Formula string.</returns>
	public string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Unlike tension, the symbol is driven by the unity check. A value of exactly 1.0 still
		// prints ">=", while 1.02 prints "<".
		string htmlRel = ((ctx.UnityCheckShear > 1.0) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock();
		formulasBlock.NewHeader(mExplanationsProvider.GetString("ShearCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_ShearAndCombined));
		// A factor below 1.0 means the filler reduction applies, so r is shown in the equation and
		// explained in detail. With r = 0.9 this branch runs; with r = 1.0 the plain formula in
		// the else branch is used.
		if (ctx.ShearReductionFactor < 1.0)
		{
			if (ctx.FireDesign)
			{
				formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nv} \\space \\cdot \\space A_b \\space \\cdot \\space r}{\\Omega} \\space \\cdot \\space k_{b,\\theta}=", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			else
			{
				formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nv} \\space \\cdot \\space A_b \\space \\cdot \\space r}{\\Omega} =", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
			formulasBlock.AddNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.Stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_2_Fnv)), numbersAsString: false, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, mExplanationsProvider.GetString("AbGross"), numbersAsString: false, explanationAsHtml: true);
			// In this branch the k_{b,θ} explanation is listed before r and Ω, whereas the else
			// branch lists it after Ω.
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
			}
			// Placeholder text that stays in the report when the unit system matches neither case
			// below.
			string reductionFormula = FormulasBlock.GetNewFormula("r = NO UNIT");
			// If the stored default unit system string does not parse, kN_m_ShellModel is used. No
			// case handles that value, so the placeholder formula remains.
			if (!Enum.TryParse<EUnitSystem>(SharedAppSettings.Default.DefaultUnitSystem, out var unitSystem))
			{
				unitSystem = EUnitSystem.kN_m_ShellModel;
			}
			switch (unitSystem)
			{
			case EUnitSystem.kN_m_ConnectionModel:
				// This is only the displayed formula; the value itself is
				// ctx.ShearReductionFactor. For example, t_f = 10 gives 1 − 0.0154·4 = 0.938, and
				// a very thick pack hits the 0.85 floor.
				reductionFormula = FormulasBlock.GetNewFormula("r = \\text{max}( 0.85, 1 - 0.0154 \\cdot (t_f - 6) )");
				break;
			case EUnitSystem.kip_in:
				// For example, t_f = 0.5 gives 1 − 0.4·0.25 = 0.9; t_f = 0.25 gives 1.0.
				reductionFormula = FormulasBlock.GetNewFormula("r = \\text{max}( 0.85, 1 - 0.4 \\cdot (t_f - 0.25) )");
				break;
			}
			// The filler pack thickness entry is built as a standalone explanation so it can be
			// nested under the r formula.
			string fillerThicknessExplanation = FormulasBlock.GetNewExplanation("t_{f}=", S.ToStr(ctx.FillerPlatesPackTh, ConverterType.Thickness), S.ThicknessUnitStr, mExplanationsProvider.GetString("FillersThickness"));
			// Produces nested HTML lists: the reference text, then a list holding the r formula,
			// which in turn holds a list with the t_f entry.
			string reductionFactorExplanation = S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("FillersReductionFactor"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_B_J3_7)) + FormulasBlock.UlWrapper(reductionFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fillerThicknessExplanation)));
			// numbersAsString is true only for entries whose explanation carries a nested formula,
			// here and for F'_{nt} in the interaction check.
			formulasBlock.AddNewExplanation("r =", S.ToStr(ctx.ShearReductionFactor, ConverterType.NoUnit), null, reductionFactorExplanation, numbersAsString: true, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaTS"), numbersAsString: false, explanationAsHtml: true);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
		}
		else
		{
			// Without filler reduction the equation omits r, and the symbol list has no reduction
			// entry.
			if (ctx.FireDesign)
			{
				formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nv} \\space \\cdot \\space A_b}{\\Omega} \\space \\cdot \\space k_{b,\\theta}=", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			else
			{
				formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F_{nv} \\space \\cdot \\space A_b}{\\Omega} =", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
			formulasBlock.AddNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.Stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_2_Fnv)), numbersAsString: false, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, mExplanationsProvider.GetString("AbGross"), numbersAsString: false, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShear, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaTS"), numbersAsString: false, explanationAsHtml: true);
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine(1);
		}
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Gets the report formula for bolt bearing resistance check in case of ASD.
	/// </summary>
	/// <param name="ctx">The bolt check result data.</param>
	/// <param name="S">The formula string utility.</param>
	/// <returns>Formula string.</returns>
	public string GetBoltBearingResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Pass/fail follows the bearing unity check, with exactly 1.0 treated as passing.
		string htmlRel = ((ctx.UnityCheckBearing > 1.0) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		// When the bolt is in bending, a second code reference is joined to the bearing table
		// reference with a comma.
		string codeReference = (ctx.IsBoltInBending ? (S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_Bearing) + ", " + S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_B_J3_6)) : S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_Bearing));
		FormulasBlock formulasBlock = new FormulasBlock();
		formulasBlock.NewHeader(mExplanationsProvider.GetString("BearCheck"), codeReference);
		// Tells the reader which plate governs bearing, since every plate value below comes from
		// that plate.
		formulasBlock.NewSimpleNote(FormulaHelpers.CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, mExplanationsProvider));
		// Selects the upper-limit term. Bending uses yield stress times projected area; otherwise
		// it uses diameter times thickness times ultimate strength.
		string bearingLimitTerm = (ctx.IsBoltInBending ? " \\cdot F_y \\cdot A_{pb}" : " \\cdot d \\cdot t \\cdot F_u ");
		if (ctx.FireDesign)
		{
			// This equation is symbolic only: both value and unit are null. It shows the stored
			// tear-out and bearing coefficients with the limit term, each multiplied by k_{b,θ} in
			// fire design.
			formulasBlock.NewEquation("R_n = " + S.ToStr(ctx.TearOutCoeff, ConverterType.NoUnit) + " \\cdot l_c \\cdot t \\cdot F_u \\cdot k_{b,\\theta}", null, null, FormulasBlock.GetHTMLRel("<="), S.ToStr(ctx.BearingCoeff, ConverterType.NoUnit) + bearingLimitTerm + " \\cdot k_{b,\\theta}");
		}
		else
		{
			formulasBlock.NewEquation("R_n = " + S.ToStr(ctx.TearOutCoeff, ConverterType.NoUnit) + " \\cdot l_c \\cdot t \\cdot F_u ", null, null, FormulasBlock.GetHTMLRel("<="), S.ToStr(ctx.BearingCoeff, ConverterType.NoUnit) + bearingLimitTerm);
		}
		// The second equation carries the numbers: the stored allowable bearing resistance against
		// the bearing force.
		formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = ", S.ToStr(ctx.BoltBearingResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BearingForce, ConverterType.Force), S.ForceUnitStr);
		formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
		formulasBlock.AddNewExplanation("l_c =", S.ToStr(ctx.BearingCriticalDist, ConverterType.Length), S.LengthUnitStr, mExplanationsProvider.GetString("TearoutDistAISC"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("t =", S.ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.Thickness), S.ThicknessUnitStr, mExplanationsProvider.GetString("TearoutPlateThickness"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("d =", S.ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), S.ThicknessUnitStr, mExplanationsProvider.GetString("dBolt"), numbersAsString: false, explanationAsHtml: true);
		formulasBlock.AddNewExplanation("F_u =", S.ToStr(ctx.BearingDecisivePlate.UltimateStrength, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("FuPlate"), numbersAsString: false, explanationAsHtml: true);
		if (ctx.IsBoltInBending)
		{
			// Computed here from stored values rather than read from ctx. For example, d = 20 and
			// t = 10 give A_{pb} = 200 in the same internal units before formatting.
			double projectedBearingArea = ctx.ConnectorDiameter * ctx.BearingDecisivePlate.Thickness;
			formulasBlock.AddNewExplanation("F_y =", S.ToStr(ctx.BearingDecisivePlate.YieldStrength, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("SpecifiedMinimumYieldStress"), numbersAsString: false, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("A_{pb} = d \\cdot t = ", S.ToStr(projectedBearingArea, ConverterType.Area), S.AreaUnitStr, mExplanationsProvider.GetString("ProjectedAreaInBearing"), numbersAsString: false, explanationAsHtml: true);
		}
		// Bearing uses its own Ω, separate from the tension and shear safety factor.
		formulasBlock.AddNewExplanation("\\Omega =", S.ToStr(ctx.OmegaBearing, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaB"), numbersAsString: false, explanationAsHtml: true);
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine(1);
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// Gets the report formula for interaction tension-shear check in case of ASD.
	/// </summary>
	/// <param name="ctx">The bolt check result data.</param>
	/// <param name="S">The formula string utility.</param>
	/// <returns>Formula string.</returns>
	public string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		FormulasBlock formulasBlock = new FormulasBlock();
		// A zero interaction value (tested with IsZero from CI.Extension) switches to a message
		// explaining why no interaction formula is shown.
		if (!ctx.InteractionTensionShear.IsZero())
		{
			// For example, an interaction ratio of 1.15 prints "<" and 1.0 prints ">=".
			string htmlRel = ((ctx.InteractionTensionShear > 1.0) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
			formulasBlock.NewHeader(mExplanationsProvider.GetString("InterCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_ASD_Table6_2_Combined));
			// The fire factor does not appear in this equation. It appears inside the F'_{nt}
			// formula explained below.
			formulasBlock.NewEquation("\\frac{R_n}{\\Omega} = \\frac{F'_{nt} \\space \\cdot \\space A_b}{\\Omega} =", S.ToStr(ctx.ResidualTensileResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
			formulasBlock.NewPlainHtml(mExplanationsProvider.GetString("Where"), inline: false, part: EquationPart.Explanation);
			// Only the formula text differs with fire design. The F'_{nt} value shown is always
			// the stored TensileStressInInteraction.
			string fntModFormula = (ctx.FireDesign ? FormulasBlock.GetNewFormula("F'_{nt} = " + S.ToStr(1.3d) + " \\cdot F_{nt} \\cdot k_{b,\\theta} - \\frac{f_{rv} \\space \\cdot \\space \\Omega \\space \\cdot \\space F_{nt} \\cdot k_{b,\\theta}}{F_{nv} \\cdot k_{b,\\theta}} \\le F_{nt} \\cdot k_{b,\\theta}", mExplanationsProvider.GetStringLower("Where")) : FormulasBlock.GetNewFormula("F'_{nt} = " + S.ToStr(1.3d) + " \\cdot F_{nt} - \\frac{f_{rv} \\space \\cdot \\space \\Omega \\space \\cdot \\space F_{nt}}{F_{nv}} \\le F_{nt}", mExplanationsProvider.GetStringLower("Where")));
			string fntExplanation;
			// F_{nt} is labeled either as a Table 6.2 value with its reference, or as 0.75·F_{ub}
			// with the custom label.
			if (ctx.IsFntTableValue)
			{
				fntExplanation = FormulasBlock.GetNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, ConverterType.Stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_2)));
			}
			else
			{
				fntExplanation = FormulasBlock.GetNewExplanation("F_{nt} = " + S.ToStr(0.75d) + "\\cdot F_{ub}", S.ToStr(ctx.Fnt, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("FntCustom"));
			}
			string fnvExplanation;
			// F_{nv} is shown as a table value when flagged. Otherwise it uses 0.45·F_{ub} when
			// threads are in the shear plane, and 0.563·F_{ub} when they are not.
			if (ctx.IsFnvTableValue)
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.Stress), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(mExplanationsProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_2_Fnv)));
			}
			else if (ctx.ShearPlaneThread)
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} = " + S.ToStr(0.45d) + "\\cdot F_{ub}", S.ToStr(ctx.Fnv, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("FnvCustomThread"));
			}
			else
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} = " + S.ToStr(0.563d) + "\\cdot F_{ub}", S.ToStr(ctx.Fnv, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("FnvCustomThread"));
			}
			string frvExplanation = FormulasBlock.GetNewExplanation("f_{rv} =", S.ToStr(ctx.Frv, ConverterType.Stress), S.StressUnitStr, mExplanationsProvider.GetString("frv"));
			// The combined check uses OmegaTensileShearCombined, not the Ω of the separate tension
			// and shear checks.
			string omegaExplanation = FormulasBlock.GetNewExplanation("\\Omega =", S.ToStr(ctx.OmegaTensileShearCombined, ConverterType.NoUnit), null, mExplanationsProvider.GetString("OmegaCombo"));
			// Nests the F'_{nt} formula, then the F_{nt}, F_{nv}, f_{rv} and Ω entries, inside one
			// explanation. These symbols therefore appear only under F'_{nt}, not in the main
			// list.
			string fntModExplanation = mExplanationsProvider.GetString("FntMod") + FormulasBlock.UlWrapper(fntModFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fntExplanation + fnvExplanation + frvExplanation + omegaExplanation)));
			formulasBlock.AddNewExplanation("F'_{nt} =", S.ToStr(ctx.TensileStressInInteraction, ConverterType.Stress), S.StressUnitStr, fntModExplanation, numbersAsString: true, explanationAsHtml: true);
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, mExplanationsProvider.GetString("AbGross"), numbersAsString: false, explanationAsHtml: true);
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.NoUnit), null, mCheckResultDetailsProvider.GetString("kbTheta"), numbersAsString: false, explanationAsHtml: true);
			}
		}
		else
		{
			// The zero case references Table 6.3 and prints a message chosen by
			// InteractionCheckOutcome.
			formulasBlock.NewHeader(mExplanationsProvider.GetString("InterCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.CS_AISC_Table6_3));
			formulasBlock.NewPlainHtml(BoltFormulasAISC.GetInteractionTensionShearMessage(ctx.InteractionCheckOutcome, mExplanationsProvider), inline: true, part: EquationPart.Explanation);
			formulasBlock.NewBlankLine(1);
		}
		// Runs for both branches. In the zero case this adds a second blank line after the one
		// already added in the message branch.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine(1);
		return formulasBlock.GetFormulasBlock();
	}
}
