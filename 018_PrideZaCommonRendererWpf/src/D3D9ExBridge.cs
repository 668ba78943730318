namespace PrideZa.Common.Renderer.Wpf;

using System.Runtime.InteropServices;
using System.Threading;
using PrideZa.Common.Renderer.Core;
using SharpGen.Runtime;
using Vortice.Direct3D9;
using static Vortice.Direct3D9.D3D9;

/// <summary>
/// Owns one <c>IDirect3DDevice9Ex</c>: the device through which WPF's <c>D3DImage</c> receives
/// frames rendered with Direct3D 11. The frames are shared by handle, so it works only because
/// both devices are on the same adapter.
/// </summary>
internal sealed class D3D9ExBridge : IDisposable
{
    /// <summary>
    /// D3DERR_NOTAVAILABLE: this process has no Direct3D 9 device for the adapter.
    /// </summary>
    internal static readonly Result NotAvailable = new Result(unchecked((int)0x8876086A));

    /// <summary>
    /// This and the two codes below are the failures IsDeviceLost counts as a lost device, so
    /// Revalidate replaces the device when it sees one.
    /// </summary>
    private static readonly Result DeviceLost = new Result(unchecked((int)0x88760868));

    private static readonly Result DeviceRemoved = new Result(unchecked((int)0x88760870));

    private static readonly Result DeviceHung = new Result(unchecked((int)0x88760874));

    /// <summary>
    /// Guards the device, its generation and every call made on it. Render threads and the UI
    /// thread call into the bridge.
    /// </summary>
    private readonly Lock _gate = new Lock();

    /// <summary>
    /// Injected so that device creation can be replaced. The public constructor passes
    /// CreateDevice.
    /// </summary>
    private readonly Func<long, (IDirect3D9Ex Direct3D, IDirect3DDevice9Ex Device)> _createDevice;
    private IDirect3D9Ex? _direct3D;
    private IDirect3DDevice9Ex? _device;
    private long _adapterLuid;

    /// <summary>
    /// Increased each time the device is replaced; a surface made on an older device is dead.
    /// </summary>
    private int _generation;

    /// <summary>
    /// Report "no frame of the view reached WPF" once per bridge, not at every attempt. The
    /// subscribers are called on a thread-pool thread.
    /// </summary>
    private int _framesNotShownReported;

    /// <summary>
    /// Report "views render on the software path" at most once per bridge. Same threading as
    /// <see cref="FramesNotShown"/>.
    /// </summary>
    private int _viewsOnSoftwarePathReported;

    /// <summary>
    /// Opens the bridge. When this process has no device for the adapter the bridge starts
    /// without one, and <see cref="Revalidate"/> tries to make it.
    /// </summary>
    public D3D9ExBridge(long adapterLuid)
        : this(adapterLuid, CreateDevice)
    {
    }

    internal D3D9ExBridge(long adapterLuid, Func<long, (IDirect3D9Ex, IDirect3DDevice9Ex)> createDevice)
    {
        _createDevice = createDevice;
        _adapterLuid = adapterLuid;
        // Only NotAvailable is absorbed. Any other failure leaves the constructor, including
        // NotSupportedException for an adapter that Direct3D 9 does not list.
        try
        {
            (_direct3D, _device) = createDevice(adapterLuid);
        }
        catch (SharpGenException exception) when (exception.ResultCode == NotAvailable)
        {
            // No device for now: disabled, no message.
        }
    }

    /// <summary>
    /// Whether <paramref name="error"/> means <see cref="D3D9ExBridge"/> has no device for its
    /// adapter.
    /// </summary>
    internal static bool IsUnavailable(Exception error) => error is SharpGenException exception && exception.ResultCode == NotAvailable;

    public void Dispose()
    {
        using Lock.Scope _ = _gate.EnterScope();
        (_device as IDisposable)?.Dispose();
        (_direct3D as IDisposable)?.Dispose();
    }

    /// <summary>
    /// Makes the device current: the adapter must still be the one asked for, and the device must
    /// still work. Returns its generation; every surface belongs to one and is dead in another.
    /// </summary>
    internal int Revalidate(long adapterLuid)
    {
        using Lock.Scope _ = _gate.EnterScope();
        // A missing device counts as lost, so a bridge that started without one creates it here.
        if (adapterLuid != _adapterLuid || IsDeviceLost())
        {
            // If creation throws, the previous device, adapter and generation stay as they were.
            ReplaceDevice(adapterLuid);
        }

        return _generation;
    }

    /// <summary>
    /// Raised once, on a thread-pool thread, when frames of a view have stopped reaching WPF.
    /// </summary>
    public event Action<Exception>? FramesNotShown;

