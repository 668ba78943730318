using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.WinForms;

/// <summary>
/// What is drawn in a window - swap chain tied to its <c>HWND</c>, frame latency
/// wait handle pacing it and the buffer tokens out of it
/// </summary>
internal sealed class SwapChainPresenter(nint window, Action requestRedraw) : IFramePresenter
{
    #region swap chain configuration

    /// <summary>
    /// Buffers of the swap chain
    /// </summary>
    private const uint BufferCount = 3;

    /// <summary>
    /// What is paced by the frame latency wait handle, two keep the latency low
    /// without starving it
    /// </summary>
    private const uint FrameLatency = 2;

    /// <summary>
    /// A frame latency wait that lasts longer than this marks the swap chain stuck.
    /// </summary>
    private static readonly TimeSpan StuckAfter = TimeSpan.FromSeconds(1);

    /// <summary>
    /// Passed both at creation and at every resize, because the frame latency waitable object is
    /// only available with this flag.
    /// </summary>
    private const SwapChainFlags Flags = SwapChainFlags.FrameLatencyWaitableObject;

    #endregion

    private readonly System.Threading.Lock _gate = new();

    #region state guarded by the lock

    /// <summary>
    /// Device that created the swap chain
    /// </summary>
    private ID3D11Device? _device;
    private IDXGISwapChain2? _swapChain;
    private ID3D11Texture2D? _backBuffer;

    /// <summary>
    /// Frame latency waitable object of the swap chain
    /// </summary>
    private FrameLatencyHandle? _frameLatency;
    private RegisteredWaitHandle? _frameLatencyWait;

    /// <summary>
    /// Size of what was created
    /// </summary>
    private PixelSize _size;

    /// <summary>
    /// Frames that may be drawn without waiting on the frame latency handle
    /// </summary>
    private int _tokens;

    /// <summary>
    /// Frame latency wait timed out - the swap chain gets recreated
    /// </summary>
    private bool _stuck;

    #endregion

    /// <summary>
    /// Buffer to draw the next frame into, <see langword="null"/> if none is ready
    /// meanwhile
    /// </summary>
    public ID3D11Texture2D? AcquireTarget(ID3D11Device device, PixelSize size)
    {
        // _stuck is set under the lock on a thread-pool thread and read here without it. The first
        // call finds no device and creates the swap chain.
        var recreate = device != _device || Volatile.Read(in _stuck);
        if (recreate)
        {
            lock (_gate)
            {
                ReleaseSwapChain();
            }
            // Pending work may still hold the released swap chain
            device.ImmediateContext.Flush();
            // Created outside the lock. CreateSwapChain stores the new state and size under it, so
            // no resize follows.
            CreateSwapChain(device, window, size);
        }
        else if (size != _size)
        {
            _backBuffer?.Dispose();
            _backBuffer = null; // back buffer cannot be used while resizing
            // Resizing needs every buffer reference released and the same flags as at creation.
            _swapChain!.ResizeBuffers(BufferCount, (uint)size.Width, (uint)size.Height, Format.B8G8R8A8_UNorm, Flags).CheckError();
            _size = size;
        }

        if (!TryTakeToken())
        {
            return null;
        }

        // With the flip model in Direct3D 11, buffer 0 is always the one to draw into. It is kept
        // until the next resize or release.
        return _backBuffer ??= _swapChain!.GetBuffer<ID3D11Texture2D>(0);
    }

    /// <summary>
    /// The freshly drawn frame reaches the screen
    /// </summary>
    public void Complete(ID3D11DeviceContext context)
    {
        // Sync interval 1 presents on the next vertical blank. The token checked in AcquireTarget
        // is spent only here.
        _swapChain!.Present(1, PresentFlags.None).CheckError();
        lock (_gate)
        {
            _tokens--;
        }
    }

    public void Dispose()
    {
        lock (_gate)
        {
            ReleaseSwapChain();
        }
    }

