using System;
using System.IO;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;
using ZalbeTia.SciaApi;

namespace ZalbeTia;

/// <summary>
/// The plug-in's entry, which Scia Engineer calls when the user starts the link from its menu: it
/// builds the application on Scia's API and keeps the hub link to the Model Coordinator until Scia or
/// the Model Coordinator ends.
/// </summary>
public sealed class SciaPlugin
{
	private static readonly IPluginLogger Logger = PluginLogger.GetPluginLogger("prideza.zalbetia.plugin");

	/// <param name="sciaApi">Scia's API on the open project.</param>
	/// <param name="projectFile">The open project's file; the link keeps its ids in a folder beside it.</param>
	/// <param name="modelCoordinatorId">The Model Coordinator to attach to; null starts one.</param>
	public void Run(ISciaApi sciaApi, string projectFile, string? modelCoordinatorId = null)
	{
		// The plug-in runs inside Scia, so this process is the host.
		int hostPid = Environment.ProcessId;
		if (SciaHubLink.IsHostAlreadyLinked(hostPid, Logger))
		{
			Logger.LogInformation($"This Scia Engineer ({hostPid}) is already linked");
			return;
		}

		string projectName = Path.GetFileNameWithoutExtension(projectFile);
		string workingDirectory = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(projectFile))!, "PrideZa-" + projectName);
		Directory.CreateDirectory(workingDirectory);

		var persistence = new JsonPersistence();
		var project = new Project(persistence);
		// One relay: the application reports its progress into it and the data service sends it on.
		var progress = new HubProgressRelay();
		var app = new SciaApplication(sciaApi, new SAFConverter(project, Logger), persistence, project, workingDirectory,
			progress, persistToDisk: true, leaveOutMembersWithCoincidentNodes: true);
		SciaHubLink.Run(app, progress, hostPid, projectName, Logger, modelCoordinatorId, mcArguments: null);
	}
}
