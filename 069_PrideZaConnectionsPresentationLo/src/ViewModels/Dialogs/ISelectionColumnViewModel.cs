/*
 * One selectable column: an observable item list replaced through SetItems, a selected item with a
 * SelectionChanged event, loading and enabled flags, and Reset.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public interface ISelectionColumnViewModel : INotifyPropertyChanged
{
	event EventHandler SelectionChanged;

	ObservableCollection<SelectableItem> Items { get; }

	SelectableItem SelectedItem { get; set; }

	bool IsLoading { get; set; }

	bool IsEnabled { get; set; }

	void SetItems(IReadOnlyList<SelectableItem> items);

	void Reset();
}
