using System.Diagnostics;
using System.Threading.Channels;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using Point3D = PrideZa.Geometry.Point3D;
using Transformation = devDept.Geometry.Transformation;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

/// <summary>
/// Collects scene updates from any thread and applies them in batches to the Eyeshot model on the UI thread.
/// </summary>
public sealed class ScreenUpdateManager : IScreenUpdateManager, ISceneWorkObserver, IAsyncDisposable
{
    /// <summary>
    /// Default minimum pause between two camera fits of a latched camera reset while the pipeline is busy.
    /// </summary>
    internal static readonly TimeSpan DefaultMinimumIntervalBetweenLatchedFits = TimeSpan.FromMilliseconds(250);

    /// <summary>
    /// Maximum distance between the camera positions of two successive fits at which the camera is considered settled.
    /// </summary>
    private const double CameraSettledTolerance = 1e-5;
    private readonly IIdeaDesign _model;
    private readonly ISceneController _sceneController;
    private readonly SynchronizationContext? _synchronizationContext;
    private readonly IScreenUpdateManagerLogger _logger;

    /// <summary>
    /// Unbounded, so TryWrite fails only after the channel has been completed in DisposeAsync.
    /// There is a single reader, the worker loop, and many writers: AddChange, AddChanges and Wake
    /// from any thread.
    /// </summary>
    private readonly Channel<SceneUpdateItem> _channel =
        Channel.CreateUnbounded<SceneUpdateItem>(new UnboundedChannelOptions
        {
            SingleReader = true,
            SingleWriter = false,
        });

    private readonly CancellationTokenSource _cts = new();
    private readonly Task _workerTask;

    // Names of blocks whose removal was processed before their add reached the scene.
    private readonly HashSet<string> _blocksReleasedBeforeAdded = new();

    // An empty item used only to wake up the worker; it carries no change.
    private static readonly SceneUpdateItem WakeSignal = new();

    /// <summary>
    /// Kept as an int so Interlocked can set it and consume it. 1 means a regeneration was
    /// requested. Several requests made before the next batch collapse into one regeneration.
    /// </summary>
    private int _forceRegenRequested;
    /// <summary>
    /// Volatile because it is set from callers' threads and from the worker in AddChangeInternal,
    /// and read inside the posted UI update.
    /// </summary>
    private volatile bool _cameraResetRequired;
    private volatile bool _sceneWorkPending;

    // Incremented when an item is enqueued and decremented once the batch containing it has been applied
    // (or abandoned). The pipeline is idle when no scene work is pending and this counter is zero
    // (see IsPipelineIdle).
    private int _unappliedItemCount;
    // Camera position after the last fit; a following fit that ends at the same position completes the camera reset.
    private Point3D? _cameraPositionAfterFit;
    /// <summary>
    /// Number of fits made since the latch was last cleared. It is only reported in the log.
    /// </summary>
    private int _cameraFitCount;
    /// <summary>
    /// Stopwatch timestamp of the last fit. 0 means no fit yet, so the first fit of a reset is
    /// never throttled.
    /// </summary>
    private long _lastFitTimestamp;
    /// <summary>
    /// True only while HomeCommand runs, so OnCameraMoveBegin ignores the camera move that the fit
    /// causes itself.
    /// </summary>
    private bool _fitInProgress;

    // Minimum pause between two fits of a latched camera reset while the pipeline is busy.
    private readonly TimeSpan _minimumIntervalBetweenLatchedFits;

    public ScreenUpdateManager(
        IIdeaDesign model,
        ISceneController sceneController,
        SynchronizationContext? synchronizationContext,
        IScreenUpdateManagerLogger logger)
        : this(model, sceneController, synchronizationContext, logger, DefaultMinimumIntervalBetweenLatchedFits)
    {
    }

