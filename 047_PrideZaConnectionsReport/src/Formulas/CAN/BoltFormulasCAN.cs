/*
 * Renders the Canadian bolt check results as HTML. GetFormulas casts the result to
 * BoltCheckResData and appends, in fixed order, an optional fire design note, then the tension,
 * shear, bearing, tension-shear interaction and tear-out blocks, then an optional detailing
 * message. Each private builder follows the same pattern: it picks a relation sign from its own
 * unity check, opens a FormulasBlock with a localized header and a steel clause reference, and
 * writes the main equation with the stored resistance and force. It then lists the symbols under a
 * "where" line. Warnings gathered by GetFailingInfo are inserted ahead of all formulas as the last
 * step.
 */
using CI.StructModel.Libraries.Material;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;

namespace PrideZa.Connections.Report.Formulas.CAN;

public class BoltFormulasCAN : FormulasGenerator
{
	private IExplanationsResourceProvider explanationsProvider;

	/// <summary>
	/// Supplies the bolts-in-bending warning text and is read only by GetFailingInfo.
	/// </summary>
	private IConnectionChecksResourceProvider connectionChecksProvider;

	public BoltFormulasCAN(IExplanationsResourceProvider explanationsResourceProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider)
	{
		explanationsProvider = explanationsResourceProvider;
		connectionChecksProvider = connectionChecksResourceProvider;
	}

