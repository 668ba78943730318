/*
 * Registers or unregisters the Revit link for one release through a LinkPluginFolder. The release
 * counts as installed when its local-machine registry key exists, and only then is that release's
 * add-in folder under the common application data offered as the found plug-in folder, which
 * LinkPluginFolder keeps only if it exists and a -DIR argument overrides.
 */
using System;
using System.IO;

namespace SyneLin.PluginReg;

/// <summary>
/// Registers the link in the add-in folder of a Revit (desktop) release.
/// </summary>
internal static class RegRevit
{
	private const string HostName = "Revit";

	// The key of an installed release.
	private const string RevitKey = @"SOFTWARE\Autodesk\Revit\Autodesk Revit {0}";

	internal static int RegisterRevitDesktop(string version, LinkInstallerIntegration link) => GetPlugin(version).Register(link);

	internal static int UnRegisterRevitDesktop(string version, LinkInstallerIntegration link) => GetPlugin(version).Unregister();

	private static LinkPluginFolder GetPlugin(string version)
	{
		// Throws before any registry lookup when the version is blank.
		LinkPluginFolder.RequireVersion(version, HostName);

		bool installed = LinkPluginFolder.LocalMachineKeyExists(string.Format(RevitKey, version));
		string folder = installed ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Autodesk", "Revit", "Addins", version) : null;
		return new LinkPluginFolder(
			$"{HostName} {version}",
			installed,
			folder,
			Path.Combine("RevitPlugin", version, "PrideZa.Revit.Plugin.dll"),
			"PrideZa",
			LinkPluginFolder.PluginsFolderArgument());
	}
}