    internal ScreenUpdateManager(
        IIdeaDesign model,
        ISceneController sceneController,
        SynchronizationContext? synchronizationContext,
        IScreenUpdateManagerLogger logger,
        TimeSpan minimumIntervalBetweenLatchedFits)
    {
        _minimumIntervalBetweenLatchedFits = minimumIntervalBetweenLatchedFits;
        _model = model;
        _sceneController = sceneController;
        _synchronizationContext = synchronizationContext;
        _logger = logger;
        // Unsubscribed in DisposeAsync.
        _model.Refreshed += OnModelRefreshed;
        _model.IdeaCameraMoveBegin += OnCameraMoveBegin;

        // The worker starts immediately and runs until the channel is completed or the token is
        // cancelled.
        _workerTask = Task.Run(() => WorkerTask(_cts.Token));
    }

    /// <summary>
    /// A camera move began: cancel a pending camera reset, unless the move comes from our own fit.
    /// </summary>
    private void OnCameraMoveBegin(object? sender, EventArgs e)
    {
        if (_fitInProgress)
        {
            // The move was caused by our own fit (HomeCommand) - not a reason to cancel.
            return;
        }

        if (!_cameraResetRequired)
        {
            return;
        }

        // Read before ClearCameraResetLatch zeroes it, so the log reports how many fits were made.
        int fitCount = _cameraFitCount;
        ClearCameraResetLatch();
        _logger.CameraResetCancelled(_sceneController.Scene?.GetType().Name ?? string.Empty, fitCount);
    }

    private void ClearCameraResetLatch()
    {
        _cameraResetRequired = false;
        _cameraPositionAfterFit = null;
        _cameraFitCount = 0;
        _lastFitTimestamp = 0;
    }

    /// <summary>True when no scene work is pending and every enqueued item has been applied.</summary>
    private bool IsPipelineIdle() => !_sceneWorkPending && Volatile.Read(in _unappliedItemCount) == 0;

    /// <summary>
    /// True when the pipeline is busy and the last fit was applied less than
    /// <see cref="_minimumIntervalBetweenLatchedFits"/> ago.
    /// </summary>
    private bool FitIsTooSoonAfterTheLastOne()
    {
        if (IsPipelineIdle())
        {
            return false; // an idle pipeline is not throttled
        }

        // Worked example with the default 250 ms: while the pipeline is busy, a fit due 100 ms
        // after the previous one is skipped. The camera reset stays latched, so a later batch or
        // refresh retries it.
        return _lastFitTimestamp != 0
            && Stopwatch.GetElapsedTime(_lastFitTimestamp) < _minimumIntervalBetweenLatchedFits;
    }

    private void OnModelRefreshed(object? sender, EventArgs e)
    {
        // This only wakes the worker. The fit itself happens in the UI update the worker posts,
        // which runs the camera check even for a batch without items.
        if (_cameraResetRequired && _model.ControlReady && _model.Entities.Count > 0)
        {
            // Wake the worker to apply the pending camera reset once the model shows something besides clipping planes.
            if (_model.Entities.Any(x => EntityExtensions.GetViewModel(x) is not ClippingPlaneViewModel3D))
            {
                Wake();
            }
        }
    }

    public void RequestCameraReset()
    {
        _cameraResetRequired = true;
        Wake();
    }

    public void SetSceneWorkPending(bool pending)
    {
        // Setting pending to true does not wake the worker, because it only makes the pipeline
        // count as busy.
        _sceneWorkPending = pending;
        if (!pending)
        {
            Wake(); // let the worker notice that the pipeline may be idle now
        }
    }

    public void RequestRender()
    {
        Wake();
        _logger.RenderRequested();
    }

    public void RequestRegenerate()
    {
        Interlocked.Exchange(ref _forceRegenRequested, 1);
        Wake();
        _logger.RegenerateRequested();
    }

    private bool TryEnqueue(SceneUpdateItem change)
    {
        // Incremented before the write, so IsPipelineIdle cannot see zero while the item is still
        // in the channel.
        Interlocked.Increment(ref _unappliedItemCount);
        if (_channel.Writer.TryWrite(change))
        {
            return true;
        }

        Interlocked.Decrement(ref _unappliedItemCount); // the channel is already completed - the item will never be applied
        return false;
    }

    public void AddChange(SceneUpdateItem change)
    {
        if (TryEnqueue(change))
        {
            _logger.AddedScreenUpdateItem();
        }
    }

