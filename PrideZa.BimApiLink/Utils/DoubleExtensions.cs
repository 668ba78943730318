namespace PrideZa.BimApiLink.Utils
{
	/// <summary>Unit conversions of the values a host hands a link.</summary>
	public static class DoubleExtensions
	{
		/// <summary>Millimetres to metres: 1500 gives 1.5.</summary>
		public static double MilimetersToMeters(double value) => value / 1000.0;
	}
}
