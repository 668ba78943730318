using PrideZa.Common.Presentation3D.ViewModels;
using System.Collections;
using System.Linq.Expressions;
using System.Collections.Specialized;

namespace PrideZa.Common.Presentation3D.Observing;
/// <summary>
/// Subscribes to <see cref="INotifyCollectionChanged.CollectionChanged"/> on the collection
/// reached via a <see cref="PropertyObserver{T, TProp}"/> chain. When the chain's collection
/// property is rebound to a different instance, transparently moves the subscription to the
/// new collection. Supports collections at any depth of the chain.
/// </summary>
/// <typeparam name="T">Root type of the property expression.</typeparam>
/// <typeparam name="TProp">Type of the collection property. Must currently implement
/// <see cref="INotifyCollectionChanged"/> at the leaf — otherwise the observer is a no-op.</typeparam>
public sealed class CollectionObserver<T, TProp> : ICollectionObserver 
    where T : INotifyPropertyChangedExt
    where TProp : IEnumerable
{
    private INotifyCollectionChanged? _leaf;
    private readonly Action<NotifyCollectionChangedEventArgs> _onChanged;
    private readonly NotifyCollectionChangedEventHandler _handler;
    private readonly PropertyObserver<T, TProp> _observer;
    private bool _disposed;

    /// <summary>
    /// Binds a custom method to the ObservableCollection accessed by path
    /// </summary>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public CollectionObserver(T root, Expression<Func<T, TProp>> selector, Action<NotifyCollectionChangedEventArgs> onChanged)
    {
        _onChanged = onChanged;
        // A null callback is rejected with ArgumentException, not ArgumentNullException.
        if (_onChanged == null)
        {
            throw new ArgumentException("Incorrect initialization of onchanged method");
        }
        // One handler instance is kept so each -= removes exactly the delegate that was added.
        _handler = (s,e) =>
        {
            _onChanged(e);
        };
        // Runs only when the collection instance changes. Replacing the collection does not call
        // onChanged; it only moves the subscription.
        _observer = new PropertyObserver<T, TProp>(root, selector, (s, pcha) =>
        {
            if (pcha.OldValue is INotifyCollectionChanged oldDisjoined)
            {
                oldDisjoined.CollectionChanged -= _handler;
            }
            if (pcha.NewValue is INotifyCollectionChanged newJoined)
            {
                _leaf = newJoined;
                newJoined.CollectionChanged += _handler;
            }
        });
        // The property observer does not report its starting value, so the first subscription is
        // made here.
        _leaf = _observer.Value as INotifyCollectionChanged;
        if (_leaf != null)
        {
            _leaf.CollectionChanged += _handler;
        }
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        // The observer is disposed first, so no rebinding can attach a new leaf while the current
        // one is being detached.
        _observer.Dispose();
        if (_leaf != null)
        {
            _leaf.CollectionChanged -= _handler;
        }
        _disposed = true;
    }
}
