namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.Hierarchy.EltezaModels
{
	/// <summary>The defaults of the Elteza anchor design service (Ember).</summary>
	public static class EltezaEmberDefaults
	{
		/// <summary>No region chosen: an empty id and name, so the user picks the region anew.</summary>
		public static EltezaRegion NoRegion()
		{
			return new EltezaRegion { Id = string.Empty, Name = string.Empty };
		}
	}

	/// <summary>A region of the Elteza catalogue, which sets its design standard.</summary>
	public class EltezaRegion
	{
		public string Id { get; set; }

		public string Name { get; set; }
	}
}
