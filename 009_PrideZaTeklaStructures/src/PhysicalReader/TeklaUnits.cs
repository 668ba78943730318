namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Unit conversions for Tekla weld values: Tekla geometry and weld dimensions
	/// are in millimetres, the imported values in metres.
	/// </summary>
	internal static class TeklaUnits
	{
		/// <summary>
		/// For example, a 6 mm weld size becomes 0.006 m.
		/// </summary>
		internal static double MillimetresToMetres(this double millimetres) => millimetres * 0.001;
	}
}
