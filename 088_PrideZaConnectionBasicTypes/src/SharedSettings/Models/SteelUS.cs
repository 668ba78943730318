using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelUS : Steel
	{
		public CalculationUS Calculation { get; set; }
	}

	[KeyPrefix("US")]
	public class CalculationUS { }
}