    internal void ReportFramesNotShown(Exception failure)
    {
        // Exchange lets exactly one caller see 0, even when views report from several threads at
        // once.
        if (Interlocked.Exchange(ref _framesNotShownReported, 1) == 0)
        {
            // Queued rather than invoked, because callers hold the presenter's lock. Subscribers
            // then run outside it.
            _ = ThreadPool.QueueUserWorkItem(_ => FramesNotShown?.Invoke(failure));
        }
    }

    /// <summary>
    /// Raised once, on a thread-pool thread, when views of this bridge are found rendering on a
    /// software renderer.
    /// </summary>
    public event Action? ViewsOnSoftwarePath;

    internal void ReportViewsOnSoftwarePath()
    {
        if (Interlocked.Exchange(ref _viewsOnSoftwarePathReported, 1) == 0)
        {
            _ = ThreadPool.QueueUserWorkItem(_ => ViewsOnSoftwarePath?.Invoke());
        }
    }

    internal D3D9Surface? TryOpenSharedSurface(IntPtr sharedHandle, PixelSize size, out Exception? error)
    {
        error = null;
        using Lock.Scope _ = _gate.EnterScope();
        // Declared outside the try so the query can be released if texture creation fails.
        IDirect3DQuery9? copyDone = null;
        try
        {
            // The event query later tells whether the copy from this surface has finished.
            copyDone = _device!.CreateQuery(QueryType.Event);
            // A non-zero handle makes CreateTexture open the existing shared resource instead of
            // allocating a new one.
            IntPtr handle = sharedHandle;
            // The surface level keeps its own COM reference, so releasing the texture at the end
            // of this scope leaves the surface usable.
            using var texture = _device.CreateTexture(
                (uint)size.Width,
                (uint)size.Height,
                1,
                Usage.RenderTarget,
                Format.A8R8G8B8,
                Pool.Default,
                ref handle);
            // Tagged with the current generation, so a later device replacement makes it dead.
            return new D3D9Surface(texture.GetSurfaceLevel(0), copyDone, size, _generation);
        }
        catch (SharpGenException exception)
        {
            error = exception;
            (copyDone as IDisposable)?.Dispose();
            return null;
        }
    }

    internal D3D9Surface? TryCreateBackBuffer(PixelSize size, int generation, out Exception? error)
    {
        error = null;
        using Lock.Scope _ = _gate.EnterScope();
        // A caller with an older generation gets null and no error. It must revalidate first.
        if (generation != _generation)
        {
            return null;
        }

        try
        {
            // Zero asks for a new texture that is not shared.
            IntPtr handle = IntPtr.Zero;
            using var texture = _device!.CreateTexture(
                (uint)size.Width,
                (uint)size.Height,
                1,
                Usage.RenderTarget,
                Format.A8R8G8B8,
                Pool.Default,
                ref handle);
            // There is no query here because the back buffer is only ever a copy destination.
            return new D3D9Surface(texture.GetSurfaceLevel(0), null, size, _generation);
        }
        catch (SharpGenException exception)
        {
            error = exception;
            return null;
        }
    }

    /// <summary>
    /// Copies the frame to WPF's back buffer and issues the end of the source's event query, so
    /// that the completion of the copy can be checked later.
    /// </summary>
    internal bool TryCopy(D3D9Surface source, D3D9Surface destination, out Exception? error)
    {
        error = null;
        using Lock.Scope _ = _gate.EnterScope();
        // A surface of a replaced device belongs to another device, so the copy is refused without
        // an error.
        if (source.Generation != _generation || destination.Generation != _generation)
        {
            return false;
        }

        try
        {
            // The source size is used for both rectangles. The presenter makes the back buffer the
            // same size as the source.
            Rect full = new Rect(0, 0, source.Size.Width, source.Size.Height);
            // No filter is needed because the rectangles are equal and nothing is scaled.
            _device!.StretchRect(source.Surface, full, destination.Surface, full, TextureFilter.None);
            // Issued after StretchRect, so the event signals once the copy has run on the device.
            source.CopyDone!.Issue(Issue.End).CheckError();
            // Set only when both the copy and the issue succeeded.
            source.CopyIssued = true;
            return true;
        }
        catch (SharpGenException exception)
        {
            error = exception;
            return false;
        }
    }

    /// <summary>
    /// Whether <paramref name="surface"/>'s copy has been issued and not yet seen completing. Used
    /// to pick the surface to draw into next; it does not flush the device.
    /// </summary>
    internal bool IsCopyPending(D3D9Surface surface)
    {
        using Lock.Scope _ = _gate.EnterScope();
        // Without a flush the query may stay unsignaled for a while, so a finished copy can still
        // read as pending.
        return surface.CopyIssued && !IsCopyDone(surface, false);
    }

