using System;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// Helpers on materials.
	/// </summary>
	public static class MaterialExtensions
	{
		/// <summary>Yield strength above which a steel counts as high-strength steel (S460 and up, EN 1993-1-12) [Pa].</summary>
		public const double HighStrengthSteelLimit = 460e6;

		/// <summary>The material as a structural steel; a material of another kind is refused.</summary>
		public static IMatSteel AsSteel(this IMaterial material)
		{
			if (material is IMatSteel steel)
			{
				return steel;
			}

			throw new InvalidOperationException($"Material '{material?.Name}' ({material?.GetType().Name ?? "null"}) is not a steel.");
		}

		/// <summary>Whether the steel's yield strength (of its thinnest range) exceeds 460 MPa.</summary>
		public static bool IsHighStrengthSteel(this IMatSteel steel) => steel.GetFy(0.0) > HighStrengthSteelLimit;
	}
}
