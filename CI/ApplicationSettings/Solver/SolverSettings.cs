namespace CI.ApplicationSettings.Solver
{
	/// <summary>
	/// The solver section of the application settings. The dialog's trees show its values by their [Category]: GMNA, ThermalAnalysis.
	/// </summary>
	public class SolverSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Solver";

		public string DisplayName { get; set; }

		public override string ToString() => RegistrationName;
	}
}
