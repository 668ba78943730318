using Microsoft.Win32;
using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace SyneLin.PluginReg;

/// <summary>
/// The link plug-in of one host release and its entry in the host's plug-in folder. Registering copies the
/// link's folder of the installation into the entry, unregistering deletes the entry. The plug-in folder is
/// the one given by -DIR, else the one found for the installed host.
/// </summary>
internal sealed class LinkPluginFolder
{
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.pluginfolder");

	private readonly string hostName;

	private readonly bool hostInstalled;

	private readonly string foundFolder;

	private readonly string linkFile;

	private readonly string entryName;

	/// <param name="hostName">Host and release, for messages.</param>
	/// <param name="hostInstalled">Whether the registry lists the host release.</param>
	/// <param name="foundFolder">The host's plug-in folder found without the user; null when none was found or it doesn't exist.</param>
	/// <param name="linkFile">The link's main file relative to the installation, found as the other setup tools find theirs.</param>
	/// <param name="entryName">The link's folder name inside the plug-in folder.</param>
	/// <param name="pluginsFolderArg">The -DIR argument, null when not given.</param>
	internal LinkPluginFolder(string hostName, bool hostInstalled, string foundFolder, string linkFile, string entryName, string pluginsFolderArg)
	{
		this.hostName = hostName;
		this.hostInstalled = hostInstalled;
		this.foundFolder = foundFolder != null && Directory.Exists(foundFolder) ? foundFolder : null;
		this.linkFile = linkFile;
		this.entryName = entryName;
		this.PluginsFolder = string.IsNullOrWhiteSpace(pluginsFolderArg) ? this.foundFolder : pluginsFolderArg;
	}

	internal string PluginsFolder { get; }

	/// <summary>
	/// With LS or APS only answers the status; else copies the link into the plug-in folder, replacing an older copy.
	/// </summary>
	internal int Register(LinkInstallerIntegration link)
	{
		if (link.IsCheckLS || link.IsCheckAPS)
		{
			this.Check(link);
			return 0;
		}

		if (this.PluginsFolder == null || !Directory.Exists(this.PluginsFolder))
		{
			throw new DirectoryNotFoundException($"The plug-in folder of {this.hostName} was not found, give it as {Program.PluginsFolderParName}<folder>");
		}

		string source = this.FindLinkFolder();
		string entry = Path.Combine(this.PluginsFolder, this.entryName);
		ideaLogger.LogInformation($"Registering the link '{source}' for {this.hostName} into '{entry}'");
		if (Directory.Exists(entry))
		{
			Directory.Delete(entry, true);
		}

		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = Path.Combine(entry, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target, true);
		}

		return 0;
	}

	/// <summary>
	/// Deletes the link's entry from the plug-in folder; without a plug-in folder there is nothing to delete.
	/// </summary>
	internal int Unregister()
	{
		string entry = this.PluginsFolder == null ? null : Path.Combine(this.PluginsFolder, this.entryName);
		if (entry == null || !Directory.Exists(entry))
		{
			ideaLogger.LogInformation($"The link isn't registered for {this.hostName}, plug-in folder '{this.PluginsFolder}'");
			return 0;
		}

		ideaLogger.LogInformation($"Unregistering the link for {this.hostName} from '{entry}'");
		Directory.Delete(entry, true);
		return 0;
	}

	/// <summary>
	/// APS: the host is installed or its plug-in folder exists; LS: the entry holds every file of the installed
	/// link; DIR: 1 when the plug-in folder was found without the user.
	/// </summary>
	private void Check(LinkInstallerIntegration link)
	{
		bool folderExists = this.PluginsFolder != null && Directory.Exists(this.PluginsFolder);
		if (link.IsCheckAPS)
		{
			link.ReturnAPS = Answer("APS", this.hostInstalled || folderExists);
		}

		if (link.IsCheckLS)
		{
			link.ReturnLS = Answer("LS", folderExists && this.IsRegistered());
		}

		link.ReturnDIR = Answer("DIR", this.foundFolder != null);
	}

	private bool IsRegistered()
	{
		string entry = Path.Combine(this.PluginsFolder, this.entryName);
		if (!Directory.Exists(entry))
		{
			return false;
		}

		string source;
		try
		{
			source = this.FindLinkFolder();
		}
		catch (FileNotFoundException ex)
		{
			// Nothing installed to compare with: the entry is left from another installation.
			ideaLogger.LogWarning($"The link for {this.hostName} isn't installed", ex);
			return false;
		}

		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			var copy = new FileInfo(Path.Combine(entry, Path.GetRelativePath(source, file)));
			if (!copy.Exists || copy.Length != new FileInfo(file).Length)
			{
				return false;
			}
		}

		return true;
	}

	private string FindLinkFolder() => Path.GetDirectoryName(NetFolderHelper.FindNetFolder(AppContext.BaseDirectory, this.linkFile, ideaLogger));

	/// <summary>
	/// One answer as LinksVM reads it, e.g. {"Key":"LS","Value":"1"}.
	/// </summary>
	private static string Answer(string key, bool value) => JsonSerializer.Serialize(new KeyValuePair<string, string>(key, value ? "1" : "0"));

	/// <summary>
	/// The host needs a release to find its plug-in folder and the link built for it.
	/// </summary>
	internal static void RequireVersion(string version, string hostName)
	{
		if (string.IsNullOrWhiteSpace(version))
		{
			throw new ArgumentException($"The version of {hostName} is missing, give it as -VER:<version>");
		}
	}

	/// <summary>
	/// The plug-in folder given on the command line (-DIR), null when not given.
	/// </summary>
	internal static string PluginsFolderArgument() => Program.GetPluginsFolder(Environment.GetCommandLineArgs());

	/// <summary>
	/// Whether the 64-bit local-machine registry holds the key; only Windows has one.
	/// </summary>
	internal static bool LocalMachineKeyExists(string keyName)
	{
		if (!OperatingSystem.IsWindows())
		{
			return false;
		}

		using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
		using var key = baseKey.OpenSubKey(keyName, false);
		return key != null;
	}

	/// <summary>
	/// A string value of the 64-bit local-machine registry; null without the key or value, and off Windows.
	/// </summary>
	internal static string LocalMachineValue(string keyName, string valueName)
	{
		if (!OperatingSystem.IsWindows())
		{
			return null;
		}

		using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
		using var key = baseKey.OpenSubKey(keyName, false);
		return key?.GetValue(valueName) as string;
	}
}
