/*
 * Combines a search box and three selection columns with their title and headers; LoadAsync loads
 * them asynchronously, Result exposes a ThreeColumnSelectionResult, and CanConfirm comes with a
 * CanConfirmChanged event.
 */
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public interface IThreeColumnSelectionViewModel : IDisposable
{
	string Title { get; }

	string FirstColumnHeader { get; }

	string SecondColumnHeader { get; }

	string ThirdColumnHeader { get; }

	string SearchPlaceholder { get; }

	ISelectionSearchBoxViewModel SearchBox { get; }

	ISelectionColumnViewModel FirstColumn { get; }

	ISelectionColumnViewModel SecondColumn { get; }

	ISelectionColumnViewModel ThirdColumn { get; }

	ThreeColumnSelectionResult Result { get; }

	bool CanConfirm { get; }

	event EventHandler CanConfirmChanged;

	Task LoadAsync(CancellationToken cancellationToken);
}
