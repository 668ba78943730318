/*
 * Keeps positive imported fastener values and otherwise derives them from diameter, gross area or
 * nut thickness.
 */
using System;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Fills defaults for fastener-assembly properties (gross/tensile-stress area, washer thickness)
/// missing from the imported source model — in that case everything would be zero.
/// </summary>
internal static class FastenerAssemblyDefaults
{
	private const double SquareMetresPerSquareMillimetre = 1e-6;
	private const double TensileAreaCoefficient = 0.63;
	private const double TensileAreaExponent = 1.036;
	private const double WasherToNutThicknessRatio = 0.2;

	/// <summary>
	/// Above this multiple of the shank area, a value is understood to already be in [mm2]
	/// and so needs converting when filling in the gap.
	/// </summary>
	private const double SquareMillimetreThresholdInShankAreas = 10.0;

	internal static double GrossArea(double grossArea, double diameter)
	{
		if (grossArea > 0)
			return grossArea;
		return ShankArea(diameter);
	}

	internal static double TensileStressArea(double tensileStressArea, double grossArea, double diameter)
	{
		// Suspect [mm2] mistaken for [m2].
		if (diameter > 0
			&& tensileStressArea > SquareMillimetreThresholdInShankAreas * ShankArea(diameter))
		{
			return tensileStressArea * SquareMetresPerSquareMillimetre;
		}

		if (tensileStressArea > 0)
			return tensileStressArea;

		// For example, 3.1416e-4 m² is 314.16 mm², and 314.16^1.036 × 0.63 ≈ 243 mm², or about
		// 2.43e-4 m². A zero gross area gives zero.
		return Math.Pow(grossArea / SquareMetresPerSquareMillimetre, TensileAreaExponent)
			* TensileAreaCoefficient * SquareMetresPerSquareMillimetre;
	}

	private static double ShankArea(double diameter)
		=> Math.PI * Math.Pow(diameter * 0.5, 2);

	internal static double WasherThickness(double washerThickness, double nutThickness)
	{
		if (washerThickness > 0)
			return washerThickness;
		// For example, a nut thickness of 16 gives a washer thickness of 3.2.
		return nutThickness * WasherToNutThicknessRatio;
	}
}