    public void AddChanges(IEnumerable<SceneUpdateItem> changes)
    {
        int enqueued = 0;
        foreach (var change in changes)
        {
            if (TryEnqueue(change))
            {
                ++enqueued;
            }
        }

        // Logs only the items actually enqueued. After disposal this count is 0.
        _logger.AddedScreenUpdateItems(enqueued);
    }

    /// <summary>
    /// Runs only on the worker thread while it drains the channel, so the batch needs no locking.
    /// </summary>
    private void AddChangeInternal(PendingBatch batch, SceneUpdateItem change)
    {
        if (change.OnApplied is not null)
        {
            batch.OnAppliedCallbacks.Add(change.OnApplied);
        }

        if (change.AddedBlocks is not null)
        {
            foreach (var block in change.AddedBlocks)
            {
                // A later block with the same name replaces an earlier one in this batch. A name
                // present in both dictionaries is removed first and then added on the UI thread.
                batch.BlocksToAdd[block.Name] = block;
            }
        }

        if (change.RemovedBlocks is not null)
        {
            foreach (var block in change.RemovedBlocks)
            {
                batch.BlocksToRemove[block.Name] = block;
            }
        }

        // Entity operations are coalesced per entity within one batch (see MergeEntityOp):
        //   * Add then Modify: the modification is absorbed into the pending add.
        //   * Modify then Remove: only the remove is kept.
        //   * Add then Remove: the entity never enters the scene.
        //   * Remove then Add: the entity stays in the scene and is treated as modified.
        if (change.AddedEntities is not null)
        {
            foreach (var item in change.AddedEntities)
            {
                MergeEntityOp(batch.EntityOps, EntityOp.Add(item));
            }
        }

        if (change.ModifiedEntities is not null)
        {
            foreach (var item in change.ModifiedEntities)
            {
                MergeEntityOp(batch.EntityOps, EntityOp.Modify(item.Entity, item.Transformation));
            }
        }

        if (change.RemovedEntities is not null)
        {
            foreach (var entity in change.RemovedEntities)
            {
                MergeEntityOp(batch.EntityOps, EntityOp.Remove(entity));
            }
        }

        if (change.AddedBlockReferences is not null)
        {
            foreach (var item in change.AddedBlockReferences)
            {
                // A pending removal followed by an add cancels out, so the reference stays in the
                // scene untouched.
                if (!batch.BlockReferencesToRemove.Remove(item.Entity)) // there may be already pending removal of this
                {
                    batch.BlockReferencesToAdd[item.Entity] = item;
                }
            }
        }

        if (change.RemovedBlockReferences is not null)
        {
            foreach (var item in change.RemovedBlockReferences)
            {
                if (batch.BlockReferencesToAdd.Remove(item)) // the entity only existed in the current (never-applied) batch, no need to remove it
                {
                    continue;
                }

                batch.BlockReferencesToRemove[item] = item;
            }
        }

        if (change.CameraResetRequired)
        {
            // This only ever sets the latch. It is cleared only through ClearCameraResetLatch,
            // when a reset completes or a camera move cancels it.
            _cameraResetRequired = true;
        }
    }

    /// <summary>Coalesce a new <paramref name="incoming"/> op for an entity with the one already queued in
    /// <paramref name="entityOps"/> - see <see cref="AddChangeInternal"/> for the allowed combinations.</summary>
    private static void MergeEntityOp(Dictionary<object, EntityOp> entityOps, EntityOp incoming)
    {
        if (!entityOps.TryGetValue(incoming.Entity, out var existing))
        {
            entityOps[incoming.Entity] = incoming;
            return;
        }

        switch (incoming.Kind)
        {
            case EntityOpKind.Add:
                // A repeated Add replaces the pending one; an Add after a Modify or Remove leaves the entity
                // in the scene, so it becomes a modification.
                entityOps[incoming.Entity] = existing.Kind == EntityOpKind.Add
                    ? incoming
                    : EntityOp.Modify(incoming.Entity, existing.Transformation);
                break;
            case EntityOpKind.Modify:
                if (existing.Kind == EntityOpKind.Add)
                {
                    // The pending add item is kept, and the transformation from the modification
                    // is applied before the add.
                    entityOps[incoming.Entity] = existing.MovedTo(incoming.Transformation);
                }
                else if (existing.Kind != EntityOpKind.Remove)
                {
                    entityOps[incoming.Entity] = incoming; // latest modification wins
                }
                // a pending Remove is kept
                break;
            case EntityOpKind.Remove:
                if (existing.Kind == EntityOpKind.Add)
                {
                    // The entry is dropped, so the entity is neither added nor removed on the UI
                    // thread.
                    entityOps.Remove(incoming.Entity); // never actually existed in the scene - nothing to do at all
                }
                else
                {
                    entityOps[incoming.Entity] = incoming; // Remove or Modify followed by Remove: applying just the remove is enough
                }
                break;
        }
    }

