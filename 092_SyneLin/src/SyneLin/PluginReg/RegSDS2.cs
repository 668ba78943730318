using System.IO;

namespace SyneLin.PluginReg;

/// <summary>
/// Registers the link in the plug-ins folder of an SDS2 release. That folder is chosen by the user and passed
/// as -DIR, so the status always answers DIR 0 and the installer asks for it.
/// </summary>
internal static class RegSDS2
{
	private const string HostName = "SDS2";

	// The key of an installed release.
	private const string SDS2Key = @"SOFTWARE\SDS2\{0}";

	internal static int RegisterSDS2(string version, string pluginsFolder, LinkInstallerIntegration link)
	{
		LinkPluginFolder.RequireVersion(version, HostName);

		var plugin = new LinkPluginFolder(
			$"{HostName} {version}",
			LinkPluginFolder.LocalMachineKeyExists(string.Format(SDS2Key, version)),
			null,
			Path.Combine("SDS2Plugin", version, "PrideZa.SDS2.Plugin.dll"),
			"PrideZa",
			pluginsFolder);
		return plugin.Register(link);
	}
}
