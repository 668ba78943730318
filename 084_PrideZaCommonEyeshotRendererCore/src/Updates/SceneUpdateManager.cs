/*
 * Collects scene changes as keyed callbacks, runs them on one background worker and hands the
 * resulting SceneUpdateItem objects to the screen update manager. AddWorkItem stores each callback
 * under its view-model id plus action name, so a repeat call with the same key replaces the
 * pending callback but keeps its first queue position. A one-slot semaphore wakes the worker,
 * which takes and clears the whole queue under _syncLock, runs each callback on a fresh
 * SceneUpdateItem, and passes the items on in batches or all at once. HasWorkToDo tells whether
 * callbacks are still queued and is forwarded to the scene work observer.
 */
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.NotificationBase.Vm;

using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

public record ModifyEntityUpdateItem
{
    public required IIdeaEntity Entity { get; init; }
    public required Transformation Transformation { get; init; }
}

/// <summary>
/// Filled by one callback; each list stays null until its first add, so a null collection means no
/// change of that kind.
/// </summary>
public class SceneUpdateItem
{
    private List<AddEntityUpdateItem>? _addedEntities;
    private List<IIdeaEntity>? _removedEntities;

    private List<ModifyEntityUpdateItem>? _modifiedEntities;

    private List<AddBlockReferenceUpdateItem>? _addedBlockReferences;
    private List<IdeaBlockReference>? _removedBlockReferences;

    private List<Block>? _addedBlocks;
    private List<Block>? _removedBlocks;

    private bool _cameraResetRequired = false;

    private Action? _onApplied;

    public IReadOnlyCollection<AddEntityUpdateItem>? AddedEntities => _addedEntities;
    public IReadOnlyCollection<IIdeaEntity>? RemovedEntities => _removedEntities;
    public IReadOnlyCollection<ModifyEntityUpdateItem>? ModifiedEntities => _modifiedEntities;

    public IReadOnlyCollection<AddBlockReferenceUpdateItem>? AddedBlockReferences => _addedBlockReferences;
    public IReadOnlyCollection<IdeaBlockReference>? RemovedBlockReferences => _removedBlockReferences;

    public IReadOnlyCollection<Block>? AddedBlocks => _addedBlocks;
    public IReadOnlyCollection<Block>? RemovedBlocks => _removedBlocks;

    public bool CameraResetRequired => _cameraResetRequired;
    public void ScheduleCameraReset()
    {
        _cameraResetRequired = true;
    }

    public Action? OnApplied => _onApplied;
    /// <summary>
    /// Holds a single callback: a second call replaces the first.
    /// </summary>
    public void NotifyWhenApplied(Action onApplied)
    {
        _onApplied = onApplied;
    }

    public void AddEntity(AddEntityUpdateItem entity)
    {
        _addedEntities ??= new List<AddEntityUpdateItem>();
        _addedEntities.Add(entity);
    }

    public void ModifyEntity(IIdeaEntity entity, Transformation transformation)
    {
        _modifiedEntities ??= new List<ModifyEntityUpdateItem>();
        _modifiedEntities.Add(new ModifyEntityUpdateItem { Entity = entity, Transformation = transformation });
    }

    public void RemoveEntity(IIdeaEntity entity)
    {
        _removedEntities ??= new List<IIdeaEntity>();
        _removedEntities.Add(entity);
    }

    public void AddBlockReference(AddBlockReferenceUpdateItem blockReference)
    {
        _addedBlockReferences ??= new List<AddBlockReferenceUpdateItem>();
        _addedBlockReferences.Add(blockReference);
    }

    public void RemoveBlockReference(IdeaBlockReference blockReference)
    {
        _removedBlockReferences ??= new List<IdeaBlockReference>();
        _removedBlockReferences.Add(blockReference);
    }

    public void AddBlock(Block block)
    {
        _addedBlocks ??= new List<Block>();
        _addedBlocks.Add(block);
    }

    public void RemoveBlock(Block block)
    {
        _removedBlocks ??= new List<Block>();
        _removedBlocks.Add(block);
    }
}