    /// <summary>
    /// Every wake writes the same static item. Any number of them drained together cost a single
    /// batch. The write fails silently once the channel is completed.
    /// </summary>
    private void Wake() => _ = _channel.Writer.TryWrite(WakeSignal);

    private void FireOnAppliedCallbacks(IEnumerable<Action> onAppliedCallbacks)
    {
        foreach (var cb in onAppliedCallbacks)
        {
            try
            {
                // Each callback is isolated, so one that throws does not stop the rest.
                cb();
            }
            catch (Exception exception)
            {
                _logger.ErrorDuringScreenUpdate(exception);
            }
        }
    }

    public async ValueTask DisposeAsync()
    {
        _model.Refreshed -= OnModelRefreshed;
        _model.IdeaCameraMoveBegin -= OnCameraMoveBegin;

        // Completing the writer first makes any later TryEnqueue or Wake fail. Cancelling then
        // ends WaitToReadAsync and the delay in the worker loop.
        _ = _channel.Writer.TryComplete();
        _cts.Cancel();
        // Awaited before _cts is disposed, because the worker still reads its token.
        await _workerTask;
        _cts.Dispose();
        _workerTask.Dispose();
        _logger.DisposedScreenUpdateManager();
    }

    private async Task WorkerTask(CancellationToken cancellationToken)
    {
        _logger.StartedScreenUpdateTask();

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // Waits until a change (or a WakeSignal - see Wake()) arrives.
                if (!await _channel.Reader.WaitToReadAsync(cancellationToken))
                {
                    break;
                }

                // A new batch per iteration. TryRead keeps draining until the channel is empty, so
                // items written during the drain join this batch.
                PendingBatch batch = new();

                int itemsInBatch = 0;
                bool postedToUi = false;

                try
                {
                    while (_channel.Reader.TryRead(out var change))
                    {
                        // The wake signal carries no change and is not counted as an item.
                        if (ReferenceEquals(change, WakeSignal))
                        {
                            continue;
                        }

                        // Only real items are counted. This is the amount later subtracted from
                        // _unappliedItemCount.
                        ++itemsInBatch;
                        AddChangeInternal(batch, change);
                    }

                    // Split the coalesced entity operations into the lists applied on the UI thread below.
                    var entitiesToAdd = new List<AddEntityUpdateItem>(batch.EntityOps.Count);
                    var entitiesToModify = new List<IIdeaEntity>();
                    var entitiesToRemove = new List<IIdeaEntity>();
                    var entitiesToMove = new List<(IIdeaEntity entity, Transformation transformation)>();

                    foreach (var op in batch.EntityOps.Values)
                    {
                        // Set for a Modify with a transformation or an Add moved through MovedTo.
                        // It is applied before anything is added or removed.
                        if (op.Transformation is { } movedTo)
                        {
                            entitiesToMove.Add((op.Entity, movedTo));
                        }

                        switch (op.Kind)
                        {
                            case EntityOpKind.Add:
                                entitiesToAdd.Add(op.AddItem!);
                                break;
                            case EntityOpKind.Modify:
                                entitiesToModify.Add(op.Entity);
                                break;
                            case EntityOpKind.Remove:
                                entitiesToRemove.Add(op.Entity);
                                break;
                        }
                    }

                    // The posted update captures only these snapshots, never the batch
                    // dictionaries.
                    var entitiesToAddArray = entitiesToAdd.ToArray();
                    var entitiesToModifyArray = entitiesToModify.ToArray();
                    var entitiesToRemoveArray = entitiesToRemove.ToArray();
                    var entitiesToMoveArray = entitiesToMove.ToArray();
                    var blockReferencesToAdd = batch.BlockReferencesToAdd.Values.ToArray();
                    var blockReferencesToRemoveArray = batch.BlockReferencesToRemove.Values.ToArray();
                    // The same block name can be both removed and added within one batch.
                    var blocksToAddArray = batch.BlocksToAdd.Values.ToArray();
                    var blocksToRemoveArray = batch.BlocksToRemove.Values.ToArray();
                    // Lets the block-removal loop keep the entities of a block that is added again
                    // in this batch.
                    HashSet<string> blockNamesToAdd = new();
                    foreach (var blockName in batch.BlocksToAdd.Keys)
                    {
                        blockNamesToAdd.Add(blockName);
                    }
                    var onAppliedCallbacks = batch.OnAppliedCallbacks.ToArray();

                    // Read and reset atomically. A request arriving after this point goes to the
                    // next batch.
                    bool forceRegen = Interlocked.Exchange(ref _forceRegenRequested, 0) == 1;

                    // Everything that touches _model runs on the UI context. Post does not wait,
                    // so the worker only waits for its own 50 ms delay before draining the next
                    // batch.
                    _synchronizationContext!.Post(_ =>
                    {
                        // First thing, so that a success or a failure below both leave this counter consistent.
                        Interlocked.Add(ref _unappliedItemCount, -itemsInBatch);

                        try
                        {
                            _logger.UpdatingEyeshotModel();
                            var applyStopwatch = Stopwatch.StartNew();

                            // Applied first, so added entities enter the model with their final
                            // transformation.
                            foreach (var (entity, transformation) in entitiesToMoveArray)
                            {
                                entity.Transformation = transformation;
                            }

                            bool shouldRegen = false;

                            // Remove entities first.
                            if (entitiesToRemoveArray.Length > 0)
                            {
                                shouldRegen = true;
                                // Removed from the model before being disposed. Entities that are
                                // not Entity instances are left undisposed.
                                _model.RemoveEntities(entitiesToRemoveArray);

                                // remove them from memory as well
                                foreach (var entity in entitiesToRemoveArray)
                                {
                                    if (entity is Entity e)
                                        e.Dispose();
                                }
                            }

                            // References to a block recorded in _blocksReleasedBeforeAdded are not
                            // removed.
                            var blockReferencesToRemove = blockReferencesToRemoveArray
                                .Where(x => !_blocksReleasedBeforeAdded.Contains(x.BlockName)) // its block never reached the scene
                                .ToArray();
                            if (blockReferencesToRemove.Length > 0)
                            {
                                shouldRegen = true;
                                _model.RemoveBlockReferences(blockReferencesToRemove);
                            }

                            if (blocksToRemoveArray.Length > 0)
                            {
                                shouldRegen = true;
                                foreach (var block in blocksToRemoveArray)
                                {
                                    bool willBeAddedLater = blockNamesToAdd.Contains(block.Name);
                                    // A false result means no such block is in the model. Its name
                                    // is recorded, and from then on adds of that name and
                                    // references to it are skipped.
                                    if (!_model.RemoveBlock(block.Name))
                                    {
                                        // The block is not in the model yet - remember it so that its pending add is skipped.
                                        _blocksReleasedBeforeAdded.Add(block.Name);
                                        _logger.RemovedBlockBeforeItWasAdded(block.Name);
                                        continue;
                                    }

                                    if (willBeAddedLater)
                                    {
                                        // The same block is added again in this batch - don't dispose its entities.
                                        _logger.RemovedBlock(block.Name);
                                        continue;
                                    }

                                    _logger.RemovedBlock(block.Name);

                                    // Disposed only after the block has left the model and only
                                    // when no add of the same name follows in this batch.
                                    foreach (var entity in block.Entities)
                                    {
                                        entity.Dispose();
                                    }
                                }
                            }

                            if (shouldRegen)
                            {
                                // Removals get their own regeneration. shouldRegen is reset below,
                                // so only additions and modifications decide the second one.
                                _model.RegenerateEntities();
                            }

                            // Add blocks before the entities and block references that use them.
                            shouldRegen = false;
                            if (blocksToAddArray.Length > 0)
                            {
                                List<Block> addedBlocks = new(blocksToAddArray.Length);
                                foreach (var block in blocksToAddArray)
                                {
                                    if (_blocksReleasedBeforeAdded.Contains(block.Name))
                                    {
                                        // The block was already removed before its add reached the scene.
                                        _logger.SkippedAddOfRemovedBlock(block.Name);
                                        continue;
                                    }

                                    // Each block's entities are regenerated before the block is
                                    // handed to the model. Adding blocks alone does not trigger
                                    // the later regeneration.
                                    block.Entities.Regen(regenOptions: null);
                                    _logger.AddedBlock(block.Name);
                                    addedBlocks.Add(block);
                                }

                                if (addedBlocks.Count > 0)
                                {
                                    _model.AddBlocks(addedBlocks);
                                }
                            }

                            if (entitiesToAddArray.Length > 0)
                            {
                                shouldRegen = true;
                                // Each AddEntities call takes a single layer and colour. Example:
                                // 5 entities with 3 distinct layer/colour pairs make 3 calls.
                                var entitiesByLayerName = entitiesToAddArray.GroupBy(x => x.LayerName);
                                foreach (var group in entitiesByLayerName)
                                {
                                    var entitiesByColor = group.GroupBy(x => x.Color);
                                    foreach (var group2 in entitiesByColor)
                                    {
                                        _model.AddEntities(group2.Select(x => x.Entity).Cast<Entity>(), group.Key, group2.Key);
                                    }
                                }
                            }

                            var blockReferencesToAddSafe = blockReferencesToAdd
                                .Where(x => !_blocksReleasedBeforeAdded.Contains(x.Entity.BlockName)) // skip references to blocks that were never added
                                .ToArray();
                            if (blockReferencesToAddSafe.Length > 0)
                            {
                                shouldRegen = true;
                                var blockReferencesByLayerName = blockReferencesToAddSafe.GroupBy(x => x.LayerName);
                                foreach (var group in blockReferencesByLayerName)
                                {
                                    var blockReferencesByColor = group.GroupBy(x => x.Color);
                                    foreach (var group2 in blockReferencesByColor)
                                    {
                                        _model.AddBlockReferences(group2.Select(x => x.Entity), group.Key, group2.Key);
                                    }
                                }
                            }

                            // Modified entities are not re-added. They only force the
                            // regeneration.
                            if (entitiesToModifyArray.Length > 0)
                            {
                                shouldRegen = true;
                            }

                            // Regenerate entities if they were changed
                            if (shouldRegen || forceRegen)
                            {
                                _model.RegenerateEntities();
                            }
                            // Always invalidated, even for a batch made only of wake signals, so
                            // the viewport repaints.
                            _model.Invalidate();

                            // Apply a requested camera reset once the model shows something besides clipping planes.
                            if (_cameraResetRequired && _model.ControlReady && !FitIsTooSoonAfterTheLastOne() && _model.Entities.Count > 0
                                && _model.Entities.Any(x => EntityExtensions.GetViewModel(x) is not ClippingPlaneViewModel3D))
                            {
                                // The finally block clears the flag even if HomeCommand throws, so
                                // later user moves can still cancel the reset.
                                _fitInProgress = true;
                                try
                                {
                                    _sceneController!.HomeCommand.Execute(null);
                                }
                                finally
                                {
                                    _fitInProgress = false;
                                }
                                ++_cameraFitCount;
                                // Recorded for every fit, settled or not, because
                                // FitIsTooSoonAfterTheLastOne throttles on it.
                                _lastFitTimestamp = Stopwatch.GetTimestamp();

                                // Worked example: fit 1 while busy stores its position. Fit 2,
                                // made while idle and landing within 1e-5 of it, completes the
                                // reset. So at least two fits are always needed.
                                var cameraPosition = _model.CameraPosition;

                                // The reset is complete when a fit made while the pipeline is idle leaves the
                                // camera where the previous fit put it; otherwise remember this position.
                                if (IsPipelineIdle()
                                    && _cameraPositionAfterFit is { } expectedCameraPosition
                                    && Point3D.Distance(expectedCameraPosition, cameraPosition) < CameraSettledTolerance)
                                {
                                    // Read before ClearCameraResetLatch resets the count.
                                    int fitCount = _cameraFitCount;
                                    int entityCount = _model.Entities.Count;
                                    ClearCameraResetLatch();
                                    _logger.CameraResetCompleted(_sceneController.Scene?.GetType().Name ?? string.Empty, fitCount, entityCount);
                                }
                                else
                                {
                                    // Stored for comparison with the next fit.
                                    _cameraPositionAfterFit = cameraPosition;
                                }
                            }

                            _logger.FinishedUpdatingEyeshotModel(applyStopwatch.ElapsedMilliseconds);
                        }
                        catch (Exception exception)
                        {
                            _logger.ErrorDuringScreenUpdate(exception);
                        }
                        finally
                        {
                            // Callbacks fire after the update, whether the update succeeded or
                            // threw.
                            FireOnAppliedCallbacks(onAppliedCallbacks);
                        }
                    }, null);
                    // Set only after Post returned. If anything before this throws, the finally
                    // below releases the items.
                    postedToUi = true;
                }
                finally
                {
                    if (!postedToUi)
                    {
                        // The UI thread will never see this batch - release its items from the counter here
                        // and still notify the callers waiting for it.
                        Interlocked.Add(ref _unappliedItemCount, -itemsInBatch);
                        var onAppliedCallbacks = batch.OnAppliedCallbacks.ToArray();
                        if (onAppliedCallbacks.Length > 0)
                        {
                            // Only the callbacks are posted. The changes in this batch are never
                            // applied.
                            _synchronizationContext!.Post(_ => FireOnAppliedCallbacks(onAppliedCallbacks), null);
                        }
                    }
                }

                // Throttle how often batches are applied.
                await Task.Delay(50, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // expected during shutdown - don't log it as an error
            }
            catch (Exception exception)
            {
                // Logged, and the loop waits for the next item again.
                _logger.ErrorDuringScreenUpdate(exception);
            }
        }

