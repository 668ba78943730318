using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelRU : Steel
	{
		public CalculationRU Calculation { get; set; }
	}

	[KeyPrefix("RU")]
	public class CalculationRU { }
}