public sealed class SceneUpdateManager : BindableBase, ISceneUpdateManager, IAsyncDisposable
{
    private readonly IScreenUpdateManager _screenUpdateManager;
    private readonly ISceneWorkObserver _sceneWorkObserver;
    private readonly ISceneUpdateManagerLogger _logger;
    /// <summary>
    /// Max count 1: any number of pings before the worker wakes collapse into one wake-up, and that
    /// wake-up drains the whole queue.
    /// </summary>
    private readonly SemaphoreSlim _workWaitEvent = new(0, 1);
    private readonly Task _workerTask;
    private readonly Dictionary<string, Action<SceneUpdateItem>> _actionList = new();
    /// <summary>
    /// Keys in first-added order; the worker runs callbacks in this order, the dictionary only
    /// holds the latest callback per key.
    /// </summary>
    private readonly List<string> _actionOrder = new();
    private readonly CancellationTokenSource _cts = new();
    private readonly object _syncLock = new();
    /// <summary>
    /// Zero or less turns batching off, so all items of one drain go to AddChanges in a single
    /// call.
    /// </summary>
    private readonly int _batchSize;
    private readonly TimeSpan _interBatchDelay;

    private bool _disableUpdates = false;
    private bool _hasWorkToDo = false;
    public SceneUpdateManager(
        IScreenUpdateManager screenUpdateManager,
        ISceneWorkObserver sceneWorkObserver,
        ISceneUpdateManagerLogger logger,
        int batchSize = 0,
        TimeSpan? interBatchDelay = null
)
    {
        _screenUpdateManager = screenUpdateManager;
        _sceneWorkObserver = sceneWorkObserver;
        _logger = logger;
        _batchSize = batchSize;
        _interBatchDelay = interBatchDelay ?? TimeSpan.FromMilliseconds(50);

        // The worker starts with the object and runs until DisposeAsync cancels the token.
        _workerTask = Task.Run(() => WorkerTask(_cts.Token));
    }

    public bool HasWorkToDo
    {
        get => _hasWorkToDo;
        private set
        {
            // SetProperty returns true only on a real change, so the observer hears each
            // transition once.
            if (SetProperty(ref _hasWorkToDo, value))
            {
                _sceneWorkObserver.SetSceneWorkPending(value);
            }
        }
    }

    public void ScheduleCameraReset()
    {
        // A new Guid makes the key unique, so each call queues its own item instead of replacing
        // an earlier one.
        AddWorkItem(Guid.NewGuid(), "CameraReset", updateItem =>
        {
            updateItem.ScheduleCameraReset();
        });
    }

    public Task WaitForIdleAsync()
    {
        // RunContinuationsAsynchronously keeps awaiting code from running inline on whichever
        // thread invokes OnApplied.
        var tcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        AddWorkItem(Guid.NewGuid(), "WaitForIdle", updateItem =>
        {
            // The task completes only when the receiver of this SceneUpdateItem invokes OnApplied;
            // it is queued after the callbacks already pending.
            updateItem.NotifyWhenApplied(() =>
            {
                tcs.TrySetResult();
            });
        });

        return tcs.Task;
    }

    public void AddWorkItem(Guid viewModelId, string uniqueActionName, Action<SceneUpdateItem> actionItem)
    {
        // E.g. the same Guid with "Move" twice leaves one entry holding the second callback, at
        // the first one's position.
        string key = viewModelId + uniqueActionName;

        lock (_syncLock)
        {
            if (!_actionList.ContainsKey(key))
            {
                _actionOrder.Add(key);
            }

            _actionList[key] = actionItem;

            _logger.AddedWorkItem();

            if (_actionList.Count > 0)
            {
                // Raised inside the lock, so it cannot interleave with the worker's reset in its
                // finally block.
                HasWorkToDo = true;
            }
        }

        // While updates are disabled the ping does nothing and callbacks stay queued until
        // EnableUpdates pings again.
        PingQueueNotEmpty();
    }
    public void DisableUpdates()
    {
        _logger.UpdatesDisabled();
        // Blocks only new pings; a wake-up already signalled or a drain in progress still runs.
        _disableUpdates = true;
    }

