namespace PrideZa.Common.Renderer.Wpf;

using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using SharpGen.Runtime;
using Vortice.Direct3D11;
using Vortice.Direct3D9;
using Vortice.DXGI;

/// <summary>
/// Presents a view's frames through a <see cref="D3DImage"/>. Up to two render surfaces are shared
/// between the Direct3D 11 device and the bridge device; a finished frame is copied into WPF's
/// back buffer on the UI thread. While a frame is still waiting to be shown, the next one is not
/// rendered.
/// </summary>
internal sealed class D3DImagePresenter : IFramePresenter, IDisposable
{
    /// <summary>
    /// With two surfaces, one can be drawn into while the copy from the other is still running.
    /// </summary>
    private const int RenderSurfaceCount = 2;

    /// <summary>
    /// After a failure, a redraw is requested this long later through _retry.
    /// </summary>
    private static readonly TimeSpan RetryDelay = TimeSpan.FromMilliseconds(250);

    /// <summary>
    /// This is a non-public field. When it is missing, ScheduleShow falls back to the next render
    /// pass.
    /// </summary>
    private static readonly FieldInfo? CanWriteEventField = typeof(D3DImage).GetField("_canWriteEvent", BindingFlags.Instance | BindingFlags.NonPublic);

    private readonly D3D9ExBridge _bridge;
    private readonly D3DImage _image;
    private readonly WaitHandle? _canWrite;
    private readonly Func<long> _adapterLuid;
    private readonly Action _requestRedraw;
    private readonly Action<double> _frameShown;
    private readonly Lock _gate = new();

    private readonly List<RenderSurface> _surfaces = new();
    private readonly List<RenderSurface> _retired = new();
    private readonly Timer _retry;
    private readonly HandOffWatch _watch = new(TimeProvider.System);
    private ID3D11Device? _device;

    // The bridge's generation for _device. The surfaces are valid while the bridge still has this
    // generation and the device given is this device.
    private int _bridgeGeneration;
    private bool _bridgeSuspect;
    private D3D9Surface? _backBuffer;
    private RenderSurface? _rendering;
    private RenderSurface? _pending;
    private PixelSize _size;
    private bool _showScheduled;
    private bool _starved;
    private RegisteredWaitHandle? _waitRegistration;

    public D3DImagePresenter(D3D9ExBridge bridge, D3DImage image, Func<long> adapterLuid, Action requestRedraw, Action<double> frameShown)
    {
        _bridge = bridge;
        _image = image;
        // Null when the field is missing or does not hold a WaitHandle.
        _canWrite = CanWriteEventField?.GetValue(image) as WaitHandle;
        _adapterLuid = adapterLuid;
        _requestRedraw = requestRedraw;
        _frameShown = frameShown;
        // Fires once per Change call and is armed only after a failure.
        _retry = new Timer(_ => _requestRedraw());
    }

    /// <summary>
    /// The surface the next frame is drawn into: the first render surface whose last copy is not
    /// pending, a new one while fewer than two exist, or else the first one once its copy has
    /// completed. <c>null</c> while a frame is still waiting to be shown or no device works; a
    /// redraw is then requested later, never retried on the caller's thread.
    /// </summary>
    public ID3D11Texture2D? AcquireTarget(ID3D11Device device, PixelSize size)
    {
        RenderSurface? render;
        using (_gate.EnterScope())
        {
            // A new Direct3D 11 device, or a failure seen since the last check, makes the bridge
            // check its own device.
            if (device != _device || _bridgeSuspect)
            {
                if (!TryRevalidate(device, out Exception? error))
                {
                    Report(_watch.DeviceNotMade(error));
                    // Retried later through the timer, never in a loop on the render thread.
                    _retry.Change(RetryDelay, Timeout.InfiniteTimeSpan);
                    return null;
                }
            }

            // Surfaces of the old size are retired, not disposed, because one may still be pending
            // or copying.
            if (size != _size)
            {
                RetireSurfaces();
                _size = size;
            }

            if (_pending is not null)
            {
                // A frame is still waiting to be shown: this one is skipped and asked for again
                // once that frame has been shown.
                _starved = true;
                return null;
            }

            // IsCopyPending does not flush, so a finished copy may still count as pending here.
            render = _surfaces.FirstOrDefault(s => !_bridge.IsCopyPending(s.D3D9));
            if (render is null && _surfaces.Count < RenderSurfaceCount)
            {
                render = RenderSurface.TryCreate(device, _bridge, size, out Exception? error);
                if (render is null)
                {
                    Report(_watch.Failed("opening a render surface on the bridge", error));
                    // Forces TryRevalidate on the next call.
                    _bridgeSuspect = true;
                    _retry.Change(RetryDelay, Timeout.InfiniteTimeSpan);
                    return null;
                }

                _surfaces.Add(render);
            }

            // Both surfaces are pending, so the first one is reused after WaitForCopy.
            render ??= _surfaces[0];
            // Recorded so that ShowPending does not dispose this surface while it is being drawn
            // into.
            _rendering = render;
        }

        // Off the lock: waits until the surface's last copy has completed.
        _bridge.WaitForCopy(render.D3D9);
        return render.Texture;
    }

