namespace CI.ApplicationSettings.FireDesign
{
	/// <summary>
	/// The fire design section of the concrete application's settings.
	/// </summary>
	public class ConcreteFireDesignSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Concrete fire design";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