    /// <summary>
    /// Blocks until <paramref name="surface"/>'s copy has completed on the device, flushing the
    /// device to ask.
    /// </summary>
    internal void WaitForCopy(D3D9Surface surface)
    {
        // The lock is not held while sleeping. A surface of a replaced device completes at once.
        while (true)
        {
            // The lock is re-entered on every round, so other views and TryCopy are not blocked
            // while this one waits.
            using (Lock.Scope _ = _gate.EnterScope())
            {
                if (!surface.CopyIssued || IsCopyDone(surface, true))
                {
                    // Cleared so that later waits return at once until a new copy is issued.
                    surface.CopyIssued = false;
                    return;
                }
            }

            Thread.Sleep(1);
        }
    }

    private void ReplaceDevice(long adapterLuid)
    {
        // The new device is created before the old one is released. If creation throws, the bridge
        // keeps its previous device.
        var (direct3D, device) = _createDevice(adapterLuid);
        (_device as IDisposable)?.Dispose();
        (_direct3D as IDisposable)?.Dispose();
        _direct3D = direct3D;
        _device = device;
        _adapterLuid = adapterLuid;
        // From here on, every surface of the old device is dead to TryCopy, TryCreateBackBuffer
        // and IsCopyDone.
        _generation += 1;
    }

    private bool IsDeviceLost()
    {
        if (_device is null)
        {
            return true;
        }

        try
        {
            _device.CheckDeviceState(IntPtr.Zero);
            return false;
        }
        catch (SharpGenException exception)
        {
            Result result = exception.ResultCode;
            // Any other failure counts as a working device, so only these three codes lead to
            // replacement.
            return result == DeviceLost || result == DeviceRemoved || result == DeviceHung;
        }
    }

    private static (IDirect3D9Ex Direct3D, IDirect3DDevice9Ex Device) CreateDevice(long adapterLuid)
    {
        IDirect3D9Ex direct3D = Direct3DCreate9Ex();
        try
        {
            uint? adapter = null;
            // Matched by LUID because the adapter index is Direct3D 9's own numbering.
            for (uint index = 0; index < direct3D.AdapterCount; index++)
            {
                Luid candidate = direct3D.GetAdapterLuid(index);
                // HighPart fills the upper 32 bits and LowPart the lower ones. For example,
                // HighPart 1 and LowPart 2 give 4294967298.
                if (((long)candidate.HighPart << 32 | candidate.LowPart) == adapterLuid)
                {
                    adapter = index;
                    break;
                }
            }

            if (adapter is null)
            {
                throw new NotSupportedException("The Direct3D 11 adapter drives no display, so WPF cannot open its frames. Use an adapter that drives a display.");
            }

            // DeviceWindowHandle must name a window, or device creation fails. The device is never
            // presented on.
            var parameters = new PresentParameters
            {
                Windowed = true,
                SwapEffect = SwapEffect.Discard,
                DeviceWindowHandle = GetDesktopWindow(),
                PresentationInterval = PresentInterval.Default,
                BackBufferFormat = Format.A8R8G8B8,

                // 0 and 0 would ask the runtime to take both sizes from the window.
                BackBufferWidth = 1,
                BackBufferHeight = 1,
            };
            // Multithreaded because render threads and the UI thread both call the device.
            // FpuPreserve keeps Direct3D 9 from changing the callers' floating-point mode.
            IDirect3DDevice9Ex device = direct3D.CreateDeviceEx(
                adapter.Value,
                DeviceType.Hardware,
                IntPtr.Zero,
                CreateFlags.Multithreaded | CreateFlags.HardwareVertexProcessing | CreateFlags.FpuPreserve,
                parameters);
            return (direct3D, device);
        }
        catch
        {
            // Releases the Direct3D object when the adapter lookup or device creation fails,
            // because the caller never receives it.
            direct3D.Dispose();
            throw;
        }
    }

    [DllImport("user32.dll")]
    private static extern nint GetDesktopWindow();

    /// <summary>
    /// Whether the device has completed the copy issued from <paramref name="surface"/>. Assumes
    /// the lock is held.
    /// </summary>
    private bool IsCopyDone(D3D9Surface surface, bool flush)
    {
        // A copy on a replaced device can no longer be waited for, so it counts as done.
        if (surface.Generation != _generation)
        {
            return true;
        }

        try
        {
            // A lost device never signals the query, so the copy also counts as done then, which
            // ends WaitForCopy's loop.
            return surface.CopyDone!.GetData<bool>(out _, flush) || IsDeviceLost();
        }
        catch (SharpGenException)
        {
            // A failing query counts as done for the same reason.
            return true;
        }
    }
}
