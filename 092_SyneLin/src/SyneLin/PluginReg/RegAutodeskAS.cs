using System;
using System.IO;

namespace SyneLin.PluginReg;

/// <summary>
/// Registers the link for an Advance Steel release as a bundle in the application-plug-in folder of the
/// Autodesk programs, one bundle per release.
/// </summary>
internal static class RegAutodeskAS
{
	private const string HostName = "Advance Steel";

	// The key of an installed release.
	private const string AdvanceSteelKey = @"SOFTWARE\Autodesk\Advance Steel\{0}";

	internal static int RegisterAS(string version, LinkInstallerIntegration link) => GetPlugin(version).Register(link);

	internal static int UnRegisterAS(string version, LinkInstallerIntegration link) => GetPlugin(version).Unregister();

	private static LinkPluginFolder GetPlugin(string version)
	{
		LinkPluginFolder.RequireVersion(version, HostName);

		bool installed = LinkPluginFolder.LocalMachineKeyExists(string.Format(AdvanceSteelKey, version));
		string folder = installed ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Autodesk", "ApplicationPlugins") : null;
		return new LinkPluginFolder(
			$"{HostName} {version}",
			installed,
			folder,
			Path.Combine("AdvanceSteelPlugin", version, "PrideZa.AdvanceSteel.Plugin.dll"),
			$"PrideZa.AdvanceSteel{version}.bundle",
			LinkPluginFolder.PluginsFolderArgument());
	}
}
