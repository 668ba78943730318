/*
 * Converts lengths between metres and inches and stresses between pascals and psi by fixed
 * factors, so imperial code rules can work on SI values; each pair of methods undoes the other.
 */
namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>Unit conversions the code rules in imperial units (AISC, ACI) need.</summary>
	public static class GenericCalculatorCommon
	{
		public const double MetersPerInch = 0.0254;

		public const double PascalsPerPsi = 6894.757293168361;

		public static double InchesToMeters(double inches)
		{
			return inches * MetersPerInch;
		}

		public static double MetersToInches(double meters)
		{
			// Dividing by the same factor used in InchesToMeters gives the inverse, e.g. 0.0254 m
			// returns 1 inch.
			return meters / MetersPerInch;
		}

		public static double PascalToPsi(double pascals)
		{
			return pascals / PascalsPerPsi;
		}

		public static double PsiToPascal(double psi)
		{
			return psi * PascalsPerPsi;
		}
	}
}