	private string GetBoltTensileResistanceFormula(BoltCheckResData ctx)
	{
		// A passing check means UnityCheckTension <= 1.0 and shows T_r >= T_f; any other value,
		// including NaN, shows T_r < T_f. The shear, bearing and tear-out blocks follow the same
		// rule with their own unity checks.
		string HTMLRel = ((!(ctx.UnityCheckTension <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("TensionCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.Cl10dot4dot10));
		// The 0.75 coefficient appears only in the equation text. The printed resistance comes
		// from ctx.BoltTensionResistance, so editing this literal does not change the number
		// shown.
		formulasBlock.NewEquation("T_r =" + ToStr(0.75, withWhiteSpace: true) + "\\cdot \\phi_b \\cdot A_b \\cdot F_u =", ToStr(ctx.BoltTensionResistance), ForceUnitStr, HTMLRel, "T_f =", ToStr(ctx.BoltTensionForce), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("\\phi_b =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Percent), null, explanationsProvider.GetString("phiB"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.Length2), AreaUnitStr, explanationsProvider.GetString("AbGross"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("F_u =", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("Fub"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
	{
		string HTMLRel = ((!(ctx.UnityCheckShear <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("ShearCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.Cl10dot4dot6));
		// When the shear plane passes through the thread, r_st is put in front of the equation and
		// explained below with the value 0.7. Otherwise both are left out and the equation reads
		// V_r = 0.6·φ_b·A_b·F_u.
		string threadFactor = (ctx.ShearPlaneThread ? "r_{st} \\cdot" : string.Empty);
		formulasBlock.NewEquation("V_r = " + threadFactor + ToStr(0.6, withWhiteSpace: true) + "\\cdot \\phi_b \\cdot A_b \\cdot F_u =", ToStr(ctx.BoltShearResistance), ForceUnitStr, HTMLRel, "V_f =", ToStr(ctx.BoltShearForce), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		if (ctx.ShearPlaneThread)
		{
			formulasBlock.AddNewExplanation("r_{st} =", ToStr(0.7, withWhiteSpace: true), null, explanationsProvider.GetString("rSt"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		}
		formulasBlock.AddNewExplanation("\\phi_b =", ToStr(ctx.PhiBoltTensionShear, ConverterType.Percent), null, explanationsProvider.GetString("phiB"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("A_b =", ToStr(ctx.ConnectorGrossArea, ConverterType.Length2), AreaUnitStr, explanationsProvider.GetString("AbGross"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("F_u =", ToStr(ctx.ConnectorFu, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("Fub"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	private string GetBoltBearingResistanceFormula(BoltCheckResData ctx)
	{
		string HTMLRel = ((!(ctx.UnityCheckBearing <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("BearCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.Cl10dot4dot1));
		// The note names the plate that governs bearing. The thickness and ultimate strength
		// listed below are taken from that same plate, not from the bolt.
		formulasBlock.NewSimpleNote(CommonFormulas.GetNoteForDecisivePlateInBearing(ctx.BearingDecisivePlate.Name, explanationsProvider));
		// A slotted hole in the decisive plate prints 2.4 as the bearing coefficient, and any
		// other hole prints 3.0. This is display text only, and ctx.BoltBearingResistance carries
		// the computed value.
		string bearingFactor = (ctx.BearingDecisivePlate.IsHoleSlotted ? ToStr(2.4, withWhiteSpace: true) : ToStr(3.0, withWhiteSpace: true));
		formulasBlock.NewEquation("B_r = " + bearingFactor + "\\cdot \\phi_{br} \\cdot t \\cdot d \\cdot F_u =", ToStr(ctx.BoltBearingResistance), ForceUnitStr, HTMLRel, "V_f =", ToStr(ctx.BoltBearingForce), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("\\phi_{br} =", ToStr(ctx.PhiBearing, ConverterType.Percent), null, explanationsProvider.GetString("phiBr"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("t =", ToStr(ctx.BearingDecisivePlate.Thickness, default(ConverterType)), ThicknessUnitStr, explanationsProvider.GetString("t"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		// The bolt diameter is labelled with the thickness unit string, the same unit used for t.
		formulasBlock.AddNewExplanation("d =", ToStr(ctx.ConnectorDiameter, default(ConverterType)), ThicknessUnitStr, explanationsProvider.GetString("dBolt"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("F_u =", ToStr(ctx.BearingDecisivePlate.UltimateStrength, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("Fup_AM"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	private string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx)
	{
		// Here the stored value is the ratio sum itself, so the signs are reversed from the other
		// blocks: at most 1.0 shows "<= 1" and anything larger shows "> 1". For example, V_f/V_r =
		// 0.6 and T_f/T_r = 0.7 give 0.36 + 0.49 = 0.85, which is shown with "<=".
		string HTMLRel = ((!(ctx.InteractionTensionShear <= 1.0)) ? FormulasBlock.GetHTMLRel(">") : FormulasBlock.GetHTMLRel("<="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("InterCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.Cl10dot3dot3dot2));
		// The right-hand side has no label and no unit, only the constant 1.
		formulasBlock.NewEquation("\\left(\\frac{V_f}{V_r}\\right)^2 + \\left(\\frac{T_f}{T_r}\\right)^2 =", ToStr(ctx.InteractionTensionShear, ConverterType.Percent), null, HTMLRel, null, ToStr(1.0, withWhiteSpace: true));
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("V_f =", ToStr(ctx.BoltShearForce), ForceUnitStr, explanationsProvider.GetString("BoltShearForceFactored"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("V_r =", ToStr(ctx.BoltShearResistance), ForceUnitStr, explanationsProvider.GetString("BoltShearResFactored"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("T_f =", ToStr(ctx.BoltTensionForce), ForceUnitStr, explanationsProvider.GetString("Tf"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("T_r =", ToStr(ctx.BoltTensionResistance), ForceUnitStr, explanationsProvider.GetString("Tr"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	private string GetTearOutResistanceFormula(BoltCheckResData ctx)
	{
		string HTMLRel = ((!(ctx.UnityCheckTearOut <= 1.0)) ? FormulasBlock.GetHTMLRel("<") : FormulasBlock.GetHTMLRel(">="));
		FormulasBlock formulasBlock = new FormulasBlock(hasSeparateResults: true);
		formulasBlock.NewHeader(explanationsProvider.GetString("TearOutCheck"), base.CodeReferenceProvider.GetSteel(ReferenceSteel.Cl10dot4dot5));
		// If the yield strength of the plate's thinnest range classes it as high strength, the
		// strength term is F_y alone. Otherwise the mean (F_y + F_u)/2 is shown, for example 400
		// for F_y = 350 and F_u = 450, and only in that case is F_u explained below.
		bool isHighStrengthSteel = SteelProperties.IsHighStrengthSteelExclusive(ctx.TearOutDecisivePlate.YieldStrengthOfThinnestRange);
		string strengthTerm = (isHighStrengthSteel ? "F_y" : "\\frac{F_y + F_u}{2}");
		formulasBlock.NewEquation("T_r = \\phi_u \\cdot" + ToStr(0.6, withWhiteSpace: true) + "\\cdot A_{gv} \\cdot" + strengthTerm + "=", ToStr(ctx.TearOutResistance), ForceUnitStr, HTMLRel, "V_f =", ToStr(ctx.TearOutForce), ForceUnitStr);
		formulasBlock.NewPlainHtml(explanationsProvider.GetString("Where"));
		formulasBlock.AddNewExplanation("\\phi_u =", ToStr(ctx.PhiU, ConverterType.Percent), null, explanationsProvider.GetString("phiU"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		// A_{gv} is explained through a nested list: a localized heading, then the sub-formula
		// 2·l·t with its own "where" items for l and t. This is wrapped in ul and li elements and
		// passed as the explanation text of the A_{gv} row.
		string agvFormula = FormulasBlock.GetNewFormula("A_{gv} = 2 \\cdot l \\cdot t", explanationsProvider.GetStringLower("Where"));
		string lExplanation = FormulasBlock.GetNewExplanation("l =", ToStr(ctx.TearOutDistance, ConverterType.Length), LengthUnitStr, explanationsProvider.GetString("HoleD"), null);
		string tExplanation = FormulasBlock.GetNewExplanation("t =", ToStr(ctx.TearOutDecisivePlate.Thickness, default(ConverterType)), ThicknessUnitStr, explanationsProvider.GetString("t"), null);
		string header = explanationsProvider.GetString("AgvHeader") + FormulasBlock.UlWrapper(agvFormula + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(lExplanation + tExplanation)));
		// In this file allUnitsUnknowSpace is true only for this row, whose explanation text is
		// the nested HTML built above.
		formulasBlock.AddNewExplanation("A_{gv} =", ToStr(ctx.ShearAreaTearOut, ConverterType.Length2), AreaUnitStr, header, allUnitsUnknowSpace: true, withWhiteSpace: true, hasSeparateSymbol: false);
		formulasBlock.AddNewExplanation("F_y =", ToStr(ctx.TearOutDecisivePlate.YieldStrength, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("Fyp"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		if (!isHighStrengthSteel)
		{
			formulasBlock.AddNewExplanation("F_u =", ToStr(ctx.TearOutDecisivePlate.UltimateStrength, ConverterType.Stress), StressUnitStr, explanationsProvider.GetString("Fup_AM"), allUnitsUnknowSpace: false, withWhiteSpace: true, hasSeparateSymbol: false);
		}
		formulasBlock.GetExplanations();
		formulasBlock.NewBlankLine();
		return formulasBlock.GetFormulasBlock();
	}

	public override string GetFormulas(IBaseCheckResData results)
	{
		// Any other result type is rejected with an ArgumentException that names the results
		// parameter.
		if (!(results is BoltCheckResData))
		{
			throw new ArgumentException("Expected BoltCheckResData", "results");
		}
		BoltCheckResData ctx = (BoltCheckResData)results;
		TexGenerator texGenerator = new TexGenerator();
		// When fire design applies, its note is placed before every check block.
		if (ctx.FireDesign)
		{
			texGenerator.AddCalculationDescription(CommonFormulas.GetFireDesignNoteForBolts(ctx, this, explanationsProvider));
		}
		texGenerator.AddCalculationDescription(GetBoltTensileResistanceFormula(ctx));
		texGenerator.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));
		texGenerator.AddCalculationDescription(GetBoltBearingResistanceFormula(ctx));
		texGenerator.AddCalculationDescription(GetInteractionTensionShearResistanceFormula(ctx));
		texGenerator.AddCalculationDescription(GetTearOutResistanceFormula(ctx));
		// The detailing message is added only when detailing is not OK and the bolt detailing
		// checks exist. A null DetailingChecksBolt therefore suppresses the message even when
		// detailing fails.
		if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt != null)
		{
			texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsProvider));
		}
		// This runs after every block has been added, so the warnings are placed ahead of them.
		// The list it receives is empty unless the bolt is in bending.
		FormulasGenerator.InsertFailingInfoBeforeFormulas(GetFailingInfo(ctx), texGenerator);
		return texGenerator.GetHtmlContent();
	}

	/// <summary>
	/// Collects the warnings shown above the formulas. The only one gathered is the bolt-in-bending
	/// warning, added when IsBoltInBending is set.
	/// </summary>
	private List<string> GetFailingInfo(BoltCheckResData ctx)
	{
		List<string> list = new List<string>();
		if (ctx.IsBoltInBending)
		{
			list.Add(CommonFormulas.GetWarningForBoltsInBending(connectionChecksProvider));
		}
		return list;
	}
}
