/*
 * Drives the new-connection wizard through child view models that are assigned to its properties
 * after construction and must be set before the loaded command runs. Loading synchronizes the
 * design sets, logging any failure except cancellation, then lists sets and items, restores the
 * saved selections, subscribes to the children and filters once. Afterwards, geometry,
 * cross-section, design-set and search changes re-filter the list, and a new geometry or selected
 * item also updates the properties, the add commands and the preview. As the add view model's
 * argument factory and adding handler, it builds the arguments, saves the selections and reports
 * metrics.
 */
using System.ComponentModel;
using System.Windows.Input;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.ViewModels.Wizard;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	/// <summary>
	/// The new-connection wizard. Loading synchronizes the design sets, lists their items, restores the last
	/// selections and filters the items by the geometry, cross-section, design-set, pin, anchoring and search
	/// selectors. Choosing an item fills the properties and redraws the preview; adding a connection saves the
	/// selections for the next wizard.
	/// </summary>
	public class NewItemWizardViewModel : BindableBase, INewItemWizardViewModel, IOnAddingHandler, IAddConnectionArgumentsFactory
	{
		/// <summary>
		/// One logger for all wizard instances; it only receives the warning when design sets could
		/// not be synchronized.
		/// </summary>
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.newitemwizardvm");

		private readonly IConDesignRepository designRepository;
		private readonly IDesignSetSynchronizer designSetSynchronizer;
		private readonly IConnectionTemplateGetter connectionTemplateGetter;
		private readonly WizardStateManager stateManager;
		private readonly IClipboardService clipboardService;
		private readonly bool isFirstConnection;
		/// <summary>
		/// One token source for the wizard's whole life: its token goes to every awaited step of
		/// LoadAsync, and Dispose cancels it.
		/// </summary>
		private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
		private bool isDownloading;
		private bool isLoading;
		/// <summary>
		/// Set by Subscribe and cleared by Dispose, so handlers are attached at most once and
		/// detached only if they were attached.
		/// </summary>
		private bool isSubscribed;

		/// <summary>
		/// The child view models are not parameters. LoadAsync, Subscribe and CreateArguments
		/// dereference them without null checks, so they must be assigned before the loaded command
		/// runs. Metrics is the exception and may stay null.
		/// </summary>
		public NewItemWizardViewModel(
			IConDesignRepository designRepository,
			IDesignSetSynchronizer designSetSynchronizer,
			IConnectionTemplateGetter connectionTemplateGetter,
			WizardStateManager stateManager,
			IClipboardService clipboardService,
			bool isFirstConnection)
		{
			this.designRepository = designRepository;
			this.designSetSynchronizer = designSetSynchronizer;
			this.connectionTemplateGetter = connectionTemplateGetter;
			this.stateManager = stateManager;
			this.clipboardService = clipboardService;
			this.isFirstConnection = isFirstConnection;
			LoadedCommand = new AsyncDelegateCommand(LoadAsync);
			// Metrics is optional, so focusing the search box reports nothing when it is not set.
			SearchBoxGotGocusCommand = new DelegateCommand(() => Metrics?.SendSearchBoxGotFocus());
			// The can-execute state depends on the selected item; OnDesignItemsChanged re-raises
			// it whenever the selection changes.
			CopySelectedDesignItemIdCommand = new DelegateCommand(CopySelectedDesignItemId, () => DesignItems?.SelectedItem != null);
		}

		public IDesignItemCollectionViewModel DesignItems { get; set; }

		public IGeometryDefinitionsViewModel GeometryDefinitions { get; set; }

		public ICrossSectionsSelectionViewModel CrossSectionsSelection { get; set; }

		public IDesignSetSelectionViewModel DesignSetSelection { get; set; }

		public ISpecifyPropertiesViewModel SpecifyProperties { get; set; }

		public IAddConnectionViewModel AddConnection { get; set; }

		public IWizardSearchBoxViewModel SearchBox { get; set; }

		public IScene3DViewModel Scene3D { get; set; }

		public IMetrics Metrics { get; set; }

		public IWizardFilter PinFilter { get; set; }

		public IWizardFilter AnchoringDeviceFilter { get; set; }

		public IAsyncDelegateCommand LoadedCommand { get; }

		public ICommand SearchBoxGotGocusCommand { get; }

		public ICommand CopySelectedDesignItemIdCommand { get; }

		/// <summary>
		/// True only while the design sets are being synchronized; IsLoading covers the listing and
		/// restoring that follow.
		/// </summary>
		public bool IsDownloading
		{
			get => isDownloading;
			private set => SetProperty(ref isDownloading, value);
		}

		public bool IsLoading
		{
			get => isLoading;
			private set => SetProperty(ref isLoading, value);
		}

		/// <summary>
		/// A selected design can be added only from an enabled selected item. Every other event
		/// type, blank design or blank model, needs a selected geometry definition that carries an
		/// AddConnectionGeometry.
		/// </summary>
		public bool CanCreate(AddConnectionEventType eventType)
		{
			if (eventType == AddConnectionEventType.SelectedDesign)
			{
				return DesignItems?.SelectedItem is { IsEnabled: true };
			}

			return GeometryDefinitions?.SelectedGeometryDefinition?.AddConnectionGeometry != null;
		}

		/// <summary>
		/// The same arguments serve adding and previewing. The design item, and with it the
		/// template, is filled in only for SelectedDesign. For a blank design, Template stays null
		/// and only the geometry describes the connection.
		/// </summary>
		public IAddConnectionArguments CreateArguments(AddConnectionEventType eventType)
		{
			var geometryDefinition = GeometryDefinitions?.SelectedGeometryDefinition;
			var designItem = eventType == AddConnectionEventType.SelectedDesign ? DesignItems?.SelectedItem?.ConnectionDesignItem : null;
			return new AddConnectionArguments
			{
				Name = SpecifyProperties.NewItemName,
				Description = SpecifyProperties.NewItemDescription,
				DesignCode = SpecifyProperties.NewItemDesignCode,
				CodeEditionData = SpecifyProperties.CodeEditionData,
				MaterialDefaults = SpecifyProperties.NewItemMaterialDefaults,
				MaterialsEditable = geometryDefinition?.MaterialsEditable ?? false,
				IsFirstConnection = isFirstConnection,
				Geometry = geometryDefinition?.AddConnectionGeometry,
				DesignItem = designItem,
				Template = designItem == null ? null : connectionTemplateGetter.GetTemplate(designItem)
			};
		}

		/// <summary>Saves the selections for the next wizard and reports the event.</summary>
		public void OnAdding(AddConnectionEventType eventType)
		{
			// The selections are saved before the event is reported; CountSelections reads the
			// same current selections.
			stateManager.Save(DesignItems, GeometryDefinitions, CrossSectionsSelection, DesignSetSelection);
			Metrics?.SendAddEvent(eventType, CountSelections());
		}

		public void Dispose()
		{
			// Cancelled first, so a load still awaiting sees its token cancelled before the
			// handlers are removed.
			cancellation.Cancel();
			if (isSubscribed)
			{
				GeometryDefinitions.PropertyChanged -= OnGeometryDefinitionsChanged;
				CrossSectionsSelection.PropertyChanged -= OnFilterChanged;
				DesignSetSelection.PropertyChanged -= OnFilterChanged;
				SearchBox.PropertyChanged -= OnFilterChanged;
				DesignItems.PropertyChanged -= OnDesignItemsChanged;
				// Same condition as in Subscribe, so the metrics handlers are removed only when
				// they could have been added.
				if (Metrics != null)
				{
					CrossSectionsSelection.PropertyChanged -= Metrics.SendCrossSelectionEvent;
					DesignSetSelection.PropertyChanged -= Metrics.SendDesignSetChanged;
				}

				isSubscribed = false;
			}

			GeometryDefinitions?.Dispose();
			(Scene3D as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The order matters. Synchronization runs first, then the listing. Selectors are restored
		/// before subscribing, so restoring them does not re-filter each time. Filtering happens
		/// once, and the item selection is restored last, after filtering.
		/// </summary>
		private async Task LoadAsync()
		{
			var token = cancellation.Token;
			IsDownloading = true;
			try
			{
				// An OperationCanceledException passes through the catch below, so cancelling
				// during synchronization ends the load before anything is listed. The finally
				// block still clears IsDownloading.
				await designSetSynchronizer.SynchronizeAsync(token);
			}
			catch (Exception e) when (e is not OperationCanceledException)
			{
				// The sets already stored are listed when they cannot be brought up to date.
				Logger.LogWarning("Design sets not synchronized: {Error}", e.Message);
			}
			finally
			{
				IsDownloading = false;
			}

			IsLoading = true;
			try
			{
				// Materialized once, because the same list feeds both the design-set selector and
				// the item view models.
				var sets = (await designRepository.GetDesignSetsAsync(token)).ToList();
				var items = await designRepository.GetDesignItemsAsync(token);
				DesignSetSelection.DesignSets = sets;
				await DesignItems.CreateItemsViewModelsAsync(items, sets, token);

				// These restores run before Subscribe, so OnGeometryDefinitionsChanged and
				// OnFilterChanged do not fire for them; ApplyFilters below filters once for all of
				// them.
				stateManager.Restore(GeometryDefinitions);
				stateManager.Restore(CrossSectionsSelection);
				stateManager.Restore(DesignSetSelection);
				Subscribe();
				ApplyFilters();
				// Restored after subscribing and filtering, so a selection change it raises
				// reaches OnDesignItemsChanged, which fills the properties and redraws the
				// preview.
				stateManager.Restore(DesignItems);
				// Needed because the geometry was restored before subscribing, so
				// OnGeometryDefinitionsChanged did not show or hide the materials section for it.
				SpecifyProperties.ShowMaterialsSection(GeometryDefinitions.SelectedGeometryDefinition?.MaterialsEditable ?? false);
				// Cached statuses are applied while IsLoading is still set. The refresh below runs
				// after IsLoading is cleared, so the list is usable while it waits.
				await DesignItems.ApplyCachedMachineLearnedStatusAsync(SpecifyProperties.NewItemDesignCode, token);
			}
			finally
			{
				IsLoading = false;
			}

			await DesignItems.RefreshAndApplyMachineLearnedStatusAsync(SpecifyProperties.NewItemDesignCode, token);
		}

		private void Subscribe()
		{
			// Guards against attaching the handlers a second time when the loaded command runs
			// again.
			if (isSubscribed)
			{
				return;
			}

			GeometryDefinitions.PropertyChanged += OnGeometryDefinitionsChanged;
			CrossSectionsSelection.PropertyChanged += OnFilterChanged;
			DesignSetSelection.PropertyChanged += OnFilterChanged;
			SearchBox.PropertyChanged += OnFilterChanged;
			DesignItems.PropertyChanged += OnDesignItemsChanged;
			if (Metrics != null)
			{
				CrossSectionsSelection.PropertyChanged += Metrics.SendCrossSelectionEvent;
				DesignSetSelection.PropertyChanged += Metrics.SendDesignSetChanged;
			}

			isSubscribed = true;
		}

		private void ApplyFilters()
		{
			// The selected geometry definition is itself one of the filters, next to the
			// selectors, the pin and anchoring filters and the search box; every change re-runs
			// the whole set.
			DesignItems.FilterItems(new IWizardFilter[]
			{
				GeometryDefinitions.SelectedGeometryDefinition,
				CrossSectionsSelection,
				DesignSetSelection,
				PinFilter,
				AnchoringDeviceFilter,
				SearchBox
			});
		}

		private void OnGeometryDefinitionsChanged(object sender, PropertyChangedEventArgs e)
		{
			// Other geometry-definition properties do not affect the list or the preview.
			if (e.PropertyName != nameof(IGeometryDefinitionsViewModel.SelectedGeometryDefinition))
			{
				return;
			}

			SpecifyProperties.ShowMaterialsSection(GeometryDefinitions.SelectedGeometryDefinition?.MaterialsEditable ?? false);
			ApplyFilters();
			OnSelectionChanged();
		}

		/// <summary>
		/// Any property change of the cross-section, design-set or search view models re-filters,
		/// whichever property it was.
		/// </summary>
		private void OnFilterChanged(object sender, PropertyChangedEventArgs e) => ApplyFilters();

		private void OnDesignItemsChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a change of the selected item fills the properties and redraws the preview.
			if (e.PropertyName != nameof(IDesignItemCollectionViewModel.SelectedItem))
			{
				return;
			}

			SpecifyProperties.SelectDesignItem(DesignItems.SelectedItem?.ConnectionDesignItem);
			(CopySelectedDesignItemIdCommand as DelegateCommand)?.RaiseCanExecuteChanged();
			// Runs after the properties are filled, so the preview's arguments carry the new name
			// and description.
			OnSelectionChanged();
		}

		// The preview shows the selected design, or a blank design of the selected geometry.
		private async void OnSelectionChanged()
		{
			(AddConnection as AddConnectionViewModel)?.RaiseCanExecuteChanged();
			// The add commands above are refreshed even when there is no preview.
			if (Scene3D == null)
			{
				return;
			}

			var item = DesignItems.SelectedItem?.ConnectionDesignItem;
			// With no item selected the preview uses the blank-design arguments: geometry only, no
			// design item and no template. If no geometry is selected either, both are null.
			var eventType = item != null ? AddConnectionEventType.SelectedDesign : AddConnectionEventType.BlankDesign;
			await Scene3D.RedrawSceneAsync(item, CreateArguments(eventType));
		}

		private void CopySelectedDesignItemId()
		{
			var item = DesignItems?.SelectedItem;
			if (item != null)
			{
				// Copies the item's design item id as text; the command's can-execute keeps this
				// from running with no selection.
				clipboardService.SetText(item.ConnectionDesignItem.ConDesignItemId.ToString());
			}
		}

		// Selections that narrow the list: a geometry other than all geometries, member forms and search text.
		private int CountSelections()
		{
			// Example: a chosen geometry that is not the first predefined row, bearing member Any,
			// a specific connected member and search text "base" give 3.
			var count = 0;
			// The first predefined row stands for all geometries and is found by reference, so a
			// different but equal definition still counts as a selection.
			if (GeometryDefinitions.SelectedGeometryDefinition != null && !ReferenceEquals(GeometryDefinitions.SelectedGeometryDefinition, GeometryDefinitions.PredefinedRow.FirstOrDefault()))
			{
				count++;
			}

			if (CrossSectionsSelection.BearingMember != FormCodeSimplified.Any)
			{
				count++;
			}

			if (CrossSectionsSelection.ConnectedMember != FormCodeSimplified.Any)
			{
				count++;
			}

			if (!string.IsNullOrEmpty(SearchBox.FullText))
			{
				count++;
			}

			return count;
		}
	}
}
