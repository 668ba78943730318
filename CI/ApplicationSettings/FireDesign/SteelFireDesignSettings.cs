namespace CI.ApplicationSettings.FireDesign
{
	/// <summary>
	/// The fire design section of the steel application's settings. The dialog's trees show its values by their [Category]: FireCurve, MaterialDegradation, FireProtection.
	/// </summary>
	public class SteelFireDesignSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Steel fire design";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
