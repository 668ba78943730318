using System;
using CI.StructModel.Libraries.CrossSection;

namespace SyneLin.ConnectionCalculator.Helpers
{
	// The cross-section's bounds are a WPF rectangle (System.Windows.Rect), as the shear lug checks
	// that call these read it; so these two helpers are in the windows target only.
	public static partial class BaseShearCalculatorHelper
	{
		/// <summary>True for a round (solid or hollow) shear lug section: its bounds are a square and its type is a round one.</summary>
		public static bool IsCrossSectionCircular(ICrossSection crossSection)
		{
			ArgumentNullException.ThrowIfNull(crossSection);
			string type = crossSection.CrossSectionType.ToString();
			bool roundType = type.Contains("CHS", StringComparison.OrdinalIgnoreCase)
				|| type.Contains("Circ", StringComparison.OrdinalIgnoreCase)
				|| type.Contains("Round", StringComparison.OrdinalIgnoreCase)
				|| type.Contains("Pipe", StringComparison.OrdinalIgnoreCase)
				|| type.Contains("Tube", StringComparison.OrdinalIgnoreCase);
			var bounds = crossSection.Bounds;
			return roundType && Math.Abs(bounds.Width - bounds.Height) <= 1e-9 * Math.Max(1.0, bounds.Width);
		}

		/// <summary>The outer diameter of a round section: the width of its bounds.</summary>
		public static double GetCircularCrossSectionDiameter(ICrossSection crossSection)
		{
			ArgumentNullException.ThrowIfNull(crossSection);
			return crossSection.Bounds.Width;
		}
	}
}
