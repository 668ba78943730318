using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionBasicTypes.SharedSettings
{
	/// <summary>The steel project settings of the open project, as the checks and the report read them.</summary>
	public interface ISteelSettingsProvider
	{
		/// <summary>
		/// The settings of the root <typeparamref name="T"/> (e.g. <see cref="SteelEN"/>), each value
		/// from the project, else from the user's settings, else the factory default. Asked for
		/// <see cref="Steel"/>, it gives the root of the project's design code.
		/// </summary>
		T Get<T>()
			where T : Steel;
	}
}
