using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>An item of the material and product range library (MPRL): its table and its id there.</summary>
	public class MprlItemIdentifier
	{
		public Guid TableId { get; set; }

		public Guid ItemId { get; set; }
	}
}
