using System.Globalization;
using System.Threading;

namespace SyneLin.WsBase
{
	/// <summary>The cultures the WS applications' threads run in.</summary>
	public static class ThreadExtensions
	{
		/// <summary>
		/// Sets <paramref name="thread"/>'s culture and UI culture, and names the thread
		/// <paramref name="name"/> while it has no name yet.
		/// </summary>
		public static void SetCurrentUICulture(this Thread thread, CultureInfo culture, CultureInfo uiCulture, string name)
		{
			thread.CurrentCulture = culture;
			thread.CurrentUICulture = uiCulture;
			if (thread.Name == null)
			{
				thread.Name = name;
			}
		}

		/// <summary>Makes threads started from now on, and the thread pool's, run in these cultures.</summary>
		public static void SetDefaultThreadCulture(CultureInfo culture, CultureInfo uiCulture)
		{
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = uiCulture;
		}
	}
}
