namespace CI.ApplicationSettings.Cost
{
	/// <summary>
	/// The cost section of the application settings.
	/// </summary>
	public class CostSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Cost";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
