namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

/// <summary>
/// Scalar helpers with the semantics the algorithm was specified in: angle conversion, rounding
/// half to even, a modulo that takes the sign of the divisor, and clamping to [-1, 1] before
/// an inverse cosine.
/// </summary>
internal static class Py
{
    /// <summary>Degrees to radians.</summary>
    public static double Radians(double degrees) => degrees * (Math.PI / 180.0);

    /// <summary>Radians to degrees.</summary>
    public static double Degrees(double radians) => radians * (180.0 / Math.PI);

    /// <summary>Rounds to the nearest integer, halves to even (2.5 gives 2, 3.5 gives 4).</summary>
    public static double Round(double x) => Math.Round(x, MidpointRounding.ToEven);

    /// <summary>Rounds to <paramref name="digits"/> decimal places, halves to even.</summary>
    public static double Round(double x, int digits) => Math.Round(x, digits, MidpointRounding.ToEven);

    /// <summary>
    /// The remainder of <paramref name="x"/> by <paramref name="y"/> with the sign of
    /// <paramref name="y"/>: Mod(-1, 3) is 2 and Mod(1, -3) is -2.
    /// </summary>
    public static double Mod(double x, double y)
    {
        double r = x % y;
        if (r != 0 && (r < 0) != (y < 0)) r += y;
        return r;
    }

    /// <summary>Clamps to [-1, 1], the domain of the inverse cosine and sine.</summary>
    public static double Clamp1(double x) => Math.Max(-1.0, Math.Min(1.0, x));
}
