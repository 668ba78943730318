/*
 * Runs an EN weld check for one weld and one load case, writing every intermediate and final value
 * into the shared result object ctx. Initialize must be called first. It stores the weld and its
 * stress elements, copies the weld identity and load case, and picks the element with the largest
 * force to get the throat angle and element area. It then derives the lengths and area from that
 * element. ExecuteChecks then runs resistance, stress scan, unity check, plastic capacity and
 * status in a fixed order, because each step reads ctx values set by the step before.
 */
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material.ECEN;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class WeldCalculatorEN
    {
        /// <summary>
        /// Result object that receives every value this calculator computes; it is supplied by the
        /// caller and filled in place.
        /// </summary>
        private readonly WeldCheckResDataExt ctx;

        // Steel Settings
        private readonly SteelEN steelSettings;
        private readonly ICodeEditionData codeEditionData;

        /// <summary>
        /// Set only by Initialize and null before it; every check method reads these two fields.
        /// </summary>
        private IOpenWeld weld;
        private WeldStressValuesElements weldStressElems;

        public WeldCalculatorEN(WeldCheckResDataExt ctx, SteelEN steelSettings, ICodeEditionData codeEditionData)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);
            ArgumentNullException.ThrowIfNull(codeEditionData);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
            this.codeEditionData = codeEditionData;
        }

        /// <summary>
        /// The three calls at the end must run in this order. The force scan sets WeldElemArea,
        /// element length divides it by thickness, and weld length multiplies that by the element
        /// count.
        /// </summary>
        public void Initialize(IOpenWeld weld, WeldStressValuesElements weldStressElems, KeyValuePair<int, string> lc, WeldCriteriaValuesElements weldCriteria,
            bool isHorizontalTying)
        {
            this.weld = weld;
            this.weldStressElems = weldStressElems;

            ctx.Thickness = WeldCalculatorHelper.GetWeldThickness(weld);
            ctx.WeldType2 = weld.WeldType;
            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;
            ctx.WeldCriteria = weldCriteria;
            ctx.IsHorizontalTying = isHorizontalTying;
            GetMaxWeldElemForceAndAngle();
            GetWeldElemLength();
            GetWeldLength();
        }

        /// <summary>
        /// Returns the governing material name, adding the name for the requested source in
        /// parentheses when the two differ (case-insensitive). Example: governing "A" and requested
        /// "B" give "A (B)"; names "a" and "A" give just "a".
        /// </summary>
        private string GetMaterialName(WeldMaterialSource materialSource)
        {
            string governingMaterialName = WeldGoverningMaterial.GetGoverningMaterialName(weld,
                WeldGoverningMaterial.GetMaterialSource(weld));

            string materialName = WeldGoverningMaterial.GetGoverningMaterialName(weld, materialSource);

            if (!string.Equals(governingMaterialName, materialName, StringComparison.OrdinalIgnoreCase))
            {
                return $"{governingMaterialName} ({materialName})";
            }

            return governingMaterialName;
        }

        /// <summary>
        /// Order matters: the unity check needs both resistances and the scanned maxima, and the
        /// status reads the unity check.
        /// </summary>
        public void ExecuteChecks()
        {
            WeldResistance();
            WeldMaxStressStrain();
            UnityCheckWeldStressExt();
            UnityCheckWeldStrainExt();
            CheckStatusExt();
        }

        private void GetWeldElemLength()
        {
            // Length connected with one weld element
            ctx.LengthElem = ctx.WeldElemArea / ctx.Thickness;
        }

        public void GetWeldLength()
        {
            ctx.Length = ctx.LengthElem * weldStressElems.Count;

            // Area of weld
            ctx.WeldArea = ctx.Length * ctx.Thickness;
        }

        private void GetMaxWeldElemForceAndAngle()
        {
            // Starting from double.MinValue makes the first element always win, and strict > keeps
            // the first of equal magnitudes. With no elements, Fn stays at MinValue and angle and
            // area keep their previous values.
            ctx.Fn = double.MinValue;
            foreach (WeldStressValuesElement weldStressValuesElement in weldStressElems.Values)
            {
                var forceVector = WeldCalculatorHelper.GetWeldElementForceVector(weldStressValuesElement);
                double fn = forceVector.Magnitude;
                if (fn > ctx.Fn)
                {
                    ctx.Fn = fn;

                    // angle between weldElementForce and weld (0; 90°)
                    ctx.ThetaWeld = WeldCalculatorHelper.GetAngleBetweenWeldForceAndWeldAxis(weldStressValuesElement);

                    // Aw
                    ctx.WeldElemArea = weldStressValuesElement.ElementArea;
                }
            }
        }

        #region Resistance

        public void WeldResistance()
        {
            // The gamma factors are stored before the branch because each resistance formula below
            // reads GammaM2.
            ctx.GammaM2 = GenericCalculatorEN.GetGammaM2(ctx.IsHorizontalTying, steelSettings);
            ctx.GammaMfi = steelSettings.Calculation.Analysis.CodeFactors.GammaMfi;
            ctx.GammaM0 = steelSettings.Calculation.Analysis.CodeFactors.GammaM0;
            WeldResistanceMethodEN resistanceMethodEN = GenericCalculatorEN.GetWeldResistanceMethod(weld, steelSettings, codeEditionData.SteelEdition);
            ctx.ResistanceMethodEN = resistanceMethodEN;
            switch (resistanceMethodEN)
            {
                case WeldResistanceMethodEN.ButtFullPenetration:
                    FullPenetrationButtWeldResistance();
                    break;
                case WeldResistanceMethodEN.AlternativeWeldMethod:
                    AlternativeWeldResistance();
                    break;
                // Reduced-throat butt welds use the same formula as standard fillet welds.
                case WeldResistanceMethodEN.StandardWeldMethod:
                case WeldResistanceMethodEN.ButtReducedThroatThickness:
                    StandardWeldResistance();
                    break;
                default:
                    // Any method value not listed here stops the check with an exception instead
                    // of leaving the resistance unset.
                    throw new System.Runtime.CompilerServices.SwitchExpressionException(resistanceMethodEN);
            }

            // Computed after the switch because every branch sets Fuw first.
            ctx.SigmaPerpendicularResistance = GenericCalculatorEN.WeldPerpendicularStressResistance(ctx.Fuw, ctx.GammaM2);
        }

        private void StandardWeldResistance()
        {
            WeldMaterialSource materialSource = GenericCalculatorEN.GetWeldMaterialSource(weld);
            ctx.GoverningMaterialSource = materialSource;
            ctx.MaterialName = GetMaterialName(materialSource);
            ctx.Fuw = WeldGoverningMaterial.GetGoverningMaterialFu(weld, materialSource);
            // NaN marks the filler-metal and modified-beta values that this method does not use.
            ctx.FuFillerMetal = double.NaN;
            ctx.BetaW = GenericCalculatorEN.GetWeldCorrelationCoeff(weld, codeEditionData.SteelEdition);
            ctx.BetaWMod = double.NaN;
            ctx.EquivalentStressResistance = GenericCalculatorEN.WeldEquivalentStressResistance(ctx.Fuw, ctx.BetaW, ctx.GammaM2);
        }

        private void AlternativeWeldResistance()
        {
            // The explicit cast requires the welding material to implement IWeldingMaterialECEN;
            // otherwise it throws.
            var weldingMaterial = (IWeldingMaterialECEN)weld.Material.WeldingMaterial;
            ctx.GoverningMaterialSource = WeldMaterialSource.Filler;
            // The displayed name is built against the base source, while Fuw below comes from the
            // filler source.
            ctx.MaterialName = GetMaterialName(WeldMaterialSource.Base);
            ctx.Fuw = WeldGoverningMaterial.GetGoverningMaterialFu(weld, WeldMaterialSource.Filler);
            ctx.FuFillerMetal = weldingMaterial.fu;
            ctx.BetaW = double.NaN;
            ctx.BetaWMod = weldingMaterial.BetaWMod;
            ctx.EquivalentStressResistance = GenericCalculatorEN.WeldAlternativeEquivalentStressResistance(ctx.Fuw, ctx.FuFillerMetal, ctx.BetaWMod, ctx.GammaM2);
        }

        /// <summary>
        /// Sets up ctx the same way as the alternative method; only the final resistance formula
        /// differs, and that formula takes no BetaWMod.
        /// </summary>
        private void FullPenetrationButtWeldResistance()
        {
            var weldingMaterial = (IWeldingMaterialECEN)weld.Material.WeldingMaterial;
            ctx.GoverningMaterialSource = WeldMaterialSource.Filler;
            ctx.MaterialName = GetMaterialName(WeldMaterialSource.Base);
            ctx.Fuw = WeldGoverningMaterial.GetGoverningMaterialFu(weld, WeldMaterialSource.Filler);
            ctx.FuFillerMetal = weldingMaterial.fu;
            ctx.BetaW = double.NaN;
            ctx.BetaWMod = weldingMaterial.BetaWMod;
            ctx.EquivalentStressResistance = GenericCalculatorEN.ButtWeldEquivalentStressResistance(ctx.Fuw, ctx.FuFillerMetal, ctx.GammaM2);
        }

        #endregion

        public void WeldMaxStressStrain()
        {
            // Values are reset so that repeated calls on the same ctx do not keep maxima from an
            // earlier run. Taux and Tauy are not reset.
            ctx.SigmaPerpendicular = 0.0;
            ctx.SigmaPerpendicularMax = 0.0;
            ctx.MaxEquivalentStress = 0.0;
            ctx.PlasticStrain = 0.0;
            ctx.PlasticCapacityArea = 0.0;
            ctx.PlasticCapacityAreaVal = 0.0;

            foreach (KeyValuePair<int, WeldStressValuesElement> kvp in weldStressElems)
            {
                // Only elements with a criteria entry for their key count toward the
                // equivalent-stress maximum and the plastic-capacity sums.
                if (ctx.WeldCriteria.TryGetValue(kvp.Key, out WeldCriteriaValuesElement? weldCriteriaValElem))
                {
                    double vMx = weldCriteriaValElem.EquivalentStress;
                    // Because the maximum starts at 0, strain and stress components are taken only
                    // from an element with positive equivalent stress.
                    if (vMx > ctx.MaxEquivalentStress)
                    {
                        ctx.MaxEquivalentStress = vMx;
                        ctx.PlasticStrain = weldCriteriaValElem.EquivalentStrain;
                        ctx.SigmaPerpendicular = kvp.Value.SigmaPerpendicular;
                        ctx.Taux = kvp.Value.Taux;
                        ctx.Tauy = kvp.Value.Tauy;
                    }

                    // These area-weighted sums feed UnityCheckWeldStrainExt.
                    ctx.PlasticCapacityArea += kvp.Value.ElementArea;
                    ctx.PlasticCapacityAreaVal += kvp.Value.ElementArea * weldCriteriaValElem.EquivalentStress;
                }

                // The comparison uses absolute values but stores the signed value. Example: -120
                // beats 90, so -120 is kept.
                if (Math.Abs(kvp.Value.SigmaPerpendicular) > Math.Abs(ctx.SigmaPerpendicularMax))
                {
                    ctx.SigmaPerpendicularMax = kvp.Value.SigmaPerpendicular;
                }
            }
        }

        public void UnityCheckWeldStressExt()
        {
            (ctx.MaxUnityCheck, ctx.UnityCheckWeld, ctx.UnityCheckStress) = CalcUnityCheckWeldStressGeneral(ctx.MaxEquivalentStress, ctx.EquivalentStressResistance, ctx.SigmaPerpendicularMax, ctx.SigmaPerpendicularResistance);
        }

        public static (double MaxUnityCheck, double UnityCheckWeld, double UnityCheckStress) CalcUnityCheckWeldStressGeneral(
            double maxEquivalentStress, double equivalentStressResistance, double sigmaPerpendicularMax, double sigmaPerpendicularResistance)
        {
            // The larger of the two ratios governs. Example: 180/360 = 0.5 and |-250|/300 = 0.833,
            // so 0.833 is returned in all three tuple slots.
            double result = Math.Max(
                                maxEquivalentStress / equivalentStressResistance, // Unity check of equivalent stress
                                Math.Abs(sigmaPerpendicularMax) / sigmaPerpendicularResistance); // Unity check of stress perpendicular to weld direction

            return (result, result, result);
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1.0 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }

        public void UnityCheckWeldStrainExt()
        {
            // Gives the area-weighted mean equivalent stress divided by the resistance. Example:
            // areas 10 and 10 at stresses 200 and 300 give 5000 / (20 × 360) = 0.694.
            double plasticCapacityLimitStrain = ctx.PlasticCapacityArea * ctx.EquivalentStressResistance;
            ctx.PlasticCapacity = ctx.PlasticCapacityAreaVal / plasticCapacityLimitStrain;
        }
    }
}
