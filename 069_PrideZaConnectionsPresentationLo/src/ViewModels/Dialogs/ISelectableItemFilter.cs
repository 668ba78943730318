/*
 * Predicate deciding whether one SelectableItem matches the filter.
 */
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public interface ISelectableItemFilter
{
	bool Matches(SelectableItem item);
}
