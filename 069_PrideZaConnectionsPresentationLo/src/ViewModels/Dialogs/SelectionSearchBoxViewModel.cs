using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.ViewModels.Search;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>
/// A live search box for the first column of a <see cref="IThreeColumnSelectionViewModel"/>.
/// </summary>
public sealed class SelectionSearchBoxViewModel : BindableBase, ISelectionSearchBoxViewModel
{
    private string fullText = string.Empty;

    /// <inheritdoc />
    public string FullText
    {
        get => fullText;
        // Null is stored as empty, which Matches treats as no search.
        set => SetProperty(ref fullText, value ?? string.Empty);
    }

    /// <inheritdoc />
    public bool Matches(SelectableItem item)
    {
        // Case-insensitive substring match, e.g. "abc" matches "xABCx"; an item with a null name
        // never matches non-empty text.
        return string.IsNullOrEmpty(fullText) || (item.Name?.IndexOf(fullText, StringComparison.InvariantCultureIgnoreCase) >= 0);
    }
}
