using ZalbeTia.SciaApi;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;

namespace ZalbeTia;

/// <summary>
/// Drives ModelCoordinator's <c>ExternalBimLinkHost</c> session for the Scia plugin: a Hub connection
/// that follows the host process and ends together with ModelCoordinator.
/// </summary>
internal static class SciaHubLink
{
	/// <summary>
	/// Whether a BIMLinkHub host holding this Scia process id is already linked — the re-export
	/// short-circuit. Precision-biased per <see cref="HubLinkGuard.IsHostAlreadyLinked"/>.
	/// </summary>
	public static bool IsHostAlreadyLinked(int hostPid, IPluginLogger logger)
		=> HubLinkGuard.IsHostAlreadyLinked(hostPid, "SCIA", HubLog.To(logger));

	/// <summary>
	/// Opens the plugin → ModelCoordinator Hub link for the current model.
	/// </summary>
	public static void Run(SciaApplication app,
		HubProgressRelay progressRelay,
		int hostPid,
		string projectName,
		IPluginLogger logger,
		string? preferredMcId,
		string? mcArguments)
	{
		// The data service wraps the app, so every hub export goes through SciaApplication's
		// import paths with a skip collector.
		HubLinkSession.Run(
			new SciaLinkDataService(app, progressRelay, HubLog.To(logger)),
			BuildOptions(hostPid, projectName, preferredMcId, mcArguments),
			logger);
	}

	/// <summary>
	/// AppName "SCIA" must match the name passed to HubLinkGuard in IsHostAlreadyLinked, or an
	/// existing link is not recognised. A null preferredMcId leaves the choice of ModelCoordinator
	/// open.
	/// </summary>
	internal static HubLinkSessionOptions BuildOptions(int hostPid, string projectName, string? preferredMcId, string? mcArguments)
	{
		return new HubLinkSessionOptions
		{
			Topology = LinkTopology.PluginToModelCoordinator,
			AppName = "SCIA",
			ProjectName = projectName,
			HostPid = hostPid,
			McId = preferredMcId,
			McArguments = mcArguments,
			// The link ends when the host process ends or when ModelCoordinator ends.
			Policy = new LinkLifetimePolicy
			{
				WatchHostProcess = true,
				EndWithModelCoordinator = true
			}
		};
	}
}
