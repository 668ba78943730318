using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using Vortice.Direct3D11;

namespace PrideZa.Common.Renderer.Wpf;

/// <summary>
/// Display path for when no zero-copy channel is available: the rendering is read back and
/// drawn into a <see cref="WriteableBitmap"/>.
/// </summary>
/// <remarks>
/// <para>
/// This costs a GPU-to-CPU copy and a CPU-to-CPU copy on every frame.
/// </para>
/// <para>
/// <see cref="AcquireTarget"/> refuses to hand out a target until the previous frame has been
/// shown.
/// </para>
/// <para>
/// The upload runs on the UI thread. When the bitmap cannot be locked immediately because the
/// compositor is still copying it, the upload is retried once the copy has completed.
/// </para>
/// </remarks>
internal sealed class WriteableBitmapPresenter : IFramePresenter, IDisposable
{
    /// <summary>
    /// Looked up once by reflection. If the field is not found, TryLock always takes the blocking
    /// Lock path.
    /// </summary>
    private static readonly FieldInfo? CopyCompletedField =
        typeof(WriteableBitmap).GetField("_copyCompletedEvent", BindingFlags.NonPublic | BindingFlags.Instance);

    private readonly Dispatcher _dispatcher;
    private readonly Action<ImageSource?> _show;
    private readonly Action _requestRedraw;
    private readonly Action<double> _frameShown;
    private readonly Lock _gate = new();

    private FrameReadback? _readback;
    private WriteableBitmap? _bitmap;
    private byte[]? _pending;
    private PixelSize _pendingSize;
    private byte[]? _spare;
    private RegisteredWaitHandle? _waitRegistration;
    private bool _starved;
    private bool _disposed;

    public WriteableBitmapPresenter(
        Dispatcher dispatcher,
        Action<ImageSource?> show,
        Action requestRedraw,
        Action<double> frameShown)
    {
        _dispatcher = dispatcher;
        _show = show;
        _requestRedraw = requestRedraw;
        _frameShown = frameShown;
    }

    public ID3D11Texture2D? AcquireTarget(ID3D11Device device, PixelSize size)
    {
        lock (_gate)
        {
            // The previous frame is still unshown. Recording this makes ShowPending request a
            // redraw afterwards.
            if (_pending is not null)
            {
                _starved = true;
                return null;
            }
        }

        if (_readback is null || _readback.Size != size || !ReferenceEquals(_readback.Device, device))
        {
            _readback?.Dispose();
            _readback = new FrameReadback(device, size);
        }

        return _readback.Target;
    }

    public void Complete(ID3D11DeviceContext context)
    {
        // Complete relies on AcquireTarget having returned a target, so _readback is set.
        var size = _readback!.Size;
        var required = size.Width * 4 * size.Height;

        byte[] bytes;
        lock (_gate)
        {
            // A spare buffer is reused only when its length matches. For example, 1920x1080 needs
            // 1920*4*1080 = 8,294,400 bytes. Taking it out under the lock keeps the UI thread from
            // handing it back during Read.
            bytes = _spare?.Length == required ? _spare : new byte[required];
            _spare = null;
        }

        _readback.Read(context, bytes);

        lock (_gate)
        {
            _pending = bytes;
            _pendingSize = size;
        }

        ScheduleShow();
    }

    public void Dispose()
    {
        lock (_gate)
        {
            // ShowPending checks this flag, so any show still queued on the dispatcher ends
            // without touching the bitmap.
            _disposed = true;
            _waitRegistration?.Unregister(null);
            _waitRegistration = null;
            _pending = null;
            _spare = null;
        }

        _readback?.Dispose();
        _readback = null;
        _bitmap = null;

        _show(null);
    }

    private void ScheduleShow()
    {
        _dispatcher.BeginInvoke(DispatcherPriority.Render, ShowPending);
    }

    private void ShowPending()
    {
        byte[] frame;
        PixelSize size;

        lock (_gate)
        {
            // A show queued before Dispose, or a duplicate queued after the frame was already
            // shown, does nothing.
            if (_disposed || _pending is null)
            {
                return;
            }

            frame = _pending;
            size = _pendingSize;
        }

        var timestamp = Stopwatch.GetTimestamp();

        if (_bitmap is null || _bitmap.PixelWidth != size.Width || _bitmap.PixelHeight != size.Height)
        {
            _bitmap = new WriteableBitmap(size.Width, size.Height, 96, 96, PixelFormats.Pbgra32, null);
            _show(_bitmap);
        }

        if (!TryLock(_bitmap))
        {
            return;
        }

        try
        {
            var stride = size.Width * 4;
            for (var y = 0; y < size.Height; y++)
            {
                // Source rows are packed at Width*4 bytes, but the back buffer's stride may be
                // wider, so rows are copied one at a time.
                Marshal.Copy(frame, y * stride, _bitmap.BackBuffer + (y * _bitmap.BackBufferStride), stride);
            }

            _bitmap.AddDirtyRect(new Int32Rect(0, 0, size.Width, size.Height));
        }
        finally
        {
            _bitmap.Unlock();
        }

        var displayMs = Stopwatch.GetElapsedTime(timestamp).TotalMilliseconds;

        bool starved;
        lock (_gate)
        {
            // Cleared only after a successful upload. If the lock failed, the same frame is
            // retried later.
            _pending = null;
            _spare = frame;
            starved = _starved;
            _starved = false;
        }

        _frameShown(displayMs);

        // The render thread withheld its next frame waiting for this one; a host that renders
        // on demand will not come back without being asked.
        if (starved)
        {
            _requestRedraw();
        }
    }

    private bool TryLock(WriteableBitmap bitmap)
    {
        var copyCompleted = CopyCompletedField?.GetValue(bitmap) as WaitHandle;
        if (copyCompleted is null)
        {
            // Nobody has shown this bitmap yet, so no compositor is reading it; the lock is trivial.
            bitmap.Lock();
            return true;
        }

        if (bitmap.TryLock(new Duration(TimeSpan.Zero)))
        {
            return true;
        }

        lock (_gate)
        {
            _waitRegistration?.Unregister(null);
            // One-shot wait that queues another ShowPending once the compositor's copy completes.
            // Any earlier registration is dropped first, so at most one retry is outstanding.
            // _pending stays set meanwhile, so AcquireTarget keeps refusing targets.
            _waitRegistration = ThreadPool.RegisterWaitForSingleObject(
                copyCompleted,
                static (state, _) => ((WriteableBitmapPresenter)state!).ScheduleShow(),
                this,
                Timeout.Infinite,
                executeOnlyOnce: true);
        }

        return false;
    }
}
