/*
 * Delivers each commit to subscribed handlers, giving each handler only the part its
 * ChangeSelection picks out. Subscribe prepares a token with the executor and appends a Subscriber
 * to an immutable list that is replaced under a lock. HandleChange reads that list without
 * locking, splits live subscriptions from disposed ones, routes the commit entity by entity,
 * starts each handler through the executor, prunes disposed subscribers, awaits unfinished
 * handlers and records timings. Disposing a returned subscription only marks it dead; it is
 * removed on the next commit.
 */
using System.Collections.Immutable;
using System.Diagnostics;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Notifications;

internal class NotificationManager : INotifications, IChangeHandler, IDisposable
{
    private bool _disposedValue;
    private readonly INotificationHandlerExecutor _notificationExecutor;
    /// <summary>
    /// Readers enumerate whatever list was last published; writers replace it under _lock so a
    /// concurrent add and remove cannot drop each other's change.
    /// </summary>
    private volatile ImmutableList<Subscriber> _subscribers = ImmutableList<Subscriber>.Empty;
    private readonly object _lock = new();

    public NotificationManager(INotificationHandlerExecutor notificationExecutor)
    {
        _notificationExecutor = notificationExecutor;
    }

    public IDisposable Subscribe(
        Func<DataChanges, CancellationToken, Task> onChanged,
        NotificationExecution notificationExecution,
        ChangeSelection selection)
    {
        // Prepare runs before anything is stored, so a mode the executor refuses throws and leaves
        // no subscriber behind.
        int token = _notificationExecutor.Prepare(onChanged, notificationExecution);

        var subscription = new Subscription();
        lock (_lock)
        {
            _subscribers = _subscribers.Add(new Subscriber(subscription, token, onChanged, selection));
        }

        return subscription;
    }

    public async Task HandleChange(DataChanges dataChanges, CancellationToken cancellationToken)
    {
        // An empty commit returns before timing starts, so nothing is recorded in the metrics.
        if (dataChanges.Updated.Count == 0
            && dataChanges.Added.Count == 0
            && dataChanges.Removed.Count == 0)
        {
            return;
        }

        long started = Stopwatch.GetTimestamp();

        var live = new List<Subscriber>();
        HashSet<Subscriber>? deadSubscribers = null;
        // Enumerates one snapshot; subscribers added while this commit is being delivered are not
        // notified of it.
        foreach (Subscriber subscriber in _subscribers)
        {
            if (subscriber.Subscription.IsAlive)
            {
                live.Add(subscriber);
            }
            else
            {
                deadSubscribers ??= [];
                deadSubscribers.Add(subscriber);
            }
        }

        // received[i] belongs to live[i]; the two stay aligned by index.
        DataChanges?[] received = Route(
            dataChanges,
            live.Select(s => s.Selection).ToArray());
        TimeSpan routing = Stopwatch.GetElapsedTime(started);

        var awaited = new List<Task>();

        for (int index = 0; index < live.Count; index++)
        {
            Subscriber subscriber = live[index];
            // Checked again because a subscription may be disposed while routing or an earlier
            // handler ran; such a subscriber gets nothing and is pruned.
            if (!subscriber.Subscription.IsAlive)
            {
                (deadSubscribers ??= []).Add(subscriber);
                continue;
            }

            DataChanges? changes = received[index];
            // null means the selection picked nothing, so handlers are never called with an empty
            // change set.
            if (changes is null)
            {
                continue;
            }

            // Handlers that finished synchronously are not awaited, while faulted or pending tasks
            // are kept so WhenAll surfaces their exceptions. An exception thrown by Execute itself
            // leaves the method at once, skipping pruning and metrics.
            Task run = _notificationExecutor.Execute(subscriber.Method, changes, subscriber.Token, cancellationToken);
            if (!run.IsCompletedSuccessfully)
            {
                awaited.Add(run);
            }
        }

        if (deadSubscribers is not null)
        {
            lock (_lock)
            {
                // Matching uses Subscriber equality, which compares Subscription references.
                _subscribers = _subscribers.RemoveAll(s => deadSubscribers.Contains(s));
            }
        }

        if (awaited.Count > 0)
        {
            // If a handler faulted, the await rethrows and no metrics are recorded for this
            // commit.
            await Task.WhenAll(awaited).ConfigureAwait(false);
        }

        // Delivery time spans routing and the wait for handlers; the change count is the sum of
        // the three map sizes.
        NotificationMetrics.Record(Stopwatch.GetElapsedTime(started), routing,
            dataChanges.Added.Count + dataChanges.Updated.Count + dataChanges.Removed.Count);
    }

