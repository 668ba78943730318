namespace PrideZa.DataModel.Notifications;

/// <summary>
/// How and where a notification handler runs.
/// </summary>
public enum NotificationExecution
{
    /// <summary>On the committing thread, until the handler's first await.</summary>
    Sync,

    /// <summary>On the UI thread; the default executor has none and refuses it.</summary>
    UIThread,

    /// <summary>On the thread pool.</summary>
    ForceBackground,
}

/// <summary>
/// Subscriptions to the changes each commit makes to a data model.
/// </summary>
public interface INotifications
{
    /// <summary>
    /// Calls <paramref name="onChanged"/> with the part of each commit that
    /// <paramref name="selection"/> selects, until the returned disposable is disposed.
    /// </summary>
    IDisposable Subscribe(
        Func<DataChanges, CancellationToken, Task> onChanged,
        NotificationExecution notificationExecution,
        ChangeSelection selection);
}

/// <summary>
/// Runs notification handlers.
/// </summary>
public interface INotificationHandlerExecutor
{
    /// <summary>
    /// Prepares a handler once, when it subscribes; the token returned is handed back at every
    /// delivery to it.
    /// </summary>
    int Prepare(Func<DataChanges, CancellationToken, Task> handler, NotificationExecution notificationExecution);

    /// <summary>Runs the handler with one delivery.</summary>
    Task Execute(
        Func<DataChanges, CancellationToken, Task> handler,
        DataChanges dataChanges,
        int token,
        CancellationToken cancellationToken);
}

/// <summary>
/// Receives the changes of each commit to the root storage.
/// </summary>
internal interface IChangeHandler
{
    Task HandleChange(DataChanges dataChanges, CancellationToken cancellationToken);
}
