using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelAUS : Steel
	{
		public CalculationAUS Calculation { get; set; }
	}

	[KeyPrefix("AUS")]
	public class CalculationAUS { }
}
