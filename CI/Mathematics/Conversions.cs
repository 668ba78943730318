using System;

namespace CI.Mathematics
{
	/// <summary>
	/// Unit conversions of plain numbers.
	/// </summary>
	public static class Conversions
	{
		/// <summary>Degrees to radians.</summary>
		public static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;
	}
}
