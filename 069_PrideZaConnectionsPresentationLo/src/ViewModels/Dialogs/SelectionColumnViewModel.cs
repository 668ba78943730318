/*
 * Holds one column's items, its selection, and the loading and enabled flags used by the cascade.
 * SelectionChanged fires only when the setter actually changes the selection, and that event
 * drives the next column's load.
 */
using System.Collections.ObjectModel;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>
/// A single list of selectable items.
/// </summary>
public sealed class SelectionColumnViewModel : BindableBase, ISelectionColumnViewModel
{
    /// <inheritdoc />
    public ObservableCollection<SelectableItem> Items { get; } = new ObservableCollection<SelectableItem>();

    private SelectableItem? selectedItem;
    private bool isLoading;
    private bool isEnabled;

    /// <inheritdoc />
    public SelectableItem? SelectedItem
    {
        get => selectedItem;
        set
        {
            if (SetProperty(ref selectedItem, value))
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <inheritdoc />
    public bool IsLoading
    {
        get => isLoading;
        set => SetProperty(ref isLoading, value);
    }

    /// <inheritdoc />
    public bool IsEnabled
    {
        get => isEnabled;
        set => SetProperty(ref isEnabled, value);
    }

    /// <inheritdoc />
    public event EventHandler? SelectionChanged;

    /// <inheritdoc />
    public void SetItems(IReadOnlyList<SelectableItem> items)
    {
        Items.Clear();
        foreach (SelectableItem item in items)
        {
            Items.Add(item);
        }

        // Filling the list enables the column but leaves the selection to the caller.
        IsEnabled = true;
    }

    /// <inheritdoc />
    public void Reset()
    {
        Items.Clear();
        IsEnabled = false;
        IsLoading = false;

        // Clearing through the field skips SelectionChanged, so a reset never starts another
        // cascade; bindings still get PropertyChanged.
        if (selectedItem is not null)
        {
            selectedItem = null;
            RaisePropertyChanged(nameof(SelectedItem));
        }
    }
}
