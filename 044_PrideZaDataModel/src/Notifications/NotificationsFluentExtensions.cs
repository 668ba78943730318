namespace PrideZa.DataModel.Notifications;

public static class NotificationsFluentExtensions
{
    /// <summary>
    /// Subscribe to changes to any <typeparamref name="T"/> in the data.
    /// </summary>
    public static TypedEntityHandlerBuilder<T> On<T>(this INotifications notifications)
        where T : Entity
    {
        // Each call starts a new builder on the given notifications, so separate chains share no
        // state.
        return new NotificationSubscriptionBuilder(notifications).On<T>();
    }

    /// <summary>
    /// Subscribe to changes to the entity with the given id.
    /// </summary>
    public static TypedEntityHandlerBuilder<T> On<T>(this INotifications notifications, Guid id)
        where T : Entity
    {
        return new NotificationSubscriptionBuilder(notifications).On<T>(id);
    }
}
