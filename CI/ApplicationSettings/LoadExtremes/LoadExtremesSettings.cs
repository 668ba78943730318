namespace CI.ApplicationSettings.LoadExtremes
{
	/// <summary>
	/// The load extremes section of the application settings.
	/// </summary>
	public class LoadExtremesSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Load extremes";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
