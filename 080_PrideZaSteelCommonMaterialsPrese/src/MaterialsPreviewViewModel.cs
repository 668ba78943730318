using System;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.NotificationBase.Vm;
using PrideZa.SteelCommon.Materials.PresentationLogic.Index;
using PrideZa.SteelCommon.Materials.PresentationLogic.Preview;

namespace PrideZa.SteelCommon.Materials.PresentationLogic;

/// <summary>
/// Owns the cross-section preview for the selected entry. The cross-section is the only previewable material, at every
/// source depth — so it builds for every cross-section, and there is something to recompute whenever the selection
/// changes, including when no entry is selected.
/// </summary>
public sealed class MaterialsPreviewViewModel : BindableBase, IDisposable
{
    private readonly IMaterialsTabState _state;
    private readonly IMaterialsIndex _index;
    private readonly ICrossSectionPreviewBuilder _builder;

    private CancellationTokenSource? _cts;
    private int _generation;
    private CrossSectionPreviewModel? _model;

    /// <summary>
    /// Constructor for the preview view model.
    /// </summary>
    public MaterialsPreviewViewModel(IMaterialsTabState state, IMaterialsIndex index, ICrossSectionPreviewBuilder builder)
    {
        _state = state;
        _index = index;
        _builder = builder;

        _state.SelectedEntryChanged += OnSelectedEntryChanged;
        _index.Changed += OnIndexChanged;

        // Builds the preview for whatever is already selected at construction.
        Refresh();
    }

    /// <summary>
    /// Gets the preview to draw — null when there is nothing to preview (nothing selected, the entry is not a
    /// cross-section, or the build failed).
    /// </summary>
    public CrossSectionPreviewModel? Model
    {
        get => _model;
        private set => SetProperty(ref _model, value);
    }

    /// <summary>
    /// Unsubscribes and cancels any in-flight preview build.
    /// </summary>
    public void Dispose()
    {
        _state.SelectedEntryChanged -= OnSelectedEntryChanged;
        _index.Changed -= OnIndexChanged;
        CancelInFlight();
    }

    private MaterialEntry? CurrentEntry =>
        _state.SelectedEntryId is Guid id && _index.Entries.TryGetValue(id, out MaterialEntry? entry) ? entry : null;

    private void OnSelectedEntryChanged()
    {
        Refresh();
    }

    private void OnIndexChanged(MaterialsChangeSet delta)
    {
        Refresh();
    }

    private void Refresh()
    {
        // Cancelled first, even when the new entry has nothing to preview, so an older build
        // cannot set a stale Model after it is cleared below.
        CancelInFlight();

        // The cross-section is the only previewable material (steel and the other materials have no shape of their
        // own), and it previews at every source depth.
        MaterialEntry? entry = CurrentEntry;
        if (entry == null || entry.Kind != MaterialsItemKind.CrossSection)
        {
            Model = null;
            return;
        }

        // The generation catches a build that finishes after a newer Refresh without observing its
        // token. Only the build whose number still matches _generation may set Model.
        int generation = ++_generation;
        var cts = new CancellationTokenSource();
        _cts = cts;

        // BuildAsync catches every exception, so the discarded task never faults.
        _ = BuildAsync(entry, generation, cts.Token);
    }

    private async Task BuildAsync(MaterialEntry entry, int generation, CancellationToken token)
    {
        try
        {
            CrossSectionPreviewModel model = await _builder.BuildAsync(entry.Item, token);

            // Keep the model only if this build is still the current one.
            if (!token.IsCancellationRequested && generation == _generation)
            {
                Model = model;
            }
        }
        catch (OperationCanceledException)
        {
            // A newer build superseded this one.
        }
        catch (Exception)
        {
            // Never surface a build failure as a crash. Only drop the preview if this build was still the current one.
            if (generation == _generation)
            {
                Model = null;
            }
        }
    }

    private void CancelInFlight()
    {
        // Cancel before Dispose. The running build still holds the token and sees the cancellation
        // either through IsCancellationRequested or as an OperationCanceledException.
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
    }
}
