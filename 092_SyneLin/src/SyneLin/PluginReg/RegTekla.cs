using System.IO;

namespace SyneLin.PluginReg;

/// <summary>
/// Registers the link in the plug-in folder (bin\plugins) of a Tekla Structures release.
/// </summary>
internal static class RegTekla
{
	private const string HostName = "Tekla Structures";

	// The setup key of a release; its MainDir value is the folder that holds the releases.
	private const string TeklaStructuresSetupKey = @"SOFTWARE\Trimble\Tekla Structures\{0}\setup";

	internal static int RegisterTekla(string version, LinkInstallerIntegration link)
	{
		LinkPluginFolder.RequireVersion(version, HostName);

		// "2026" and "2026.0" both name release 2026.0, whose link is PrideZa.TeklaStructures.Plugin2026.exe.
		string release = version.Contains('.') ? version : version + ".0";
		string mainDir = LinkPluginFolder.LocalMachineValue(string.Format(TeklaStructuresSetupKey, release), "MainDir");
		string binFolder = string.IsNullOrEmpty(mainDir) ? null : Path.Combine(mainDir, release, "bin");
		string linkFile = Path.Combine("TeklaPlugin", $"PrideZa.TeklaStructures.Plugin{release.Split('.')[0]}.exe");

		var plugin = new LinkPluginFolder(
			$"{HostName} {release}",
			binFolder != null && Directory.Exists(binFolder),
			binFolder == null ? null : Path.Combine(binFolder, "plugins"),
			linkFile,
			"PrideZa",
			LinkPluginFolder.PluginsFolderArgument());
		return plugin.Register(link);
	}
}
