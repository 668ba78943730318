/*
 * Builds the options for a direct hub link session from the given app, project, host process id
 * and McId, with a lifetime policy that watches the host process.
 */
using PrideZa.BimLinkHub.LinkClient;

namespace PrideZa.ZennefenGrpcLink.ModelCoordinator;

internal static class ZennefenHubLink
{
	internal static HubLinkSessionOptions BuildOptions(string appName, string projectName, int hostPid, string mcId)
	{
		var options = new HubLinkSessionOptions
		{
			Topology = LinkTopology.Direct,
			AppName = appName,
			ProjectName = projectName,
			HostPid = hostPid,
			McId = mcId,
			Policy = new LinkLifetimePolicy
			{
				WatchHostProcess = true,
			},
		};
		return options;
	}
}
