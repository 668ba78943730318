using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public class SteelIND : Steel
	{
		public CalculationIND Calculation { get; set; }
	}

	[KeyPrefix("IND")]
	public class CalculationIND { }
}
