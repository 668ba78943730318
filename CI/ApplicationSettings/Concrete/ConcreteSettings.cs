namespace CI.ApplicationSettings.Concrete
{
	/// <summary>
	/// The concrete section of the application settings.
	/// </summary>
	public class ConcreteSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Concrete";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
