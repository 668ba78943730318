/*
 * Turns the FORCE and DIST unit names of the Midas model into factors for newtons and metres once,
 * at construction, and throws NotSupportedException for any name missing from its tables.
 */
using MidasNX.Contracts.Models;

namespace TalvoNor.Utils;

/// <summary>The factors of the units the Midas model is in (its unit table: FORCE and DIST).</summary>
public class UnitConverter : IUnitConverter
{
    /// <summary>
    /// Newtons per unit. Lookups ignore case, so "kN" and "KN" both give 1000.
    /// </summary>
    private static readonly Dictionary<string, double> ForceUnits = new(StringComparer.OrdinalIgnoreCase)
    {
        ["N"] = 1, ["KN"] = 1e3, ["MN"] = 1e6, ["KGF"] = 9.80665, ["TONF"] = 9806.65, ["LBF"] = 4.4482216152605, ["KIPS"] = 4448.2216152605,
    };

    private static readonly Dictionary<string, double> LengthUnits = new(StringComparer.OrdinalIgnoreCase)
    {
        ["M"] = 1, ["CM"] = 0.01, ["MM"] = 0.001, ["FT"] = 0.3048, ["IN"] = 0.0254,
    };

    public UnitConverter(MidasNxUnit unit)
    {
        ForceUnit = Factor(ForceUnits, unit?.FORCE, "force");
        LengthUnit = Factor(LengthUnits, unit?.DIST, "length");
    }

    public double LengthUnit { get; }

    public double ForceUnit { get; }

    /// <summary>
    /// A null unit name, including one from a null unit table, throws just as an unknown name does.
    /// </summary>
    private static double Factor(Dictionary<string, double> units, string? unit, string kind) =>
        unit != null && units.TryGetValue(unit, out double factor)
            ? factor
            : throw new NotSupportedException($"The Midas {kind} unit '{unit}' is not supported.");
}
