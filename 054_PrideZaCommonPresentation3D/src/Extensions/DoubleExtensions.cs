namespace PrideZa.Common.Presentation3D.Extensions;

/// <summary>
/// Comparisons of doubles within an absolute tolerance, as the renderers compare diagram values.
/// </summary>
public static class DoubleExtensions
{
    /// <summary>The tolerance used when none is given.</summary>
    public const double Tolerance = 1e-10;

    /// <summary>True when value is greater than other by more than the tolerance.</summary>
    public static bool IsGreater(this double value, double other, double tolerance = Tolerance)
        => value - other > tolerance;

    /// <summary>True when value is lesser than other by more than the tolerance.</summary>
    public static bool IsLesser(this double value, double other, double tolerance = Tolerance)
        => other - value > tolerance;

    /// <summary>True when value and other differ by no more than the tolerance.</summary>
    public static bool IsEqual(this double value, double other, double tolerance = Tolerance)
        => Math.Abs(value - other) <= tolerance;
}
