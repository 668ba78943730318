using System.ComponentModel;

namespace CI.ApplicationSettings.PreDesign
{
	/// <summary>
	/// The pre-design (Design) section of the application settings. The dialog's trees show its values by
	/// their [Category]: General, BoltAssemblies, Operations, Autodesign.
	/// </summary>
	public class PDSettings : ISettings
	{
		/// <summary>The name the section's view model is registered under; <see cref="ToString"/> gives it.</summary>
		public const string RegistrationName = "Pre-design";

		public string DisplayName { get; set; }

		/// <summary>How weld sizes are given.</summary>
		[Category("General")]
		public WeldSizeType WeldSizeType { get; set; }

		/// <summary>What library dimensions are rounded to.</summary>
		[Category("General")]
		public PreferredRounding PreferredRounding { get; set; }

		public override string ToString() => RegistrationName;
	}
}
