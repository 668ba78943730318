using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// Connects one CAD host process to the HUB. Holds the single channel + registry client and owns the
    /// register / liveness / reconnect / deregister lifecycle. Every per-app element is supplied by its caller.
    /// </summary>
    public sealed class HubLinkConnector : IDisposable
    {
        private readonly Func<string, ChannelBase> _channelFactory;
        private readonly string _hubExePath;
        private readonly string _mcExePath;
        private readonly Action<string> _log;

        private ChannelBase _channel;
        private HubRegistry.HubRegistryClient _client;
        private string _connectedTarget;
        private volatile bool _disposed;
        private readonly object _channelGate = new object();

        /// <summary>How long the hostLinked query may take before its deadline passes.</summary>
        internal TimeSpan HostLinkedQueryTimeout { get; set; } = TimeSpan.FromSeconds(3);

        public HubLinkConnector(Func<string, ChannelBase> channelFactory, string hubExePath = null, string mcExePath = null, Action<string> log = null)
        {
            _channelFactory = channelFactory;
            _hubExePath = hubExePath;
            _mcExePath = mcExePath;
            _log = log ?? (_ => { });
        } // end constructor

        private HubRegistry.HubRegistryClient Client
        {
            // Reads the hub endpoint on every access. When its target changes, for example after a
            // hub restart on a new port, the old channel is dropped and a new one is built.
            get
            {
                ThrowIfDisposed();
                var hub = HubEndpoint.Require();
                lock (_channelGate)
                {
                    // Checked again under the lock, because Dispose sets the flag under the same
                    // lock. No channel is created after disposal.
                    ThrowIfDisposed();
                    if (_client == null || _connectedTarget != hub.Target)
                    {
                        DisposeChannel();
                        _channel = _channelFactory(hub.Target);
                        _client = new HubRegistry.HubRegistryClient(_channel);
                        _connectedTarget = hub.Target;
                    }

                    return _client;
                }
            }
        } // end property Client

        private void ThrowIfDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(HubLinkConnector));
        } // end function ThrowIfDisposed

        /// <summary>Reg-id of the link currently registered with the HUB, null while none is.</summary>
        public string CurrentRegistrationId { get; private set; }

        /// <summary>The HUB reported that the Model Coordinator with this reg-id has left.</summary>
        public event Action<string> McRemoved;

        /// <summary>
        /// Launches the HUB exe when it is not reachable, then blocks until its gRPC endpoint answers.
        /// </summary>
        public async Task EnsureHubRunningAsync(TimeSpan timeout)
        {
            if (await IsHubReachableAsync())
            {
                _log("HUB already running");
                return;
            }

            if (string.IsNullOrEmpty(_hubExePath) || !File.Exists(_hubExePath))
            {
                throw new FileNotFoundException($"HUB executable not found: '{_hubExePath}'");
            }

            _log("HUB not running — launching " + _hubExePath);
            // No process handle is kept, so the hub is neither owned nor stopped by this class.
            Process.Start(new ProcessStartInfo(_hubExePath) { UseShellExecute = true });

            // Polls every 500 ms, and each probe has a one-second deadline.
            await WaitUntilAsync(IsHubReachableAsync, timeout, "the HUB to become reachable");
            _log("HUB is up");
        } // end function EnsureHubRunningAsync

        internal async Task<string> RegisterLinkAsync(LinkInfo info)
        {
            var response = await Client.RegisterLinkAsync(new RegisterLinkReq { Info = info });
            _log("registered link, id=" + response.RegistrationId);
            return response.RegistrationId;
        } // end function RegisterLinkAsync

        /// <summary>
        /// Ensures the HUB is reachable — launching it on a cold start — and registers the link.
        /// Retries until the time budget runs out, since a hub that has just been launched
        /// may take a while to open its gRPC endpoint.
        /// </summary>
        /// <returns>The registration id the link now carries.</returns>
        internal async Task<string> EnsureRegisteredAsync(LinkInfo info, TimeSpan timeout)
        {
            // Each attempt gives the hub 10 s however much of the overall budget is left. With a
            // 15 s timeout, an attempt starting at 14 s can run to about 24 s.
            var perAttempt = TimeSpan.FromSeconds(10);
            var sw = Stopwatch.StartNew();
            Exception last = null;
            while (sw.Elapsed < timeout)
            {
                try
                {
                    await EnsureHubRunningAsync(perAttempt);
                    return await RegisterLinkAsync(info);
                }
                catch (FileNotFoundException)
                {
                    // A missing executable is rethrown at once, since retrying cannot find it.
                    throw;
                }
                catch (Exception ex)
                {
                    last = ex;
                    _log("register attempt failed (" + ex.GetType().Name + ": " + ex.Message + ") — retrying");
                    await Task.Delay(TimeSpan.FromMilliseconds(500));
                }
            }

            throw new TimeoutException($"Could not register with the HUB within {timeout}.", last);
        } // end function EnsureRegisteredAsync

        /// <summary>All Model Coordinators the HUB currently knows.</summary>
        public async Task<IReadOnlyList<McEntry>> ListMcsAsync()
        {
            var response = await Client.ListMcsAsync(new ListMcsReq());
            return response.Mcs.ToArray();
        } // end function ListMcsAsync

        /// <summary>
        /// Has the HUB connect this link's host to that Model Coordinator.
        /// </summary>
        public async Task RequestAttachAsync(string linkRegistrationId, string targetMcId)
        {
            await Client.RequestAttachAsync(new RequestAttachReq { TargetMcId = targetMcId, LinkRegistrationId = linkRegistrationId });
            _log("asked HUB to relay attach -> MC " + targetMcId);
        } // end function RequestAttachAsync

        /// <summary>
        /// Starts a new Model Coordinator, waits until it registers with the HUB and has this host
        /// connect to it.
        /// </summary>
        public async Task<McEntry> LaunchMcAndConnectAsync(string linkRegistrationId, TimeSpan timeout, string mcArguments = null)
        {
            // Snapshots the known ids before launching. The first id missing from this snapshot is
            // taken as the new Model Coordinator, whoever started it.
            var exclude = (await Client.ListMcsAsync(new ListMcsReq())).Mcs.Select(m => m.RegistrationId).ToHashSet();
            var mc = await LaunchMcAndWaitAsync(exclude, timeout, mcArguments);
            await RequestAttachAsync(linkRegistrationId, mc.RegistrationId);
            return mc;
        } // end function LaunchMcAndConnectAsync

        private async Task<McEntry> LaunchMcAndWaitAsync(HashSet<string> excludeRegIds, TimeSpan timeout, string mcArguments = null)
        {
            if (string.IsNullOrEmpty(_mcExePath) || !File.Exists(_mcExePath))
            {
                throw new FileNotFoundException($"Model Coordinator executable not found: '{_mcExePath}'");
            }

            _log("launching Model Coordinator: " + _mcExePath + " " + mcArguments);
            // Null or whitespace arguments start the executable with none.
            var startInfo = string.IsNullOrWhiteSpace(mcArguments)
                ? new ProcessStartInfo(_mcExePath)
                : new ProcessStartInfo(_mcExePath, mcArguments);
            startInfo.UseShellExecute = true;
            Process.Start(startInfo);

            McEntry newMc = null;
            await WaitUntilAsync(async () =>
            {
                var response = await Client.ListMcsAsync(new ListMcsReq());
                newMc = response.Mcs.FirstOrDefault(m => !excludeRegIds.Contains(m.RegistrationId));
                return newMc != null;
            }, timeout, "a Model Coordinator to register");

            return newMc;
        } // end function LaunchMcAndWaitAsync

        /// <summary>
        /// Best-effort deregister. RPC failures are swallowed so it is safe inside a shutdown/finally path.
        /// </summary>
        public async Task DeregisterAsync(string registrationId)
        {
            try
            {
                // Only RpcException is swallowed. ObjectDisposedException and errors from reading
                // the endpoint still reach the caller.
                await Client.DeregisterAsync(new DeregisterReq { RegistrationId = registrationId });
                _log("deregistered link " + registrationId);
            }
            catch (RpcException)
            {
            }
        } // end function DeregisterAsync

        /// <summary>
        /// The host-app side of the link's registration lifecycle: registers the link on the HUB,
        /// keeps it there for as long as the hub is reachable, and registers again when the
        /// connection is lost. A failed registration is retried every few seconds, so the link
        /// recovers the moment the hub is reachable again.
        /// </summary>
        public async Task RunLinkSessionAsync(
            LinkInfo info,
            TimeSpan registerTimeout,
            Func<string, bool, Task> onRegistered,
            CancellationToken ct)
        {
            // Passed to onRegistered as true until one call of it succeeds. If that call throws,
            // the next registration is reported as first again.
            var first = true;
            while (!ct.IsCancellationRequested)
            {
                string regId;
                try
                {
                    // ct is not passed to registration, so a cancellation is only noticed after
                    // EnsureRegisteredAsync returns or fails.
                    regId = await EnsureRegisteredAsync(info, registerTimeout);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    _log("registration failed (" + ex.GetType().Name + ": " + ex.Message + ") — retrying");
                    try
                    {
                        // The wait before a fresh registration round comes on top of the retries
                        // inside EnsureRegisteredAsync.
                        await Task.Delay(TimeSpan.FromSeconds(3), ct);
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }

                    continue;
                }

                // Not cleared when the connection drops. It keeps the old id until the next
                // registration succeeds.
                CurrentRegistrationId = regId;
                // The Subscribe call is made before onRegistered runs, so McRemoved events raised
                // during that step are still received.
                var liveness = StartLivenessAsync(regId, ct);
                try
                {
                    await onRegistered(regId, first);
                    first = false;
                }
                catch (Exception ex)
                {
                    _log("post-registration step failed: " + ex.Message);
                }

                // Ends when the stream closes, fails or is cancelled. Unless ct was cancelled, the
                // loop then registers again.
                await liveness;
                if (!ct.IsCancellationRequested)
                {
                    _log("HUB connection lost — reconnecting");
                }

                regId = null;
            }
        } // end function RunLinkSessionAsync

        /// <summary>
        /// Holds the link's Subscribe stream until it ends, fails or is cancelled.
        /// McRemoved events are forwarded through the event.
        /// </summary>
        internal async Task StartLivenessAsync(string linkRegistrationId, CancellationToken ct)
        {
            try
            {
                using (var call = Client.Subscribe(new SubscribeReq { RegistrationId = linkRegistrationId }, cancellationToken: ct))
                {
                    // Cancelling ct ends the stream with an RpcException or an
                    // OperationCanceledException; both are caught below.
                    while (await call.ResponseStream.MoveNext(ct))
                    {
                        var ev = call.ResponseStream.Current;
                        if (ev.EventCase == RegistryEvent.EventOneofCase.McRemoved)
                        {
                            // Handlers run inline on the reading flow, so a slow handler delays
                            // the next event.
                            McRemoved?.Invoke(ev.McRemoved);
                        }
                    }
                }
            }
            catch (RpcException)
            {
            }
            catch (OperationCanceledException)
            {
            }
        } // end function StartLivenessAsync

        /// <summary>
        /// Whether the HUB already lists this host PID on some link: true when the host is already
        /// linked, false when it is not. A zero PID, a missing HUB endpoint or an unreachable HUB
        /// counts as not linked.
        /// </summary>
        internal async Task<bool> IsHostAlreadyLinkedAsync(int hostProcessId)
        {
            // Checked before disposal, so a non-positive PID returns false even after Dispose.
            if (hostProcessId <= 0) return false;
            ThrowIfDisposed();
            if (!HubEndpoint.TryRead(out HubEndpointInfo hub)) return false;
            try
            {
                var response = await Client.ListLinksAsync(new ListLinksReq(), deadline: System.DateTime.UtcNow.Add(HostLinkedQueryTimeout));
                // Any link with this PID counts, including one registered by this connector.
                return response.Links.Any(l => l.Info.Pid == hostProcessId);
            }
            catch (RpcException)
            {
                return false;
            }
        } // end function IsHostAlreadyLinkedAsync

        private async Task<bool> IsHubReachableAsync()
        {
            try
            {
                // Any RPC failure within the one-second deadline counts as unreachable. Exceptions
                // from Client itself are not caught.
                await Client.ListMcsAsync(new ListMcsReq(), deadline: System.DateTime.UtcNow.AddSeconds(1));
                return true;
            }
            catch (RpcException)
            {
                return false;
            }
        } // end function IsHubReachableAsync

        /// <summary>
        /// The condition is polled every 500 ms, and an exception from it ends the wait. Time is
        /// checked only between polls, so a slow condition can run past the timeout.
        /// </summary>
        private async Task WaitUntilAsync(Func<Task<bool>> condition, TimeSpan timeout, string what)
        {
            var sw = Stopwatch.StartNew();
            while (sw.Elapsed < timeout)
            {
                if (await condition()) return;
                await Task.Delay(TimeSpan.FromMilliseconds(500));
            }

            throw new TimeoutException("Timed out waiting for " + what + ".");
        } // end function WaitUntilAsync

        public void Dispose()
        {
            // Shares the lock with Client, so disposal cannot interleave with building a channel.
            lock (_channelGate)
            {
                _disposed = true;
                DisposeChannel();
            }
        } // end function Dispose

        private void DisposeChannel()
        {
            // A channel that is not IDisposable is shut down in the background. Reading
            // t.Exception marks any failure as observed.
            if (_channel is IDisposable d) d.Dispose();
            else if (_channel != null)
                _channel.ShutdownAsync().ContinueWith(t => t.Exception, TaskScheduler.Default);
            // Clearing all three fields makes the next Client access build a fresh channel.
            _channel = null;
            _client = null;
            _connectedTarget = null;
        } // end function DisposeChannel
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
