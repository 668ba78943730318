/*
 * Presents three dependent lists that a strategy fills. Selecting in the first column loads the
 * second, selecting in the second loads the third, and each change resets the columns further
 * down. LoadAsync fills the first column and starts the cascade with the strategy's current ids;
 * these are used once, and later selections default to the first item. A search box filters the
 * first column's view and moves the selection to a match. One cancellation source covers the
 * cascaded loads, and CanConfirmChanged tells the owner when a complete, idle selection appears or
 * disappears.
 */
using System.ComponentModel;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Diagnostics;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>
/// Three-column selection with cascading columns and a live search box over the first column.
/// </summary>
public class ThreeColumnSelectionViewModel : BindableBase, IThreeColumnSelectionViewModel, IDisposable
{
    private static readonly IIdeaLogger ideaLogger =
        IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.dialogs.threecolumnselectionvm");

    private readonly IThreeColumnSelectionStrategy strategy;
    private readonly IErrorHandler errorHandler;
    /// <summary>
    /// View over FirstColumn.Items that the search filter acts on; the item collection itself stays
    /// complete.
    /// </summary>
    private readonly ICollectionView firstColumnView;

    /// <summary>
    /// Ids to preselect in the second and third column, set by LoadAsync and cleared once used.
    /// </summary>
    private int? pendingSecondId;
    private int? pendingThirdId;

    /// <summary>
    /// Shared by the second and third column loads: starting either one cancels whichever is still
    /// running.
    /// </summary>
    private CancellationTokenSource? cascadeCts;

    /// <summary>
    /// Initializes a new instance of the <see cref="ThreeColumnSelectionViewModel"/> class.
    /// </summary>
    /// <param name="strategy">Column loading strategy.</param>
    /// <param name="errorHandler">Error handler.</param>
    /// <param name="collectionViewService">Collection view service.</param>
    public ThreeColumnSelectionViewModel(
        IThreeColumnSelectionStrategy strategy,
        IErrorHandler errorHandler,
        ICollectionViewService collectionViewService)
    {
        this.strategy = strategy;
        this.errorHandler = errorHandler;

        FirstColumn = new SelectionColumnViewModel();
        SecondColumn = new SelectionColumnViewModel();
        ThirdColumn = new SelectionColumnViewModel();
        SearchBox = new SelectionSearchBoxViewModel();

        firstColumnView = collectionViewService.GetDefaultView(FirstColumn.Items);
        // The filter reads SearchBox on every evaluation; ApplySearch refreshes the view when the
        // text changes.
        firstColumnView.Filter = item => item is SelectableItem selectableItem && SearchBox.Matches(selectableItem);
        SearchBox.PropertyChanged += OnSearchBoxChanged;

        FirstColumn.SelectionChanged += OnFirstColumnChanged;
        SecondColumn.SelectionChanged += OnSecondColumnChanged;
        ThirdColumn.SelectionChanged += OnThirdColumnChanged;
    }

    #region Properties

    /// <inheritdoc />
    public string Title => strategy.Title;

    /// <inheritdoc />
    public string FirstColumnHeader => strategy.FirstColumnHeader;

    /// <inheritdoc />
    public string SecondColumnHeader => strategy.SecondColumnHeader;

    /// <inheritdoc />
    public string ThirdColumnHeader => strategy.ThirdColumnHeader;

    /// <inheritdoc />
    public string SearchPlaceholder => strategy.SearchPlaceholder;

    /// <inheritdoc />
    public ISelectionSearchBoxViewModel SearchBox { get; }

    /// <inheritdoc />
    public ISelectionColumnViewModel FirstColumn { get; }

    /// <inheritdoc />
    public ISelectionColumnViewModel SecondColumn { get; }

    /// <inheritdoc />
    public ISelectionColumnViewModel ThirdColumn { get; }

    /// <inheritdoc />
    public event EventHandler? CanConfirmChanged;

    #endregion
    
    /// <inheritdoc />
    public bool CanConfirm => FirstColumn.SelectedItem is not null
        && SecondColumn.SelectedItem is not null
        && ThirdColumn.SelectedItem is not null
        && !FirstColumn.IsLoading
        && !SecondColumn.IsLoading
        && !ThirdColumn.IsLoading;

    /// <inheritdoc />
    public ThreeColumnSelectionResult? Result
    {
        get
        {
            SelectableItem? first = FirstColumn.SelectedItem;
            SelectableItem? second = SecondColumn.SelectedItem;
            SelectableItem? third = ThirdColumn.SelectedItem;
            // Unlike CanConfirm, this ignores IsLoading and only needs a selection in all three
            // columns.
            return first is not null && second is not null && third is not null
                ? new ThreeColumnSelectionResult(first, second, third)
                : null;
        }
    }
    
    private void OnSearchBoxChanged(object? sender, PropertyChangedEventArgs e)
    {
        ApplySearch();
    }

    /// <summary>
    /// async void because it is an event handler; load errors are handled inside LoadColumn.
    /// </summary>
    private async void OnFirstColumnChanged(object? sender, EventArgs e)
    {
        await OnFirstSelected();
    }

    private async void OnSecondColumnChanged(object? sender, EventArgs e)
    {
        await OnSecondSelected();
    }

    private void OnThirdColumnChanged(object? sender, EventArgs e)
    {
        RaiseCanConfirmChanged();
    }

    /// <inheritdoc />
    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        // The first column loads under the caller's token, not cascadeCts, so only the owner can
        // cancel it.
        await LoadColumn(FirstColumn, () => strategy.LoadFirstAsync(cancellationToken), cancellationToken);

