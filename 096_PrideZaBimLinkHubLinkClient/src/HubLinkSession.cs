using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>How a link reaches its Model Coordinator.</summary>
    public enum LinkTopology
    {
        /// <summary>
        /// A Model Coordinator started the link for itself and named itself (<c>&lt;pid&gt; MC &lt;mcId&gt;</c>):
        /// the link attaches to it and starts none.
        /// </summary>
        Direct,

        /// <summary>
        /// A link beside the host attaches to the Model Coordinator it is given, or starts one when
        /// it is given none.
        /// </summary>
        ConnectOrCreate,

        /// <summary>
        /// A plug-in inside the host attaches to the Model Coordinator it is given, or starts one
        /// when it is given none.
        /// </summary>
        PluginToModelCoordinator,
    }

    /// <summary>What ends a link session besides the caller.</summary>
    public sealed class LinkLifetimePolicy
    {
        /// <summary>The session ends when the host process exits.</summary>
        public bool WatchHostProcess { get; set; }

        /// <summary>The session ends when the Model Coordinator it is attached to leaves the HUB.</summary>
        public bool EndWithModelCoordinator { get; set; }
    }

    public sealed class HubLinkSessionOptions
    {
        public LinkTopology Topology { get; set; }

        /// <summary>The host application's name, as the HUB lists the link.</summary>
        public string AppName { get; set; }

        public string ProjectName { get; set; }

        /// <summary>The host application's process id; 0 when unknown.</summary>
        public int HostPid { get; set; }

        /// <summary>The Model Coordinator to attach to; null to start one (not for Direct).</summary>
        public string McId { get; set; }

        /// <summary>The arguments a Model Coordinator is started with, when one is started.</summary>
        public string McArguments { get; set; }

        public LinkLifetimePolicy Policy { get; set; } = new LinkLifetimePolicy();
    }

    /// <summary>
    /// One link session: serves the data service on a loopback port, registers the link on the HUB
    /// (launching the HUB when it is not running), attaches it to its Model Coordinator, keeps it
    /// registered across lost connections, and ends as the options say; then deregisters and stops
    /// the server.
    /// </summary>
    public static class HubLinkSession
    {
        /// <summary>How long one registration round may take, launching the HUB included.</summary>
        internal static readonly TimeSpan RegisterTimeout = TimeSpan.FromSeconds(15);

        /// <summary>How long a started Model Coordinator may take to register with the HUB.</summary>
        internal static readonly TimeSpan McLaunchTimeout = TimeSpan.FromSeconds(60);

        /// <summary>Runs the session on the calling thread until it ends.</summary>
        public static void Run(HubLinkDataService service, HubLinkSessionOptions options, IPluginLogger logger)
        {
            // Task.Run: the callers may run under the host's single-thread SynchronizationContext.
            Task.Run(() => RunAsync(service, options, logger, CancellationToken.None)).GetAwaiter().GetResult();
        } // end function Run

        internal static async Task RunAsync(HubLinkDataService service, HubLinkSessionOptions options, IPluginLogger logger, CancellationToken ct)
        {
            var log = HubLog.To(logger);
            var server = GrpcCoreLinkDataServer.Start(service, logger);
            log($"link data service listening on 127.0.0.1:{server.Port}");
            using var lifetime = CancellationTokenSource.CreateLinkedTokenSource(ct);
            using var connector = new HubLinkConnector(
                HubChannel.Create,
                HubExeLocator.Resolve(HubExecutables.Hub),
                HubExeLocator.Resolve(HubExecutables.ModelCoordinator),
                log);
            var info = new LinkInfo
            {
                AppName = options.AppName ?? string.Empty,
                ProjectName = options.ProjectName ?? string.Empty,
                Pid = options.HostPid,
                Endpoint = "127.0.0.1:" + server.Port,
                Role = service.Role.ToString(),
                Capabilities = { service.Capabilities },
            };

            // The Model Coordinator the link is attached to; the one given, or the one started.
            var mcId = options.McId;
            var policy = options.Policy ?? new LinkLifetimePolicy();
            if (policy.EndWithModelCoordinator)
            {
                connector.McRemoved += removed =>
                {
                    if (removed == mcId)
                    {
                        log("Model Coordinator " + removed + " left the HUB — ending the link session");
                        lifetime.Cancel();
                    }
                };
            }

            var hostWatch = policy.WatchHostProcess ? WatchHostAsync(options.HostPid, lifetime, log) : Task.CompletedTask;
            try
            {
                await connector.RunLinkSessionAsync(info, RegisterTimeout, async (registrationId, first) =>
                {
                    mcId = await AttachAsync(connector, options, registrationId, mcId, log);
                }, lifetime.Token);
            }
            finally
            {
                lifetime.Cancel();
                if (connector.CurrentRegistrationId != null)
                {
                    await connector.DeregisterAsync(connector.CurrentRegistrationId);
                }

                await server.ShutdownAsync();
                await hostWatch;
                log("link session ended");
            }
        } // end function RunAsync

        /// <summary>
        /// Attaches the freshly registered link to its Model Coordinator, starting one first when
        /// the topology allows it and none is known yet.
        /// </summary>
        /// <returns>The Model Coordinator the link is attached to, null when none.</returns>
        private static async Task<string> AttachAsync(HubLinkConnector connector, HubLinkSessionOptions options,
            string registrationId, string mcId, Action<string> log)
        {
            if (!string.IsNullOrEmpty(mcId))
            {
                await connector.RequestAttachAsync(registrationId, mcId);
                return mcId;
            }

            if (options.Topology == LinkTopology.Direct)
            {
                log("no Model Coordinator named for a direct link — staying registered unattached");
                return null;
            }

            var mc = await connector.LaunchMcAndConnectAsync(registrationId, McLaunchTimeout, options.McArguments);
            return mc.RegistrationId;
        } // end function AttachAsync

        /// <summary>Ends the session when the host process exits; at once when it is already gone.</summary>
        private static async Task WatchHostAsync(int hostPid, CancellationTokenSource lifetime, Action<string> log)
        {
            if (hostPid <= 0)
            {
                return;
            }

            try
            {
                using var host = Process.GetProcessById(hostPid);
                await host.WaitForExitAsync(lifetime.Token);
            }
            catch (OperationCanceledException)
            {
                // The session ended first.
                return;
            }
            catch (ArgumentException)
            {
                // No process with that id runs.
            }

            log("host process " + hostPid + " exited — ending the link session");
            lifetime.Cancel();
        } // end function WatchHostAsync
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
