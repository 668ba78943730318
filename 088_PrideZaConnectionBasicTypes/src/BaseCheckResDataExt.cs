namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// What every check result record holds: the checked item, the load case, the greatest
	/// utilisation and whether the item passes. The records of each item type derive from it.
	/// </summary>
	public class BaseCheckResDataExt : IBaseCheckResData
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public int LoadCaseId { get; set; }

		public string LoadCase { get; set; }

		public double MaxUnityCheck { get; set; }

		public bool CheckStatus { get; set; }

		/// <summary>The temperature of the item in the fire resistance check [°C]; 0 outside a fire check.</summary>
		public double FireTemperature { get; set; }
	}
}
