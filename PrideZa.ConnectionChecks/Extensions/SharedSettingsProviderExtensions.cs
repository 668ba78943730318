using ConModeler.Data;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionChecks.Extensions
{
	public static class SharedSettingsProviderExtensions
	{
		/// <summary>
		/// Makes the project's settings the in-memory layer of <paramref name="provider"/>, so accessors of the
		/// provider read and write the project's settings.
		/// </summary>
		public static void ConnectProjectSettings(this ISharedSettingsProvider provider, ConDataContract dataContract)
		{
			provider.GetInMemoryProvider().SharedSettings = dataContract.ProjectSettings;
		}
	}
}
