/*
 * Turns one pin check result into the HTML calculation section of a connection report. GetFormulas
 * is the only entry point: it checks the result type, then picks either the normal or the fire
 * design set of blocks, asks each private builder for one formulas block and appends them in a
 * fixed order to a TexGenerator, adding a detailing message at the end when the detailing status
 * fails. Each builder only prints values already held in the result data. The only arithmetic done
 * here rebuilds the normal and fire parts of a resistance for the fire report from the decisive
 * resistance. The two injected resource providers supply every label and description.
 */
namespace PrideZa.Connections.Report.Formulas.EN
{
	using System;
	using System.Text;

    using PrideZa.ConnectionBasicTypes;
    using PrideZa.ReportTools;
    using PrideZa.SteelCommon.Translations.Providers;
    using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
    using PrideZa.Connections.PresentationLogic.Formulas;
    using PrideZa.Connections.Report.FormulaHelpers;

    /// <summary>
    /// Report formula generator for pin checks, supplying the GetFormulas override of the
    /// FormulasGenerator base. The instance holds only the two resource providers and keeps no
    /// per-call state, and every builder reads all other values from the result passed in.
    /// </summary>
    public class PinFormulasEN : FormulasGenerator
    {
        /// <summary>
        /// Source of the general label texts, such as the Where line and the descriptions of pin
        /// area, diameter, forces and strengths.
        /// </summary>
        private IExplanationsResourceProvider explanationsResourceProvider;
        /// <summary>
        /// Source of the check-specific texts: block headers such as ShearCheck or UtilBending, and
        /// the safety factor and resistance descriptions.
        /// </summary>
        private ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider;

        /// <summary>
        /// Both providers are stored as given and read by every builder, so they must be usable
        /// before GetFormulas is first called.
        /// </summary>
        public PinFormulasEN(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider)
        {
            this.explanationsResourceProvider = explanationsResourceProvider;
            this.checkResultDetailsResourceProvider = checkResultDetailsResourceProvider;
        }