    /// <summary>
    /// A token is checked here and spent in Complete. At most one wait is registered at a time.
    /// </summary>
    private bool TryTakeToken()
    {
        FrameLatencyHandle frameLatency;
        lock (_gate)
        {
            if (_tokens > 0)
            {
                return true;
            }
            if (_frameLatencyWait is not null)
            {
                return false; // already waiting
            }
            // A zero timeout only polls. A successful wait consumes the signal and becomes a token
            // without a thread-pool round trip.
            if (_frameLatency!.WaitOne(0))
            {
                _tokens++;
                return true;
            }
            // Captured so the callback can tell whether its swap chain was replaced.
            frameLatency = _frameLatency;
            _frameLatencyWait = ThreadPool.RegisterWaitForSingleObject(
                frameLatency,
                (_, timedOut) => OnWaitEnded(frameLatency, timedOut),
                null,
                StuckAfter,
                executeOnlyOnce: true);
            return false;
        }
    }

    /// <summary>
    /// A past present reached the screen - or the wait ended [thread-pool]
    /// </summary>
    private void OnWaitEnded(FrameLatencyHandle frameLatency, bool timedOut)
    {
        lock (_gate)
        {
            if (frameLatency != _frameLatency)
            {
                return; // swap chain replaced meanwhile
            }
            _frameLatencyWait?.Unregister(null);
            _frameLatencyWait = null;
            if (timedOut)
            {
                _stuck = true; // page out, fullscreen switch, lock... - recreate
            }
            else
            {
                _tokens++;
            }
        }
        // Called outside the lock. A timeout also asks for a frame, and that frame's AcquireTarget
        // rebuilds the swap chain.
        requestRedraw();
    }

    private void CreateSwapChain(ID3D11Device device, nint window, PixelSize size)
    {
        using var dxgiDevice = device.QueryInterface<IDXGIDevice>();
        using var adapter = dxgiDevice.GetAdapter();
        using var factory = adapter.GetParent<IDXGIFactory2>();
        var description = new SwapChainDescription1(
            (uint)size.Width,
            (uint)size.Height,
            Format.B8G8R8A8_UNorm,
            false,
            Usage.RenderTargetOutput,
            BufferCount,
            Scaling.Stretch,
            SwapEffect.FlipDiscard,
            AlphaMode.Ignore,
            Flags);
        // QueryInterface below takes its own reference, so disposing this one leaves _swapChain
        // alive.
        using var swapChain = factory.CreateSwapChainForHwnd(
            device,
            window,
            description,
            null,
            null);
        // No fullscreen switch by Alt+Enter
        factory.MakeWindowAssociation(window, WindowAssociationFlags.IgnoreAltEnter);

        lock (_gate)
        {
            _swapChain = swapChain.QueryInterface<IDXGISwapChain2>();
            _swapChain.MaximumFrameLatency = FrameLatency;
            // The waitable object is owned by the caller and closed with the wrapper
            _frameLatency = new FrameLatencyHandle(_swapChain.FrameLatencyWaitableObject);
            _device = device;
            _size = size;
            _tokens = 0;
        }
    }

    /// <summary>
    /// Releases the swap chain and its wait registration - called under the lock
    /// </summary>
    private void ReleaseSwapChain()
    {
        // The wait is unregistered before its handle is closed, and the back buffer is released
        // before the swap chain.
        _frameLatencyWait?.Unregister(null);
        _frameLatencyWait = null;
        _backBuffer?.Dispose();
        _backBuffer = null;
        _swapChain?.Dispose();
        _swapChain = null;
        _frameLatency?.Dispose();
        _frameLatency = null;
        _device = null;
        // Cleared so the rebuilt swap chain is not torn down again.
        _stuck = false;
    }

    /// <summary>
    /// Wait handle owning the frame latency waitable object of a swap chain
    /// </summary>
    private sealed class FrameLatencyHandle : WaitHandle
    {
        public FrameLatencyHandle(nint handle)
        {
            SafeWaitHandle = new SafeWaitHandle(handle, ownsHandle: true);
        }
    }
}
