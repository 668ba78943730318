using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Labels;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace PrideZa.Common.EyeshotRenderer;

/// <summary>
/// Owns one STA thread with its own dispatcher. The controller and its host window are created
/// there on the first render, reused until the renderer changes or a render fails, and touched only
/// on that thread.
/// </summary>
public sealed class OffscreenSceneHost<TController> : IDisposable
    where TController : class, ISceneController, IAsyncDisposable
{
    private const int IdleTimeoutMs = 8000;
    private const double OffScreenPosition = -2000.0;
    private const double OnScreenPosition = 10.0;

    // Capture-to-interaction pixel scale. Public so consumers can size overlays in image pixels like the raster render.
    public const double PixelDensity = 3.125;
    private const int ZoomFitMargin = 10;
    private const double TriadScale = 0.625;

    /// <summary>
    /// 31.25 rounds to 31 pixels of margin for every zoom-fit done here.
    /// </summary>
    public static int ZoomFitMarginPixels => (int)Math.Round(31.25);

    private readonly Func<OffscreenGraphics, TController> controllerFactory;
    private readonly Size pictureSize;
    private readonly double labelScale;
    private readonly IOffscreenSceneHostLogger logger;
    private readonly Thread renderThread;
    private Dispatcher? renderDispatcher;

    private TController? controller;
    private RendererType controllerRenderer;
    private Window? hostWindow;
    private bool disposed;
    private double displayScale = 1.0;

    /// <summary>
    /// Picture size scaled by PixelDensity, with halves rounded away from zero: a 100 x 60 picture
    /// captures at 313 x 188 (312.5 and 187.5 rounded up).
    /// </summary>
    public static Size CaptureSize(Size pictureSize)
    {
        return new Size(
            (int)Math.Round(pictureSize.Width * PixelDensity, MidpointRounding.AwayFromZero),
            (int)Math.Round(pictureSize.Height * PixelDensity, MidpointRounding.AwayFromZero));
    }

    /// <summary>
    /// WPF sizes are in device-independent units, so dividing by the display scale makes the
    /// viewport cover the capture size in device pixels: 313 x 188 at scale 1.5 is about 208.7 x
    /// 125.3.
    /// </summary>
    public static System.Windows.Size ViewportSize(Size pictureSize, double displayScale)
    {
        Size captureSize = CaptureSize(pictureSize);
        return new System.Windows.Size(captureSize.Width / displayScale, captureSize.Height / displayScale);
    }

    // Converts a desired capture-pixel text size into what must be requested from Eyeshot on this host.
    public static double TextScale(double displayScale)
    {
        // At display scale 1.25 this is 3.125 / 1.25 = 2.5; at 1.0 it is PixelDensity itself.
        return PixelDensity / displayScale;
    }

    public OffscreenSceneHost(Func<OffscreenGraphics, TController> controllerFactory, Size pictureSize, double labelScale,
        IOffscreenSceneHostLogger logger, string threadName)
    {
        this.controllerFactory = controllerFactory;
        this.pictureSize = pictureSize;
        this.labelScale = labelScale;
        this.logger = logger;

        using ManualResetEventSlim dispatcherReady = new(false);
        // WPF needs an STA thread with a running dispatcher; Dispatcher.Run blocks here until
        // Dispose shuts the dispatcher down.
        renderThread = new Thread(() =>
        {
            renderDispatcher = Dispatcher.CurrentDispatcher;
            // Signalled only after renderDispatcher is set, so the constructor never returns with
            // it null.
            dispatcherReady.Set();

            Dispatcher.Run();
        })
        {
            // Background, so a host that is never disposed doesn't keep the process alive.
            IsBackground = true,
            Name = threadName
        };
        renderThread.SetApartmentState(ApartmentState.STA);
        renderThread.Start();
        // Blocks the caller until the render thread is up; the event is disposed only after this
        // returns.
        dispatcherReady.Wait();
    }

    /// <summary>
    /// Raised on the render thread after the controller and window have been dropped, including
    /// when disposing the old controller failed.
    /// </summary>
    public event Action? ControllerReset;

    /// <summary>
    /// One retry at most. Any failure other than cancellation rebuilds the controller and runs
    /// render again with isFinalAttempt true; a second failure is logged and rethrown. Cancellation
    /// is never retried.
    /// </summary>
    public async Task RenderAsync(OffscreenRender<TController> render, OffscreenGraphics graphics,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            await RenderOnceAsync(render, graphics, false, cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            logger.OffscreenRenderFailedRetrying(ex);
            // Not tied to the caller's token, so the failed controller is dropped even if the
            // render is cancelled meanwhile.
            await RunOnRenderThreadAsync(ResetControllerAsync, CancellationToken.None);
            try
            {
                await RenderOnceAsync(render, graphics, true, cancellationToken);
            }
            catch (Exception rebuildFailure) when (rebuildFailure is not OperationCanceledException)
            {
                logger.OffscreenRenderFailedAfterRebuild(rebuildFailure);
                throw;
            }
        }
    }

    // Frames the current model — zoom-fit, held across two waits for the pipeline to settle (see FrameAsync).
    public Task FrameModelAsync(devDept.Eyeshot.viewType view)
    {
        return FrameAsync(() => SetViewAndZoomFit(view));
    }

    // Frames what `placeCamera` positions — same two-step hold. For scenes whose camera isn't a standard view,
    // e.g. a section cut looking head-on down the beam axis.
    public Task FrameCameraAsync(Action<IdeaDesign> placeCamera)
    {
        return FrameAsync(() => PlaceCamera(placeCamera));
    }

    private async Task FrameAsync(Action placeCamera)
    {
        // Placing the camera onto unregenerated geometry could fit nothing, so wait for a consistent point to place it.
        await WaitForPipelineIdleAsync();
        placeCamera();
        // Place it once more after the pipeline settles again, so the framing matches the finished geometry.
        await WaitForPipelineIdleAsync();
        placeCamera();
    }

    /// <summary>
    /// Needs a live controller, so call it only from inside a render callback.
    /// </summary>
    private async Task WaitForPipelineIdleAsync()
    {
        // Cap the wait; a pipeline that doesn't settle in time is logged and the render goes on.
        Task idle = controller!.SceneUpdateManager.WaitForIdleAsync();
        // On timeout the idle task is not cancelled; it keeps running and its result is ignored.
        if (await Task.WhenAny(idle, Task.Delay(IdleTimeoutMs)) != idle)
            logger.OffscreenPipelineDidNotSettle(IdleTimeoutMs);
    }

    // Zoom-fits the model together with the label boxes.
    public async Task FitLabelsAsync()
    {
        IReadOnlyList<devDept.Geometry.Point3D> boxCorners = controller!.Label3DManager.GetLabelBoxCorners();
        // No labels, no refit: the framing from earlier stays as it is.
        if (boxCorners.Count == 0)
            return;

        Workspace design = (Workspace)Design;
        // A path through the label box corners makes ZoomFit include the labels. It goes only into
        // the copied list passed to ZoomFit, never into design.Entities.
        LinearPath boundsEntity = new(boxCorners.ToArray());
        boundsEntity.Regen(0.0);

        List<Entity> entities = new(design.Entities);
        entities.Add(boundsEntity);
        design.ZoomFit(entities, false, ZoomFitMarginPixels);
        design.Invalidate();
        await WaitForPipelineIdleAsync();
    }

    private void SetViewAndZoomFit(devDept.Eyeshot.viewType view)
    {
        Workspace design = (Workspace)Design;
        design.SetView(view);
        // Regenerate first so the fit uses the current geometry.
        design.Entities.Regen(null);
        design.ZoomFit(ZoomFitMarginPixels);
        design.Invalidate();
    }

    private void PlaceCamera(Action<IdeaDesign> placeCamera)
    {
        IdeaDesign design = Design;

        Workspace workspace = (Workspace)design;
        // Same here, before the callback positions the camera.
        workspace.Entities.Regen(null);
        placeCamera(design);
        workspace.Invalidate();
    }

    // Captures at fallbackSize when the device hasn't laid the viewport out yet, which a hidden host's first frame
    // sometimes hasn't.
    public Bitmap CaptureViewport(Size fallbackSize)
    {
        IdeaDesign design = Design;
        Size viewport = design.GetViewPortDimensions();
        if (viewport.Width <= 0 || viewport.Height <= 0)
            viewport = fallbackSize;

        // Rendered at PixelDensity, so the bitmap is larger than the viewport size it is given.
        return ((Workspace)design).RenderToBitmap(viewport, PixelDensity, false, false);
    }

    private IdeaDesign Design => (IdeaDesign)controller!.GetSceneControl();

    private async Task ShowAndRenderAsync(Func<TController, Task> render, OffscreenGraphics graphics)
    {
        try
        {
            // A controller is bound to the renderer it was created for, so switching renderers means a new controller
            // from the factory.
            if (controller is not null && controllerRenderer != graphics.Renderer)
                await ResetControllerAsync();

            EnsureInitialized(graphics);
            PlaceWindow(graphics.WindowOnScreen);
            // Shown only for the duration of the render. The finally hides it again even when
            // render throws.
            hostWindow!.Show();
            await render(controller!);
        }
        finally
        {
            // The null check covers EnsureInitialized throwing before a window existed.
            hostWindow?.Hide();
        }
    }

    private async Task ResetControllerAsync()
    {
        // The finally clears state even if DisposeAsync throws, so the next render always builds a
        // fresh controller and window; the exception still propagates.
        try
        {
            if (controller is not null)
                await controller.DisposeAsync();
        }
        finally
        {
            controller = null;
            hostWindow?.Close();
            hostWindow = null;
            ControllerReset?.Invoke();
        }
    }

    /// <summary>
    /// Does nothing once a controller exists; graphics only counts when a new controller is built.
    /// </summary>
    private void EnsureInitialized(OffscreenGraphics graphics)
    {
        if (controller is not null)
            return;

        controller = controllerFactory(graphics);
        controllerRenderer = graphics.Renderer;
        // No world origin marker in the captured pictures.
        controller.PresentationSettings.Camera.ShowOrigin = false;
        Size captureSize = CaptureSize(pictureSize);
        // Sized first in capture pixels, then corrected to device-independent units below once the
        // display scale is known.
        EyeshotViewport3D viewport = new()
        {
            SceneController = controller,
            Width = captureSize.Width,
            Height = captureSize.Height
        };
        hostWindow = new Window
        {
            Content = viewport,
            ShowInTaskbar = false,
            ShowActivated = false,
            Width = 1,
            Height = 1,
            WindowStyle = WindowStyle.None,
            WindowState = WindowState.Normal,
            WindowStartupLocation = WindowStartupLocation.Manual
        };
        PlaceWindow(graphics.WindowOnScreen);
        hostWindow.Show();
        // Read after Show, from the monitor the window was placed on. At scale 1.0 the sizes below
        // stay unchanged.
        displayScale = VisualTreeHelper.GetDpi(hostWindow).PixelsPerDip;
        System.Windows.Size viewportSize = ViewportSize(pictureSize, displayScale);
        viewport.Width = viewportSize.Width;
        viewport.Height = viewportSize.Height;
        // Applies the corrected size before render settings are initialized.
        hostWindow.UpdateLayout();
        controller.PresentationSettings.Background.BackgroundStyle = BackgroundStyle.LinearGradient;
        controller.PresentationSettings.Background.TopColor = Color.White;
        controller.InitializeRenderSettings();
        // No simplification and no distance threshold in captures; set after InitializeRenderSettings().
        controller.PresentationSettings.DebugSettings.SimplifiedThreshold = double.MaxValue;
        controller.PresentationSettings.DebugSettings.InDistanceThreshold = double.MaxValue;
        ApplyPixelDensity();
        controller.SceneControlRebuilt += ApplyPixelDensity;
    }

    private void PlaceWindow(bool onScreen)
    {
        // Off screen at (-2000, -2000) the window is still shown but out of view; on screen it
        // sits at (10, 10).
        double left = onScreen ? OnScreenPosition : OffScreenPosition;
        hostWindow!.Left = left;
        hostWindow.Top = left;
    }

    // Scales the text this host draws — the label overlay and the coordinate symbol — so it keeps the size it has
    // interactively. Re-applied whenever the controller rebuilds its scene control.
    private void ApplyPixelDensity()
    {
        // Example: display scale 1.25 and labelScale 1 give text scale 2.5 and geometry scale
        // 3.125. Geometry ignores the display scale.
        double textScale = TextScale(displayScale) * labelScale;
        controller!.Label3DManager.PixelScale = textScale;
        LeaderLabelOverlay overlay = Design.OverlayRenderer.LeaderLabels;
        overlay.TextScale = textScale;
        overlay.GeometryScale = PixelDensity * labelScale;

        CoordinateSystemIcon icon = Design.ActiveViewport.CoordinateSystemIcon;
        // Values come from a fresh default icon, not from the current one, so repeated calls don't
        // compound the scaling.
        using (CoordinateSystemIcon author = new())
        {
            icon.ArrowColorX = author.ArrowColorX;
            icon.ArrowColorY = author.ArrowColorY;
            icon.ArrowColorZ = author.ArrowColorZ;
            // 3.125 × 0.625 ≈ 1.95 times the default size in pixels. The label font follows the
            // text scale instead.
            icon.Size = (int)Math.Round(author.Size * PixelDensity * TriadScale);
            Font authored = author.LabelFont;
            icon.LabelFont = new Font(authored.FontFamily, (float)(authored.Size * TextScale(displayScale) * TriadScale),
                authored.Style, authored.Unit);
        }
        icon.Visible = true;
        Design.CompileUserInterfaceElements();
    }

    private Task RenderOnceAsync(OffscreenRender<TController> render, OffscreenGraphics graphics, bool isFinalAttempt,
        CancellationToken cancellationToken)
    {
        // isFinalAttempt is captured per call, so the render callback knows whether a failure will
        // still be retried.
        return RunOnRenderThreadAsync(() => ShowAndRenderAsync(c => render(c, isFinalAttempt), graphics), cancellationToken);
    }

    private Task RunOnRenderThreadAsync(Func<Task> work, CancellationToken cancellationToken)
    {
        // InvokeAsync with a Func<Task> yields a task of a task. Unwrap makes the result finish
        // when the async work does, not at its first await. The token only stops work that hasn't
        // started yet.
        return renderDispatcher!
            .InvokeAsync(work, DispatcherPriority.Normal, cancellationToken)
            .Task
            .Unwrap();
    }

    public void Dispose()
    {
        // Only the first call does anything.
        if (disposed)
            return;

        disposed = true;
        try
        {
            if (controller is not null)
            {
                // The controller and window belong to the render thread, so they are disposed
                // there.
                Task dispose = renderDispatcher!.InvokeAsync(async () =>
                {
                    await controller!.DisposeAsync();
                    hostWindow?.Close();
                    hostWindow = null;
                    controller = null;
                }).Task.Unwrap();
                // On the UI thread, pump a nested frame until the render thread has finished, so work it marshals
                // back here can still run.
                if (Application.Current?.Dispatcher.CheckAccess() ?? false)
                {
                    DispatcherFrame frame = new();
                    dispose.ContinueWith(_ => frame.Continue = false, TaskScheduler.Default);
                    Dispatcher.PushFrame(frame);
                }

                // Rethrows a dispose failure; the finally still stops the thread.
                dispose.GetAwaiter().GetResult();
            }
        }
        finally
        {
            // Ends Dispatcher.Run so the thread exits and Join returns.
            renderDispatcher?.InvokeShutdown();
            renderThread.Join();
        }
    }
}