        /// <summary>
        /// Builds the normal design shear block: a header with the EN 1993-1-8 reference, one line
        /// comparing resistance with force, and the legend of the symbols used. The resistance
        /// printed is ctx.PinShearResistance from the result; the 0.6 in the formula text is only
        /// displayed, so editing it changes the printed formula but not the number.
        /// </summary>
        private string GetPinShearResistanceFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            // Equality counts as passing: with a resistance of 120 kN and a force of 120 kN the
            // line reads >=, and any force above the resistance flips it to <. Every resistance
            // check in this class picks its relation this way before any output is written.
            string lessMoreRelation = ctx.PinShearResistance >= ctx.PinShearForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            // A fresh block per check keeps each check's header, equation and legend separate; the
            // block is turned into a string at the end and handed to the TexGenerator by
            // GetFormulas.
            FormulasBlock formulasBlock = new FormulasBlock(true);
            // CodeReferenceProvider.GetSteel turns the ReferenceSteel value into the citation
            // shown beside the header; all normal resistance checks here cite the same EN 1993-1-8
            // entry.
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("ShearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_03));
            // NewEquation takes the left label, value and unit, the relation, then the right
            // label, value and unit in that order; each value passes through ToStr with the Force
            // converter type and is labelled with ForceUnitStr.
            formulasBlock.NewEquation(
                "F_{v,Rd} = \\frac{" + ToStr(0.6, true) + " A f_{up}}{\\gamma_{M2}} = ", ToStr(ctx.PinShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, lessMoreRelation,
            "F_{v,Ed} = ", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

            // Every legend follows the same sequence: the Where text, a blank line, one
            // AddNewExplanation per symbol, then GetExplanations and a closing blank line before
            // the block is read out.
            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // The area uses the Length2 converter with AreaUnitStr, so it appears in squared
            // length units rather than as a plain number.
            formulasBlock.AddNewExplanation("A = ", ToStr(ctx.PinCrossSectionalArea, SyneLin.Connections.Data.ConverterType.Length2), AreaUnitStr, explanationsResourceProvider.GetString("PinCrossSectionalArea"));
            formulasBlock.AddNewExplanation("f_{up} = ", ToStr(ctx.PinUltimateTensileStrength, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinUltimateTensileStrength"));
            // Partial factors are dimensionless, so they use ConverterType.None and pass no unit;
            // the description is given by name to skip the unit parameter.
            formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.GammaM2, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            // Called after the last symbol entry in every builder, so any new AddNewExplanation
            // call must be placed above it.
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design version of the shear block. The headline value ctx.PinShearResistance is
        /// presented as the lower of the normal resistance F_{v,Rd} and the elevated-temperature
        /// resistance F_{v,t,Rd}, and the legend rebuilds both parts from that one value so the
        /// reader can see which governs. The header cites the EN 1993-1-2 reference instead of EN
        /// 1993-1-8.
        /// </summary>
        private string GetPinShearResistanceFireFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            // The pass or fail relation compares the decisive resistance, not either rebuilt part,
            // with the shear force.
            string lessMoreRelation = ctx.PinShearResistance >= ctx.PinShearForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("ShearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_2_2005_05_008));
            formulasBlock.NewEquation(
                "\\mathrm{min \\{F_{v,Rd}, F_{v,t,Rd}\\}} = ", ToStr(ctx.PinShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, lessMoreRelation,
            "F_{v,Ed} = ", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

            // Both parts are derived from the same decisive resistance and the same shear adapting
            // factor, which is built from kbTheta, γM2 and γM,fi as in the printed F_{v,t,Rd}
            // expression. Per that expression, kbTheta 0.5, γM2 1.25 and γM,fi 1.0 make the fire
            // value F_{v,Rd} times 0.625.
            double resistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                        ctx.PinShearResistance,
                                        GetAdaptingFactorForFireShear(ctx));

            // Receives the same two inputs as the call above, so the two printed parts stay tied
            // to one decisive value.
            double resistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                        ctx.PinShearResistance,
                                        GetAdaptingFactorForFireShear(ctx));

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // The rebuilt normal resistance is listed first with its own inputs, then the fire
            // resistance with kbTheta and γM,fi, following the order of terms in the headline min
            // expression.
            formulasBlock.AddNewExplanation("F_{v,Rd} = \\frac{" + ToStr(0.6, true) + " A f_{up}}{\\gamma_{M2}} = ", ToStr(resistanceEPS, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("ShearResistance"));
            formulasBlock.AddNewExplanation("A = ", ToStr(ctx.PinCrossSectionalArea, SyneLin.Connections.Data.ConverterType.Length2), AreaUnitStr, explanationsResourceProvider.GetString("PinCrossSectionalArea"));
            formulasBlock.AddNewExplanation("f_{up} = ", ToStr(ctx.PinUltimateTensileStrength, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinUltimateTensileStrength"));
            formulasBlock.AddNewExplanation("\\gamma_{M2} = ", ToStr(ctx.GammaM2, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            // The γM2 in this expression is the same factor passed to
            // GetAdaptingFactorForFireShear; the bearing and bending fire blocks use γM0 in its
            // place.
            formulasBlock.AddNewExplanation("F_{v,t,Rd} = F_{v,Rd} \\space k_{b, \\theta} \\frac{ \\gamma_{M2}}{ \\gamma_{M,fi}} = ", ToStr(resistanceFire, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, descriptions: checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
            formulasBlock.AddNewExplanation("k_{b, \\theta} = ", ToStr(ctx.FactorKbTheta, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("kbTheta"));
            formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Normal design bearing block. It always shows the ultimate bearing line, and for a
        /// replaceable pin it adds a serviceability bearing line and the γM6,ser legend entry. t,
        /// f_y and the force are the bearing-check fields of the result, separate from the
        /// contact-bearing fields used in GetPinContactBearingFormulas.
        /// </summary>
        private string GetPinBearingResistanceFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            // Compared against PinBearingForceForBearing, the same force that also feeds the
            // serviceability line below.
            string lessMoreRelation = ctx.PinBearingResistance >= ctx.PinBearingForceForBearing ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");


            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("BearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_03));
            formulasBlock.NewEquation(
                "F_{b,Rd} = \\frac{" + ToStr(1.5, true) + " t d f_{y}}{\\gamma_{M0}} = ", ToStr(ctx.PinBearingResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, lessMoreRelation,
            "F_{b,Ed} = ", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

            // The replaceable-pin check is a second equation under the same header with its own
            // relation, so the two lines can disagree: a serviceability resistance of 80 kN
            // against a force of 90 kN shows < here even when the ultimate line shows >=.
            if (ctx.IsPinReplaceable)
            {
                string lessMoreRelationForReplaceablePin = ctx.PinReplaceableBearingResistance >= ctx.PinBearingForceForBearing ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
                formulasBlock.NewEquation(
                    "F_{b,Rd,ser} = \\frac{" + ToStr(0.6, true) + " t d f_{y}}{\\gamma_{M6,ser}} = ", ToStr(ctx.PinReplaceableBearingResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, lessMoreRelationForReplaceablePin,
                "F_{b,Ed,ser} = ", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);
            }

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // t and d are lengths but are labelled with ThicknessUnitStr, the unit string used for
            // every length in this class.
            formulasBlock.AddNewExplanation("t = ", ToStr(ctx.ConnectedPartThicknessForBearing, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("ConnectedPartThickness"));
            formulasBlock.AddNewExplanation("d = ", ToStr(ctx.PinDiameter, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("PinDiameter"));
            // Shown as read from ctx.DecisiveYieldStrengthForBearing; no choice between materials
            // is made in this method.
            formulasBlock.AddNewExplanation("f_{y} = ", ToStr(ctx.DecisiveYieldStrengthForBearing, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("DecisiveYieldStrengthForBearing"));
            formulasBlock.AddNewExplanation("\\gamma_{M0} = ", ToStr(ctx.GammaM0, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            // Keeps the legend in step with the equations: γM6,ser is listed only when the
            // serviceability line above was written. Both partial factors share the SafetyFactor
            // description.
            if (ctx.IsPinReplaceable)
            {
                formulasBlock.AddNewExplanation("\\gamma_{M6,ser} = ", ToStr(ctx.GammaM6ser, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            }

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design bearing block, built like the fire shear block but with bearing symbols, the
        /// γM0-based bearing adapting factor and the EN 1993-1-2 reference. No serviceability line
        /// is written here, even for a replaceable pin.
        /// </summary>
        private string GetPinBearingResistanceFireFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.PinBearingResistance >= ctx.PinBearingForceForBearing ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("BearCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_2_2005_05_008));
            // The headline compares the lower of F_{b,Rd} and F_{b,t,Rd}, shown as
            // ctx.PinBearingResistance, with the bearing force.
            formulasBlock.NewEquation(
                "\\mathrm{min \\{F_{b,Rd}, F_{b,t,Rd}\\}} = ", ToStr(ctx.PinBearingResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, lessMoreRelation,
            "F_{b,Ed} = ", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr);

            // Rebuilds F_{b,Rd} and F_{b,t,Rd} from the decisive bearing resistance with the
            // γM0-based factor, matching the k_{b,θ} γM0/γM,fi term printed below.
            double resistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                        ctx.PinBearingResistance,
                                        GetAdaptingFactorForFireBearing(ctx));

            double resistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                        ctx.PinBearingResistance,
                                        GetAdaptingFactorForFireBearing(ctx));

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // The F_{b,Rd} label keeps the full normal-design formula so the fire report still
            // shows how the base resistance is formed, while its value is the rebuilt one rather
            // than ctx.PinBearingResistance.
            formulasBlock.AddNewExplanation("F_{b,Rd} = \\frac{" + ToStr(1.5, true) + " t d f_{y}}{\\gamma_{M0}} = ", ToStr(resistanceEPS, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("BearResistance"));
            formulasBlock.AddNewExplanation("t = ", ToStr(ctx.ConnectedPartThicknessForBearing, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("ConnectedPartThickness"));
            formulasBlock.AddNewExplanation("d = ", ToStr(ctx.PinDiameter, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("PinDiameter"));
            formulasBlock.AddNewExplanation("f_{y} = ", ToStr(ctx.DecisiveYieldStrengthForBearing, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("DecisiveYieldStrengthForBearing"));
            formulasBlock.AddNewExplanation("\\gamma_{M0} = ", ToStr(ctx.GammaM0, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            formulasBlock.AddNewExplanation("F_{b,t,Rd} = F_{b,Rd} \\space k_{b, \\theta} \\frac{ \\gamma_{M0}}{ \\gamma_{M,fi}} = ", ToStr(resistanceFire, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("BearResistanceFire"));
            formulasBlock.AddNewExplanation("k_{b, \\theta} = ", ToStr(ctx.FactorKbTheta, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("kbTheta"));
            formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Normal design bending block for the pin, comparing M_{Rd} with M_{Ed}; for a replaceable
        /// pin a serviceability line with 0.8 and γM6,ser follows. All resistances and moments come
        /// from the result data and use the Moment converter with MomentUnitStr.
        /// </summary>
        private string GetPinBendingResistanceFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.PinBendingResistance >= ctx.PinBendingForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("BendingResistanceCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_03));
            formulasBlock.NewEquation(
                "M_{Rd} = \\frac{" + ToStr(1.5, true) + " W_{el} f_{yp}}{\\gamma_{M0}} = ", ToStr(ctx.PinBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, lessMoreRelation,
            "M_{Ed} = ", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr);

            // Only the equation is conditional here; the matching γM6,ser legend entry is added by
            // the second IsPinReplaceable test below, so both tests must change together.
            if (ctx.IsPinReplaceable)
            {
                string lessMoreRelationForReplaceablePin = ctx.PinReplaceableBendingResistance >= ctx.PinBendingForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

                formulasBlock.NewEquation(
                    "M_{Rd,ser} = \\frac{" + ToStr(0.8, true) + " W_{el} f_{yp}}{\\gamma_{M6,ser}} = ", ToStr(ctx.PinReplaceableBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, lessMoreRelationForReplaceablePin,
                    "M_{Ed,ser} = ", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr);
            }

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // The section modulus uses the Length3 converter and Length3UnitStr so it appears in
            // cubic length units.
            formulasBlock.AddNewExplanation("W_{el} = ", ToStr(ctx.PinSectionModulus, SyneLin.Connections.Data.ConverterType.Length3), Length3UnitStr, explanationsResourceProvider.GetString("PinSectionModulus"));
            formulasBlock.AddNewExplanation("f_{yp} = ", ToStr(ctx.PinYieldStrength, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinYieldStrength"));
            formulasBlock.AddNewExplanation("\\gamma_{M0} = ", ToStr(ctx.GammaM0, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));

            if (ctx.IsPinReplaceable)
            {
                formulasBlock.AddNewExplanation("\\gamma_{M6,ser} = ", ToStr(ctx.GammaM6ser, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            }

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design bending block: the headline value is the lower of M_{Rd} and M_{t,Rd}, and
        /// the legend rebuilds both from ctx.PinBendingResistance with the bending adapting factor,
        /// which uses γM0 like the bearing factor.
        /// </summary>
        private string GetPinBendingResistanceFireFormula(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.PinBendingResistance >= ctx.PinBendingForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("BendingResistanceCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_2_2005_05_008));
            formulasBlock.NewEquation(
                "\\mathrm{min \\{M_{Rd}, M_{t,Rd}\\}} = ", ToStr(ctx.PinBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, lessMoreRelation,
            "M_{Ed} = ", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr);

            double resistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                        ctx.PinBendingResistance,
                                        GetAdaptingFactorForFireBending(ctx));

            double resistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                        ctx.PinBendingResistance,
                                        GetAdaptingFactorForFireBending(ctx));

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            formulasBlock.AddNewExplanation("M_{Rd} = \\frac{" + ToStr(1.5, true) + " W_{el} f_{yp}}{\\gamma_{M0}} = ", ToStr(resistanceEPS, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistance"));
            formulasBlock.AddNewExplanation("W_{el} = ", ToStr(ctx.PinSectionModulus, SyneLin.Connections.Data.ConverterType.Length3), Length3UnitStr, explanationsResourceProvider.GetString("PinSectionModulus"));
            formulasBlock.AddNewExplanation("f_{yp} = ", ToStr(ctx.PinYieldStrength, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinYieldStrength"));
            formulasBlock.AddNewExplanation("\\gamma_{M0} = ", ToStr(ctx.GammaM0, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            // Printed with the BendingResistanceFire description; the value is the rebuilt fire
            // moment, not a field of the result.
            formulasBlock.AddNewExplanation("M_{t,Rd} = M_{Rd} \\space k_{b, \\theta} \\frac{ \\gamma_{M0}}{ \\gamma_{M,fi}} = ", ToStr(resistanceFire, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistanceFire"));
            formulasBlock.AddNewExplanation("k_{b, \\theta} = ", ToStr(ctx.FactorKbTheta, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("kbTheta"));
            formulasBlock.AddNewExplanation("\\gamma_{M,fi} = ", ToStr(ctx.GammaMfi, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactorFire"));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Contact bearing stress block, written only for replaceable pins in normal design. Three
        /// equations share one header: the comparison of the resistance stress with the contact
        /// stress, then how each side is formed. Every input comes from the contact-bearing fields
        /// of the result, which may differ from the bearing-check ones, and the header cites its
        /// own EN 1993-1-8 section reference.
        /// </summary>
        private string GetPinContactBearingFormulas(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            // Both sides are stresses here, and equality again counts as passing: 500 MPa against
            // 500 MPa reads >=.
            string lessMoreRelation = ctx.ContactBearingResistance >= ctx.ContactBearingStress ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");

            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("ContactBearingStressCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_27_Sec_14));
            formulasBlock.NewEquation(
                "f_{h,Rd} = ", ToStr(ctx.ContactBearingResistance, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, lessMoreRelation,
                "\\sigma_{h,Ed} = ", ToStr(ctx.ContactBearingStress, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr);

            // Repeats ContactBearingResistance with its formula; this line has no relation or
            // right side, so only the left label, value and unit are passed.
            formulasBlock.NewEquation(
                "f_{h,Rd} = \\frac{" + ToStr(2.5, true) + "f_{y}}{\\gamma_{M6,ser}} = ", ToStr(ctx.ContactBearingResistance, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr);

            // The 0.591 coefficient is formatted with false as the second ToStr argument, unlike
            // the other constants in this class, which pass true.
            formulasBlock.NewEquation(
                "\\sigma_{h,Ed} = " + ToStr(0.591, false) + "\\sqrt{\\frac{E F_{Ed,ser} (d_{0} - d)}{d^2 t}} = ", ToStr(ctx.ContactBearingStress, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // E is shown with the Stress converter and StressUnitStr, since a modulus of
            // elasticity has stress units.
            formulasBlock.AddNewExplanation("E = ", ToStr(ctx.ModulusOfElasticityForContactBearing, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("ModulusOfElasticity"));
            // F_{Ed,ser} uses PinBearingForceForContactBearing, not the bearing-check force shown
            // in the other blocks.
            formulasBlock.AddNewExplanation("F_{Ed,ser} =", ToStr(ctx.PinBearingForceForContactBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingForce"));
            formulasBlock.AddNewExplanation("d_{0} = ", ToStr(ctx.PinHoleDiameter, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("PinHoleDiameter"));
            formulasBlock.AddNewExplanation("d = ", ToStr(ctx.PinDiameter, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("PinDiameter"));
            formulasBlock.AddNewExplanation("t = ", ToStr(ctx.ConnectedPartThicknessForContactBearing, SyneLin.Connections.Data.ConverterType.Length), ThicknessUnitStr, explanationsResourceProvider.GetString("ConnectedPartThickness"));
            formulasBlock.AddNewExplanation("f_{y} = ", ToStr(ctx.YieldStrengthForContactBearing, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("DesignYieldStrength"));
            formulasBlock.AddNewExplanation("\\gamma_{M6,ser} = ", ToStr(ctx.GammaM6ser, SyneLin.Connections.Data.ConverterType.None), descriptions: checkResultDetailsResourceProvider.GetString("SafetyFactor"));
            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Normal design shear utilisation block. The value printed is ctx.MaxUnityCheckShear read
        /// from the result, not computed here; this method only chooses which ratios the formula
        /// text names and lists their inputs. With a replaceable pin the max covers four ratios,
        /// including the serviceability bearing and contact bearing ones; otherwise only shear and
        /// bearing.
        /// </summary>
        private string GetMaxUnityCheckShear(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            // Unity checks pass up to and including 1: a value of 1.00 reads <= and 1.01 reads >.
            string lessMoreRelation = ctx.MaxUnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("UtilShear"));

            // The two texts must stay in step with the legend entries added under the
            // IsPinReplaceable test below.
            string equationFormula = ctx.IsPinReplaceable ? "\\max( \\frac{F_{v,Ed}}{F_{v,Rd}} ; \\frac{F_{b,Ed}}{F_{b,Rd}} ; \\frac{F_{b,Ed,ser}}{F_{b,Rd,ser}} ; \\frac{\\sigma_{h,Ed}}{f_{h,Rd}}) = " : "\\max( \\frac{F_{v,Ed}}{F_{v,Rd}} ; \\frac{F_{b,Ed}}{F_{b,Rd}} ) = ";

            // Utilisation is unitless, so the unit slots and the right label are null, and the
            // right value is the limit 1.0.
            formulasBlock.NewEquation(
                equationFormula, ToStr(ctx.MaxUnityCheckShear, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearForce"));
            formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(ctx.PinShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearResistance"));
            formulasBlock.AddNewExplanation("F_{b,Ed} =", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingForce"));
            formulasBlock.AddNewExplanation("F_{b,Rd} =", ToStr(ctx.PinBearingResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingResistance"));
            if (ctx.IsPinReplaceable)
            {
                // The serviceability force entry shows the same PinBearingForceForBearing value as
                // F_{b,Ed} above, and shares the PinBearingForce and PinBearingResistance
                // descriptions with the ultimate entries.
                formulasBlock.AddNewExplanation("F_{b,Ed,ser} =", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingForce"));
                formulasBlock.AddNewExplanation("F_{b,Rd,ser} =", ToStr(ctx.PinReplaceableBearingResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingResistance"));
                // Contact stresses are listed with the Stress converter because they enter the max
                // as a ratio of stresses.
                formulasBlock.AddNewExplanation("\\sigma_{h,Ed} =", ToStr(ctx.ContactBearingStress, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinContactBearingStress"));
                formulasBlock.AddNewExplanation("f_{h,Rd} =", ToStr(ctx.ContactBearingResistance, SyneLin.Connections.Data.ConverterType.Stress), StressUnitStr, explanationsResourceProvider.GetString("PinContactBearingResistance"));
            }

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design shear utilisation block. The formula always names the shear and bearing
        /// ratios, each over the lower of the normal and fire resistance, with no replaceable-pin
        /// variant. The printed value is still ctx.MaxUnityCheckShear, and the legend shows the
        /// four rebuilt resistances next to the two forces.
        /// </summary>
        private string GetMaxUnityCheckShearFire(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.MaxUnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("UtilShear"));

            string equationFormula = "\\max( \\frac{F_{v,Ed}}{\\min(F_{v,Rd};\\space F_{v,t,Rd})} ; \\frac{F_{b,Ed}}{\\min(F_{b,Rd};\\space F_{b,t,Rd})} ) = ";

            // Same unitless layout as the normal utilisation line, with nulls for units and labels
            // and 1.0 as the limit.
            formulasBlock.NewEquation(
                equationFormula, ToStr(ctx.MaxUnityCheckShear, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();

            // Four helper calls rebuild the normal and fire parts of both resistances; shear uses
            // the γM2 factor and bearing the γM0 factor, the same pairing as the single-check fire
            // blocks, so the numbers here match those printed there.
            double shearResistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                            ctx.PinShearResistance,
                                            GetAdaptingFactorForFireShear(ctx));

            double shearResistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                            ctx.PinShearResistance,
                                            GetAdaptingFactorForFireShear(ctx));

            double bearResistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                            ctx.PinBearingResistance,
                                            GetAdaptingFactorForFireBearing(ctx));

            double bearResistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                            ctx.PinBearingResistance,
                                            GetAdaptingFactorForFireBearing(ctx));

            // Legend order follows the formula: shear force and its two resistances, then bearing
            // force and its two resistances.
            formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearForce"));
            formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(shearResistanceEPS, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("ShearResistance"));
            formulasBlock.AddNewExplanation("F_{v,t,Rd} =", ToStr(shearResistanceFire, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
            formulasBlock.AddNewExplanation("F_{b,Ed} =", ToStr(ctx.PinBearingForceForBearing, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinBearingForce"));
            formulasBlock.AddNewExplanation("F_{b,Rd} =", ToStr(bearResistanceEPS, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("BearResistance"));
            formulasBlock.AddNewExplanation("F_{b,t,Rd} =", ToStr(bearResistanceFire, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("BearResistanceFire"));

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Normal design bending utilisation block, printing ctx.UnityCheckPinBendingDecisive
        /// against 1.0. For a replaceable pin the formula names the max of the ultimate and
        /// serviceability moment ratios; otherwise it names the single M_{Ed}/M_{Rd} ratio.
        /// </summary>
        private string GetMaxUnityCheckBending(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.UnityCheckPinBendingDecisive <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("UtilBending"));

            string equationFormula = ctx.IsPinReplaceable ? "\\max( \\frac{M_{Ed}}{M_{Rd}} ; \\frac{M_{Ed,ser}}{M_{Rd,ser}} ) = " : "\\frac{M_{Ed}}{M_{Rd}} = ";

            // The interpolated string only repeats equationFormula and adds no text.
            formulasBlock.NewEquation(
                $"{equationFormula}", ToStr(ctx.UnityCheckPinBendingDecisive, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingForce"));
            formulasBlock.AddNewExplanation("M_{Rd} =", ToStr(ctx.PinBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingResistance"));
            // M_{Ed,ser} shows the same PinBendingForce value as M_{Ed}; only the resistance
            // differs between the two ratios.
            if (ctx.IsPinReplaceable)
            {
                formulasBlock.AddNewExplanation("M_{Ed,ser} =", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingForce"));
                formulasBlock.AddNewExplanation("M_{Rd,ser} =", ToStr(ctx.PinReplaceableBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingResistance"));
            }

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design bending utilisation block: one ratio of M_{Ed} to the lower of M_{Rd} and
        /// M_{t,Rd}, with both parts rebuilt from ctx.PinBendingResistance by the bending factor,
        /// whatever IsPinReplaceable says.
        /// </summary>
        private string GetMaxUnityCheckBendingFire(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.UnityCheckPinBendingDecisive <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("UtilBending"));

            string equationFormula = "\\frac{M_{Ed}}{\\min(M_{Rd};\\space M_{t,Rd})} = ";

            formulasBlock.NewEquation(
                $"{equationFormula}", ToStr(ctx.UnityCheckPinBendingDecisive, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();

            double resistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                            ctx.PinBendingResistance,
                                            GetAdaptingFactorForFireBending(ctx));

            double resistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                            ctx.PinBendingResistance,
                                            GetAdaptingFactorForFireBending(ctx));

            formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingForce"));
            formulasBlock.AddNewExplanation("M_{Rd} =", ToStr(resistanceEPS, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistance"));
            formulasBlock.AddNewExplanation("M_{t,Rd} =", ToStr(resistanceFire, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistanceFire"));

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Normal design combined check: the sum of the squared bending and shear ratios, printed
        /// as ctx.UnityCheckPinCombinedShearAndBending against 1.0. As a reading of the formula,
        /// ratios of 0.6 for bending and 0.7 for shear give 0.36 + 0.49 = 0.85, which reads &lt;=;
        /// the number itself is taken from the result.
        /// </summary>
        private string GetUnityCheckCombinedShearAndBending(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.UnityCheckPinCombinedShearAndBending <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("CombinedShearAndBendingCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_03));

            formulasBlock.NewEquation(
                "(\\frac{M_{Ed}}{M_{Rd}})^2 + (\\frac{F_{v,Ed}}{F_{v,Rd}})^2 = ", ToStr(ctx.UnityCheckPinCombinedShearAndBending, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();
            // The legend lists the shear pair before the bending pair, the reverse of the
            // formula's term order.
            formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearForce"));
            formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(ctx.PinShearResistance, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearResistance"));
            formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingForce"));
            formulasBlock.AddNewExplanation("M_{Rd} =", ToStr(ctx.PinBendingResistance, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingResistance"));

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Fire design combined check with each ratio taken over the lower of its normal and fire
        /// resistance. The value printed is the same result field as in normal design; only the
        /// formula text and the legend differ.
        /// </summary>
        private string GetUnityCheckCombinedShearAndBendingFire(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            string lessMoreRelation = ctx.UnityCheckPinCombinedShearAndBending <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
            FormulasBlock formulasBlock = new FormulasBlock(true);
            // Unlike the single fire checks, this header keeps the EN 1993-1-8 reference used by
            // the normal combined block.
            formulasBlock.NewHeader(checkResultDetailsResourceProvider.GetString("CombinedShearAndBendingCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_03));

            formulasBlock.NewEquation(
                "(\\frac{M_{Ed}}{\\min(M_{Rd};\\space M_{t,Rd})})^2 + (\\frac{F_{v,Ed}}{\\min(F_{v,Rd};\\space F_{v,t,Rd})})^2 = ", ToStr(ctx.UnityCheckPinCombinedShearAndBending, SyneLin.Connections.Data.ConverterType.None), null, lessMoreRelation, null, ToStr(1.0, true), null);

            formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Where"));
            formulasBlock.NewBlankLine();

            // Shear parts use the γM2 factor and bending parts the γM0 factor, so these values
            // equal those printed in the fire shear and fire bending blocks.
            double shearResistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                            ctx.PinShearResistance,
                                            GetAdaptingFactorForFireShear(ctx));

            double shearResistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                            ctx.PinShearResistance,
                                            GetAdaptingFactorForFireShear(ctx));

            double bendingResistanceEPS = FireDesignFormulaHelper.GetResistanceForEPS(
                                            ctx.PinBendingResistance,
                                            GetAdaptingFactorForFireBending(ctx));

            double bendingResistanceFire = FireDesignFormulaHelper.GetResistanceForFire(
                                            ctx.PinBendingResistance,
                                            GetAdaptingFactorForFireBending(ctx));

            formulasBlock.AddNewExplanation("F_{v,Ed} =", ToStr(ctx.PinShearForce, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, explanationsResourceProvider.GetString("PinShearForce"));
            formulasBlock.AddNewExplanation("F_{v,Rd} =", ToStr(shearResistanceEPS, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("ShearResistance"));
            formulasBlock.AddNewExplanation("F_{v,t,Rd} =", ToStr(shearResistanceFire, SyneLin.Connections.Data.ConverterType.Force), ForceUnitStr, checkResultDetailsResourceProvider.GetString("ShearResistanceFire"));
            formulasBlock.AddNewExplanation("M_{Ed} =", ToStr(ctx.PinBendingForce, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, explanationsResourceProvider.GetString("PinBendingForce"));
            formulasBlock.AddNewExplanation("M_{Rd} =", ToStr(bendingResistanceEPS, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistance"));
            formulasBlock.AddNewExplanation("M_{t,Rd} =", ToStr(bendingResistanceFire, SyneLin.Connections.Data.ConverterType.Moment), MomentUnitStr, checkResultDetailsResourceProvider.GetString("BendingResistanceFire"));

            formulasBlock.GetExplanations();
            formulasBlock.NewBlankLine();

            return formulasBlock.GetFormulasBlock();
        }

        /// <summary>
        /// Entry point for one check result. It rejects anything that is not PinCheckResData, then
        /// appends one block per check in a fixed order, so the report always reads shear, bearing,
        /// bending, then the utilisations; a failing detailing status adds a final message block.
        /// </summary>
        public override string GetFormulas(IBaseCheckResData results)
        {
            // The pattern test both checks the type and binds pinResults; a null result also fails
            // the test and gets the same ArgumentException.
            if (results is not global::ConModeler.ConnectionPlugIn.PinCheckResData pinResults)
            {
                throw new ArgumentException("Expected PinCheckResData", nameof(results));
            }

            // One generator gathers all blocks of this call, and its HTML is read out once at the
            // end.
            TexGenerator texGenerator = new TexGenerator();

            // The fire branch has no contact bearing block and uses the fire variants throughout;
            // the two branches never mix.
            if (pinResults.IsFireDesign)
            {
                texGenerator.AddCalculationDescription(GetPinShearResistanceFireFormula(pinResults));
                texGenerator.AddCalculationDescription(GetPinBearingResistanceFireFormula(pinResults));
                texGenerator.AddCalculationDescription(GetPinBendingResistanceFireFormula(pinResults));
                texGenerator.AddCalculationDescription(GetMaxUnityCheckShearFire(pinResults));
                texGenerator.AddCalculationDescription(GetMaxUnityCheckBendingFire(pinResults));
                texGenerator.AddCalculationDescription(GetUnityCheckCombinedShearAndBendingFire(pinResults));
            }
            else
            {
                texGenerator.AddCalculationDescription(GetPinShearResistanceFormula(pinResults));
                texGenerator.AddCalculationDescription(GetPinBearingResistanceFormula(pinResults));
                texGenerator.AddCalculationDescription(GetPinBendingResistanceFormula(pinResults));
                // Contact bearing is reported only for a replaceable pin and sits between bending
                // and the utilisation blocks; this matches the replaceable form of the shear
                // utilisation, whose formula names the contact ratio.
                if (pinResults.IsPinReplaceable)
                {
                    texGenerator.AddCalculationDescription(GetPinContactBearingFormulas(pinResults));
                }

                texGenerator.AddCalculationDescription(GetMaxUnityCheckShear(pinResults));
                texGenerator.AddCalculationDescription(GetMaxUnityCheckBending(pinResults));
                texGenerator.AddCalculationDescription(GetUnityCheckCombinedShearAndBending(pinResults));
            }

            // Both conditions are needed: a failing status with no detailing data writes nothing,
            // and detailing data with an OK status is not reported. This test runs after either
            // branch.
            if (!pinResults.IsDetailingStatusOK && pinResults.DetailingChecksPin is not null)
            {
                // The code reference comes from InitializeDetailingCodeReference in the base
                // class, and the explanation provider is passed on, so the message uses the same
                // label source as the blocks above.
                texGenerator.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(pinResults, InitializeDetailingCodeReference(), explanationsResourceProvider));
            }

            return texGenerator.GetHtmlContent();
        }

        /// <summary>
        /// Adapting factor for shear, built from kbTheta, γM2 and γM,fi; γM2 is used because the
        /// normal shear resistance is divided by γM2.
        /// </summary>
        private double GetAdaptingFactorForFireShear(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            return FireDesignFormulaHelper.GetAdaptingFactorForFire(
                                            ctx.FactorKbTheta,
                                            ctx.GammaM2,
                                            ctx.GammaMfi);
        }

        /// <summary>
        /// Adapting factor for bearing, using γM0 as in the bearing resistance formula.
        /// </summary>
        private double GetAdaptingFactorForFireBearing(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            return FireDesignFormulaHelper.GetAdaptingFactorForFire(
                                            ctx.FactorKbTheta,
                                            ctx.GammaM0,
                                            ctx.GammaMfi);
        }

        /// <summary>
        /// Adapting factor for bending; it takes exactly the same arguments as
        /// GetAdaptingFactorForFireBearing, since both the bending and the bearing resistance are
        /// divided by γM0.
        /// </summary>
        private double GetAdaptingFactorForFireBending(global::ConModeler.ConnectionPlugIn.PinCheckResData ctx)
        {
            return FireDesignFormulaHelper.GetAdaptingFactorForFire(
                                            ctx.FactorKbTheta,
                                            ctx.GammaM0,
                                            ctx.GammaMfi);
        }
    }
}
