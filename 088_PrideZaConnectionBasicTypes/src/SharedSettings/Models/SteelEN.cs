using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelEN : Steel
	{
		public CalculationEN Calculation { get; set; }
	}

	[KeyPrefix("EN")]
	public class CalculationEN { }
}
