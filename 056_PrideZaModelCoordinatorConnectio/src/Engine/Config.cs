using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// The effective matching configuration — <c>Config</c> (§7.2), the one object that, with the
/// tilt band, determines the low-level cost and the cell budget. Channels set to <c>Off = 1e9</c>
/// are switched off; the floors keep there is no division by zero.
/// </summary>
internal sealed record Config(
    /// <summary>Maximum tilt tolerance in radians.</summary>
    double Tilt,
    /// <summary>LCS roll tolerance in radians, &gt; 0 = enabled.</summary>
    double Roll,
    /// <summary>Eccentricity tolerance factor.</summary>
    double EccRel,
    /// <summary>Eccentricity absolute tolerance floor.</summary>
    double EccMin,
    /// <summary>Size tolerance; OFF = channel off.</summary>
    double Size,
    /// <summary>Material tolerance; OFF = channel off.</summary>
    double Material,
    /// <summary>Orientation channel: &lt; 0 = off, otherwise a max
    /// gravity angle in radians (members above it are excluded).</summary>
    double Gravity,
    bool Mirror,
    double Eps = 0.05,
    double Band = 0.0125,
    int MaxCells = 2_000_000)
{
    /// <summary>The "off" channel value.</summary>
    public const double Off = 1e9;
    /// <summary>Angular floor, degrees (converted to radians on construction).</summary>
    public const double FloorAngleDeg = 0.01;
    /// <summary>Length floor.</summary>
    public const double FloorLength = 0.001;

    /// <summary>The strict preset: floor tilt and roll, zero size and material tolerance and a
    /// 25° gravity angle (§7.2). <paramref name="gravity"/> = false selects the orientation-free
    /// mode of §7.7.</summary>
    public static Config Strict(bool mirror = false, bool gravity = true) => new(
        Geometry.Py.Radians(FloorAngleDeg), Geometry.Py.Radians(FloorAngleDeg),
        0.0, FloorLength, 0.0, 0.0,
        gravity ? Geometry.Py.Radians(25.0) : -1.0,
        mirror);

    /// <summary>Scaling by k: each channel's tolerance times k; the OFF channels stay OFF,
    /// a disabled roll stays disabled.</summary>
    public Config Scaled(double k, bool gravity = true)
    {
        // Only finite positive tolerances scale. Zero (exact code match) and Off stay as they are:
        // Size 0.1 with k = 2 becomes 0.2, 0 stays 0, and 1e9 stays 1e9.
        double Sc(double x) => x > 0.0 && x < Off ? x * k : x;
        // Tilt and the eccentricity terms always scale. Passing gravity = false keeps the current
        // Gravity rather than switching it off, and a negative (off) Gravity never scales.
        return this with
        {
            Tilt = Tilt * k,
            Roll = Roll > 0.0 ? Roll * k : Roll,
            EccRel = EccRel * k,
            EccMin = EccMin * k,
            Size = Sc(Size),
            Material = Sc(Material),
            Gravity = gravity && Gravity >= 0.0 ? Gravity * k : Gravity
        };
    }

    /// <summary>The floor instance (§7.0): the <c>Config</c> with every tolerance at its floor —
    /// tilt/roll → 0.01°, eccentricity → 0.001, size/material → 0 (OFF stays OFF), gravity off,
    /// mirror off. Band, Eps and MaxCells are kept.</summary>
    public Config Floor() => this with
    {
        Tilt = Geometry.Py.Radians(FloorAngleDeg),
        Roll = Roll > 0.0 ? Geometry.Py.Radians(FloorAngleDeg) : Roll,
        EccRel = 0.0,
        EccMin = FloorLength,
        Size = Size >= Off ? Off : 0.0,
        Material = Material >= Off ? Off : 0.0,
        Gravity = -1.0,
        Mirror = false
    };

    /// <summary>State vector bits (roll-on / size-off / material-off).</summary>
    public (bool Roll, bool Size, bool Material) Kind =>
        (Roll > 0.0, Size >= Off, Material >= Off);

    /// <summary>
    /// Kind is appended so the derived channel bits show alongside the raw values.
    /// </summary>
    public override string ToString() => $"Config {{ Tilt = {Tilt}, Roll = {Roll}, EccRel = {EccRel}, " +
        $"EccMin = {EccMin}, Size = {Size}, Material = {Material}, Gravity = {Gravity}, Mirror = {Mirror}, " +
        $"Eps = {Eps}, Band = {Band}, MaxCells = {MaxCells}, Kind = {Kind} }}";
}
