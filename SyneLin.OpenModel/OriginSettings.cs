namespace SyneLin.OpenModel
{
	/// <summary>Where a model comes from: its design code and the project it was exported from.</summary>
	public class OriginSettings
	{
		public CountryCode CountryCode { get; set; }
		public string ProjectName { get; set; }
	}
}
