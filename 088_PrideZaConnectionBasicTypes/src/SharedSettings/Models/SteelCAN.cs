using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelCAN : Steel
	{
		public CalculationCAN Calculation { get; set; }
	}

	[KeyPrefix("CAN")]
	public class CalculationCAN { }
}
