/*
 * Drives the catalogue dialog. Once the view runs LoadedCommand, it fills the region list from the
 * code lists and preselects the requested region. Each region change cancels the previous region
 * load and disposes the old columns and design scope. It then syncs a region-specific copy of the
 * design data when the region is not locked, opens a new scope, builds a
 * ThreeColumnSelectionViewModel fed by an anchor strategy, and loads the filter groups and the
 * columns. The family, type and size ids carry across region changes. OK hands the scope over to
 * Result, and Dispose releases whatever the dialog still owns.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using PrideZa.Translation;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Diagnostics;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.Mvvm.Command;
using PrideZa.NotificationBase.Vm;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>
/// ViewModel of the Elteza catalogue dialog.
/// </summary>
public class EltezaCatalogueViewModel : BindableBase, IEltezaCatalogueViewModel, IDisposable
{
    private static readonly IIdeaLogger ideaLogger =
        IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.dialogs.hilticataloguevm");

    private readonly EltezaCatalogueRequest request;
    private readonly IEltezaService eltezaService;
    private readonly IErrorHandler errorHandler;
    private readonly ICollectionViewService collectionViewService;
    private readonly Action<bool?> close;
    private readonly DelegateCommand okCommand;
    private readonly AsyncRelayCommand loadedCommand;

    private SelectableItem? selectedRegion;
    private ThreeColumnSelectionViewModel? columns;
    /// <summary>
    /// Design scope opened for the current region; owned here until Confirm moves it into Result.
    /// </summary>
    private IEltezaDesignScope? scope;
    /// <summary>
    /// Token source for the current region load; it is replaced on each region change so an
    /// earlier, slower load stops writing into the dialog.
    /// </summary>
    private CancellationTokenSource? regionCts;

    /// <summary>
    /// Ids used to preselect the three columns; they start from the request and are overwritten
    /// with the last complete selection before each region change.
    /// </summary>
    private int? familyId;
    private int? typeId;
    private int? sizeId;
    
    /// <inheritdoc />
    public ObservableCollection<SelectableItem> Regions { get; } = new ObservableCollection<SelectableItem>();

    /// <inheritdoc />
    public ObservableCollection<EltezaFilterGroupViewModel> FilterGroups { get; } = new ObservableCollection<EltezaFilterGroupViewModel>();

    /// <summary>
    /// Initializes a new instance of the <see cref="EltezaCatalogueViewModel"/> class.
    /// </summary>
    /// <param name="request">Elteza catalogue request.</param>
    /// <param name="eltezaService">Elteza anchor service.</param>
    /// <param name="errorHandler">Error handler.</param>
    /// <param name="collectionViewService">Collection view service.</param>
    /// <param name="close">Dialog close action.</param>
    public EltezaCatalogueViewModel(
        EltezaCatalogueRequest request,
        IEltezaService eltezaService,
        IErrorHandler errorHandler,
        ICollectionViewService collectionViewService,
        Action<bool?> close)
    {
        this.request = request;
        this.eltezaService = eltezaService;
        this.errorHandler = errorHandler;
        this.collectionViewService = collectionViewService;
        this.close = close;

        familyId = request.FamilyId;
        typeId = request.TypeId;
        sizeId = request.SizeId;

        okCommand = new DelegateCommand(Confirm, CanConfirm);
        OkCommand = okCommand;
        CancelCommand = new RelayCommand(() => close(false));
        loadedCommand = new AsyncRelayCommand(LoadRegionsAsync);
        LoadedCommand = loadedCommand;
    }
    
    #region Properties

    /// <inheritdoc />
    public string Title => Resources.EltezaCatalogue;

    /// <inheritdoc />
    public SelectableItem? SelectedRegion
    {
        get => selectedRegion;
        set
        {
            if (SetProperty(ref selectedRegion, value))
            {
                RaisePropertyChanged(nameof(IsEmpty));
                // Fire and forget: LoadRegionAsync handles its own errors and cancellation, and a
                // newer region change cancels it through regionCts.
                _ = LoadRegionAsync();
            }
        }
    }

    /// <inheritdoc />
    public bool IsRegionLocked => request.IsRegionLocked;

    /// <inheritdoc />
    public bool IsEmpty => selectedRegion is null;

    /// <inheritdoc />
    public IThreeColumnSelectionViewModel? Columns => columns;

    /// <inheritdoc />
    public ICommand OkCommand { get; }

    /// <inheritdoc />
    public ICommand CancelCommand { get; }

    /// <inheritdoc />
    public ICommand LoadedCommand { get; }

    /// <summary>
    /// Gets the result; null when the user canceled.
    /// </summary>
    public EltezaCatalogueResult? Result { get; private set; }
    
    #endregion
    
    private async Task LoadRegionsAsync(CancellationToken cancellationToken)
    {
        try
        {
            EltezaCodeLists? codeLists = await eltezaService.GetCodeListsAsync(CultureInfo.CurrentUICulture, cancellationToken);
            // Null code lists give an empty region list; on a failure part way through, the
            // regions added so far stay and preselection still runs below.
            foreach (EltezaRegion region in codeLists?.GetRegionsWithDefaultDesignStandard(request.DesignData.DesignStandard) ?? Array.Empty<EltezaRegion>())
            {
                Regions.Add(new SelectableItem(region.Id, region.Name));
            }
        }
        catch (OperationCanceledException)
        {
            // Cancellation comes from Dispose through loadedCommand, so returning here keeps a
            // closed dialog from starting a region load.
            return;
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Loading Elteza regions failed");
        }

        // Also covers cancellation that arrived while an error was being handled, so a disposed
        // dialog never preselects.
        if (cancellationToken.IsCancellationRequested)
        {
            return;
        }

        // Setting the property rather than the field starts LoadRegionAsync for the preselected
        // region.
        SelectedRegion = FindInitialRegion();
    }

    /// <summary>
    /// Finds the region to preselect: the requested region, when it is available or the region is locked.
    /// </summary>
    private SelectableItem? FindInitialRegion()
    {
        SelectableItem? requestedRegion = request.Region;
        if (requestedRegion is null)
        {
            return null;
        }

        // Example: requested id 5 while the list holds 3 and 7; when locked, the requested item is
        // appended and selected; when unlocked, null is returned, nothing is selected and OK stays
        // disabled.
        SelectableItem? matchingRegion = Regions.FirstOrDefault(item => item.Id == requestedRegion.Id);
        if (matchingRegion is null && request.IsRegionLocked)
        {
            Regions.Add(requestedRegion);
            return requestedRegion;
        }

        return matchingRegion;
    }

    private async Task LoadRegionAsync()
    {
        // remember the selection so it carries over to another region
        KeepSelectedAnchor();

        // Order matters: KeepSelectedAnchor must read the columns before ReleaseCatalogue disposes
        // them, and the new token cancels any load still running for the previous region.
        CancellationToken token = BeginRegionLoad();
        ReleaseCatalogue();
        // With columns now null, CanConfirm is false, so OK is disabled for the whole load.
        okCommand.RaiseCanExecuteChanged();

        SelectableItem? region = selectedRegion;
        if (region is null)
        {
            // A cleared region leaves no filters and, after ReleaseCatalogue, no columns.
            FilterGroups.Clear();
            return;
        }

        try
        {
            // the anchor catalogue depends on the region, so set the region on a copy of the design data
            DesignData designData = request.DesignData with { Region = region.Id };
            // With a locked region nothing is synced; only the local copy carries the region id.
            if (!request.IsRegionLocked)
            {
                await eltezaService.SyncDesignDataAsync(designData, token);

                if (token.IsCancellationRequested)
                {
                    return;
                }
            }

            IEltezaDesignScope designScope = eltezaService.CreateSelectionScope(request.ConnectionId, designData);
            // Stored before any further await so that a later region change or Dispose disposes
            // this scope.
            scope = designScope;

            // The strategy receives the remembered ids; e.g. after family 3, type 7 and size 12
            // were chosen in one region, the next region's columns are created with those same
            // ids.
            EltezaAnchorSelectionStrategy strategy = new EltezaAnchorSelectionStrategy(
                eltezaService,
                designScope.ScopeId,
                designData,
                familyId,
                typeId,
                sizeId);

            ThreeColumnSelectionViewModel regionColumns = new ThreeColumnSelectionViewModel(strategy, errorHandler, collectionViewService);
            // Removed again in ReleaseCatalogue; the handler keeps OK in step with the columns.
            regionColumns.CanConfirmChanged += OnColumnsCanConfirmChanged;
            columns = regionColumns;
            RaisePropertyChanged(nameof(Columns));

            // Columns are published before the filters load; the token check after the await keeps
            // a superseded region from overwriting FilterGroups.
            IReadOnlyList<EltezaAnchorFilterGroup> filterGroups = await eltezaService.GetAnchorFiltersAsync(region.Id, token);
            if (token.IsCancellationRequested)
            {
                return;
            }

            SetFilterGroups(filterGroups);
            // The columns load under the same token, so a later region change stops them too.
            await regionColumns.LoadAsync(token);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Loading the Elteza catalogue failed");
        }
    }

    /// <summary>
    /// Remembers the selected anchor so it can preselect the same anchor for another region.
    /// </summary>
    private void KeepSelectedAnchor()
    {
        // Result is null unless all three columns have a selection; in that case the remembered
        // ids stay as they were.
        ThreeColumnSelectionResult? current = columns?.Result;
        if (current is not null)
        {
            familyId = current.FirstColumn.Id;
            typeId = current.SecondColumn.Id;
            sizeId = current.ThirdColumn.Id;
        }
    }

    /// <summary>
    /// Cancels any load of the anchors of the previously selected region and creates a new cancellation token.
    /// </summary>
    private CancellationToken BeginRegionLoad()
    {
        // Cancel comes before Dispose so a load still awaiting sees the request; on the first load
        // there is no source yet.
        regionCts?.Cancel();
        regionCts?.Dispose();
        regionCts = new CancellationTokenSource();
        return regionCts.Token;
    }

    /// <summary>
    /// Releases the anchors for the region and the scope of the previously selected region.
    /// </summary>
    private void ReleaseCatalogue()
    {
        if (columns is not null)
        {
            // Unsubscribing before disposal keeps the old columns from toggling OK.
            columns.CanConfirmChanged -= OnColumnsCanConfirmChanged;
            columns.Dispose();
            columns = null;
            RaisePropertyChanged(nameof(Columns));
        }

        // After Confirm the field is null, so a scope handed to Result is not disposed here.
        scope?.Dispose();
        scope = null;
    }

    /// <summary>
    /// Rebuilds the filter groups, keeping the filters which are still available checked.
    /// </summary>
    private void SetFilterGroups(IReadOnlyList<EltezaAnchorFilterGroup> groups)
    {
        // Checked state is matched by filter id; e.g. filters 4 and 9 checked and the new groups
        // hold 4 and 5 gives 4 checked, 5 unchecked and 9 gone.
        HashSet<int> checkedIds = FilterGroups
            .SelectMany(group => group.Filters)
            .Where(filter => filter.IsChecked)
            .Select(filter => filter.Id)
            .ToHashSet();

        FilterGroups.Clear();
        foreach (EltezaAnchorFilterGroup group in groups)
        {
            List<EltezaFilterViewModel> filters = group.Filters
                .Select(filter => new EltezaFilterViewModel(filter.Id, filter.Name) { IsChecked = checkedIds.Contains(filter.Id) })
                .ToList();

            FilterGroups.Add(new EltezaFilterGroupViewModel(group.Name, filters));
        }
    }

    private void OnColumnsCanConfirmChanged(object? sender, EventArgs e)
    {
        okCommand.RaiseCanExecuteChanged();
    }

    private bool CanConfirm()
    {
        // Reevaluated through okCommand.RaiseCanExecuteChanged on each region load and on every
        // CanConfirmChanged of the columns.
        return selectedRegion is not null && columns is not null && columns.CanConfirm;
    }

    private void Confirm()
    {
        SelectableItem? region = selectedRegion;
        ThreeColumnSelectionResult? selection = columns?.Result;
        // A scope can be missing while a new region is still syncing, so OK does nothing then.
        if (region is null || selection is null || scope is null)
        {
            return;
        }

        Result = new EltezaCatalogueResult(region, selection.FirstColumn.Id, selection.SecondColumn.Id, selection.ThirdColumn.Id, scope);
        // Clearing the field passes ownership of the scope to Result, so Dispose and
        // ReleaseCatalogue leave it open.
        scope = null;
        close(true);
    }

    /// <summary>
    /// Releases the anchors, the load of the anchors and the scope; called after the dialog has closed.
    /// </summary>
    public void Dispose()
    {
        // Stops the region list load if still running, then any region load, then releases the
        // columns and any scope not handed to Result.
        loadedCommand.Cancel();
        regionCts?.Cancel();
        regionCts?.Dispose();
        regionCts = null;
        ReleaseCatalogue();
    }
}
