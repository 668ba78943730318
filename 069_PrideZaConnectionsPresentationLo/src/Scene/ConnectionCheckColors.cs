/*
 * Maps check results to display colors for the connection scene. Most checks go through the
 * private Band helper, which picks red, orange, a green shade or a fallback color. It does this by
 * comparing a value with three descending limits, taken from ConnectionCheckLimits or from fixed
 * constants. Concrete blocks get their band color with alpha capped, and rebar anchorage uses its
 * own fixed thresholds. Temperatures are colored by isobands built over the range of all given
 * temperatures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CI.GraphicModel.Strategy.RegionStrategy;
using PrideZa.Connections.PresentationLogic;
#nullable enable
namespace PrideZa.Connections.PresentationLogic.Scene
{
    internal static class ConnectionCheckColors
    {
        /// <summary>
        /// Plate strains at or above this tiny value get the green shade, and smaller strains fall
        /// to LightGray.
        /// </summary>
        const double PlateStrainGreenLimit = 1E-06;
        /// <summary>
        /// DarkBlue with alpha 90 of 255, so fatigue sections are drawn semi-transparent.
        /// </summary>
        internal static Color FatigueSection { get; } = Color.FromArgb(90, Color.DarkBlue);

        /// <summary>
        /// This is the upper alpha bound applied by Translucent.
        /// </summary>
        const byte ConcreteBlockMaxAlpha = 45;

        /// <summary>
        /// The same count is passed both to the Isobands constructor and to PrepareIsobandLimits.
        /// </summary>
        const int TemperatureBandCount = 20;

        // fixed rebar anchorage band levels (not user-configurable)
        const double ReinforcementAnchorWarnLevel = 0.95;
        /// <summary>
        /// The comparison with this level is strict, so a unity check of exactly 0.6 shows
        /// LightGray, not green.
        /// </summary>
        const double ReinforcementAnchorGreenLevel = 0.6;
   

        /// <param name="material">The plate's material.</param>
        internal static System.Drawing.Color Plate(CI.StructModel.Libraries.Material.IMaterial material, System.Double value, PrideZa.Connections.PresentationLogic.Scene.ConnectionCheckLimits limits)
            => material is CI.StructModel.Libraries.Material.IMatConcrete
                    ? Band(value, 1, limits.WarnCheckLevel, limits.OptimalCheckLevel, System.Drawing.Color.GreenYellow)
                    : material is CI.StructModel.Libraries.Material.IMatSteel steel && CI.StructModel.Libraries.Material.MaterialExtensions.IsHighStrengthSteel(steel) ? Band(value, limits.LimitPlasticStrainForHighStrengthSteel, limits.WarningPlasticStrainForHighStrengthSteel, PlateStrainGreenLimit, System.Drawing.Color.GreenYellow)
                    : Band(value, limits.LimitPlasticStrain, limits.WarnPlasticStrain, PlateStrainGreenLimit, System.Drawing.Color.GreenYellow);

        internal static System.Drawing.Color Weld(System.Double unityCheck, PrideZa.Connections.PresentationLogic.Scene.ConnectionCheckLimits limits)
            => Band(unityCheck, 1, limits.WarnCheckLevel, limits.OptimalCheckLevel, System.Drawing.Color.GreenYellow);
            
        /// <summary>
        /// This differs from Weld only in using YellowGreen as the green shade.
        /// </summary>
        internal static System.Drawing.Color Fastener(System.Double unityCheck, PrideZa.Connections.PresentationLogic.Scene.ConnectionCheckLimits limits)
            => Band(unityCheck, 1, limits.WarnCheckLevel, limits.OptimalCheckLevel, System.Drawing.Color.YellowGreen);

        /// <summary>
        /// Values below the green limit show DarkGray here instead of the default LightGray.
        /// </summary>
        internal static System.Drawing.Color BoltForce(System.Double unityCheck, PrideZa.Connections.PresentationLogic.Scene.ConnectionCheckLimits limits)
            => Band(unityCheck, 1, limits.WarnCheckLevel, limits.OptimalCheckLevel, System.Drawing.Color.GreenYellow, System.Drawing.Color.DarkGray);

        /// <summary>
        /// Rebar anchorage check keeps its own fixed convention: red at 100 %, orange from 95 %,
        /// green above 60 %, and light gray below.
        /// </summary>
        internal static System.Drawing.Color ReinforcementAnchor(System.Double unityCheck)
            => unityCheck >= 1 ? System.Drawing.Color.Red
                : unityCheck >= ReinforcementAnchorWarnLevel ? System.Drawing.Color.Orange
                : unityCheck > ReinforcementAnchorGreenLevel ? System.Drawing.Color.GreenYellow
                : System.Drawing.Color.LightGray;
        
        /// <summary>
        /// The concrete foundation block is translucent (a low `A` in `Color.FromArgb(A, R, G, B)`),
        /// so it reads as a background volume rather than an opaque colored panel.
        /// </summary>
        internal static System.Drawing.Color ConcreteBlock(System.Double unityCheck, PrideZa.Connections.PresentationLogic.Scene.ConnectionCheckLimits limits)
            => Translucent(Band(unityCheck, 1, limits.WarnCheckLevel, limits.OptimalCheckLevel, System.Drawing.Color.Green));

        /// <summary>
        /// R, G and B are kept and the smaller alpha is used: opaque Red (A 255) becomes A 45,
        /// while a color already at A 30 stays at 30.
        /// </summary>
        internal static System.Drawing.Color Translucent(System.Drawing.Color color)
            => System.Drawing.Color.FromArgb(System.Math.Min(color.A, ConcreteBlockMaxAlpha), color);

        /// <summary>
        /// Colors a temperature by the isoband it falls into; the bands come from
        /// `CI.GraphicModel`'s isoband strategy over the given temperature range,
        /// with `LightGray` where there are no temperatures at all.
        /// </summary>
        internal static System.Nullable<System.Drawing.Color> Temperature(System.Collections.Generic.IReadOnlyList<System.Double> temperatures, System.Double temperature)
        {
            // Returning here also avoids Min and Max, which throw on an empty sequence.
            if (temperatures.Count == 0)
            {
                return System.Drawing.Color.LightGray;
            }
        
            Isobands isobands = new Isobands(TemperatureBandCount);
            // Limits span the smallest to the largest given temperature, so the same temperature
            // can change color when the list changes.
            isobands.PrepareIsobandLimits(TemperatureBandCount, Enumerable.Min(temperatures), Enumerable.Max(temperatures));
            // The first base band containing the value wins, so a shared boundary goes to the
            // earlier band; a value outside every band yields null.
            return Enumerable.FirstOrDefault<Isoband>(isobands.BaseBands, b => b.MinValue <= temperature && temperature <= b.MaxValue) is { } band
                ? System.Drawing.Color.FromArgb(band.Color.A, band.Color.R, band.Color.G, band.Color.B)
                : null;
        }

        /// <summary>
        /// Below-green values default to LightGray.
        /// </summary>
        private static System.Drawing.Color Band(System.Double value, System.Double redLimit, System.Double orangeLimit, System.Double greenLimit, System.Drawing.Color green)
            => Band(value, redLimit, orangeLimit, greenLimit, green, System.Drawing.Color.LightGray);
        
        /// <summary>
        /// Limits are tested from red downward with inclusive comparisons: with limits 1, 0.9 and
        /// 0.5, a value of 1.0 is red, 0.93 orange, 0.5 green and 0.49 below. A NaN value fails
        /// every test and gets the below color.
        /// </summary>
        private static System.Drawing.Color Band(System.Double value, System.Double redLimit, System.Double orangeLimit, System.Double greenLimit, System.Drawing.Color green, System.Drawing.Color below)
            => value >= redLimit ? System.Drawing.Color.Red
                : value >= orangeLimit ? System.Drawing.Color.Orange
                : value >= greenLimit ? green
                : below;
    }
}
#nullable restore
