/*
 * Disposable, change-notifying view model for the Elteza catalogue dialog: a region list with a
 * selection and lock flag, filter groups, a three-column selection, and OK, Cancel and Loaded
 * commands.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public interface IEltezaCatalogueViewModel : INotifyPropertyChanged, IDisposable
{
	string Title { get; }

	ObservableCollection<SelectableItem> Regions { get; }

	SelectableItem SelectedRegion { get; set; }

	bool IsRegionLocked { get; }

	bool IsEmpty { get; }

	ObservableCollection<EltezaFilterGroupViewModel> FilterGroups { get; }

	IThreeColumnSelectionViewModel Columns { get; }

	ICommand OkCommand { get; }

	ICommand CancelCommand { get; }

	ICommand LoadedCommand { get; }
}
