/*
 * Builds the report text for the AISC LRFD bolt checks: tension pull-out (punching), tensile
 * resistance, shear, bearing and the tension-shear interaction. Each public method takes a
 * BoltCheckResData holding values computed elsewhere and an IFormulaStringUtil that formats
 * numbers, units and code references. It fills a fresh FormulasBlock with a header, the governing
 * equation, a "Where" list of symbol explanations and a blank line, then returns the block's
 * string. The only value computed here is the projected bearing area. When FireDesign is set, each
 * check that shows its equations brings the k_{b,θ} factor into them and into their explanations.
 */
#nullable disable
using System;
using CI.Units;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsBase.Properties;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using static PrideZa.ReportTools.FormulasBlock;

namespace PrideZa.Connections.Report.Formulas.AISC;

/// <summary>
/// Has no per-call state; its only fields are the two providers set in the constructor, and each
/// call builds its own FormulasBlock, so one instance can serve any number of bolts.
/// </summary>
public class BoltFormulasLRFD : IBoltFormulasGeneratorAISC
{
	/// <summary>
	/// Supplies the localized headers, the "Where" label and most symbol explanations, looked up by
	/// key.
	/// </summary>
	private IExplanationsResourceProvider explanationsResourceProvider;
	/// <summary>
	/// Used here only for the k_{b,θ} explanation in fire design.
	/// </summary>
	private ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider;


