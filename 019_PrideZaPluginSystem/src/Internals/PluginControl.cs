using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.PluginSystem.Common;
using PrideZa.PluginSystem.Drivers;
using PrideZa.PluginSystem.Exceptions;
using PrideZa.PluginSystem.Utils;
using PrideZa.PluginSystem.ServerServices;
using PrideZa.FileLocking;

namespace PrideZa.PluginSystem.Internals;

/// <summary>
/// Keeps at most one PluginState per plugin in _states under _lock. A background watcher thread
/// deletes a state once its process exits, so every path that ends a plugin converges on Delete.
/// </summary>
internal class PluginControl
{
    /// <summary>
    /// Outcome of BeginStop; only Begun lets the caller go on to stop the process.
    /// </summary>
    enum StopBegin { Begun, AlreadyExited, NotRunning }

    /// <summary>
    /// The lock file lives in the shared temp directory under a fixed name, so every host on the
    /// machine contends for the same file for a given plugin.
    /// </summary>
    private const string ReservationMutexPrefix = "PrideZaCheckbotPluginReservation_";

    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.plugincontrol");

    /// <summary>
    /// Per-plugin record tying a plugin to its session id, process instance, reservation lock file
    /// and the three completion sources that callers await.
    /// </summary>
    sealed class PluginState : IDisposable
    {
        /// <summary>
        /// Kept as an int so it can be read and written with Volatile from any thread.
        /// </summary>
        private int _status;

        public ProcessStatus ProcessStatus
        {
            get => (ProcessStatus)Volatile.Read(ref _processStatus);
            set => Volatile.Write(ref _processStatus, (int)value);
        }

        /// <summary>
        /// Kept as an int so UpdateProcessStatus can swap it atomically with
        /// Interlocked.CompareExchange.
        /// </summary>
        private int _processStatus;

        private bool _ownsReservation;

        private readonly LockFile _lockFile;

        public Plugin Plugin { get; }
        /// <summary>
        /// SessionId is a validation token sent between Host and runner,
        /// ensuring that the Host can reliably identify the process associated with a given plugin when they exchange messages.
        /// It's used to prevent communication mix-ups when multiple plugins or instances are running on the same machine.
        /// Not the same as session identifier used by modules.
        /// </summary>
        public string SessionId { get; }

        public IPluginInstance Instance { get; set; }
        public PluginInfo PluginInfo { get; set; }

        /// <summary>
        /// Goes from Starting to Started after the plugin process has been launched
        /// and we have confirmed it's alive.
        /// </summary>
        public PluginStatus Status
        {
            get => (PluginStatus)Volatile.Read(ref _status);
            set => Volatile.Write(ref _status, (int)value);
        }

        /// <summary>
        /// Returns true if a second instance of this plugin is allowed to start —
        /// always true for non-single-instance plugins. For single-instance plugins
        /// the lock file is probed with a short timeout: success means no
        /// other host on this machine reserved this plugin, failure means
        /// another host owns a reservation currently.
        /// </summary>
        public bool CanStart()
        {
            // Short-circuits, so the lock file is only touched for single-instance plugins.
            return !Plugin.IsSingleInstanceOnly || (_ownsReservation = _lockFile.Lock(500));
        }

        /// <summary>
        /// Releases the reservation if taken and disposes the lock file.
        /// </summary>
        public void Dispose()
        {
            if (_ownsReservation)
            {
                _lockFile.Unlock();
                _ownsReservation = false;
            }

            _lockFile.Dispose();
        }

        private static LockFile CreateFileLock(Plugin plugin)
        {
            // Characters that are invalid in file names are dropped, so names that differ only in
            // such characters share one lock file. For example, "a/b" and "ab" both become "ab".
            string strName = RemoveInvalidChars(plugin.ToString());
            var lockFile = new LockFile(Path.Combine(Path.GetTempPath(), ReservationMutexPrefix + strName + ".lock"), false);

            return lockFile;
        }

