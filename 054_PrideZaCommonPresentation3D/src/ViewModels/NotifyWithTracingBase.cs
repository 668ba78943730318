using System.ComponentModel;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// Base of the 3D view models: property changes go to <see cref="INotifyPropertyChanged.PropertyChanged"/>, to
/// the handlers subscribed per property name (<see cref="INotifyPropertyChangedExt"/>, with old and new value)
/// and to the <see cref="ChangeListener"/>; <see cref="ChangeCount"/> counts them.
/// </summary>
public abstract class NotifyWithTracingBase : PrideZa.Mvvm.ViewModel.NotifyWithTracingBase, INotifyPropertyChangedExt
{
    private readonly Dictionary<string, List<Action<PropertyChangedEventArgsExt>>> _subscriptions = new();
    private readonly object _subscriptionsLock = new();
    private int _changeCount;

    protected NotifyWithTracingBase(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Number of property changes raised so far.</summary>
    public int ChangeCount => Volatile.Read(ref _changeCount);

    /// <summary>Told after every property change of this view model.</summary>
    public IChangeListener? ChangeListener { get; set; }

    public void Subscribe(string propertyName, Action<PropertyChangedEventArgsExt> handler)
    {
        ArgumentNullException.ThrowIfNull(handler);
        lock (_subscriptionsLock)
        {
            if (!_subscriptions.TryGetValue(propertyName, out var handlers))
            {
                handlers = new List<Action<PropertyChangedEventArgsExt>>();
                _subscriptions.Add(propertyName, handlers);
            }

            handlers.Add(handler);
        }
    }

    public void Unsubscribe(string propertyName, Action<PropertyChangedEventArgsExt> handler)
    {
        lock (_subscriptionsLock)
        {
            if (_subscriptions.TryGetValue(propertyName, out var handlers) && handlers.Remove(handler) && handlers.Count == 0)
            {
                _subscriptions.Remove(propertyName);
            }
        }
    }

    protected override bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        var oldValue = field;
        field = value;
        RaisePropertyChanged(propertyName, oldValue, value);
        return true;
    }

    /// <summary>Raises a change of <paramref name="propertyName"/> from <paramref name="oldValue"/> to <paramref name="newValue"/>.</summary>
    protected void RaisePropertyChanged(string? propertyName, object? oldValue, object? newValue)
    {
        OnPropertyChanged(new PropertyChangedEventArgsExt(propertyName, oldValue, newValue));
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs args)
    {
        Interlocked.Increment(ref _changeCount);
        base.OnPropertyChanged(args);

        var ext = args as PropertyChangedEventArgsExt ?? new PropertyChangedEventArgsExt(args.PropertyName, null, null);
        Action<PropertyChangedEventArgsExt>[] handlers;
        lock (_subscriptionsLock)
        {
            // An empty name announces that every property may have changed, so it reaches every subscriber.
            handlers = string.IsNullOrEmpty(args.PropertyName)
                ? _subscriptions.Values.SelectMany(list => list).ToArray()
                : _subscriptions.TryGetValue(args.PropertyName, out var list) ? list.ToArray() : Array.Empty<Action<PropertyChangedEventArgsExt>>();
        }

        foreach (var handler in handlers)
        {
            handler(ext);
        }

        ChangeListener?.Changed(this);
    }
}
