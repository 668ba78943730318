/*
 * Checks one weld for one load case. It picks the weld's most utilized element and compares that
 * element's force with the weld resistance and, when enabled, the base-metal resistance.
 * Initialize reads thickness, material, the governing Fexx and the base-metal setting. It then
 * scans the stress elements, and the governing element fixes Fn, ThetaWeld and WeldElemArea, from
 * which lengths and FnWeld follow. ExecuteChecks has the subcode object compute the resistances,
 * then derives the unity checks and status.
 */
using CI.Geometry3D;
using CI.StructModel;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckAISC;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckAISC
{
	public class WeldCalculatorAISC
	{
        private readonly WeldCheckResDataExt ctx;
        private readonly SteelUS steelSettings;
        private readonly IWeldSubcodeChecksAISC weldSubcodeCalculatorAISC;

        private WeldStressValuesElements WeldStressElems { get; set; }

        public WeldCalculatorAISC(WeldCheckResDataExt ctx, SteelCodeEdition designSubcode, SteelUS steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
            weldSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<IWeldSubcodeChecksAISC>(designSubcode);
        }

        public void Initialize(IOpenWeld weld, WeldStressValuesElements weldStressElems, KeyValuePair<int, string> loadCase)
        {
            WeldStressElems = weldStressElems;

            ctx.Thickness = WeldCalculatorHelper.GetWeldThickness(weld);
            ctx.WeldType2 = weld.WeldType;
            ctx.MaterialName = weld.Material.Name;

            var governingMaterialSource = WeldGoverningMaterial.GetMaterialSource(weld);
            ctx.GoverningMaterialSource = governingMaterialSource;
            // Fexx is the ultimate strength of whichever material source governs the weld.
            ctx.Fexx = WeldGoverningMaterial.GetGoverningMaterialFu(weld, governingMaterialSource);
            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.BaseMetalCapacity = steelSettings.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace;
            ctx.FuBaseMetal = WeldCalculatorHelper.GetWeldBaseMetalUltimateStrength(weld);
            // Must be set before the element scan, because the nominal stress of each element
            // depends on it.
            ctx.UseDirectionalStrengthIncrease = GenericCalculatorAISC.UseDirectionalStrengthIncreaseForWeld(weld);
            // Needs Fexx and the directional flag above. Element length and FnWeld below need its
            // outputs.
            SetMaxWeldElemForceAndAngle();
            ctx.LengthElem = GetWeldElemLength();
            ctx.Length = GetWeldLength();
            ctx.FnWeld = GetWeldNominalStress(ctx.ThetaWeld, ctx.Fexx);
        }

        public void ExecuteChecks()
        {
            GetSubcodeCoefficient();
            WeldCheck();
            // Base-metal resistance and utilization are computed only when capacity at the fusion
            // face is enabled in the settings.
            if (ctx.BaseMetalCapacity)
            {
                BaseMetalCheck();
                UnityCheckBaseMetalExt();
            }
            WeldResistanceCheck();
            UnityCheckWeldExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        void GetSubcodeCoefficient()
        {
            weldSubcodeCalculatorAISC.GetCoefficient(ctx, steelSettings);
        }

        double GetWeldElemLength()
        {
            // Element length is the governing element's area divided by weld thickness.
            return ctx.WeldElemArea / ctx.Thickness;
        }

        double GetWeldLength()
        {
            // Total length treats every element as having the governing element's length.
            return ctx.LengthElem * WeldStressElems.Count;
        }

        void SetMaxWeldElemForceAndAngle()
        {
            // Starting at double.MinValue lets the first element with a finite ratio win. With no
            // elements, Fn stays at double.MinValue.
            double unityCheck = double.MinValue;
            ctx.Fn = double.MinValue;
            foreach (var elem in WeldStressElems.Values)
            {
                var forceVector = WeldCalculatorHelper.GetWeldElementForceVector(elem);
                var force = forceVector.Magnitude;
                var angle = WeldCalculatorHelper.GetAngleBetweenWeldForceAndWeldAxis(elem);
                var fn = GetWeldNominalStress(angle, ctx.Fexx);
                // Elements are ranked by force over directional strength, not by force alone. With
                // Fexx = 480, 300 at 90° gives 300/432 ≈ 0.69, while 250 at 0° gives 250/288 ≈
                // 0.87, so the smaller force governs.
                var currUnityCheck = force / fn;
                if (unityCheck < currUnityCheck)
                {
                    // Fn stores the governing element's force magnitude, and ThetaWeld stores its
                    // angle.
                    ctx.Fn = force;
                    ctx.ThetaWeld = angle;
                    ctx.WeldElemArea = elem.ElementArea;
                    unityCheck = currUnityCheck;
                }
            }
        }

        double GetWeldNominalStress(double thetaWeld, double fexx)
        {
            if (ctx.UseDirectionalStrengthIncrease)
            {
                return GetNominalStressWithDirectionalStrengthIncrease(thetaWeld, fexx);
            }

            return GetNominalStressWithoutDirectionalStrengthIncrease(fexx);
        }

        static double GetNominalStressWithDirectionalStrengthIncrease(double thetaWeld, double fexx)
        {
            // The angle is in radians. The strength rises from 0.6·Fexx at 0 to 0.9·Fexx at π/2.
            return 0.6 * fexx * (1 + 0.5 * Math.Pow(Math.Sin(thetaWeld), 1.5));
        }

        static double GetNominalStressWithoutDirectionalStrengthIncrease(double fexx)
        {
            return 0.6 * fexx;
        }

        public void WeldCheck()
        {
            weldSubcodeCalculatorAISC.WeldCheck(ctx);
        }

        public virtual void BaseMetalCheck()
        {
            weldSubcodeCalculatorAISC.BaseMetalCheck(ctx);
        }

        public void WeldResistanceCheck()
        {
            // With base-metal capacity on, the lower of the weld and base-metal resistances is
            // kept.
            ctx.Rnd = ctx.BaseMetalCapacity ? Math.Min(ctx.WeldResistance, ctx.BaseMetalResistance) : ctx.WeldResistance;
        }

        public void UnityCheckWeldExt()
        {
            // Uses WeldResistance alone; base-metal utilization is checked separately.
            ctx.UnityCheckWeld = ctx.Fn / ctx.WeldResistance;
        }

        public void UnityCheckBaseMetalExt()
        {
            ctx.UnityCheckBaseMetal = ctx.BaseMetalCapacity ? ctx.Fn / ctx.BaseMetalResistance : 0;
        }

        public void MaxUnityCheckExt()
        {
            // The governing utilization is the larger of the weld and base-metal checks.
            ctx.MaxUnityCheck = Math.Max(ctx.UnityCheckWeld, ctx.UnityCheckBaseMetal);
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
