using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Distributes part culling over the thread pool. Parts share no state while culling;
/// each worker claims parts one at a time through a CAS on a packed word (cull generation, parts
/// total, parts claimed so far), and the caller's own loop runs whatever no worker has claimed.
/// </summary>
internal sealed class ParallelCull
{
    /// <summary>
    /// Word layout: bits 32 to 63 are the generation, 16 to 31 the part total, 0 to 15 the next
    /// part to claim. Generation 3, total 10, 4 claimed is 3&lt;&lt;32 | 10&lt;&lt;16 | 4.
    /// </summary>
    private const int CountBits = 16;
    private const long CountMask = (1L << CountBits) - 1;

    private readonly Worker[] _workers;

    private SceneVisibility? _scene;
    private ViewVisibility? _view;
    private long _claims;
    private int _done;
    private ExceptionDispatchInfo? _failure;

    public ParallelCull(int workers)
    {
        _workers = new Worker[workers];
        for (var worker = 0; worker < workers; worker++)
            _workers[worker] = new Worker(this);
    }

    public void Cull(SceneVisibility scene, CameraState? camera, PixelSize size, CategoryMask filter, IReadOnlyList<Plane3D> clipPlanes, ViewVisibility view)
    {
        var total = scene.BeginCull(camera, size, filter, clipPlanes, view);

        _scene = scene;
        _view = view;
        _done = 0;
        _failure = null;

        // A new generation makes a compare-exchange on the previous pass's word fail, even if
        // total and next repeat.
        var generation = (Volatile.Read(in _claims) >> 32) + 1;

        // total must stay below 65536, or it spills into the generation bits.
        Volatile.Write(ref _claims, generation << 32 | (long)total << CountBits);

        // The caller's own loop takes part of the work, so at most total - 1 workers are queued.
        // With total 0 or 1, none are.
        for (var worker = 0; worker < Math.Min(_workers.Length, total - 1); worker++)
            _workers[worker].Queue();

        // The caller culls too, so progress never waits for a free pool thread.
        CullParts();

        var wait = new SpinWait();
        // The wait is on _done, not on claims, because claimed parts may still be culling on
        // workers. SpinOnce(-1) never falls back to Sleep(1).
        while (Volatile.Read(in _done) < total)
            wait.SpinOnce(-1);

        // Cleared before rethrowing, so the scene and view are not held after a failed pass.
        _scene = null;
        _view = null;
        // Only the first failure is rethrown, and EndCull is skipped.
        _failure?.Throw();

        scene.EndCull(view);
    }

    /// <summary>Claims and culls unclaimed parts until this generation has none left.</summary>
    private void CullParts()
    {
        while (true)
        {
            var claims = Volatile.Read(in _claims);
            var total = (int)((claims >> CountBits) & CountMask);
            var next = (int)(claims & CountMask);

            if (next >= total)
                return;

            // claims + 1 only bumps the low field. It cannot reach the total bits because next <
            // total was checked.
            if (Interlocked.CompareExchange(ref _claims, claims + 1, claims) != claims)
                continue;

            try
            {
                // _scene stays set here: Cull clears it only after _done reaches total, which
                // cannot happen while this part is unfinished.
                _scene!.CullPart(_view!, next);
            }
            catch (Exception exception)
            {
                Interlocked.CompareExchange(ref _failure, ExceptionDispatchInfo.Capture(exception), null);
            }
            finally
            {
                // Failed parts count as done too, or Cull's wait would never end.
                Interlocked.Increment(ref _done);
            }
        }
    }

    /// <summary>A reusable thread-pool work item that culls parts; queued at most once at a time.</summary>
    private sealed class Worker(ParallelCull cull) : IThreadPoolWorkItem
    {
        private int _queued;

        public void Queue()
        {
            // The exchange keeps a worker from being queued twice. Passing false puts it on the
            // global queue.
            if (Interlocked.Exchange(ref _queued, 1) == 0)
                ThreadPool.UnsafeQueueUserWorkItem(this, false);
        }

        void IThreadPoolWorkItem.Execute()
        {
            // The flag is reset before culling, so a Queue arriving during this run queues the
            // worker again instead of being dropped.
            Volatile.Write(ref _queued, 0);
            cull.CullParts();
        }
    }
}
