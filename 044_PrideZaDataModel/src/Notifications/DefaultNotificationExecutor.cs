namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Invokes handlers where they would normally run.
/// </summary>
public class DefaultNotificationExecutor : INotificationHandlerExecutor
{
    /// <summary>
    /// The token is the execution mode itself; nothing is kept per handler. The UI-thread mode is
    /// refused here, at subscription, as there is no UI thread to run on.
    /// </summary>
    public int Prepare(Func<DataChanges, CancellationToken, Task> handler, NotificationExecution notificationExecution)
    {
        if (notificationExecution == NotificationExecution.UIThread)
        {
            throw new NotSupportedException();
        }

        return (int)notificationExecution;
    }

    public Task Execute(
        Func<DataChanges, CancellationToken, Task> handler,
        DataChanges dataChanges,
        int token,
        CancellationToken cancellationToken)
    {
        switch ((NotificationExecution)token)
        {
            case NotificationExecution.UIThread:
                // Prepare refuses this mode, so only a token made elsewhere reaches here.
                throw new NotSupportedException();
            case NotificationExecution.ForceBackground:
                return Task.Run(() => handler(dataChanges, cancellationToken));
            default:
                // Runs on the caller's thread until the handler's first await.
                return handler(dataChanges, cancellationToken);
        }
    }
}
