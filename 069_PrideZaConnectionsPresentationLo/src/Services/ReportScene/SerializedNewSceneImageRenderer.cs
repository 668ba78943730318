/*
 * Wraps another new-scene renderer so that its calls run one at a time. Each public method puts
 * its arguments into a lambda around the matching inner call and hands that lambda to one shared
 * helper. The helper waits on a single-slot gate, then starts the inner call and keeps the gate
 * until the returned task has finished. The gate belongs to the instance, so calls are kept apart
 * only when they go through the same decorator.
 */
using System.Collections.Generic;
using AnalysisModel;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Labels;
using PrideZa.SharedSettings.Models;
using PrideZa.SteelCommon.Scene3D.Dimensions;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <summary>
/// Decorator that runs every <see cref="INewSceneImageRenderer"/> call one at a time (a <see cref="SemaphoreSlim"/> of one), so no two callers
/// use the scene at once.
/// </summary>
public sealed class SerializedNewSceneImageRenderer : INewSceneImageRenderer
{
    /// <summary>One at a time, over every kind of call.</summary>
    private readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Does the actual rendering. Its calls only ever run while the gate is held.
    /// </summary>
    private readonly INewSceneImageRenderer inner;

    /// <summary>
    /// The inner renderer is not checked for null here. A null one fails only on the first render.
    /// </summary>
    public SerializedNewSceneImageRenderer(INewSceneImageRenderer inner)
    {
        this.inner = inner;
    }

    /// <inheritdoc/>
    public Task<Stream> RenderDesignImageAsync(IConnectionModel model, ConnectionHeaderData.AnalysisCheckType analysisType, ConnectionSceneLoads? loads, IReadOnlyList<ConnectionDimension> dimensions, ConnectionSceneOptions options, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken)
    {
        // The lambda holds back the inner call until the gate is taken. Calling the inner renderer
        // directly here would start the render before waiting its turn.
        return RenderOneAtATimeAsync(() => inner.RenderDesignImageAsync(model, analysisType, loads, dimensions, options, settings, graphics, cancellationToken), cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderResultsImageAsync(IConnectionModel model, ConnectionSceneLoads loads, ConnectionSceneBoltForces? boltForces, ViewportSettings settings, Graphics graphics, IAnalysisModel analysisModel, IResultsData resultsData, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken)
    {
        return RenderOneAtATimeAsync(() => inner.RenderResultsImageAsync(model, loads, boltForces, settings, graphics, analysisModel, resultsData, resultsSettingsGlobal, cancellationToken), cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderCheckImageAsync(IConnectionModel model, ConnectionSceneCheck check, ConnectionSceneBoltForces? boltForces, ConnectionSceneOptions options, ViewportSettings settings, Graphics graphics, IResultsData? resultsData, IResultsSettingsGlobal? resultsSettingsGlobal, CancellationToken cancellationToken)
    {
        return RenderOneAtATimeAsync(() => inner.RenderCheckImageAsync(model, check, boltForces, options, settings, graphics, resultsData, resultsSettingsGlobal, cancellationToken), cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderClippingBoxImageAsync(IConnectionModel model, ClippingBoxSceneGeometry box, ClippingBoxLabels labels, IReadOnlyList<ConnectionDimension> dimensions, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken)
    {
        return RenderOneAtATimeAsync(() => inner.RenderClippingBoxImageAsync(model, box, labels, dimensions, settings, graphics, cancellationToken), cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderUnclippedBoxImageAsync(IConnectionModel model, bool memberLabels, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken)
    {
        return RenderOneAtATimeAsync(() => inner.RenderUnclippedBoxImageAsync(model, memberLabels, settings, graphics, cancellationToken), cancellationToken);
    }

    /// <summary>Waits its turn, then runs the call.</summary>
    private async Task<Stream> RenderOneAtATimeAsync(Func<Task<Stream>> render, CancellationToken cancellationToken)
    {
        // Cancellation covers only the wait. If the token fires while the call is queued,
        // WaitAsync throws OperationCanceledException before the try, so the gate is not taken and
        // not released.
        await gate.WaitAsync(cancellationToken);
        try
        {
            // Awaiting inside the try keeps the gate until the inner task has completed, not just
            // until it has started. Returning the task without awaiting it would let the next
            // caller in while this render is still running.
            return await render();
        }
        finally
        {
            // The gate is released after success and failure alike, so a render that throws does
            // not block the callers after it.
            gate.Release();
        }
    }
}