    public void Complete(ID3D11DeviceContext context)
    {
        bool schedule;
        using (_gate.EnterScope())
        {
            _pending = _rendering;
            _rendering = null;
            // Only one show is scheduled at a time. ShowPending schedules itself again while a
            // frame is pending.
            schedule = !_showScheduled;
            _showScheduled = true;
        }

        if (schedule)
        {
            ScheduleShow();
        }
    }

    public void Dispose()
    {
        // The timer is disposed first, so no redraw is requested during teardown.
        _retry.Dispose();
        using (_gate.EnterScope())
        {
            _waitRegistration?.Unregister(null);
            foreach (RenderSurface surface in _surfaces.Concat(_retired))
            {
                surface.Dispose();
            }

            _surfaces.Clear();
            _retired.Clear();
            _pending = null;
        }

        _backBuffer?.Dispose();
        _backBuffer = null;
    }

    private bool TryRevalidate(ID3D11Device device, out Exception? error)
    {
        error = null;
        int generation;
        try
        {
            // Replaces the bridge device on an adapter change or a loss, and returns its
            // generation.
            generation = _bridge.Revalidate(_adapterLuid());
        }
        catch (Exception exception) when (exception is SharpGenException or NotSupportedException)
        {
            error = exception;
            return false;
        }

        // Every existing surface may belong to the old device, so all are retired and the pending
        // frame is dropped.
        RetireSurfaces();
        _pending = null;
        _rendering = null;
        _device = device;
        _bridgeGeneration = generation;
        _bridgeSuspect = false;
        return true;
    }

    private void Report(Exception? framesNotShown)
    {
        // Null while an outage is shorter than the report threshold or has already been reported.
        if (framesNotShown is not null)
        {
            _bridge.ReportFramesNotShown(framesNotShown);
        }
    }

    /// <summary>
    /// Called on a new <see cref="_size"/> and on every device change, so no surface serves a size
    /// or a device other than its own. Retired surfaces are disposed once they are neither pending
    /// nor being rendered into.
    /// </summary>
    private void RetireSurfaces()
    {
        // Retired surfaces are disposed later, in ShowPending.
        _retired.AddRange(_surfaces);
        _surfaces.Clear();
    }

    private void ScheduleShow()
    {
        if (_canWrite is null)
        {
            // No event of WPF's own to wait on: present on the next render pass.
            _image.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(ShowPending));
            return;
        }

