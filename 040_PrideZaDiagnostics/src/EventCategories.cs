namespace PrideZa.Diagnostics
{
	/// <summary>The analytics category of a user event.</summary>
	public enum EventCategories
	{
		Application,
		Api,
		ConLibrary,
		Launcher,
		License,
		ModelCoordinator,
		Mprl,
		Navigation,
		Project,
		ProjectFunnel
	}
}
