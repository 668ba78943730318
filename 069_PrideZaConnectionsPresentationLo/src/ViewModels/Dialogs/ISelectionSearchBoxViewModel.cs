using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.ViewModels.Search;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>The search box of a selection column: its text, and whether an item matches it.</summary>
public interface ISelectionSearchBoxViewModel : ISearchBoxViewModel
{
    /// <summary>True when <paramref name="item"/> matches the search text (all items match an empty text).</summary>
    bool Matches(SelectableItem item);
}
