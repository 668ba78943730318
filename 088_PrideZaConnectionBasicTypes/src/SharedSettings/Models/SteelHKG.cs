using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelHKG : Steel
	{
		public CalculationHKG Calculation { get; set; }
	}

	[KeyPrefix("HKG")]
	public class CalculationHKG { }
}
