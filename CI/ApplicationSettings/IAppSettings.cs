namespace CI.ApplicationSettings
{
	/// <summary>
	/// The application's setup, which decides the sections the settings dialog lists.
	/// </summary>
	public interface IAppSettings
	{
		/// <summary>The concrete application: Concrete and Solver sections instead of Cost, Design and Load extremes.</summary>
		bool ConcreteSetup { get; }

		/// <summary>Adds the Fire design section.</summary>
		bool FireDesignSetup { get; }
	}
}
