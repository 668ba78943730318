using System;
using System.Runtime.CompilerServices;

namespace PrideZa.Common.MeshGeometry;

/// <summary>Argument validation for the library's builder and utility types.</summary>
internal static class Guard
{
	/// <summary>Throws <see cref="ArgumentOutOfRangeException"/> when <paramref name="value"/> is not positive.</summary>
	/// <remarks>Catches NaN as well, which fails every comparison.</remarks>
	public static void ThrowIfNotPositive(double value, [CallerArgumentExpression(nameof(value))] string parameterName = "")
	{
		// Zero and negative infinity fail; positive infinity passes.
		if (!(value > 0))
			throw new ArgumentOutOfRangeException(parameterName, "The value must be positive.");
	}

	/// <summary>Throws <see cref="ArgumentOutOfRangeException"/> when <paramref name="value"/> is negative.</summary>
	/// <remarks>Catches NaN as well, which fails every comparison.</remarks>
	public static void ThrowIfNegative(double value, string parameterName)
	{
		// Negative zero passes, because it compares equal to zero.
		if (!(value >= 0))
			throw new ArgumentOutOfRangeException(parameterName, "The value must not be negative.");
	}
}
