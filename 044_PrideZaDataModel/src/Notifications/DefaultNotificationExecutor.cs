namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Invokes handlers where they would normally run.
/// </summary>
public class DefaultNotificationExecutor : INotificationHandlerExecutor
{
    /// <summary>
    /// The token is the execution mode itself; nothing is kept per handler.
    /// </summary>
    public int Prepare(Func<DataChanges, CancellationToken, Task> handler, NotificationExecution notificationExecution)
    {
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
                // Prepare accepts this mode, so the throw happens at each delivery to such a
                // handler.
                throw new NotSupportedException();
            case NotificationExecution.ForceBackground:
                return Task.Run(() => handler(dataChanges, cancellationToken));
            default:
                // Runs on the caller's thread until the handler's first await.
                return handler(dataChanges, cancellationToken);
        }
    }
}