        _logger.FinishedScreenUpdateTask();
    }

    // Changes collected from the channel for one UI-thread update.
    private sealed class PendingBatch
    {
        /// <summary>
        /// Reference equality, so each entity object is tracked on its own regardless of any Equals
        /// override.
        /// </summary>
        public Dictionary<object, AddBlockReferenceUpdateItem> BlockReferencesToAdd { get; } = new(ReferenceEqualityComparer.Instance);
        public Dictionary<object, IdeaBlockReference> BlockReferencesToRemove { get; } = new(ReferenceEqualityComparer.Instance);
        public Dictionary<string, Block> BlocksToAdd { get; } = new();
        public Dictionary<string, Block> BlocksToRemove { get; } = new();
        public List<Action> OnAppliedCallbacks { get; } = new();

        /// <summary>
        /// Every entity add/modify/remove within one batch, coalesced per entity (see
        /// <see cref="ScreenUpdateManager.MergeEntityOp"/>).
        /// </summary>
        public Dictionary<object, EntityOp> EntityOps { get; } = new(ReferenceEqualityComparer.Instance);
    }

    // Net effect on a single entity within one batch - `Transformation`, if present, is applied before
    // the entity is added, modified or removed.
    private readonly record struct EntityOp(EntityOpKind Kind, IIdeaEntity Entity, AddEntityUpdateItem? AddItem, Transformation? Transformation)
    {
        public static EntityOp Add(AddEntityUpdateItem item) => new(EntityOpKind.Add, item.Entity, item, null);
        public static EntityOp Modify(IIdeaEntity entity, Transformation? transformation) => new(EntityOpKind.Modify, entity, null, transformation);
        /// <summary>
        /// Keeps the kind and the add item and replaces only the transformation.
        /// </summary>
        public EntityOp MovedTo(Transformation transformation) => this with { Transformation = transformation };
        public static EntityOp Remove(IIdeaEntity entity) => new(EntityOpKind.Remove, entity, null, null);
    }

    private enum EntityOpKind
    {
        Add,
        Modify,
        Remove,
    }
}