	/// <summary>
	/// Both providers are stored as given with no null check, so a missing provider would show up
	/// only when a method looks up its first string.
	/// </summary>
	public BoltFormulasLRFD(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
	{
		this.explanationsResourceProvider = explanationsResourceProvider;
		this.checkResultDetailsResourceProvider = checkResultDetailsResourceProvider;
	}

	/// <summary>
	/// The printed resistance is ctx.BoltPunchingResistance as computed elsewhere; the method only
	/// shows the formula φ·0.6·F_u·π·d_p·t and the plate and bolt head or nut values that enter it.
	/// </summary>
	public string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Prints ">=" when the punching resistance covers the tension force and "<" otherwise;
		// equal values count as covered, and a resistance of 120 against a force of 150 prints
		// "<".
		string htmlRel = ((!(ctx.BoltPunchingResistance >= ctx.BoltTensionForce)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		// Stays empty outside fire design, so one equation string serves both cases.
		string kbThetaTerm = (ctx.FireDesign ? " \\cdot k_{b,\\theta}" : string.Empty);
		FormulasBlock formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(explanationsResourceProvider.GetString("TensionPullOutResistanceCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J6_LRFD_15th_ed_));
		// The coefficient 0.6 passes through S.ToStr so it follows the report's number formatting.
		formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot " + S.ToStr(0.6) + " \\cdot F_u \\cdot \\pi \\cdot d_p \\cdot t" + kbThetaTerm + " =", S.ToStr(ctx.BoltPunchingResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("F_u =", S.ToStr(ctx.PlateFuForPunching, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("FuPlate"));
		formulasBlock.AddNewExplanation("d_p =", S.ToStr(ctx.BoltHeadOrNutDimension, ConverterType.Thickness), S.ThicknessUnitStr, explanationsResourceProvider.GetString("BoltHeadMeanDimension"));
		formulasBlock.AddNewExplanation("t =", S.ToStr(ctx.PlateThicknessForPunching, ConverterType.Thickness), S.ThicknessUnitStr, explanationsResourceProvider.GetString("TearoutPlateThickness"));
		formulasBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiTS"));
		// Kept in step with kbThetaTerm: the factor is explained only when it appears in the
		// equation.
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
		}
		// Follows the last AddNewExplanation call and comes before the closing blank line and
		// GetFormulasBlock, the same closing order used by every method here.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	public string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Same relation rule as the pull-out check, but compared against
		// ctx.BoltTensionResistance.
		string htmlRel = ((!(ctx.BoltTensionResistance >= ctx.BoltTensionForce)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(explanationsResourceProvider.GetString("TensionCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_6_2_LRFD));
		// The two equations differ only in the trailing k_{b,θ} term, so a change to one has to be
		// made to the other as well.
		if (ctx.FireDesign)
		{
			formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nt} \\cdot A_b \\cdot k_{b,\\theta}=", S.ToStr(ctx.BoltTensionResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		}
		else
		{
			formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nt} \\cdot A_b =", S.ToStr(ctx.BoltTensionResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
		}
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		// The F_nt explanation gets the Table J3.2 reference appended through S.
		formulasBlock.AddNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, ConverterType.None), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Table_J3_2_LRFD_15th_ed_)));
		formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("AbGross"));
		formulasBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiTS"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// The layout depends on ShearReductionFactor: below 1.0 the filler reduction r appears in the
	/// equation with its own nested sub-formula, otherwise the plain F_nv·A_b form is printed.
	/// </summary>
	public string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// The relation comes from the unity check rather than from the forces: a unity check of
		// 0.8, or exactly 1.0, prints ">=" and 1.2 prints "<".
		string htmlRel = ((!(ctx.UnityCheckShear <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(explanationsResourceProvider.GetString("ShearCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_6_1_LRFD));
		// A factor of 1.0 or more takes the else branch, so r is neither shown in the equation nor
		// explained.
		if (ctx.ShearReductionFactor < 1.0)
		{
			if (ctx.FireDesign)
			{
				formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nv} \\cdot A_b \\cdot r \\cdot k_{b,\\theta}=", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			else
			{
				formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nv} \\cdot A_b \\cdot r =", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			formulasBlock.AddNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.None), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Table_J3_2_LRFD_15th_ed_)));
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("AbGross"));
			formulasBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiTS"));
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
			}
			// This placeholder text is what gets printed when the unit system is neither
			// MetricKilo nor Imperial.
			string reductionFormula = FormulasBlock.GetNewFormula("r = NO UNIT");
			// The unit system is read from the application settings, not from S; a setting that
			// does not parse falls back to default(EUnitSystem), the enum's zero value.
			if (!Enum.TryParse<EUnitSystem>(SharedAppSettings.Default.DefaultUnitSystem, out EUnitSystem unitSystem))
			{
				unitSystem = default(EUnitSystem);
			}
			// These are display strings only; in them, imperial t_f = 0.5 gives 1 − 0.4·0.25 =
			// 0.9, above the 0.85 floor, while metric t_f = 16 gives 1 − 0.0154·10 = 0.846, so
			// 0.85 governs.
			if (unitSystem == EUnitSystem.MetricKilo)
			{
				reductionFormula = FormulasBlock.GetNewFormula("r = \\text{max}( 0.85, 1 - 0.0154 \\cdot (t_f - 6) )");
			}
			if (unitSystem == EUnitSystem.Imperial)
			{
				reductionFormula = FormulasBlock.GetNewFormula("r = \\text{max}( 0.85, 1 - 0.4 \\cdot (t_f - 0.25) )");
			}
			// Built as a standalone string rather than added to the block, so that it can be
			// nested under the r formula.
			string fillerThicknessExplanation = FormulasBlock.GetNewExplanation("t_{f}=", S.ToStr(ctx.FillerPlatesPackTh, ConverterType.Thickness), S.ThicknessUnitStr, explanationsResourceProvider.GetString("FillersThickness"));
			// Produces a nested list: the explanation with its J3.9 reference, then a sub-list
			// holding the r formula, and inside that the t_f line.
			string reductionFactorExplanation = S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("FillersReductionFactor"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_9_LRFD)) + FormulasBlock.UlWrapper(reductionFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fillerThicknessExplanation)));
			// addEnumerationCounter numbers this entry; the printed value is
			// ctx.ShearReductionFactor, not a result evaluated from the shown formula.
			formulasBlock.AddNewExplanation("r =", S.ToStr(ctx.ShearReductionFactor, ConverterType.Ratio), null, reductionFactorExplanation, addEnumerationCounter: true);
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
		}
		else
		{
			// Mirrors the reduced branch without r, so any change to the shared F_nv, A_b and φ
			// lines has to be repeated in both branches.
			if (ctx.FireDesign)
			{
				formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nv} \\cdot A_b \\cdot k_{b,\\theta}=", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			else
			{
				formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F_{nv} \\cdot A_b =", S.ToStr(ctx.BoltShearResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BoltShearForce, ConverterType.Force), S.ForceUnitStr);
			}
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			formulasBlock.AddNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.None), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Table_J3_2_LRFD_15th_ed_)));
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("AbGross"));
			formulasBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBoltTensionShear, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiTS"));
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
			}
			formulasBlock.GetExplanations();
			formulasBlock.NewBlankLine();
		}
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// First prints the nominal R_n as the tear-out term capped by the bearing limit, then φR_n
	/// from ctx.BoltBearingResistance against the bearing force.
	/// </summary>
	public string GetBoltBearingResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		// Same unity-check rule as the shear check, using UnityCheckBearing.
		string htmlRel = ((!(ctx.UnityCheckBearing <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		// A bolt in bending cites both J3.10a and J3.10; otherwise only J3.10a is cited.
		string code = (ctx.IsBoltInBending ? (S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_10a_LRFD) + ", " + S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_10_LRFD)) : S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_10a_LRFD));
		FormulasBlock formulasBlock = new FormulasBlock(true);
		formulasBlock.NewHeader(explanationsResourceProvider.GetString("BearCheck"), code);
		// The note names the decisive plate in bearing, and the same plate supplies t, F_u and F_y
		// below.
		formulasBlock.NewSimpleNote(FormulaHelpers.CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsResourceProvider));
		// In bending, the limit uses F_y·A_pb instead of d·t·F_u; the F_y and A_pb explanations
		// further down are added only in that case.
		string bearingLimitTerm = (ctx.IsBoltInBending ? " \\cdot F_y \\cdot A_{pb}" : " \\cdot d \\cdot t \\cdot F_u ");
		if (ctx.FireDesign)
		{
			// TearOutCoeff and BearingCoeff come from the data; this symbolic equation passes null
			// for its value and unit and shows no numeric result.
			formulasBlock.NewEquation("R_n = " + S.ToStr(ctx.TearOutCoeff, ConverterType.Ratio) + " \\cdot l_c \\cdot t \\cdot F_u \\cdot k_{b,\\theta}", null, null, FormulasBlock.GetHTMLRel("<="), S.ToStr(ctx.BearingCoeff, ConverterType.Ratio) + bearingLimitTerm + " \\cdot k_{b,\\theta}");
		}
		else
		{
			formulasBlock.NewEquation("R_n = " + S.ToStr(ctx.TearOutCoeff, ConverterType.Ratio) + " \\cdot l_c \\cdot t \\cdot F_u ", null, null, FormulasBlock.GetHTMLRel("<="), S.ToStr(ctx.BearingCoeff, ConverterType.Ratio) + bearingLimitTerm);
		}
		formulasBlock.NewEquation("\\phi R_n = ", S.ToStr(ctx.BoltBearingResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "V =", S.ToStr(ctx.BearingForce, ConverterType.Force), S.ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("l_c =", S.ToStr(ctx.BearingCriticalDist, ConverterType.Length), S.LengthUnitStr, explanationsResourceProvider.GetString("TearoutDistAISC"));
		formulasBlock.AddNewExplanation("t =", S.ToStr(ctx.BearingDecisivePlate.Thickness, ConverterType.Thickness), S.ThicknessUnitStr, explanationsResourceProvider.GetString("TearoutPlateThickness"));
		formulasBlock.AddNewExplanation("d =", S.ToStr(ctx.ConnectorDiameter, ConverterType.Thickness), S.ThicknessUnitStr, explanationsResourceProvider.GetString("dBolt"));
		formulasBlock.AddNewExplanation("F_u =", S.ToStr(ctx.BearingDecisivePlate.UltimateStrength, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("FuPlate"));
		if (ctx.IsBoltInBending)
		{
			// The only value computed in this file: with d = 0.75 and t = 0.5 it gives 0.375,
			// which is then converted for display as an area.
			double projectedBearingArea = ctx.ConnectorDiameter * ctx.BearingDecisivePlate.Thickness;
			formulasBlock.AddNewExplanation("F_y =", S.ToStr(ctx.BearingDecisivePlate.YieldStrength, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("SpecifiedMinimumYieldStress"));
			formulasBlock.AddNewExplanation("A_{pb} = d \\cdot t = ", S.ToStr(projectedBearingArea, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("ProjectedAreaInBearing"));
		}
		formulasBlock.AddNewExplanation("\\phi =", S.ToStr(ctx.PhiBearing, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiBearingHoles"));
		if (ctx.FireDesign)
		{
			formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	/// <summary>
	/// When the interaction ratio is zero, only a header with the Code_X reference and a message
	/// chosen from InteractionCheckOutcome are shown; otherwise φ·F'_nt·A_b is compared with the
	/// tension force, and F'_nt gets a nested formula with its inputs.
	/// </summary>
	public string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S)
	{
		FormulasBlock formulasBlock = new FormulasBlock(true);
		if (!CI.Extension.IsZero(ctx.InteractionTensionShear))
		{
			// A ratio of 1.0 or less prints ">=", and above 1.0 prints "<".
			string htmlRel = ((!(ctx.InteractionTensionShear <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
			formulasBlock.NewHeader(explanationsResourceProvider.GetString("InterCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Article_J3_7_LRFD));
			// The printed resistance is ctx.ResidualTensileResistance from the data; the formula
			// text only shows how it is made up.
			formulasBlock.NewEquation("\\phi R_n = \\phi \\cdot F'_{nt} \\cdot A_b =", S.ToStr(ctx.ResidualTensileResistance, ConverterType.Force), S.ForceUnitStr, htmlRel, "F_t =", S.ToStr(ctx.BoltTensionForce, ConverterType.Force), S.ForceUnitStr);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
			// The fire-design variant multiplies F_nt and F_nv by k_{b,θ} everywhere in the F'_nt
			// expression, including its upper bound.
			string fntModFormula = (ctx.FireDesign ? FormulasBlock.GetNewFormula("F'_{nt} = " + S.ToStr(1.3) + " \\cdot F_{nt} \\cdot k_{b,\\theta} - \\frac{f_{rv} \\cdot F_{nt} \\cdot k_{b,\\theta}}{\\phi \\cdot F_{nv}\\cdot k_{b,\\theta}} \\le F_{nt}\\cdot k_{b,\\theta}", explanationsResourceProvider.GetStringLower("Where")) : FormulasBlock.GetNewFormula("F'_{nt} = " + S.ToStr(1.3) + " \\cdot F_{nt} - \\frac{f_{rv} \\cdot F_{nt}}{\\phi \\cdot F_{nv}} \\le F_{nt}", explanationsResourceProvider.GetStringLower("Where")));
			string fntExplanation;
			// Shows the table value with the J3.2 reference, or the custom form 0.75·F_ub when
			// F_nt did not come from the table.
			if (ctx.IsFntTableValue)
			{
				fntExplanation = FormulasBlock.GetNewExplanation("F_{nt} =", S.ToStr(ctx.Fnt, ConverterType.None), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("Fnt_AISC"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Table_J3_2_LRFD_15th_ed_)));
			}
			else
			{
				fntExplanation = FormulasBlock.GetNewExplanation("F_{nt} = " + S.ToStr(0.75) + "\\cdot F_{ub}", S.ToStr(ctx.Fnt, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("FntCustom"));
			}
			string fnvExplanation;
			// Tries the table value first, then 0.45·F_ub when ShearPlaneThread is set, and
			// 0.563·F_ub otherwise.
			if (ctx.IsFnvTableValue)
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} =", S.ToStr(ctx.Fnv, ConverterType.None), S.StressUnitStr, S.GetExplanationSupplementedByCodeReference(explanationsResourceProvider.GetString("Fnv"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Doc34_Table_J3_2_LRFD_15th_ed_)));
			}
			else if (ctx.ShearPlaneThread)
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} = " + S.ToStr(0.45) + "\\cdot F_{ub}", S.ToStr(ctx.Fnv, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("FnvCustomThread"));
			}
			else
			{
				fnvExplanation = FormulasBlock.GetNewExplanation("F_{nv} = " + S.ToStr(0.563) + "\\cdot F_{ub}", S.ToStr(ctx.Fnv, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("FnvCustomThread"));
			}
			string frvExplanation = FormulasBlock.GetNewExplanation("f_{rv} =", S.ToStr(ctx.Frv, ConverterType.None), S.StressUnitStr, explanationsResourceProvider.GetString("frv"));
			string phiExplanation = FormulasBlock.GetNewExplanation("\\phi =", S.ToStr(ctx.PhiTensileShearCombined, ConverterType.Ratio), null, explanationsResourceProvider.GetString("PhiCombo"));
			// The same nested-list pattern as the shear reduction factor: the F'_nt text, then its
			// formula, then the F_nt, F_nv, f_rv and φ lines inside it.
			string fntModExplanation = explanationsResourceProvider.GetString("FntMod") + FormulasBlock.UlWrapper(fntModFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fntExplanation + fnvExplanation + frvExplanation + phiExplanation)));
			// The printed value is ctx.TensileStressInInteraction, not a value worked out from the
			// nested formula.
			formulasBlock.AddNewExplanation("F'_{nt} =", S.ToStr(ctx.TensileStressInInteraction, ConverterType.None), S.StressUnitStr, fntModExplanation, addEnumerationCounter: true);
			formulasBlock.AddNewExplanation("A_b =", S.ToStr(ctx.ConnectorGrossArea, ConverterType.Area), S.AreaUnitStr, explanationsResourceProvider.GetString("AbGross"));
			if (ctx.FireDesign)
			{
				formulasBlock.AddNewExplanation("k_{b,\\theta} =", S.ToStr(ctx.kbTheta, ConverterType.Ratio), null, checkResultDetailsResourceProvider.GetString("kbTheta"));
			}
		}
		else
		{
			formulasBlock.NewHeader(explanationsResourceProvider.GetString("InterCheck"), S.CodeReferenceProvider.GetSteel(ReferenceSteel.Code_X));
			formulasBlock.NewPlainHtml(BoltFormulasAISC.GetInteractionTensionShearMessage(ctx.InteractionCheckOutcome, explanationsResourceProvider), true);
			formulasBlock.NewBlankLine();
		}
		// Runs after both branches, so the zero-interaction message block is closed in the same
		// way as the full check.
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}
}
