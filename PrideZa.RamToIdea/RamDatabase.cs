using Microsoft.Win32;

namespace PrideZa.RamToIdea;

/// <summary>
/// The RAM Structural System installation that the RAM link reads its models from.
/// </summary>
public static class RamDatabase
{
	// The key under which each installed release has a subkey named after its version, e.g. "25.00.01".
	private const string RamStructuralSystemKey = @"SOFTWARE\Bentley\RAM Structural System";

	/// <summary>
	/// Whether a release of the major version (e.g. "25") is installed. Only Windows has the registry that
	/// lists it: elsewhere nothing is found and RAM counts as not installed.
	/// </summary>
	public static bool IsInstalled(string version)
	{
		if (!OperatingSystem.IsWindows())
		{
			return false;
		}

		using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
		using var key = baseKey.OpenSubKey(RamStructuralSystemKey, false);
		return key != null && key.GetSubKeyNames().Any(name => name == version || name.StartsWith(version + ".", StringComparison.Ordinal));
	}
}