    public void EnableUpdates()
    {
        _logger.UpdatesEnabled();
        _disableUpdates = false;
        PingQueueNotEmpty();
    }

    private void PingQueueNotEmpty()
    {
        // If semaphore is at count 0, bump it to 1
        lock (_syncLock)
        {
            // Releasing only at count 0 keeps the one-slot semaphore from throwing
            // SemaphoreFullException when several pings arrive before the worker wakes.
            if (_disableUpdates == false && CanBeReleased())
            {
                _workWaitEvent.Release();
            }
        }
    }

    private bool CanBeReleased()
    {
        return _workWaitEvent.CurrentCount == 0;
    }

    public async ValueTask DisposeAsync()
    {
        // Cancelling ends the semaphore wait or the batch delay with OperationCanceledException;
        // the loop then sees the token and exits, so the await below returns before the semaphore
        // is disposed.
        _cts.Cancel();

        await _workerTask;

        _cts.Dispose();
        _workerTask.Dispose();
        _workWaitEvent.Dispose();

        _actionList.Clear();
        _actionOrder.Clear();

        _logger.DisposedUpdateManager();
    }

    private async Task WorkerTask(CancellationToken cancellationToken)
    {
        _logger.StartingWorkerTask();
        while (!cancellationToken.IsCancellationRequested)
        {
            List<SceneUpdateItem> results = new();
            try
            {
                // Wait until something bumps it to 1
                await _workWaitEvent.WaitAsync(cancellationToken);

                // Lock to grab the current batch of items
                List<Action<SceneUpdateItem>> currentItems;
                lock (_syncLock)
                {
                    // Grab the items
                    currentItems = new(_actionOrder.Count);
                    foreach (string key in _actionOrder)
                    {
                        currentItems.Add(_actionList[key]);
                    }

                    // Callbacks added from here on land in the emptied queue; their ping finds the
                    // count at 0 and releases again, so the loop runs another pass.
                    _actionList.Clear();
                    _actionOrder.Clear();
                }

                var sw = System.Diagnostics.Stopwatch.StartNew();

                foreach (var item in currentItems)
                {
                    try
                    {
                        // Each callback gets its own item, so one callback's changes never mix
                        // with another's.
                        SceneUpdateItem updateItem = new();
                        item(updateItem);

                        results.Add(updateItem);

                        if (_batchSize > 0)
                        {
                            // E.g. size 3 with 7 callbacks: after the 3rd and 6th the items go to
                            // AddChanges, the list is cleared and the worker pauses
                            // _interBatchDelay; the 7th goes with the final call below.
                            while (results.Count >= _batchSize)
                            {
                                int number = Math.Min(_batchSize, results.Count);

                                _screenUpdateManager.AddChanges(results.Take(number));
                                results.Clear();

                                await Task.Delay(_interBatchDelay, cancellationToken);
                            }
                        }
                    }
                    catch (Exception e) when (!cancellationToken.IsCancellationRequested)
                    {
                        _logger.ErrorDuringSceneUpdate(e);
                    }
                }

                _logger.FinishedUpdatingScene(sw.ElapsedMilliseconds);

                // Sends the items left over after batching, or all of them when batching is off.
                if (results.Count > 0)
                {
                    _screenUpdateManager.AddChanges(results);
                    results.Clear();
                }

                // After processing, recheck if there's more
                continue;
            }
            catch (OperationCanceledException)
            {
                continue;
            }
            catch (Exception e)
            {
                _logger.ErrorDuringSceneUpdate(e);
                continue;
            }
            finally
            {
                // Work stays pending while items remain queued
                lock (_syncLock)
                {
                    // Runs after every pass, failed or cancelled, and clears HasWorkToDo only if
                    // no callback arrived during the drain.
                    HasWorkToDo = _actionList.Count > 0;
                }
            }
        }
        _logger.FinishedWorkerTask();
    }
}