    /// <summary>
    /// Each selection's share of the commit.
    /// </summary>
    /// <remarks>
    /// Entity by entity rather than selection by selection: every changed entity is
    /// offered to all selections in turn.
    /// </remarks>
    private static DataChanges?[] Route(DataChanges changes, ChangeSelection[] selections)
    {
        // Route needs the accessor to be set. Values are read through changes.Added and
        // changes.Updated, so each entity is attached once per commit and every selection that
        // picks it gets the same instance; for example, two selections both picking entity X share
        // one attached X.
        IEntityAccessor accessor = changes.Accessor!;
        var selected = new Selected?[selections.Length];

        // AddedSource supplies the type without attaching entities that no selection wants.
        foreach (KeyValuePair<Guid, Entity> add in changes.AddedSource)
        {
            Type type = add.Value.GetType();
            for (int index = 0; index < selections.Length; index++)
            {
                if (selections[index].Selects(add.Key, type))
                {
                    (selected[index] ??= new Selected()).Added[add.Key] = changes.Added[add.Key];
                }
            }
        }

        foreach (KeyValuePair<Guid, EntityUpdates> update in changes.UpdatedSource)
        {
            for (int index = 0; index < selections.Length; index++)
            {
                if (selections[index].SelectsUpdate(update.Key, update.Value, accessor))
                {
                    (selected[index] ??= new Selected()).Updated[update.Key] = changes.Updated[update.Key];
                }
            }
        }

        foreach (KeyValuePair<Guid, Type> remove in changes.Removed)
        {
            for (int index = 0; index < selections.Length; index++)
            {
                if (selections[index].Selects(remove.Key, remove.Value))
                {
                    (selected[index] ??= new Selected()).Removed[remove.Key] = remove.Value;
                }
            }
        }

        var received = new DataChanges?[selections.Length];
        for (int index = 0; index < selections.Length; index++)
        {
            // A selection that matched nothing has no Selected and gets null.
            received[index] = selected[index]?.ToDataChanges(changes, accessor);
        }
        return received;
    }

    /// <summary>
    /// Only clears the list; subscriptions already handed out are not disposed, and later commits
    /// find no subscribers.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!_disposedValue)
        {
            if (disposing)
            {
                lock (_lock)
                {
                    _subscribers = ImmutableList<Subscriber>.Empty;
                }
            }

            _disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    private sealed class Selected
    {
        public Dictionary<Guid, Entity> Added { get; } = [];

        public Dictionary<Guid, EntityUpdates> Updated { get; } = [];

        public Dictionary<Guid, Type> Removed { get; } = [];

        public DataChanges ToDataChanges(DataChanges source, IEntityAccessor accessor)
        {
            return DataChanges.Subset(source, Added, Updated, Removed, accessor);
        }
    }

    /// <summary>
    /// Two Subscribers are equal when they share a Subscription, which the pruning in HandleChange
    /// relies on.
    /// </summary>
    private readonly struct Subscriber : IEquatable<Subscriber>
    {
        public readonly Subscription Subscription;
        public readonly int Token;
        public readonly Func<DataChanges, CancellationToken, Task> Method;
        public readonly ChangeSelection Selection;

        public Subscriber(Subscription subscription, int token, Func<DataChanges, CancellationToken, Task> method, ChangeSelection selection)
        {
            Subscription = subscription;
            Token = token;
            Method = method;
            Selection = selection;
        }

        public bool Equals(Subscriber other) => ReferenceEquals(Subscription, other.Subscription);

        public override bool Equals(object? obj) => obj is Subscriber subscriber && Equals(subscriber);

        public override int GetHashCode() => Subscription.GetHashCode();
    }

    private sealed class Subscription : IDisposable
    {
        private bool _isAlive = true;

        public bool IsAlive => _isAlive;

        /// <summary>
        /// Only flips the flag; the manager drops the subscriber during its next HandleChange.
        /// </summary>
        public void Dispose()
        {
            _isAlive = false;
        }
    }
}