        using (_gate.EnterScope())
        {
            // Replaces any earlier registration, so only one callback waits on the event.
            _waitRegistration?.Unregister(null);
            // The wait runs on the thread pool, and the show itself is marshalled to the UI
            // thread.
            _waitRegistration = ThreadPool.RegisterWaitForSingleObject(
                _canWrite,
                (_, _) => _image.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(ShowPending)),
                null,
                Timeout.Infinite,
                executeOnlyOnce: true);
        }
    }

    /// <summary>
    /// Runs on the UI thread: the pending surface is copied into WPF's back buffer and becomes the
    /// shown frame; retired surfaces no longer in use are disposed.
    /// </summary>
    private void ShowPending()
    {
        RenderSurface? surface;
        int bridgeGeneration;
        using (_gate.EnterScope())
        {
            surface = _pending;
            // Read under the lock. The back buffer must belong to the generation the surfaces were
            // made in.
            bridgeGeneration = _bridgeGeneration;
            if (surface is null)
            {
                _showScheduled = false;
                return;
            }
        }

        long startedAt = Stopwatch.GetTimestamp();
        bool shown = false;
        D3D9Surface? abandonedBackBuffer = null;
        string step = "making the back buffer";
        Exception? framesNotShown = null;
        // D3DImage must be locked around SetBackBuffer and AddDirtyRect. The finally clause
        // unlocks it even when a step throws.
        _image.Lock();
        try
        {
            // Remade on a new size or a new bridge device.
            if (_backBuffer is null || _backBuffer.Size != surface.Size || _backBuffer.Generation != bridgeGeneration)
            {
                // A stale generation returns null without an error, and the frame is then not
                // shown.
                D3D9Surface? backBuffer = _bridge.TryCreateBackBuffer(surface.Size, bridgeGeneration, out framesNotShown);
                if (backBuffer is not null)
                {
                    // The image is cleared before the new surface is set.
                    abandonedBackBuffer = _backBuffer;
                    _backBuffer = backBuffer;
                    _image.SetBackBuffer(D3DResourceType.IDirect3DSurface9, IntPtr.Zero, true);
                    // True lets WPF fall back to software rendering instead of dropping the image.
                    _image.SetBackBuffer(D3DResourceType.IDirect3DSurface9, backBuffer.Surface.NativePointer, true);
                }
            }

            if (_backBuffer is not null && _backBuffer.Size == surface.Size && _backBuffer.Generation == bridgeGeneration)
            {
                step = "copying the frame to the back buffer";
                shown = _bridge.TryCopy(surface.D3D9, _backBuffer, out framesNotShown);
            }

            if (shown)
            {
                _image.AddDirtyRect(new Int32Rect(0, 0, surface.Size.Width, surface.Size.Height));
            }
        }
        finally
        {
            _image.Unlock();
        }

        // Disposed only after Unlock, once WPF no longer holds it as its back buffer.
        abandonedBackBuffer?.Dispose();
        double uiMilliseconds = Stopwatch.GetElapsedTime(startedAt).TotalMilliseconds;
        bool scheduleAgain;
        bool catchUp;
        List<RenderSurface> disposable;
        using (_gate.EnterScope())
        {
            // A frame completed during this show has replaced _pending and is kept for the next
            // round.
            if (_pending == surface)
            {
                _pending = null;
            }

            if (shown)
            {
                _watch.Shown();
            }
            else
            {
                Report(_watch.Failed(step, framesNotShown));
                // The next AcquireTarget then revalidates the bridge.
                _bridgeSuspect = true;
                _retry.Change(RetryDelay, Timeout.InfiniteTimeSpan);
            }

            scheduleAgain = _pending is not null;
            _showScheduled = scheduleAgain;
            // Catches up only after a successful show. After a failure, the retry timer requests
            // the redraw.
            catchUp = _starved && shown;
            _starved = false;
            // Surfaces still pending or being drawn into wait for a later show. The rest are
            // disposed outside the lock below.
            disposable = _retired.Where(s => !ReferenceEquals(s, _pending) && !ReferenceEquals(s, _rendering)).ToList();
            _retired.RemoveAll(disposable.Contains);
        }

        foreach (RenderSurface retired in disposable)
        {
            retired.Dispose();
        }

        if (shown)
        {
            // Called outside the lock.
            _frameShown(uiMilliseconds);
        }

        if (scheduleAgain)
        {
            ScheduleShow();
        }

        if (catchUp)
        {
            // A frame was skipped while this one was pending: ask for it now.
            _requestRedraw();
        }
    }

    /// <summary>
    /// A render target on the Direct3D 11 device, and the bridge's surface opened from its shared
    /// handle.
    /// </summary>
    private sealed class RenderSurface(ID3D11Texture2D texture, D3D9Surface d3d9) : IDisposable
    {
        public ID3D11Texture2D Texture { get; } = texture;

        public D3D9Surface D3D9 { get; } = d3d9;

        public PixelSize Size => D3D9.Size;

        public static RenderSurface? TryCreate(ID3D11Device device, D3D9ExBridge bridge, PixelSize size, out Exception? error)
        {
            // Shared so the bridge device can open it. B8G8R8A8 has the same byte layout as the
            // bridge's A8R8G8B8.
            var description = new Texture2DDescription(
                Vortice.DXGI.Format.B8G8R8A8_UNorm,
                (uint)size.Width,
                (uint)size.Height,
                1,
                1,
                BindFlags.RenderTarget | BindFlags.ShaderResource,
                ResourceUsage.Default,
                CpuAccessFlags.None,
                sampleCount: 1,
                sampleQuality: 0,
                ResourceOptionFlags.Shared);
            ID3D11Texture2D texture = device.CreateTexture2D(description);
            D3D9Surface? surface;
            try
            {
                using IDXGIResource resource = texture.QueryInterface<IDXGIResource>();
                surface = bridge.TryOpenSharedSurface(resource.SharedHandle, size, out error);
            }
            catch
            {
                // Released when reading the shared handle or opening it throws.
                texture.Dispose();
                throw;
            }

            if (surface is null)
            {
                // The error carries the reason the handle could not be opened.
                texture.Dispose();
                return null;
            }

            return new RenderSurface(texture, surface);
        }

        public void Dispose()
        {
            D3D9.Dispose();
            Texture.Dispose();
        }
    }
}
