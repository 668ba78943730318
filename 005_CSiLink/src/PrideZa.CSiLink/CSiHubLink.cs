using PrideZa.BimImporter;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;

namespace PrideZa.CSiLink
{
	/// <summary>
	/// The ETABS link in Model Coordinator mode: serves the model and the internal forces of its members to
	/// the Model Coordinator that started it, through the HUB, until ETABS ends.
	/// </summary>
	public static class CSiHubLink
	{
		public static void Run(IApplicationBIM application, IMember1DResultsSource member1DResults, HubProgressRelay progress,
			BimImporterConfiguration importerConfiguration, string appName, string projectName, int hostPid, IPluginLogger logger, string mcId)
		{
			HubLinkSession.Run(
				new HubLinkDataService(application, SourceRole.Fea, progress, HubLog.To(logger), member1DResults, importerConfiguration),
				BuildOptions(appName, projectName, hostPid, mcId),
				logger);
		}

		/// <summary>The Model Coordinator named itself, so the link attaches to it directly; the session ends with ETABS.</summary>
		internal static HubLinkSessionOptions BuildOptions(string appName, string projectName, int hostPid, string mcId) => new HubLinkSessionOptions
		{
			Topology = LinkTopology.Direct,
			AppName = appName,
			ProjectName = projectName,
			HostPid = hostPid,
			McId = mcId,
			Policy = new LinkLifetimePolicy { WatchHostProcess = true },
		};
	}
}
