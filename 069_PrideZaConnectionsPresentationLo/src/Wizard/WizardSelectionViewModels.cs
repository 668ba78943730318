/*
 * Builds the view models the wizard's item list and its selectors bind to.
 * DesignItemCollectionViewModel turns design items into item view models and shows them through a
 * collection view sorted by seven priority keys. It filters them by whatever IWizardFilter
 * instances it is given: the cross-section, design-set and search-box selectors here, and the
 * geometry definitions. Those are either definitions read from the wizard data, filtered through
 * the proposer, or predefined categories with a fixed rule. GeometryDefinitionGroupViewModel
 * presents one option of a column at a time. GeometryDefinitionsViewModel reports a selection
 * change when the selected group switches option, so the list can be filtered again.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.ViewModels.Wizard;
using PrideZa.NotificationBase.Vm;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	/// <summary>One design item in the wizard list.</summary>
	public class ConnectionDesignItemViewModel : BindableBase, IConnectionDesignItemViewModel
	{
		private bool isMachineLearned;

		/// <summary>
		/// The source-file priority is supplied by the caller, while the code-type priority is
		/// computed here once, against the design code current at construction.
		/// </summary>
		public ConnectionDesignItemViewModel(IConDesignItem item, byte[] picture, string tooltip, ConDesignSetType setType, ICodeTypeViewModel codeTypeViewModel, int sortPriorityBySourceFilename, bool isEnabled)
		{
			ConnectionDesignItem = item;
			Picture = picture;
			Tooltip = tooltip;
			SetType = setType;
			IsEnabled = isEnabled;
			SortPriorityBySourceFilename = sortPriorityBySourceFilename;
			// Designs made for the new item's code come first.
			SortPriorityByCodeType = item.DesignCode == codeTypeViewModel.NewItemDesignCode ? 0 : 1;
		}

		public IConDesignItem ConnectionDesignItem { get; }

		public Guid ConDesignItemId => ConnectionDesignItem.ConDesignItemId;

		public string Name => ConnectionDesignItem.Name;

		public string Tooltip { get; }

		public ConDesignSetType SetType { get; }

		public bool IsParametric => ConnectionDesignItem.IsParametric;

		public byte[] Picture { get; }

		public DateTime Created => ConnectionDesignItem.Created;

		public bool IsEnabled { get; }

		/// <summary>
		/// The only settable state of an item; it raises PropertyChanged so the list reflects
		/// machine-learned status applied after the item was created.
		/// </summary>
		public bool IsMachineLearned
		{
			get => isMachineLearned;
			set => SetProperty(ref isMachineLearned, value);
		}

		/// <summary>
		/// Casts the set type's enum value, so set types sort by their numeric values.
		/// </summary>
		public int SortPriorityByDesignSet => (int)SetType;

		public int SortPriorityByParametric => IsParametric ? 0 : 1;

		/// <summary>
		/// Rounds the connected member's direction, so 44.6 and 45.4 both give 45 and sort
		/// together; Math.Round rounds halves to even, so 44.5 gives 44.
		/// </summary>
		public int SortPriorityByDirection => (int)Math.Round(ConnectionDesignItem.ConnectedMemberDirection);

		/// <summary>
		/// An unknown form becomes Other (7) and sorts after the named forms.
		/// </summary>
		public int SortPriorityByCrossSection => (int)ParseForm(ConnectionDesignItem.BearingMemberForm);

		public int SortPriorityByConnectors => ConnectionDesignItem.ConnectorsCount;

		public int SortPriorityByCodeType { get; }

		public int SortPriorityBySourceFilename { get; }

		/// <summary>
		/// Parses by enum name ignoring case, so "isection" gives ISection; null, empty or
		/// unmatched text gives Other. Enum.TryParse also accepts numeric text, so "3" gives
		/// CircularHollow.
		/// </summary>
		internal static FormCodeSimplified ParseForm(string form)
			=> Enum.TryParse(form, true, out FormCodeSimplified value) ? value : FormCodeSimplified.Other;
	}

	/// <summary>The design items of the wizard, filtered by its selectors and sorted by their priorities.</summary>
	public class DesignItemCollectionViewModel : BindableBase, IDesignItemCollectionViewModel
	{
		private readonly IConnectionDesignItemViewModelFactory itemViewModelFactory;
		private readonly ICodeTypeViewModel codeTypeViewModel;
		private readonly IMachineLearnedStatusApplier machineLearnedStatusApplier;
		/// <summary>
		/// The backing list the collection view wraps; CreateItemsViewModelsAsync refills it whole.
		/// </summary>
		private readonly ObservableCollection<IConnectionDesignItemViewModel> items = new ObservableCollection<IConnectionDesignItemViewModel>();
		private IConnectionDesignItemViewModel selectedItem;

		public DesignItemCollectionViewModel(ICollectionViewService collectionViewService, IConnectionDesignItemViewModelFactory itemViewModelFactory, ICodeTypeViewModel codeTypeViewModel, IMachineLearnedStatusApplier machineLearnedStatusApplier)
		{
			this.itemViewModelFactory = itemViewModelFactory;
			this.codeTypeViewModel = codeTypeViewModel;
			this.machineLearnedStatusApplier = machineLearnedStatusApplier;
			// Sort descriptions apply in the order added, so code type is the primary key and
			// connector count the last tie-breaker. For example, an item for another code always
			// sorts after every item for the new item's code.
			CollectionView = collectionViewService.GetDefaultView(items);
			foreach (var property in new[]
			{
				nameof(IConnectionDesignItemViewModel.SortPriorityByCodeType),
				nameof(IConnectionDesignItemViewModel.SortPriorityByDesignSet),
				nameof(IConnectionDesignItemViewModel.SortPriorityBySourceFilename),
				nameof(IConnectionDesignItemViewModel.SortPriorityByParametric),
				nameof(IConnectionDesignItemViewModel.SortPriorityByCrossSection),
				nameof(IConnectionDesignItemViewModel.SortPriorityByDirection),
				nameof(IConnectionDesignItemViewModel.SortPriorityByConnectors)
			})
			{
				CollectionView.SortDescriptions.Add(new SortDescription(property, ListSortDirection.Ascending));
			}
		}

		public ICollectionView CollectionView { get; }

		public IConnectionDesignItemViewModel SelectedItem
		{
			get => selectedItem;
			set => SetProperty(ref selectedItem, value);
		}

		public void FilterItems(IWizardFilter[] filters)
		{
			var active = filters.Where(f => f != null).ToArray();
			// An item is shown only when every non-null filter accepts it; with no filters All is
			// true and every item shows. The filters are fixed at this call until FilterItems runs
			// again.
			CollectionView.Filter = o => o is IConnectionDesignItemViewModel item && active.All(f => f.FilterItem(item));
			// Refresh re-evaluates the filter and the sort over the current items.
			CollectionView.Refresh();

			// A selection the filters hide gives way to the first item still shown.
			var shown = CollectionView.Cast<IConnectionDesignItemViewModel>().ToList();
			if (selectedItem == null || !shown.Contains(selectedItem))
			{
				// With nothing shown, FirstOrDefault sets the selection to null.
				SelectedItem = shown.FirstOrDefault();
			}
		}

		public async Task CreateItemsViewModelsAsync(IEnumerable<ConDesignItem> items, IEnumerable<ConDesignSet> sets, CancellationToken cancellationToken)
		{
			var itemList = items.ToList();
			// Sets are keyed by id; a duplicated id keeps the first set's type instead of
			// throwing, as ToDictionary on the raw sets would.
			var setTypes = sets.GroupBy(s => s.ConDesignSetId).ToDictionary(g => g.Key, g => g.First().SetType);
			// Pictures are fetched once for all items and shared with each view model through the
			// dictionary.
			var pictures = await itemViewModelFactory.FetchPicturesAsync(itemList, cancellationToken);

			var viewModels = new List<IConnectionDesignItemViewModel>();
			foreach (var item in itemList)
			{
				// Cancellation is checked per item and throws before the existing list is touched,
				// so a cancelled run leaves the old items in place.
				cancellationToken.ThrowIfCancellationRequested();
				// An item whose set is not among the given sets counts as Personal, as
				// DesignSetSelectionViewModel also treats it.
				var setType = setTypes.TryGetValue(item.ConDesignSetId, out var type) ? type : ConDesignSetType.Personal;
				viewModels.Add(await itemViewModelFactory.CreateViewModelAsync(item, setType, pictures, codeTypeViewModel, cancellationToken));
			}

			// The list is replaced only after every view model is built; clearing and adding one
			// by one raises a change per item.
			this.items.Clear();
			foreach (var viewModel in viewModels)
			{
				this.items.Add(viewModel);
			}
		}

		/// <summary>
		/// Both methods pass a snapshot of the current items, so a later refill does not change the
		/// list being processed.
		/// </summary>
		public Task ApplyCachedMachineLearnedStatusAsync(CodeType designCode, CancellationToken cancellationToken = default(CancellationToken))
			=> machineLearnedStatusApplier.ApplyCachedAsync(items.ToList(), designCode, cancellationToken);

		public Task RefreshAndApplyMachineLearnedStatusAsync(CodeType designCode, CancellationToken cancellationToken)
			=> machineLearnedStatusApplier.RefreshAndApplyAsync(items.ToList(), designCode, cancellationToken);
	}

	/// <summary>Filters design items by the simplified cross-section forms of their members.</summary>
	public class CrossSectionsSelectionViewModel : BindableBase, ICrossSectionsSelectionViewModel
	{
		private FormCodeSimplified bearingMember;
		private FormCodeSimplified connectedMember;

		public FormCodeSimplified BearingMember
		{
			get => bearingMember;
			set => SetProperty(ref bearingMember, value);
		}

		public FormCodeSimplified ConnectedMember
		{
			get => connectedMember;
			set => SetProperty(ref connectedMember, value);
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			var item = itemViewModel.ConnectionDesignItem;
			// With a bearing form chosen, the item's bearing form must parse to that form; e.g.
			// ISection drops an item whose form is "Angle".
			if (bearingMember != FormCodeSimplified.Any && ConnectionDesignItemViewModel.ParseForm(item.BearingMemberForm) != bearingMember)
			{
				return false;
			}

			// Passes if any connected member has the chosen form; an item with null or no
			// connected forms passes only when the choice is Any.
			return connectedMember == FormCodeSimplified.Any
				|| (item.ConnectedMemberForms ?? Array.Empty<string>()).Any(f => ConnectionDesignItemViewModel.ParseForm(f) == connectedMember);
		}
	}

	/// <summary>Filters design items by the kind of design set they come from.</summary>
	public class DesignSetSelectionViewModel : BindableBase, IDesignSetSelectionViewModel
	{
		/// <summary>
		/// All three kinds start selected, so every item passes until the user clears one.
		/// </summary>
		private bool isPersonalSelected = true;
		private bool isCompanySelected = true;
		private bool isPredefinedSelected = true;
		private IEnumerable<ConDesignSet> designSets = Array.Empty<ConDesignSet>();

		public bool IsPersonalSelected
		{
			get => isPersonalSelected;
			set => SetProperty(ref isPersonalSelected, value);
		}

		public bool IsCompanySelected
		{
			get => isCompanySelected;
			set => SetProperty(ref isCompanySelected, value);
		}

		public bool IsPredefinedSelected
		{
			get => isPredefinedSelected;
			set => SetProperty(ref isPredefinedSelected, value);
		}

		public IEnumerable<ConDesignSet> DesignSets
		{
			get => designSets;
			// Null becomes an empty sequence, so FilterItem never enumerates null.
			set => SetProperty(ref designSets, value ?? Array.Empty<ConDesignSet>());
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			// Linear search per item; an item whose set id is not found counts as Personal and
			// follows the personal check box.
			var set = designSets.FirstOrDefault(s => s.ConDesignSetId == itemViewModel.ConnectionDesignItem.ConDesignSetId);
			var setType = set?.SetType ?? ConDesignSetType.Personal;
			return setType switch
			{
				ConDesignSetType.Predefined => isPredefinedSelected,
				ConDesignSetType.Company => isCompanySelected,
				_ => isPersonalSelected
			};
		}
	}

	/// <summary>The wizard's search box: items whose name holds the text (any case) are shown.</summary>
	public class SearchBoxViewModel : BindableBase, IWizardSearchBoxViewModel
	{
		private string fullText = string.Empty;

		public string FullText
		{
			get => fullText;
			// Null is stored as empty text, which shows every item.
			set => SetProperty(ref fullText, value ?? string.Empty);
		}

		/// <summary>
		/// IndexOf finds the text anywhere in the name ignoring case, e.g. "plate" matches "End
		/// Plate"; while text is entered, an item with a null name is hidden because null &gt;= 0
		/// is false.
		/// </summary>
		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
			=> string.IsNullOrEmpty(fullText) || (itemViewModel.Name?.IndexOf(fullText, StringComparison.InvariantCultureIgnoreCase) >= 0);
	}

	/// <summary>One geometry definition read from the wizard data: it filters design items by its typologies.</summary>
	public class GeometryDefinitionViewModel : IGeometryDefinitionViewModel
	{
		private readonly IProposalFilterWrapper proposalFilterWrapper;
		private readonly ProposalFilteringOptions filteringOptions;

		public GeometryDefinitionViewModel(WizardGeometryDefinition definition, byte[] picture, IProposalFilterWrapper proposalFilterWrapper, IAddConnectionGeometry addConnectionGeometry)
		{
			this.proposalFilterWrapper = proposalFilterWrapper;
			Name = definition.Name;
			Tooltip = definition.Tooltip;
			Picture = picture;
			AddConnectionGeometry = addConnectionGeometry;
			// The options come from the definition's typologies and concrete-block flag; they are
			// built once and reused for every item checked.
			filteringOptions = new ProposalFilteringOptions
			{
				Typologies = definition.FilterTypologies,
				HasConcreteBlock = definition.HasConcreteBlock
			};
		}

		public string Name { get; }

		public byte[] Picture { get; }

		public string Tooltip { get; }

		/// <summary>Materials are editable for geometries a connection can be created from.</summary>
		public bool MaterialsEditable => AddConnectionGeometry != null;

		public IAddConnectionGeometry AddConnectionGeometry { get; }

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
			=> proposalFilterWrapper.FilterItem(itemViewModel.ConnectionDesignItem, filteringOptions);
	}

	/// <summary>A predefined category (all geometries, all timber, all seismic): filters by a rule, creates no geometry.</summary>
	public class CategoryDefinitionViewModel : ICategoryDefinitionViewModel
	{
		/// <summary>
		/// The rule is the whole filter; a category holds no typologies and no geometry.
		/// </summary>
		private readonly Func<IConnectionDesignItemViewModel, bool> filter;

		public CategoryDefinitionViewModel(string label, byte[] picture, Func<IConnectionDesignItemViewModel, bool> filter)
		{
			Label = label;
			Picture = picture;
			this.filter = filter;
		}

		public string Label { get; }

		/// <summary>
		/// Name and Tooltip both return the label, so the saved wizard state identifies a category
		/// by its label.
		/// </summary>
		public string Name => Label;

		public byte[] Picture { get; }

		public string Tooltip => Label;

		public bool MaterialsEditable => false;

		public IAddConnectionGeometry AddConnectionGeometry => null;

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel) => filter(itemViewModel);
	}

	/// <summary>The definitions of one column of a row: shown as the selected option, which also filters.</summary>
	public class GeometryDefinitionGroupViewModel : BindableBase, IGeometryDefinitionGroupViewModel
	{
		private IGeometryDefinitionViewModel selected;

		public GeometryDefinitionGroupViewModel(string groupName, IGeometryDefinitionViewModel[] options)
		{
			GroupName = groupName;
			Options = options;
			// The first option starts selected; an empty column leaves nothing selected, and the
			// group then accepts every item.
			selected = options.FirstOrDefault();
		}

		public string GroupName { get; }

		public IGeometryDefinitionViewModel[] Options { get; }

		public IGeometryDefinitionViewModel Selected
		{
			get => selected;
			set
			{
				// SetProperty returns true only when the value changed; the five forwarded
				// properties are raised then, since each reads the selected option.
				if (SetProperty(ref selected, value))
				{
					RaisePropertyChanged(nameof(Name));
					RaisePropertyChanged(nameof(Picture));
					RaisePropertyChanged(nameof(Tooltip));
					RaisePropertyChanged(nameof(MaterialsEditable));
					RaisePropertyChanged(nameof(AddConnectionGeometry));
				}
			}
		}

		public string Name => selected?.Name;

		public byte[] Picture => selected?.Picture;

		public string Tooltip => selected?.Tooltip;

		public bool MaterialsEditable => selected?.MaterialsEditable ?? false;

		public IAddConnectionGeometry AddConnectionGeometry => selected?.AddConnectionGeometry;

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel) => selected == null || selected.FilterItem(itemViewModel);
	}

	/// <summary>
	/// Creates the geometry definition view models: a group per column of the wizard data, and the predefined
	/// categories with their pictograms.
	/// </summary>
	public class GeometryDefinitionViewModelFactory : IGeometryDefinitionViewModelFactory
	{
		private readonly GeometryDefinitionPictureFactory pictureFactory;
		private readonly IWizardPathManager pathManager;
		private readonly IProposalFilterWrapper proposalFilterWrapper;
		private readonly AddConnectionGeometryFactory addConnectionGeometryFactory;

		public GeometryDefinitionViewModelFactory(GeometryDefinitionPictureFactory pictureFactory, IWizardPathManager pathManager, IProposalFilterWrapper proposalFilterWrapper, AddConnectionGeometryFactory addConnectionGeometryFactory)
		{
			this.pictureFactory = pictureFactory;
			this.pathManager = pathManager;
			this.proposalFilterWrapper = proposalFilterWrapper;
			this.addConnectionGeometryFactory = addConnectionGeometryFactory;
		}

		public async Task<IGeometryDefinitionGroupViewModel> CreateForTypologyGroupAsync(IGrouping<int, WizardGeometryDefinition> column)
		{
			var options = new List<IGeometryDefinitionViewModel>();
			foreach (var definition in column)
			{
				// A definition without a picture path gets no picture; a path to a missing file
				// also gives null through the picture factory.
				var picture = string.IsNullOrEmpty(definition.PicturePath) ? null : await pictureFactory.CreateAsync(pathManager.ImageFullPath(definition.PicturePath));
				// Each definition gets its own add-connection geometry, which is null when it has
				// no bearing member.
				options.Add(new GeometryDefinitionViewModel(definition, picture, proposalFilterWrapper, addConnectionGeometryFactory.Create(definition)));
			}

			var first = column.FirstOrDefault();
			// Named as row and column key when the column has definitions, e.g. row 2 and key 3
			// give "2-3"; the wizard state stores each group's choice under this name.
			var groupName = first == null ? column.Key.ToString() : $"{first.Row}-{column.Key}";
			return new GeometryDefinitionGroupViewModel(groupName, options.ToArray());
		}

		public async Task<IGeometryDefinitionViewModel> CreateAllGeometriesAsync()
			=> new CategoryDefinitionViewModel("All geometries", await pictureFactory.CreateAsync(pathManager.AllGeometriesImagePath), _ => true);

		public async Task<IGeometryDefinitionViewModel> CreateAllTimberAsync()
			=> new CategoryDefinitionViewModel("All timber", await pictureFactory.CreateAsync(pathManager.AllTimberImagePath), i => i.ConnectionDesignItem.IsTimber);

		/// <summary>
		/// The rule reads the code type view model each time it runs, so a changed design code
		/// takes effect at the next filtering.
		/// </summary>
		public async Task<IGeometryDefinitionViewModel> CreateAllSeismicAsync(ICodeTypeViewModel codeTypeViewModel)
			=> new CategoryDefinitionViewModel(
				"All seismic",
				await pictureFactory.CreateAsync(pathManager.AllSeismicImagePath),
				i => i.ConnectionDesignItem.IsSeismic && i.ConnectionDesignItem.DesignCode == codeTypeViewModel.NewItemDesignCode);
	}

	/// <summary>The geometry definitions in their rows; the first predefined entry (all geometries) starts selected.</summary>
	public class GeometryDefinitionsViewModel : BindableBase, IGeometryDefinitionsViewModel
	{
		private readonly List<IGeometryDefinitionGroupViewModel[]> groupRows;
		private readonly IGeometryDefinitionViewModel[] predefinedRow;
		private IGeometryDefinitionViewModel selectedGeometryDefinition;

		public GeometryDefinitionsViewModel(List<IGeometryDefinitionGroupViewModel[]> groupRows, IGeometryDefinitionViewModel[] predefinedRow)
		{
			this.groupRows = groupRows;
			this.predefinedRow = predefinedRow;
			// Starts on the first predefined entry; an empty predefined row leaves the selection
			// null.
			selectedGeometryDefinition = predefinedRow.FirstOrDefault();
			foreach (var group in groupRows.SelectMany(r => r))
			{
				// Each group is watched so an option change in the selected group is reported as a
				// selection change; Dispose removes these handlers.
				group.PropertyChanged += OnGroupPropertyChanged;
			}
		}

		public IEnumerable<IEnumerable<IGeometryDefinitionGroupViewModel>> GroupRows => groupRows;

		public IEnumerable<IGeometryDefinitionViewModel> PredefinedRow => predefinedRow;

		/// <summary>
		/// The predefined row comes last, after all group rows.
		/// </summary>
		public IEnumerable<IEnumerable<IGeometryDefinitionViewModel>> Rows => groupRows.Cast<IEnumerable<IGeometryDefinitionViewModel>>().Append(predefinedRow);

		public IGeometryDefinitionViewModel SelectedGeometryDefinition
		{
			get => selectedGeometryDefinition;
			set => SetProperty(ref selectedGeometryDefinition, value);
		}

		public void Dispose()
		{
			foreach (var group in groupRows.SelectMany(r => r))
			{
				group.PropertyChanged -= OnGroupPropertyChanged;
			}
		}

		// Choosing another option of the selected group changes what the selection filters by.
		private void OnGroupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the group that is the current selection matters; the check is by reference
			// because the selected definition can itself be a group.
			if (e.PropertyName == nameof(IGeometryDefinitionGroupViewModel.Selected) && ReferenceEquals(sender, selectedGeometryDefinition))
			{
				RaisePropertyChanged(nameof(SelectedGeometryDefinition));
			}
		}
	}
}
