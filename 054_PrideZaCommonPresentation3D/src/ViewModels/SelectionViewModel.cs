using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// The selected objects of a scene. Selecting sets <see cref="ViewModel3DBase.IsSelected"/> on the objects
/// that join and clears it on those that leave.
/// </summary>
public class SelectionViewModel : NotifyWithTracingBase
{
    private readonly object _lock = new();
    private ViewModel3DBase[] _selectedItems = Array.Empty<ViewModel3DBase>();

    public SelectionViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Raised before a selection change is applied.</summary>
    public event SelectionChangingEventHandler? SelectionChanging;

    /// <summary>Raised after a selection change, with the whole new selection.</summary>
    public event SelectionChangedEventHandler? SelectionChanged;

    /// <summary>The selected objects in the order they were selected.</summary>
    public IReadOnlyCollection<ViewModel3DBase> SelectedItems
    {
        get
        {
            lock (_lock)
            {
                return _selectedItems;
            }
        }
    }

    /// <summary>
    /// Makes <paramref name="items"/> the selection (duplicates and nulls dropped). Nothing happens when the
    /// selection stays the same; with <paramref name="notify"/> false the objects' flags change but the
    /// selection events are not raised.
    /// </summary>
    public void Select(IReadOnlyCollection<ViewModel3DBase> items, bool notify = true)
    {
        var next = (items ?? Array.Empty<ViewModel3DBase>()).Where(item => item != null).Distinct().ToArray();
        ViewModel3DBase[] previous;
        lock (_lock)
        {
            previous = _selectedItems;
        }

        if (previous.Length == next.Length && !previous.Except(next).Any())
        {
            return;
        }

        if (notify)
        {
            SelectionChanging?.Invoke();
        }

        lock (_lock)
        {
            _selectedItems = next;
        }

        foreach (var left in previous.Except(next))
        {
            left.IsSelected = false;
        }

        foreach (var joined in next)
        {
            joined.IsSelected = true;
        }

        RaisePropertyChanged(nameof(SelectedItems), previous, next);
        if (notify)
        {
            SelectionChanged?.Invoke(next);
        }
    }

    /// <summary>Empties the selection.</summary>
    public void Clear(bool notify = true) => Select(Array.Empty<ViewModel3DBase>(), notify);

    /// <summary>Drops objects that left the scene from the selection.</summary>
    public void Remove(IEnumerable<ViewModel3DBase> items, bool notify = true)
    {
        var removed = items.ToHashSet();
        var current = SelectedItems;
        if (current.Any(removed.Contains))
        {
            Select(current.Where(item => !removed.Contains(item)).ToArray(), notify);
        }
    }
}