        /// <summary>
        /// Removes all characters that are invalid as part of a path element.
        /// </summary>
        /// <param name="path">The path element to process.</param>
        /// <returns>The path element without any invalid characters.</returns>
        private static string RemoveInvalidChars(string path)
        {
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            return new string(path.Where(c => !invalidChars.Contains(c)).ToArray());
        }

        public PluginState(Plugin plugin, string sessionId)
        {
            Plugin    = plugin;
            SessionId = sessionId;
            _lockFile = CreateFileLock(plugin);
        }

        /// <summary>
        /// Atomic transition. It returns false and leaves the status unchanged when the current
        /// value is not the expected one, so only one of several racing callers wins.
        /// </summary>
        public bool UpdateProcessStatus(ProcessStatus expected, ProcessStatus update)
        {
            return Interlocked.CompareExchange(ref _processStatus, (int)update, (int)expected) == (int)expected;
        }

        /// <summary>
        /// RunContinuationsAsynchronously keeps awaiting callers from resuming inline on the thread
        /// that completes the source, such as the watcher inside Delete. BootstrapTcs completes on
        /// Ready, StartTcs when startup finishes, ShutdownTcs in Delete.
        /// </summary>
        public TaskCompletionSource BootstrapTcs { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public TaskCompletionSource ShutdownTcs  { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public TaskCompletionSource StartTcs     { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    /// <summary>
    /// Normal path: Stopped → WaitingForHello (StartInternal) → WaitingForReady (Hello) → Running
    /// (Ready) → Stopping (BeginStop) → Stopped (Delete).
    /// </summary>
    internal enum ProcessStatus
    {
        Stopped,                // initial state, or after Delete()
        WaitingForReservation,
        WaitingForHello,
        WaitingForReady,        // Hello received, waiting for Ready before returning to caller
        Running,                // fully started
        Stopping,
    }

    private readonly PluginStarter _pluginStarter;
    private readonly EventManager _eventManager;
    private readonly SessionManager _sessionManager;
    private readonly object _lock = new();
    private readonly List<PluginState> _states = new();
    /// <summary>
    /// Set whenever a new instance is assigned, so the watcher wakes and adds that instance's
    /// Exited task to its wait list.
    /// </summary>
    private readonly AsyncManualResetEvent _event = new();

    internal PluginControl(
        PluginStarter pluginStarter,
        EventManager eventManager,
        SessionManager sessionManager)
    {
        _pluginStarter  = pluginStarter;
        _eventManager   = eventManager;
        _sessionManager = sessionManager;
        // A background thread does not keep the application alive; the loop runs for the process
        // lifetime.
        var watcher     = new Thread(WatchProcesses) { IsBackground = true, Name = "PluginProcessWatcher" };
        watcher.Start();
    }

    internal PluginStatus GetPluginStatus(Plugin plugin)
    {
        lock (_lock)
        {
            var state = _states.Find(s => s.Plugin == plugin);
            // A plugin with no state counts as Stopped.
            return state?.Status ?? PluginStatus.Stopped;
        }
    }

    internal IReadOnlyCollection<Plugin> GetRunningPlugins()
    {
        lock (_lock)
        {
            // Copied into a list under the lock so callers can enumerate it without holding _lock.
            return _states.Where(x => x.Status == PluginStatus.Started).Select(x => x.Plugin).ToList();
        }
    }

    /// <summary>
    /// Ensures the plugin is running. If a plugin is already running, it waits for it to finish.
    /// If a plugin is not running, it starts it up and waits until it is running.
    /// </summary>
    /// <param name="plugin"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    internal async Task EnsureRunning(Plugin plugin, CancellationToken cancellationToken)
    {
        _logger.LogDebug("EnsureRunning: {Plugin}", plugin);
        var state = CreateOrGet(plugin);
        // A state whose process has already died must not be reused: wait until the watcher's
        // Delete completes it, then fetch a fresh state with a new session id.
        if (state.ProcessStatus != ProcessStatus.Stopped)
        {
            var p2 = state.Instance;
            if (p2 is not null && !p2.IsRunning())
            {
                _logger.LogDebug("EnsureRunning: process not running, waiting for shutdown: {Plugin}", plugin);
                await state.ShutdownTcs.Task;
                state = CreateOrGet(plugin);
            }
        }
        // StartInternal returns at once when another caller is already starting the plugin; that
        // case is awaited through StartTcs below.
        await StartInternal(state, cancellationToken).ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();
        // For single instance plugin could be started but never raise event PluginReady, because it was already started as single instance, so reservation should be in between.
        // If during the waiting time state changed to Starting then we wait again 
        if (state.Status == PluginStatus.Starting)
        {
            _logger.LogDebug("EnsureRunning: waiting for plugin to start: {Plugin}", plugin);
            await state.StartTcs.Task.ConfigureAwait(false);
        }
        else if (state.Status == PluginStatus.Stopping)
        {
            // Plugin entered in the middle of stopping when StartInternal returned. This can happen when the plugin is already started and the caller calls EnsureRunning - we don't want to restart it, but we also don't want to return while it's stopping, so we wait for it to stop and then retry.
            _logger.LogDebug("EnsureRunning: plugin stopping, will restart: {Plugin}", plugin);
            await state.ShutdownTcs.Task.ConfigureAwait(false);
            state = CreateOrGet(plugin);
            await StartInternal(state, cancellationToken).ConfigureAwait(false);
        }
        else if (state.Status == PluginStatus.Stopped)
        {
            // Reached when the state was deleted, for example because the process exited, after
            // StartInternal returned.
            _logger.LogError("EnsureRunning: plugin status is Stopped after start attempt, plugin={Plugin}", plugin);
            Throw.InvalidOperationException($"Plugin '{plugin}' failed to reach a running state after start attempt");
        }

        _logger.LogInformation("Plugin running: {Plugin}", plugin);
    }

    /// <summary>
    /// Restarts a plugin. If the plugin is already running, it stops it first and then starts it again.
    /// If the plugin is not running, it simply starts it.
    /// </summary>
    /// <param name="plugin"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    internal async Task Restart(Plugin plugin, CancellationToken cancellationToken)
    {
        var state = Find(plugin);
        // Only a Running plugin is terminated here; any other status is left to EnsureRunning.
        if (state is not null && BeginStop(state) == StopBegin.Begun)
        {
            _logger.LogInformation("Restart: terminating {Plugin}", plugin);
            try
            {
                await StopForceful(state).ConfigureAwait(false);
            }
            finally
            {
                // Delete runs even if Terminate throws, so EnsureRunning always creates a fresh
                // state.
                Delete(state);
            }
        }

        await EnsureRunning(plugin, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Starts the plugin by the first time.
    /// </summary>
    /// <param name="plugin"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    internal Task Start(Plugin plugin, CancellationToken cancellationToken)
    {
        var state = CreateOrGet(plugin);

        return StartInternal(state, cancellationToken);
    }

    /// <summary>
    /// Stops the plugin. If the plugin is not running, it does nothing.
    /// </summary>
    /// <param name="plugin"></param>
    /// <param name="cancellationToken"></param>
    /// <param name="force">If the stop is to be forced</param>
    internal async Task Stop(Plugin plugin, CancellationToken cancellationToken, bool force = false)
    {
        _logger.LogDebug("Stop: {Plugin} (force={Force})", plugin, force);
        var state = Find(plugin);
        if (state is null)
        {
            _logger.LogDebug("Stop: no state found for {Plugin}, nothing to stop", plugin);
            return;
        }

        // Cancellation is checked only after lookup, so an unknown plugin returns quietly even
        // when cancelled.
        cancellationToken.ThrowIfCancellationRequested();

        var stopBegin = BeginStop(state);

        // The watcher deletes states whose process exited, so there is nothing left to do.
        if (stopBegin == StopBegin.AlreadyExited)
        {
            _logger.LogDebug("Stop: process already exited for {Plugin}", plugin);
            return;
        }

        // Plugins that are still starting also land here, because only Running can move to
        // Stopping.
        if (stopBegin == StopBegin.NotRunning)
        {
            _logger.LogError("Stop: invalid state transition for {Plugin}, expected Running but was {Status}", plugin, state.ProcessStatus);
            Throw.InvalidOperationException($"Cannot stop plugin '{plugin}': expected process status Running but was {state.ProcessStatus}");
        }

        if (force)
        {
            await StopForceful(state);
        }
        else
        {
            await StopGraceful(state, cancellationToken);
        }

        _logger.LogInformation("Plugin stopped: {Plugin}", plugin);
        // Skipped when StopGraceful throws on cancellation; the state then stays Stopping until
        // the watcher sees the exit.
        Delete(state);
    }

    /// <summary>
    /// Begins a stop by transitioning state. Returns Begun if the caller should proceed with the stop.
    /// Returns AlreadyExited if the process already exited on its own (caller should return early).
    /// Returns NotRunning if the state machine isn't in a stoppable state.
    /// </summary>
    private static StopBegin BeginStop(PluginState state)
    {
        // Checked before the transition so a dead process is never marked Stopping.
        if (state.Instance?.Exited.IsCompleted ?? false)
        {
            return StopBegin.AlreadyExited;
        }

        if (!state.UpdateProcessStatus(ProcessStatus.Running, ProcessStatus.Stopping))
        {
            return StopBegin.NotRunning;
        }

        state.Status = PluginStatus.Stopping;
        return StopBegin.Begun;
    }

    /// <summary>
    /// Fires EventPluginStop and waits for the plugin process to exit or for the cancellation.
    /// </summary>
    private async Task StopGraceful(PluginState state, CancellationToken cancellationToken)
    {
        // Captured before awaiting, because a concurrent Delete may set Instance to null
        // meanwhile.
        IPluginInstance? instance = state.Instance;
        await _eventManager.Notify(state.Plugin, new EventPluginStop()).ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();

        if (instance is not null)
        {
            // The infinite delay only serves as a cancellable task. WhenAny never throws, hence
            // the explicit check. Without cancellation this waits for exit with no time limit.
            await Task.WhenAny(instance.Exited, Task.Delay(Timeout.Infinite, cancellationToken)).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
        }
    }

    private static async Task StopForceful(PluginState state)
    {
        var p1 = state.Instance;
        if (p1 is not null)
        {
            await p1.Terminate().ConfigureAwait(false);
        }
    }

    private PluginState CreateOrGet(Plugin plugin)
    {
        // The find and add happen under one lock, so concurrent callers always get the same state.
        // A new state registers a fresh session id.
        lock (_lock)
        {
            var state = _states.Find(s => s.Plugin == plugin);
            if (state is null)
            {
                state = new PluginState(plugin, _sessionManager.New(plugin));
                _states.Add(state);
            }

            return state;
        }
    }

    private void Delete(PluginState state)
    {
        lock (_lock)
        {
            // False means another path already deleted this state; returning keeps disposal,
            // session removal and ShutdownTcs completion to one run.
            if (!_states.Remove(state))
            {
                return;
            }

            _sessionManager.Remove(state.Plugin);
        }

        // Reset before ShutdownTcs completes, so waiters resume on a state that already reads
        // Stopped.
        state.ProcessStatus = ProcessStatus.Stopped;
        state.Status        = PluginStatus.Stopped;
        state.Instance      = null;
        state.Dispose();

        state.ShutdownTcs.TrySetResult();
    }

    private PluginState? Find(Plugin plugin)
    {
        lock (_lock)
        {
            return _states.Find(s => s.Plugin == plugin);
        }
    }

    private PluginState Get(Plugin plugin)
    {
        lock (_lock)
        {
            return _states.Find(s => s.Plugin == plugin) ?? throw new ArgumentException("Plugin not found");
        }
    }

    /// <summary>
    /// Used for runner messages; an unknown or already removed session id throws ArgumentException.
    /// </summary>
    private PluginState Get(string sessionId)
    {
        lock (_lock)
        {
            return _states.Find(s => s.SessionId == sessionId) ?? throw new ArgumentException("Plugin not found");
        }
    }

    /// <summary>
    /// Starts the plugin and waits for it to finish if confirmed.
    /// </summary>
    /// <param name="state"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    private async Task StartInternal(PluginState state, CancellationToken cancellationToken)
    {
        // Any other status means a start or stop is already under way; callers await StartTcs
        // rather than waiting here.
        if (state.ProcessStatus != ProcessStatus.Stopped)
        {
            return;
        }

        // The reservation is checked before the status leaves Stopped, so a refusal leaves the
        // state untouched.
        if (!state.CanStart())
        {
            _logger.LogWarning("StartInternal: single-instance plugin already running: {Plugin}", state.Plugin);
            throw new SingleInstancePluginRunningException();
        }

        // Only the caller that wins the Stopped → WaitingForHello swap launches a process.
        if (!state.UpdateProcessStatus(ProcessStatus.Stopped, ProcessStatus.WaitingForHello))
        {
            _logger.LogError("StartInternal: invalid state transition for {Plugin}, expected Stopped but was {Status}", state.Plugin, state.ProcessStatus);
            Throw.InvalidOperationException($"Cannot start plugin '{state.Plugin}': expected process status Stopped but was {state.ProcessStatus}");
        }

        // Deleting ensures a cancelled start leaves no state behind in WaitingForHello.
        if (cancellationToken.IsCancellationRequested)
        {
            Delete(state);
            throw new OperationCanceledException(cancellationToken);
        }

        state.Status = PluginStatus.Starting;

        _logger.LogDebug("StartInternal: launching process for {Plugin}, session={SessionId}", state.Plugin, state.SessionId);

        try
        {
            var pluginInstance = _pluginStarter.Start(state.Plugin.DriverDescriptor, state.SessionId);
            state.Instance     = pluginInstance;
            // Instance must be assigned before Set, so the watcher's next snapshot includes it.
            _event.Set();

            ThrowIfProcessExited(pluginInstance);
            if (cancellationToken.IsCancellationRequested)
            {
                await pluginInstance.Terminate().ConfigureAwait(false);
                Delete(state);
                throw new OperationCanceledException(cancellationToken);
            }

            // No timeout and no cancellation here: this waits until the process exits or the
            // bootstrap source completes.
            var completedTask = await Task.WhenAny(pluginInstance.Exited, state.BootstrapTcs.Task).ConfigureAwait(false);

            _logger.LogDebug("StartInternal: wait completed for {Plugin}, bootstrapped={Bootstrapped}", state.Plugin, completedTask == state.BootstrapTcs.Task);
            // An exited process counts as a crash even if bootstrap also completed.
            ThrowIfProcessExited(pluginInstance);
            await completedTask.ConfigureAwait(false);

            state.Status = PluginStatus.Started;
            state.StartTcs.TrySetResult();
            _logger.LogDebug("StartInternal: process started for {Plugin}, session={SessionId}", state.Plugin, state.SessionId);
        }
        catch (Exception ex)
        {
            // Any failure removes the state, so the next attempt starts clean with a new session
            // id.
            _logger.LogError("StartInternal: failed to start plugin {Plugin}: {Message}", state.Plugin, ex.Message);
            state.StartTcs.TrySetException(ex);
            Delete(state);
            throw;
        }
    }

    private void ThrowIfProcessExited(IPluginInstance pluginInstance)
    {
        if (!pluginInstance.Exited.IsCompleted)
        {
            return;
        }

        // Result does not block because the task is already complete.
        var exitInfo = pluginInstance.Exited.Result;
        _logger.LogError("ThrowIfProcessExited: plugin process exited unexpectedly ({ExitInfo})", exitInfo);
        throw new PluginCrashedException();
    }

    internal void AnnouncePluginHello(string sessionId, PluginHello pluginHello)
    {
        _logger.LogDebug("PluginHello received: session={SessionId}, plugin={DisplayName} v{Version}", sessionId, pluginHello.DisplayName, pluginHello.Version);
        var state   = Get(sessionId);

        // Hello is accepted only once, right after launch. Otherwise the bootstrap task is faulted
        // and the sender gets an exception.
        if (!state.UpdateProcessStatus(ProcessStatus.WaitingForHello, ProcessStatus.WaitingForReady))
        {
            _logger.LogError("AnnouncePluginHello: invalid state transition for session={SessionId}, expected WaitingForHello but was {Status}", sessionId, state.ProcessStatus);
            state.BootstrapTcs.TrySetException(new InvalidOperationException($"Received unexpected PluginHello for session '{sessionId}': expected WaitingForHello but was {state.ProcessStatus}"));
            Throw.InvalidOperationException($"Received unexpected PluginHello for session '{sessionId}': expected WaitingForHello but was {state.ProcessStatus}");
        }

        // Kept for the Ready log line; the state machine guarantees Hello precedes Ready.
        state.PluginInfo = new PluginInfo(pluginHello.DisplayName, pluginHello.Description, pluginHello.Author, pluginHello.Version);
    }

    internal void AnnouncePluginReady(string sessionId)
    {
        _logger.LogDebug("PluginReady received: session={SessionId}", sessionId);
        var state = Get(sessionId);

        if (!state.UpdateProcessStatus(ProcessStatus.WaitingForReady, ProcessStatus.Running))
        {
            _logger.LogError("AnnouncePluginReady: invalid state transition for session={SessionId}, expected WaitingForReady but was {Status}", sessionId, state.ProcessStatus);
            state.BootstrapTcs.TrySetException(new InvalidOperationException($"Received unexpected PluginReady for session '{sessionId}': expected WaitingForReady but was {state.ProcessStatus}"));
            Throw.InvalidOperationException($"Received unexpected PluginReady for session '{sessionId}': expected WaitingForReady but was {state.ProcessStatus}");
        }

        // Fails when the bootstrap source was already completed or faulted.
        if (!state.BootstrapTcs.TrySetResult())
        {
            _logger.LogError("AnnouncePluginReady: failed to set bootstrap result for session={SessionId}", sessionId);
            throw new InvalidOperationException($"Failed to complete bootstrap for session '{sessionId}': TrySetResult returned false, bootstrap was already completed or faulted");
        }

        var info = state.PluginInfo;
        _logger.LogInformation("Plugin ready: session={SessionId}, name={Name}, version={Version}, author={Author}, description={Description}", sessionId, info.Name, info.Version, info.Author, info.Description);
    }

    private void WatchProcesses()
    {
        while (true)
        {
            List<PluginState> states;
            lock (_lock)
            {
                // Snapshot under the lock; the blocking wait below runs without holding it.
                states = _states.ToList();
            }

            // (state, task) is a tuple.
            var runningInstances = new List<(PluginState State, Task<PluginExitInfo> Instance)>();

            foreach (var state in states)
            {
                // States whose process has not been launched yet have no Exited task and are not
                // watched.
                var p = state.Instance?.Exited;

                if (p != null)
                {
                    runningInstances.Add((state, p));
                }
            }

            // Wait until the reset event or one of the processes finishes.
            int index = Task.WaitAny(
                runningInstances
                    .Select(x => x.Instance)
                    .Prepend(_event.WaitAsync())
                    .ToArray());

            // Index 0 is the wake-up event; process tasks start at index 1, hence index - 1 below.
            if (index == 0)
            {
                // Reset happens before the next snapshot, so any instance assigned before a Set is
                // picked up by that snapshot.
                _event.Reset();
            }
            else
            {
                var processState = runningInstances[index - 1].State;
                var instance = runningInstances[index - 1].Instance.Result;

                // A null exit info is logged as an unexpected exit.
                if (instance?.IsGraceful == true)
                {
                    _logger.LogInformation("WatchProcesses: plugin process exited: {Plugin} ({ExitInfo})", processState.Plugin, instance);
                }
                else
                {
                    _logger.LogWarning("WatchProcesses: plugin process exited unexpectedly: {Plugin} ({ExitInfo})", processState.Plugin, instance?.ToString() ?? "unknown");
                }

                // Does nothing if Stop or Restart already deleted this state.
                Delete(processState); // Delete from List
            }
        }
    }
}
