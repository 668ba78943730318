using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.CssData;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.CssDialogService;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.Mvvm.Command;
using PrideZa.NotificationBase.Vm;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.SteelCommon.Materials.PresentationLogic.Edit;
using PrideZa.SteelCommon.Materials.PresentationLogic.Index;
using PrideZa.SteelCommon.Translations.Materials;

namespace PrideZa.SteelCommon.Materials.PresentationLogic;

/// <summary>
/// Right-hand detail of the Materials tab: a read-only property grid of the selected entry, an Edit action to
/// unlock modification of design entries, and a read-only list of where the entry is used.
/// </summary>
public sealed class MaterialsDetailViewModel : BindableBase, IDisposable
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("steelcommon.materials.detail");

    private readonly IPropertyGrid _propertyGrid;
    private readonly IMaterialsTabState _state;
    private readonly IMaterialsIndex _index;
    private readonly IMaterialsUsageIndex _usage;
    private readonly IMaterialsModelUpdater _modelUpdater;
    private readonly IMaterialReferenceLocator _locator;
    private readonly IMaterialsGridObjectProvider _gridObjects;
    private readonly ICrossSectionCssModelConverter _cssConverter;
    private readonly ICssShapeEditingRegistrar _shapeEditing;
    private readonly Common.PresentationLogic.Units.IUnitsChangedNotifier _unitsChangedNotifier;
    private readonly IDataModelMaterialPicker _materialPicker;

    private readonly MaterialEditLockMutator _editLock = new MaterialEditLockMutator();
    /// <summary>
    /// Starts with an empty table so the feed has a value before any cross-section is bound.
    /// </summary>
    private readonly ValueDataFeed<Dictionary<int, MaterialRef>> _materialsFeed = new(new Dictionary<int, MaterialRef>());

    private DataModelMaterialSource? _materialSource;
    private bool _isEditUnlocked;
    private object? _editSnapshot;
    private Guid? _loadedEntryId;
    private CrossSectionViewModel? _loadedCssVm;
    private readonly List<Guid> _addedMaterialIds = new List<Guid>();

    /// <summary>
    /// Constructor for the detail view model.
    /// </summary>
    public MaterialsDetailViewModel(
        IPropertyGrid propertyGrid,
        IMaterialsTabState state,
        IMaterialsIndex index,
        IMaterialsUsageIndex usage,
        IMaterialsModelUpdater modelUpdater,
        IMaterialReferenceLocator locator,
        IMaterialsGridObjectProvider gridObjects,
        ICrossSectionCssModelConverter cssConverter,
        ICssShapeEditingRegistrar shapeEditing,
        Common.PresentationLogic.Units.IUnitsChangedNotifier unitsChangedNotifier,
        IDataModelMaterialPicker materialPicker)
    {
        _propertyGrid = propertyGrid;
        _state = state;
        _index = index;
        _usage = usage;
        _modelUpdater = modelUpdater;
        _locator = locator;
        _gridObjects = gridObjects;
        _cssConverter = cssConverter;
        _shapeEditing = shapeEditing;
        _unitsChangedNotifier = unitsChangedNotifier;
        _materialPicker = materialPicker;

        _unitsChangedNotifier.UnitsChanged += OnUnitsChanged;

        _state.SelectedEntryChanged += OnSelectedEntryChanged;
        _index.Changed += OnIndexChanged;
        _usage.UsageChanged += OnUsageChanged;

        // Any committed property edit is persisted.
        ((IPropertyGridEvents)_propertyGrid).InstanceChanged += OnPropertyGridInstanceChanged;
        ((IPropertyGridEvents)_propertyGrid).DataChanged += OnPropertyGridDataChanged;

        // The material slot selector is backed by a DataFeed rather than a static picker.
        ((IPropertyGridConfigurate)_propertyGrid).RegisterDataFeed(MaterialHandlerHelpers.MaterialsFeed, _materialsFeed);

        // The Add handler picks and adds a material; the Edit handler does nothing.
        IPropertyGridConfigurate configurate = (IPropertyGridConfigurate)_propertyGrid;
        configurate.DelegateCommandHandler.Register<MaterialSlotType, Action<int>>(MaterialHandlerHelpers.AddMaterialCommand, AddMaterial);
        configurate.DelegateCommandHandler.Register<MaterialSlotType, int, Action<int>>(MaterialHandlerHelpers.EditMaterialCommand, (_, _, _) => { });

        _shapeEditing.Register(_propertyGrid);

        // Always installed, so design entries stay locked until Edit.
        configurate.RegisterPropertyMutator(_editLock, 0);

        // Edit is enabled only for user-added entries; RaiseStatusChanged re-queries this whenever
        // the entry changes.
        BeginEditCommand = new DelegateCommand(BeginEdit, () => CanEdit);
        SaveCommand = new DelegateCommand(Save);
        CancelCommand = new DelegateCommand(CancelEdit);

        // At construction _loadedEntryId is null, so with nothing selected the grid is not bound
        // here; only the references and header properties are refreshed.
        OnSelectedEntryChanged();
    }

    /// <summary>
    /// Gets the controller of the property grid that shows the current entry.
    /// </summary>
    public IPropertyGridController PropertyGridController => _propertyGrid.Controller;

    /// <summary>
    /// Gets the references of the current entry, grouped by kind.
    /// </summary>
    public ObservableCollection<MaterialReferenceGroupViewModel> References { get; } = new ObservableCollection<MaterialReferenceGroupViewModel>();

    /// <summary>
    /// Gets the name of the current entry for the detail header, or <c>null</c> when nothing is selected.
    /// </summary>
    public string? StatusName => CurrentEntry?.Name;

    /// <summary>
    /// Gets the source and the localized kind of the current entry for the detail header, or <c>null</c> when
    /// nothing is selected.
    /// </summary>
    public string? StatusSourceAndKind => CurrentEntry == null
        ? null
        : string.Format(CultureInfo.CurrentCulture, Resources.Materials_SourceAndKind_Fmt,
            MaterialsSourceDisplay.Label(CurrentEntry.Source), MaterialsItemKindDisplay.ActionLabel(CurrentEntry.Kind));

    /// <summary>
    /// Gets a value indicating whether the detail header shows the current entry's actions.
    /// </summary>
    public bool ShowDetailHeader => CurrentEntry != null;

    /// <summary>
    /// Gets the number of places the current entry is used, or <c>null</c> when nothing is selected.
    /// </summary>
    public string? UsageLabel => CurrentEntry == null
        ? null
        : _usage.ReferenceCount(CurrentEntry.Id).ToString(CultureInfo.CurrentCulture);

    /// <summary>
    /// Gets a value indicating whether the references section is shown, i.e. the current entry has places it is
    /// used.
    /// </summary>
    public bool ShowReferences => References.Count > 0;

    /// <summary>
    /// Gets the id of the currently selected entry, or <c>null</c> when nothing is selected.
    /// </summary>
    public Guid? SelectedEntryId => CurrentEntry?.Id;

    /// <summary>
    /// Gets a value indicating whether the entry has the editing actions (Edit/Save/Cancel): only design entries.
    /// </summary>
    public bool ShowEditActions => CurrentEntry?.Source == MaterialsSourceType.Design;

    /// <summary>
    /// Gets a value indicating whether the Edit action is offered: a design entry that is not being edited yet.
    /// </summary>
    public bool ShowEditButton => ShowEditActions && !_isEditUnlocked;

    /// <summary>
    /// Gets a value indicating whether the entry can be edited at all (it was added by the user), regardless of
    /// whether editing is currently unlocked.
    /// </summary>
    public bool CanEdit => CurrentEntry?.IsUserAdded ?? false;

    /// <summary>
    /// Gets or sets a value indicating whether the entry is unlocked for editing.
    /// </summary>
    public bool IsEditUnlocked
    {
        get => _isEditUnlocked;
        private set
        {
            // SetProperty returns false for an unchanged value, so the lock and the dependent
            // flags are refreshed only on a real change.
            if (SetProperty(ref _isEditUnlocked, value))
            {
                ApplyEditLock();
                RaisePropertyChanged(nameof(ShowEditButton));
                RaisePropertyChanged(nameof(ShowEditWarning));
            }
        }
    }

    /// <summary>
    /// Gets a value indicating whether the items-used warning is shown - the entry is editable and editing is unlocked.
    /// </summary>
    public bool ShowEditWarning => CanEdit && _isEditUnlocked;

    /// <summary>
    /// Gets the warning shown while editing unlocked: the design entry is used by N places, so edits affect all of them.
    /// Empty when there is no current entry.
    /// </summary>
    public string EditWarningText => CurrentEntry == null
        ? string.Empty
        : string.Format(CultureInfo.CurrentCulture, Resources.Materials_EditWarning_Fmt,
            _usage.ReferenceCount(CurrentEntry.Id), CurrentEntry.Name);

    /// <summary>
    /// Gets the command that opens the property grid for editing.
    /// </summary>
    public System.Windows.Input.ICommand BeginEditCommand { get; }

    /// <summary>
    /// Gets the command that accepts the edits and closes the property grid.
    /// </summary>
    public System.Windows.Input.ICommand SaveCommand { get; }

    /// <summary>
    /// Gets the command that discards the edits, restores the entry and closes the property grid.
    /// </summary>
    public System.Windows.Input.ICommand CancelCommand { get; }

    /// <summary>
    /// Resolved from the index on every read, so it is null when nothing is selected or the
    /// selected id is no longer in the index.
    /// </summary>
    private MaterialEntry? CurrentEntry =>
        _state.SelectedEntryId is Guid id && _index.Entries.TryGetValue(id, out MaterialEntry? e) ? e : null;

    /// <summary>
    /// Unsubscribes from all subscribed events so the view model does not keep itself alive forever.
    /// </summary>
    public void Dispose()
    {
        _state.SelectedEntryChanged -= OnSelectedEntryChanged;
        _index.Changed -= OnIndexChanged;
        _usage.UsageChanged -= OnUsageChanged;
        _unitsChangedNotifier.UnitsChanged -= OnUnitsChanged;
        ((IPropertyGridEvents)_propertyGrid).InstanceChanged -= OnPropertyGridInstanceChanged;
        ((IPropertyGridEvents)_propertyGrid).DataChanged -= OnPropertyGridDataChanged;
    }

    private void OnUnitsChanged()
    {
        // Re-format unit-dependent values and re-resolve shapes for the displayed units.
        _propertyGrid.RaiseSignal("units_changed");
        _shapeEditing.RefreshSettings(_propertyGrid);
    }

    private void OnPropertyGridInstanceChanged(InstanceChangedArgs args)
    {
        // Only grid instances that are catalogue entities still in the index and not imported are
        // persisted. Any other object from the grid object provider is ignored here.
        if (args.New is not DataModel.Entity entity || !_index.Entries.TryGetValue(entity.Id, out MaterialEntry? e) || e.IsImported)
        {
            return;
        }

        // A committed grid edit mutated a DataModel instance; persist it. Fire-and-forget, but log a failed write
        // rather than leaving an unobserved faulted task.
        LogIfFaulted(_modelUpdater.UpdateMaterialAsync(entity), "Failed to persist property-grid edit of material {MaterialId}.", entity.Id);
    }

    /// <summary>
    /// Logs a faulted fire-and-forget model write, so a failed persist is reported and the task is never left
    /// unobserved.
    /// </summary>
    private static void LogIfFaulted(Task write, string failureMessage, Guid id)
    {
        // With OnlyOnFaulted, t.Exception is always set here. TaskScheduler.Default keeps the
        // logging off the caller's context, and the continuation observes the exception.
        write.ContinueWith(t => ideaLogger.LogError(failureMessage, t.Exception!, id),
            System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);
    }

    private void OnIndexChanged(MaterialsChangeSet delta)
    {
        // The delta is not inspected; OnSelectedEntryChanged decides for itself whether anything
        // needs rebinding.
        OnSelectedEntryChanged();
    }

    private void OnSelectedEntryChanged()
    {
        // Rebind the grid only when the selection changes, or when the selected cross-section's instance changed
        // while not editing (re-binding during editing would wipe the edits).
        MaterialEntry? entry = CurrentEntry;
        Guid? entryId = entry?.Id;
        if (entryId != _loadedEntryId)
        {
            // A new selection: drop any added material the outgoing entry left unused.
            RemoveUnusedAddedMaterials();
            _loadedEntryId = entryId;
            BindGrid(entry);
            _editSnapshot = null;
            // Set the field directly instead of through IsEditUnlocked. The setter only applies
            // the lock when the value changes, but a freshly bound grid needs the lock applied
            // even when editing was already off.
            _isEditUnlocked = false;
            ApplyEditLock();
            RaisePropertyChanged(nameof(IsEditUnlocked));
            RaisePropertyChanged(nameof(ShowEditWarning));
        }
        else if (!_isEditUnlocked && entry?.Item is CrossSectionViewModel cssVm && !ReferenceEquals(cssVm, _loadedCssVm))
        {
            BindGrid(entry);
            ApplyEditLock();
        }
        RebuildReferences();
        RaiseStatusChanged();
    }

    private void BindGrid(MaterialEntry? entry)
    {
        // The added-material list covers only the current binding and is emptied on every bind.
        _addedMaterialIds.Clear();
        if (entry?.Item is CrossSectionViewModel cssVm)
        {
            _loadedCssVm = cssVm;
            // Wraps this cross-section's own material table; AddMaterial adds to it and the
            // converter reads from it.
            _materialSource = new DataModelMaterialSource(cssVm.Materials, cssVm.CountryCode);
            PublishMaterials(_materialSource);
            // Set before the model is handed to the grid.
            CrossSectionCharacteristicsLookup.Set(cssVm.Model, cssVm.Characteristics);

            // A new cross-section instance: drop the shape slots cached for the previous one.
            _shapeEditing.ResetForNewCrossSection();
            _propertyGrid.SetObjects(new object[] { cssVm.Model }, RefreshMode.Full);
            return;
        }

        _loadedCssVm = null;
        _materialSource = null;
        // An empty array clears the grid when nothing is selected.
        _propertyGrid.SetObjects(entry == null ? Array.Empty<object>() : new object[] { _gridObjects.GetGridObject(entry.Item) }, RefreshMode.Full);
    }

    private void OnPropertyGridDataChanged(DataChangedArgs args)
    {
        // Cross-section edits are persisted only while editing is unlocked on a bound
        // cross-section. Plain material edits go through OnPropertyGridInstanceChanged instead.
        if (_loadedCssVm is not CrossSectionViewModel cssVm || _materialSource == null || !_isEditUnlocked)
        {
            return;
        }

        SingleComponentCrossSection converted;
        try
        {
            converted = _cssConverter.ToCrossSection(cssVm.Model, cssVm.Original, _materialSource);
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Failed to convert edited CSS model back to a cross-section {CrossSectionId}.", ex, cssVm.Id);
            // On a failed conversion nothing is persisted, and the grid keeps the edited values
            // until the next rebind.
            return;
        }

        PersistCrossSection(converted);
    }

    /// <summary>
    /// Persists an edited cross-section through the model updater, optionally dropping the given catalogue materials
    /// that are no longer used. Logged on failure.
    /// </summary>
    private void PersistCrossSection(SingleComponentCrossSection crossSection, IReadOnlyCollection<Guid>? removeIfUnused = null)
    {
        LogIfFaulted(_modelUpdater.UpdateCrossSectionAsync(crossSection, removeIfUnused),
            "Failed to persist cross-section edit {CrossSectionId}.", crossSection.Id);
    }

    private void AddMaterial(MaterialSlotType slotType, Action<int> materialAdded)
    {
        // Captured so the picker callback can tell whether the grid was rebound while the picker
        // was open.
        DataModelMaterialSource? source = _materialSource;
        if (source == null)
        {
            return;
        }

        // Pick a material, then add it to the cross-section's material table if the grid still shows it for editing.
        _materialPicker.Pick(slotType, material =>
        {
            // The picker may call back after a rebind or after Save or Cancel. Every cross-section
            // bind creates a new _materialSource, so a reference mismatch means the captured table
            // is no longer the one in the grid.
            if (!ReferenceEquals(source, _materialSource) || !_isEditUnlocked)
            {
                return;
            }

            MaterialRef materialRef = source.AddOrReuse(material);
            // The catalogue id is recorded even when an existing ref was reused. Removal only
            // drops materials nothing references, so a reused one stays.
            _addedMaterialIds.Add(material.Id);
            // Republished before materialAdded so the slot selector already lists the new ref when
            // the handler selects its id.
            PublishMaterials(source);

            // Notify with the id of the new material ref.
            materialAdded(materialRef.Id);
        });
    }

    /// <summary>
    /// Publishes the cross-section's material table to the grid's feed (keyed by material id) so the shape slots and
    /// any material picker list it.
    /// </summary>
    private void PublishMaterials(DataModelMaterialSource source)
    {
        // Keyed by ref id; ToDictionary throws ArgumentException if two refs share an id.
        _materialsFeed.SetValue(source.Materials.ToDictionary(r => r.Id), true);
    }

    /// <summary>
    /// Drops from the catalogue the materials added to the current cross-section since it was bound that are no
    /// longer referenced. Called when the selection changes or the edit is saved.
    /// </summary>
    private void RemoveUnusedAddedMaterials()
    {
        if (_addedMaterialIds.Count > 0)
        {
            // Guid.Empty only fills the log message when no cross-section is bound.
            Guid csId = _loadedCssVm?.Id ?? Guid.Empty;
            // ToArray gives the call its own copy, so a later Clear of _addedMaterialIds does not
            // change what the pending write removes.
            LogIfFaulted(_modelUpdater.RemoveUnusedMaterialsAsync(_addedMaterialIds.ToArray()),
                "Failed to remove the unused materials added to cross-section {CrossSectionId}.", csId);
        }
    }

    private void BeginEdit()
    {
        // Snapshot a copy for Cancel to restore. For a cross-section the snapshot is a copy of the original
        // cross-section.
        _editSnapshot = CurrentEntry?.Item switch
        {
            CrossSectionViewModel cssVm => Snapshot(cssVm.Original),
            DataModel.Entity entity => Snapshot(entity),
            object item => item,
            null => null,
        };
        IsEditUnlocked = true;
    }

    /// <summary>
    /// A private independent copy of a catalogue entity — DeepCloneAggregates copies the whole aggregate chain so
    /// Cancel can restore the pre-edit state by value.
    /// </summary>
    private static DataModel.Entity Snapshot(DataModel.Entity entity) => entity.DeepCloneAggregates();

    private void Save()
    {
        // Save writes nothing itself, because committed grid edits were persisted as they were
        // made. Clearing the snapshot leaves Cancel nothing to restore.
        _editSnapshot = null;
        RemoveUnusedAddedMaterials();
        IsEditUnlocked = false;
    }

    private void CancelEdit()
    {
        object? snapshot = _editSnapshot;
        // Copied so the restore works on a fixed set regardless of later changes to
        // _addedMaterialIds.
        Guid[] addedSinceBegan = _addedMaterialIds.ToArray();
        _editSnapshot = null;

        // The grid still holds the edited entry, so the next selection update rebinds to the restored one.
        _loadedEntryId = null;

        // A plain material shows the restored snapshot in the grid; a cross-section is restored model-side below.
        if (snapshot is DataModel.Entity entity && entity is not SingleComponentCrossSection)
        {
            _propertyGrid.SetObjects(new object[] { entity }, RefreshMode.Full);
        }

        // Locking after SetObjects makes ApplyEditLock refresh the restored instance rather than
        // the edited one.
        IsEditUnlocked = false;
        switch (snapshot)
        {
            case SingleComponentCrossSection restored:
                // Restore and drop any material this edit added that the restored state no longer uses.
                PersistCrossSection(restored, addedSinceBegan);
                break;
            case DataModel.Entity entity2:
                LogIfFaulted(_modelUpdater.UpdateMaterialAsync(entity2), "Failed to revert material {MaterialId}.", entity2.Id);
                break;
        }
    }

    /// <summary>
    /// Makes the current grid instance read-only or editable through the lock mutator and refreshes its properties.
    /// </summary>
    private void ApplyEditLock()
    {
        // The mutator locks whenever editing is not unlocked; the Properties refresh makes the
        // grid re-evaluate its properties under the new state.
        _editLock.IsLocked = !_isEditUnlocked;
        _propertyGrid.Refresh(RefreshMode.Properties);
    }

    private void OnUsageChanged()
    {
        RebuildReferences();
        RaiseStatusChanged();
    }

    private void RebuildReferences()
    {
        // Cleared first, so a missing entry or one with no references leaves an empty list and
        // ShowReferences false.
        References.Clear();

        MaterialEntry? entry = CurrentEntry;
        if (entry == null)
        {
            RaisePropertyChanged(nameof(ShowReferences));
            return;
        }

        IEnumerable<MaterialReference> refs = _usage.References(entry.Id);
        // GroupBy keeps the groups in the order their first reference appears.
        foreach (IGrouping<string, MaterialReference> group in refs.GroupBy(r => r.Group))
        {
            List<MaterialReferenceRowViewModel> rows = group
                .Select(r => new MaterialReferenceRowViewModel(r, _locator.Locate))
                .ToList();
            References.Add(new MaterialReferenceGroupViewModel(group.Key, rows));
        }

        RaisePropertyChanged(nameof(ShowReferences));
    }

    private void RaiseStatusChanged()
    {
        RaisePropertyChanged(nameof(StatusName));
        RaisePropertyChanged(nameof(StatusSourceAndKind));
        RaisePropertyChanged(nameof(ShowDetailHeader));
        RaisePropertyChanged(nameof(UsageLabel));
        RaisePropertyChanged(nameof(ShowEditActions));
        RaisePropertyChanged(nameof(ShowEditButton));
        RaisePropertyChanged(nameof(CanEdit));
        RaisePropertyChanged(nameof(ShowEditWarning));
        RaisePropertyChanged(nameof(EditWarningText));
        (BeginEditCommand as Mvvm.Command.DelegateCommand)?.RaiseCanExecuteChanged();
    }
}

