using System;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;

namespace PrideZa.Common.Renderer.Wpf;

/// <summary>
/// Makes the elements that show a session's views.
/// </summary>
/// <remarks>
/// A bridge that cannot be opened leaves this on the software presenter rather than failing:
/// the view still shows the model.
/// </remarks>
public sealed class RenderViewFactory : IDisposable
{
    private readonly D3D11Engine _engine;
    private readonly D3D9ExBridge _bridge;

    /// <summary>
    /// A software adapter never gets a bridge, so its views use WriteableBitmap.
    /// </summary>
    public RenderViewFactory(D3D11Engine engine) : this(engine ?? throw new ArgumentNullException(nameof(engine)),
        engine.Adapter.IsSoftware ? null : () => new D3D9ExBridge(engine.Adapter.Luid))
    {
    }

    internal RenderViewFactory(D3D11Engine engine, Func<D3D9ExBridge> makeBridge)
    {
        _engine = engine;
        // With no bridge factory, the views stay on the software presenter and BridgeFailure stays
        // null.
        if (makeBridge is null)
            return;
        // Only these two exceptions fall back to software; any other exception propagates out of
        // the constructor.
        try
        {
            _bridge = makeBridge();
        }
        catch (Exception ex) when (ex is NotSupportedException or SharpGen.Runtime.SharpGenException)
        {
            // Not silent: the property says why the bridge is not there.
            BridgeFailure = ex;
        }
    }

    /// <summary>Why the bridge could not be opened, or none.</summary>
    public Exception? BridgeFailure { get; }

    /// <summary>What the frames are presented with: <c>"D3DImage"</c>, or <c>"WriteableBitmap"</c> when there is no bridge (<see cref="BridgeFailure"/>).</summary>
    public string Presenter => _bridge is null ? "WriteableBitmap" : "D3DImage";

    /// <summary>
    /// Raised by the bridge with the reason when it could not show a frame.
    /// </summary>
    public event Action<Exception> FramesNotShown
    {
        // With no bridge, handlers are dropped and never raised.
        add { if (_bridge is not null) _bridge.FramesNotShown += value; }
        remove { if (_bridge is not null) _bridge.FramesNotShown -= value; }
    }

    /// <summary>
    /// Raised by the bridge when the views are found on the software path.
    /// </summary>
    public event Action ViewsOnSoftwarePath
    {
        add { if (_bridge is not null) _bridge.ViewsOnSoftwarePath += value; }
        remove { if (_bridge is not null) _bridge.ViewsOnSoftwarePath -= value; }
    }

    public RenderView Create(View view)
        => _bridge is null ? new RenderView(_engine, view) : new RenderView(_engine, _bridge, view);

    /// <summary>
    /// Every hardware view made here shares this bridge.
    /// </summary>
    public void Dispose() => _bridge?.Dispose();
}
