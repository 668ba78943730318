namespace PrideZa.Common.Presentation3D.Observing;

/// <summary>
/// A subscription to the collection changes of a collection reached through a property chain; disposing it
/// removes the subscription.
/// </summary>
public interface ICollectionObserver : IDisposable
{
}
