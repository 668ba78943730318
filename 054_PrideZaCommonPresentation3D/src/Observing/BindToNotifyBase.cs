/*
 * Keeps every property and collection observer a derived class creates, so they can all be
 * detached together. Each Bind or BindCollection overload builds an observer over a property path,
 * either from ViewModel or from another source, and records it in one of two lists under a shared
 * lock. Overloads taking an explicit source return the observer so it can later be passed to
 * Unbind, which removes and disposes it. Cleanup empties both lists and disposes every recorded
 * observer, and Dispose runs Cleanup once.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Specialized;

namespace PrideZa.Common.Presentation3D.Observing;

/// <summary>
/// Base class for classes binding to viewmodels observed chains
/// </summary>
public abstract class BindToNotifyBase<TViewModel> : IDisposable
    where TViewModel : INotifyPropertyChangedExt
{
    /// <summary>
    /// Set after the first Dispose(true) so later calls skip Cleanup.
    /// </summary>
    private bool _disposedValue;
    private readonly List<IPropertyObserver> _propertyObservers = new();
    private readonly List<ICollectionObserver> _collectionObservers = new();
    /// <summary>
    /// Guards only the two lists; observer callbacks and observer disposal run outside it.
    /// </summary>
    private readonly object _observersLock = new();

    protected BindToNotifyBase(TViewModel viewModel)
    {
        ViewModel = viewModel;
    }

    public TViewModel ViewModel { get; }

    protected void Bind<TProp>(
        Expression<Func<TViewModel, TProp>> selector,
        Action<TViewModel, PropertyChangedEventArgsExt> action)
    {
        var observer = new PropertyObserver<TViewModel, TProp>(ViewModel, selector, action);
        AddPropertyObserver(observer);
    }

    protected void Bind<TProp>(Expression<Func<TViewModel, TProp>> selector, Action<TViewModel> action)
    {
        var observer = new PropertyObserver<TViewModel, TProp>(ViewModel, selector, action);
        AddPropertyObserver(observer);
    }

    protected void Bind<TProp>(Expression<Func<TViewModel, TProp>> selector, Action action)
    {
        var observer = new PropertyObserver<TViewModel, TProp>(ViewModel, selector, action);
        AddPropertyObserver(observer);
    }

    /// <summary>
    /// The returned observer is the handle for Unbind; ViewModel-rooted overloads return nothing,
    /// so those bindings end only through Cleanup or Dispose.
    /// </summary>
    protected IPropertyObserver Bind<TV, TProp>(
        TV source,
        Expression<Func<TV, TProp>> selector,
        Action<TV, PropertyChangedEventArgsExt> action)
        where TV : INotifyPropertyChangedExt
    {
        var observer = new PropertyObserver<TV, TProp>(source, selector, action);
        AddPropertyObserver(observer);
        return observer;
    }

    protected IPropertyObserver Bind<TV, TProp>(
        TV source,
        Expression<Func<TV, TProp>> selector,
        Action<TV> action)
        where TV : INotifyPropertyChangedExt
    {
        var observer = new PropertyObserver<TV, TProp>(source, selector, action);
        AddPropertyObserver(observer);
        return observer;
    }

    protected IPropertyObserver Bind<TV, TProp>(
        TV source,
        Expression<Func<TV, TProp>> selector,
        Action action)
        where TV : INotifyPropertyChangedExt
    {
        var observer = new PropertyObserver<TV, TProp>(source, selector, action);
        AddPropertyObserver(observer);
        return observer;
    }

    /// <summary>
    /// Subscribes to CollectionChanged on the collection reached by <paramref name="selector"/>
    /// from <see cref="ViewModel"/>. Re-subscribes if the collection property is set to another
    /// instance.
    /// </summary>
    protected void BindCollection<TProp>(
        Expression<Func<TViewModel, TProp>> selector,
        Action<NotifyCollectionChangedEventArgs> action)
        where TProp : IEnumerable
    {
        var observer = new CollectionObserver<TViewModel, TProp>(ViewModel, selector, action);
        AddCollectionObserver(observer);
    }

    protected ICollectionObserver BindCollection<TV, TProp>(
        TV source,
        Expression<Func<TV, TProp>> selector,
        Action<NotifyCollectionChangedEventArgs> action)
        where TV : INotifyPropertyChangedExt
        where TProp : IEnumerable
    {
        var observer = new CollectionObserver<TV, TProp>(source, selector, action);
        AddCollectionObserver(observer);
        return observer;
    }

    protected void BindList<TItem>(
        Expression<Func<TViewModel, IEnumerable<TItem>>> selector,
        Action<TItem> onLeft,
        Action<TItem> onJoined,
        Action onChanged)
    {
        // Fires only when the selected property yields a different enumerable (PropertyObserver
        // compares leaf values), not when items change inside the same instance. Except uses set
        // semantics, so duplicates collapse and items in both sequences are not reported. Example:
        // old [a, b], new [b, c] gives onLeft(a), onJoined(c), then onChanged once.
        this.Bind(selector, (vm,args) =>
        {
            // A null old or new value counts as empty, so setting the property to null reports
            // every old item as left.
            var oldArray = args.OldValue as IEnumerable<TItem> ?? Array.Empty<TItem>();
            var newArray = args.NewValue as IEnumerable<TItem> ?? Array.Empty<TItem>();

            var removed = oldArray.Except(newArray);
            foreach (var elem in removed) { onLeft(elem); }
            var added = newArray.Except(oldArray);
            foreach (var elem in added) { onJoined(elem); }
            onChanged();
        });
    }
    private void AddPropertyObserver(IPropertyObserver observer)
    {
        lock (_observersLock)
        {
            _propertyObservers.Add(observer);
        }
    }

    private void AddCollectionObserver(ICollectionObserver observer)
    {
        lock (_observersLock)
        {
            _collectionObservers.Add(observer);
        }
    }

    /// <summary>
    /// The observer is disposed even if it was not in the list, because Remove simply returns false
    /// in that case.
    /// </summary>
    protected void Unbind(IPropertyObserver observer)
    {
        lock (_observersLock)
        {
            _propertyObservers.Remove(observer);
        }
        observer.Dispose();
    }

    protected void Unbind(ICollectionObserver observer)
    {
        lock (_observersLock)
        {
            _collectionObservers.Remove(observer);
        }
        observer.Dispose();
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_disposedValue)
        {
            if (disposing)
            {
                Cleanup();
            }
            _disposedValue = true;
        }
    }

    /// <summary>
    /// Public and callable without disposing; afterwards the instance can still bind again, since
    /// the lists are only cleared.
    /// </summary>
    public virtual void Cleanup()
    {
        IPropertyObserver[] propertyObservers;
        ICollectionObserver[] collectionObservers;

        // Snapshot and clear under the lock, then dispose outside it, so observer disposal never
        // runs while the lock is held. A Bind made after the snapshot lands in the emptied list
        // and stays active.
        lock (_observersLock)
        {
            propertyObservers = _propertyObservers.ToArray();
            _propertyObservers.Clear();

            collectionObservers = _collectionObservers.ToArray();
            _collectionObservers.Clear();
        }

        foreach(var observer in propertyObservers)
        {
            observer.Dispose();
        }

        foreach(var observer in collectionObservers)
        {
            observer.Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // Standard dispose pattern, so a derived finalizer is skipped once disposal has run.
        GC.SuppressFinalize(this);
    }
}