        if (cancellationToken.IsCancellationRequested)
        {
            return;
        }

        // apply the preselected initial selection: the first column first, then the ones depending on it
        pendingSecondId = strategy.CurrentSecondId;
        // The pending ids are set before preselecting, because the resulting selection change
        // starts OnFirstSelected, which reads pendingSecondId after its load.
        pendingThirdId = strategy.CurrentThirdId;
        Preselect(FirstColumn, strategy.CurrentFirstId);
        // If the id is missing or not found, the first item is selected; an empty list leaves
        // nothing selected.
        SelectDefault(FirstColumn);
    }

    private void RaiseCanConfirmChanged()
    {
        CanConfirmChanged?.Invoke(this, EventArgs.Empty);
    }

    private async Task OnFirstSelected()
    {
        // Taken before the resets so a second or third column load still running cannot fill the
        // freshly reset columns.
        CancellationToken token = BeginCascade();

        // Reset raises no SelectionChanged, so clearing these columns starts no cascade of its
        // own.
        ThirdColumn.Reset();
        SecondColumn.Reset();
        RaiseCanConfirmChanged();

        SelectableItem? first = FirstColumn.SelectedItem;
        if (first is not null)
        {
            await LoadColumn(SecondColumn, () => strategy.LoadSecondAsync(first, token), token);

            if (token.IsCancellationRequested)
            {
                return;
            }

            // Example: pendingSecondId 7 and loaded ids 5, 7, 9 select 7; if 7 is absent,
            // Preselect sets null and SelectDefault picks 5. Either selection starts
            // OnSecondSelected.
            Preselect(SecondColumn, pendingSecondId);
            pendingSecondId = null;
            SelectDefault(SecondColumn);
        }
    }

    private async Task OnSecondSelected()
    {
        ThirdColumn.Reset();
        RaiseCanConfirmChanged();

        SelectableItem? first = FirstColumn.SelectedItem;
        SelectableItem? second = SecondColumn.SelectedItem;
        if (first is not null && second is not null)
        {
            // Taken only when both columns have a selection; a cleared second column just leaves
            // the third empty.
            CancellationToken token = BeginCascade();
            await LoadColumn(ThirdColumn, () => strategy.LoadThirdAsync(first, second, token), token);

            if (token.IsCancellationRequested)
            {
                return;
            }

            Preselect(ThirdColumn, pendingThirdId);
            pendingThirdId = null;
            SelectDefault(ThirdColumn);
        }
    }

    /// <summary>
    /// Cancels any load of the cascaded columns and creates a new cancellation token.
    /// </summary>
    private CancellationToken BeginCascade()
    {
        cascadeCts?.Cancel();
        cascadeCts?.Dispose();
        cascadeCts = new CancellationTokenSource();
        return cascadeCts.Token;
    }

    /// <summary>
    /// Preselects the item with the given id; leaves the selection unchanged when no id is given.
    /// </summary>
    private static void Preselect(ISelectionColumnViewModel column, int? pendingId)
    {
        if (pendingId is { } id)
        {
            // An unknown id selects null here, leaving SelectDefault to pick the first item.
            column.SelectedItem = column.Items.FirstOrDefault(item => item.Id == id);
        }
    }

    /// <summary>
    /// Selects the first loaded item when nothing else was preselected.
    /// </summary>
    private static void SelectDefault(ISelectionColumnViewModel column)
    {
        if (column.SelectedItem is null && column.Items.Count > 0)
        {
            column.SelectedItem = column.Items.First();
        }
    }

    private void ApplySearch()
    {
        firstColumnView.Refresh();

        // keep the current first selection when it still fulfils the search text, otherwise select the first matching
        if (FirstColumn.SelectedItem is null || !SearchBox.Matches(FirstColumn.SelectedItem))
        {
            // Example: search text "m12" with a selected name lacking it moves the selection to
            // the first item whose name contains it, ignoring case; with no match the selection
            // becomes null, which resets the second and third columns.
            FirstColumn.SelectedItem = FirstColumn.Items.FirstOrDefault(SearchBox.Matches);
        }
    }

    private async Task LoadColumn(ISelectionColumnViewModel column, Func<Task<IReadOnlyList<SelectableItem>>> load, CancellationToken token)
    {
        try
        {
            // Set before the await so CanConfirm is false for the whole load.
            column.IsLoading = true;
            RaiseCanConfirmChanged();
            // On failure the error is reported, the column keeps the empty list left by its reset,
            // and the finally block clears IsLoading.
            IReadOnlyList<SelectableItem> items = await load();

            if (token.IsCancellationRequested)
            {
                return;
            }

            column.SetItems(items);
        }
        catch (OperationCanceledException)
        {
            // a new selection has superseded this load or the dialog is closing
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Loading " + strategy.Title + " options failed");
        }
        finally
        {
            // do not overwrite the state of a load which has superseded this one
            if (!token.IsCancellationRequested)
            {
                column.IsLoading = false;
                RaiseCanConfirmChanged();
            }
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Cancels pending cascade loads and unhooks the handlers, so later selection changes on
        // the column objects start no loads.
        cascadeCts?.Cancel();
        cascadeCts?.Dispose();

        SearchBox.PropertyChanged -= OnSearchBoxChanged;
        FirstColumn.SelectionChanged -= OnFirstColumnChanged;
        SecondColumn.SelectionChanged -= OnSecondColumnChanged;
        ThirdColumn.SelectionChanged -= OnThirdColumnChanged;
    }
}
