using System;
using Microsoft.Win32;

namespace PrideZa.Plugin.Utilities
{
	/// <summary>Where the installer put a version of the product.</summary>
	public static class PrideZaSetupTools
	{
		/// <summary>The registry key under which the installer records each installed version.</summary>
		private const string SetupKey = @"SOFTWARE\PrideZa";

		/// <summary>
		/// The install folder of the given version ("major.minor", e.g. "21.1"), as the installer
		/// recorded it; null when that version is not installed or the system keeps no registry.
		/// </summary>
		public static string GetPrideZaInstallDir(string version)
		{
			if (!OperatingSystem.IsWindows())
			{
				return null;
			}

			using (var key = Registry.LocalMachine.OpenSubKey(SetupKey + @"\" + version))
			{
				return key?.GetValue("InstallDir") as string;
			}
		}
	}
}
