using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter
{
    /// <summary>
    /// The adapter's scene work line: actions run on a worker, with a commit
    /// every few of them. Keys are unique, so adding an action under a key
    /// that is still queued replaces it and keeps its place.
    /// </summary>
    public sealed class SceneWorkQueue : IAsyncDisposable
    {
        private readonly Scene _scene;
        private readonly QueueBatches _batches;
        private readonly Dictionary<string, Action<SceneWork>> _actions = new Dictionary<string, Action<SceneWork>>();
        private readonly List<string> _order = new List<string>();
        /// <summary>
        /// Used as a wake-up signal with at most one permit. Any number of Adds before the worker
        /// wakes fold into one pass that drains the whole queue.
        /// </summary>
        private readonly SemaphoreSlim _queued = new SemaphoreSlim(0, 1);
        private readonly object _lock = new object();
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly Task _worker;
        private long _actionTicks;
        private long _commitTicks;
        private long _pauseTicks;
        private int _actionsRun;
        private int _waits;
        private int _leftInBatch;
        private int _commits;
        private int _failures;
        private Exception _firstFailure;
        private bool _disposed;
        private readonly HashSet<TaskCompletionSource> _idleWaits = new HashSet<TaskCompletionSource>();

        /// <summary>
        /// Line of scene work process
        /// </summary>
        /// <param name="scene">Scene to work on</param>
        /// <param name="batches">How often to commit, and whether to take breaks</param>
        public SceneWorkQueue(Scene scene, QueueBatches batches)
        {
            _scene = scene;
            _batches = batches;
            _worker = Task.Run(() => RunAsync(_stop.Token));
        }

        /// <summary>Bookkeeping the queue keeps about what it does</summary>
        public QueueStats Stats => new QueueStats(
            Volatile.Read(ref _actionsRun), Volatile.Read(ref _waits), Volatile.Read(ref _commits),
            Milliseconds(Interlocked.Read(ref _actionTicks)), Milliseconds(Interlocked.Read(ref _commitTicks)),
            Milliseconds(Interlocked.Read(ref _pauseTicks)), Volatile.Read(ref _failures), Volatile.Read(ref _firstFailure));

        /// <summary>
        /// The key an id and an action name are queued under
        /// </summary>
        /// <param name="id">The id of the actionName/id pair</param>
        /// <param name="actionName">The name of the actionName/id pair</param>
        public static string Key(Guid id, string actionName) => id.ToString() + actionName;

        /// <summary>
        /// A single action to be done by the adapter, keyed by an id and a name
        /// </summary>
        /// <param name="id">The id of the actionName/id pair to be added</param>
        /// <param name="actionName">The name of the actionName/id pair to be added</param>
        /// <param name="action">The action to do with the adapter</param>
        public void Add(Guid id, string actionName, Action<SceneWork> action) => Add(Key(id, actionName), action);

        /// <summary>
        /// A single action to be done by the adapter, 
        /// </summary>
        /// <param name="key">The key the action is queued under</param>
        /// <param name="action">The action to do with the adapter</param>
        public void Add(string key, Action<SceneWork> action)
        {
            bool wasIdle;
            lock (_lock)
            {
                // Adds after disposal are dropped, which also keeps them away from the disposed
                // semaphore.
                if (_disposed)
                {
                    return;
                }

                // A key that is still queued keeps its place, and only its action is replaced, so
                // the earlier action never runs.
                if (!_actions.ContainsKey(key))
                {
                    _order.Add(key);
                }

                _actions[key] = action;

                // Only Add releases, and only under this lock, so the count cannot rise between
                // this check and Release, and the maximum of one is never exceeded.
                if (_queued.CurrentCount == 0)
                {
                    _queued.Release();
                }

                // Busy is set in the same lock as the queueing, so BecameIdle cannot clear it in
                // between.
                wasIdle = !_busy;
                _busy = true;
            }

            if (wasIdle)
            {
                // Raised outside the lock, and only when the queue goes from idle to busy.
                BusyChanged?.Invoke();
            }
        }

        /// <summary>
        /// Completes when everything added so far has been committed to the
        /// scene.
        /// </summary>
        public Task WaitForIdleAsync()
        {
            // Asynchronous continuations keep awaiting code from running inline on the worker when
            // WaitedFor completes this.
            var idle = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (_lock)
            {
                if (_disposed)
                {
                    // a disposed queue commits nothing more
                    idle.SetCanceled();
                    return idle.Task;
                }

                _idleWaits.Add(idle);
            }

            // A fresh Guid gives the wait its own key, so it goes in behind everything added so
            // far and never replaces another wait.
            WaitForIdle(idle);
            return idle.Task;
        }

        /// <summary>
        /// Stops the worker. Work already batched commits before it stops.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            lock (_lock)
            {
                _disposed = true;
            }

            // Cancel, then await the worker, so nothing uses the semaphore or token source once
            // they are disposed below.
            await _stop.CancelAsync();
            await _worker;

            TaskCompletionSource[] waiting;
            lock (_lock)
            {
                waiting = _idleWaits.ToArray();
                _idleWaits.Clear();
            }

            foreach (var idle in waiting)
            {
                idle.TrySetCanceled();
            }

            _stop.Dispose();
            _queued.Dispose();
        }

        /// <summary>
        /// Queues a wait that, once committed, completes <paramref name="idle"/>
        /// if nothing is left, or queues itself again
        /// </summary>
        private void WaitForIdle(TaskCompletionSource idle)
        {
            Add(Guid.NewGuid(), nameof(WaitForIdle), work =>
            {
                Interlocked.Increment(ref _waits);
                work.WhenCommitted(() => WaitedFor(idle));
            });
        }

        private void WaitedFor(TaskCompletionSource idle)
        {
            // Runs after the commit that held the wait. Anything added since, or still left in the
            // batch, sends the wait round again.
            if (NothingLeft())
            {
                lock (_lock)
                {
                    // Removed before completing, so DisposeAsync does not also cancel it.
                    _idleWaits.Remove(idle);
                }

                idle.SetResult();
            }
            else
            {
                // whatever came later is this wait's business too
                WaitForIdle(idle);
            }
        }

        private bool NothingLeft()
        {
            lock (_lock)
            {
                // _order holds work the worker has not taken yet; _leftInBatch holds actions it
                // has taken but not started.
                return _order.Count == 0 && _leftInBatch == 0;
            }
        }

        private async Task RunAsync(CancellationToken token)
        {
            while (true)
            {
                try
                {
                    await _queued.WaitAsync(token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                List<Action<SceneWork>> due;
                lock (_lock)
                {
                    // The batch is copied in queue order and the queue emptied under one lock, so
                    // anything added later goes to the next pass.
                    due = new List<Action<SceneWork>>(_order.Count);
                    foreach (var key in _order)
                    {
                        due.Add(_actions[key]);
                    }

                    _actions.Clear();
                    _order.Clear();
                }

                var work = new SceneWork(_scene);
                var pending = 0;
                // Set to the whole batch before the first action, so a wait committed part-way
                // through still sees the rest as pending.
                _leftInBatch = due.Count;
                foreach (var action in due)
                {
                    // After a stop request no more actions of this batch run, and the open work's
                    // leases are released rather than committed.
                    if (token.IsCancellationRequested)
                    {
                        work.ReleaseLeases();
                        return;
                    }

                    // Decremented before the action runs, so the count covers only actions not yet
                    // started.
                    _leftInBatch--;

                    var started = Stopwatch.GetTimestamp();
                    try
                    {
                        action(work);
                    }
                    catch (Exception e)
                    {
                        // A throwing action is counted and reported, and the batch carries on.
                        Fail(e);
                    }

                    Interlocked.Add(ref _actionTicks, Stopwatch.GetTimestamp() - started);
                    Interlocked.Increment(ref _actionsRun);

                    // With CommitEvery at 10,000 and 25,000 actions, commits come after the
                    // 10,000th and 20,000th action, and the last 5,000 commit after the loop. A
                    // value of 1 or less commits after every action.
                    if (++pending >= _batches.CommitEvery)
                    {
                        Commit(work);
                        work = new SceneWork(_scene);
                        pending = 0;

                        if (_batches.Pause > TimeSpan.Zero)
                        {
                            var pauseStart = Stopwatch.GetTimestamp();
                            try
                            {
                                // Pauses follow full commits only. Cancelling a pause ends the
                                // worker.
                                await Task.Delay(_batches.Pause, token);
                            }
                            catch (OperationCanceledException)
                            {
                                return;
                            }

                            Interlocked.Add(ref _pauseTicks, Stopwatch.GetTimestamp() - pauseStart);
                        }
                    }
                }

                if (pending > 0)
                {
                    // left over work, say from WaitForIdle at the end
                    Commit(work);
                }
            }
        }

        /// <summary>
        /// Each step has its own try, so a throwing commit or handler does not stop the later
        /// steps.
        /// </summary>
        private void Commit(SceneWork work)
        {
            var started = Stopwatch.GetTimestamp();
            try
            {
                work.Commit();
            }
            catch (Exception e)
            {
                Fail(e);
            }

            Interlocked.Add(ref _commitTicks, Stopwatch.GetTimestamp() - started);
            Interlocked.Increment(ref _commits);

            try
            {
                Committed?.Invoke(NothingLeft());
            }
            catch (Exception e)
            {
                Fail(e);
            }

            if (BecameIdle())
            {
                try
                {
                    BusyChanged?.Invoke();
                }
                catch (Exception e)
                {
                    Fail(e);
                }
            }

            // After-commit callbacks, the idle waits among them, run last, after BusyChanged has
            // reported that the queue is idle.
            work.RunWhenCommitted(Fail);
        }

        private bool BecameIdle()
        {
            lock (_lock)
            {
                // Checked and cleared under the lock that Add sets the flag under, so a racing Add
                // either keeps the queue busy or sets it busy again and raises BusyChanged.
                if (!_busy || _order.Count > 0 || _leftInBatch > 0)
                {
                    return false;
                }

                _busy = false;
                return true;
            }
        }

        private void Fail(Exception exception)
        {
            // Exceptions from Failed handlers are only counted and never passed back to Failed, so
            // a throwing handler cannot loop.
            Count(exception);
            try
            {
                Failed?.Invoke(exception);
            }
            catch (Exception e)
            {
                Count(e);
            }
        }

        private void Count(Exception exception)
        {
            Interlocked.Increment(ref _failures);
            // Only the first exception is kept, and later ones only add to Failures.
            Interlocked.CompareExchange(ref _firstFailure, exception, null);
        }

        /// <summary>
        /// Converts Stopwatch ticks to milliseconds. At a Frequency of 10,000,000, 25,000,000 ticks
        /// are 2,500 ms.
        /// </summary>
        private static double Milliseconds(long ticks) => ticks * 1000.0 / Stopwatch.Frequency;

        /// <summary>
        /// Raised after every commit with whether anything is left to do
        /// </summary>
        internal event Action<bool> Committed;

        /// <summary>
        /// Raised for an exception an action or after-commit code threw. The
        /// queue keeps going.
        /// </summary>
        public event Action<Exception> Failed;

        private bool _busy;

        /// <summary>
        /// True while anything is queued or being worked on, moves together
        /// with <see cref="BusyChanged"/>
        /// </summary>
        public bool IsBusy
        {
            get
            {
                lock (_lock)
                {
                    return _busy;
                }
            }
        }

        /// <summary>
        /// Raised when the queue becomes busy or stops being busy
        /// </summary>
        public event Action BusyChanged;
    }

    /// <summary>
    /// How a <see cref="SceneWorkQueue"/> batches its work
    /// </summary>
    public sealed record QueueBatches(int CommitEvery, TimeSpan Pause)
    {
        /// <summary>
        /// A commit every 10,000 actions, without a pause
        /// </summary>
        public static QueueBatches Default { get; } = new QueueBatches(10_000, TimeSpan.Zero);
    }

    /// <summary>
    /// Bookkeeping a <see cref="SceneWorkQueue"/> keeps about what it does
    /// </summary>
    /// <param name="ActionsRun">How many actions have been done</param>
    /// <param name="Waits">How many of them were waits for an idle</param>
    /// <param name="Commits">How many commits those actions made up into</param>
    /// <param name="ActionMilliseconds">The actions' own work, in total</param>
    /// <param name="CommitMilliseconds">Committing that work, in total</param>
    /// <param name="PauseMilliseconds">Breaks between commits, in total</param>
    /// <param name="Failures">How many things of the above threw</param>
    /// <param name="FirstFailure">The first of them, for the log</param>
    public sealed record QueueStats(
        int ActionsRun, int Waits, int Commits,
        double ActionMilliseconds, double CommitMilliseconds, double PauseMilliseconds,
        int Failures, Exception FirstFailure);
}