/// <summary>
/// Shared display text for the materials kind enums, so every place that shows one names a kind the same way.
/// </summary>
public static class MaterialsItemKindDisplay
{
    /// <summary>
    /// The localized name of a kind, as a folder or group header.
    /// </summary>
    public static string Label(MaterialsItemKind kind) => kind switch
    {
        MaterialsItemKind.CrossSection => Resources.Materials_Group_CrossSections,
        MaterialsItemKind.Steel => Resources.Materials_Item_Steel,
        MaterialsItemKind.Concrete => Resources.Materials_Item_Concrete,
        MaterialsItemKind.Reinforcement => Resources.Materials_Item_Reinforcement,
        MaterialsItemKind.Weld => Resources.Materials_Group_Welding,
        MaterialsItemKind.BoltGrade => Resources.Materials_Group_BoltGrades,
        MaterialsItemKind.BoltAssembly => Resources.Materials_Group_BoltAssemblies,
        MaterialsItemKind.HeadedStud => Resources.Materials_Group_HeadedStudGrades,
        MaterialsItemKind.Pin => Resources.Materials_Group_Pins,
        _ => kind.ToString(),
    };

    /// <summary>
    /// A kind stated as the single item it is, for one-item labels such as the detail header.
    /// </summary>
    public static string ActionLabel(MaterialsItemKind kind) => kind switch
    {
        MaterialsItemKind.CrossSection => Resources.Materials_Item_CrossSection,
        MaterialsItemKind.Steel => Resources.Materials_Item_Steel,
        MaterialsItemKind.Concrete => Resources.Materials_Item_Concrete,
        MaterialsItemKind.Reinforcement => Resources.Materials_Item_Reinforcement,
        MaterialsItemKind.Weld => Resources.Materials_Item_Weld,
        MaterialsItemKind.BoltGrade => Resources.Materials_Item_BoltGrade,
        MaterialsItemKind.BoltAssembly => Resources.Materials_Item_BoltAssembly,
        MaterialsItemKind.HeadedStud => Resources.Materials_Item_HeadedStud,
        MaterialsItemKind.Pin => Resources.Materials_Item_Pin,
        _ => kind.ToString(),
    };
}
