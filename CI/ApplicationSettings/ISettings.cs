namespace CI.ApplicationSettings
{
	/// <summary>
	/// A section of the application settings. Its ToString() is the name its view model is registered under.
	/// </summary>
	public interface ISettings
	{
		/// <summary>The section's name as the settings dialog lists it.</summary>
		string DisplayName { get; set; }
	}
}
