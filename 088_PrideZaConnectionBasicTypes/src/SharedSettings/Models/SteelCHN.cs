using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelCHN : Steel
	{
		public CalculationCHN Calculation { get; set; }
	}

	[KeyPrefix("CHN")]
	public class CalculationCHN { }
}
