using System;
using System.Globalization;

namespace SyneLin.WsLibCssService
{
	/// <summary>The library data of simple sections named by their size.</summary>
	public static class SimpleCssFactory
	{
		/// <summary>A plate of thickness <paramref name="thicknessMm"/> (mm, invariant text such as "12.00"); the data keeps metres.</summary>
		public static PlateMprlData Plate_T(string thicknessMm)
		{
			double mm = double.Parse(thicknessMm, NumberStyles.Float, CultureInfo.InvariantCulture);
			if (mm <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(thicknessMm));
			}

			return new PlateMprlData { Thickness = mm / 1000.0 };
		}
	}
}
