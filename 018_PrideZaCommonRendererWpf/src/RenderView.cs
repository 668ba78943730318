/*
 * Hosts one engine view inside WPF: a presenter is built when the element is both loaded and
 * visible, attached to the engine, and torn down again when either stops holding. There are two
 * kinds of presenter: one draws through the bridge into a D3DImage, the other pushes images back
 * through Show. Mouse events are scaled from device-independent units to pixels and fed to
 * ViewInput. Its results become Clicked or RectanglePicked after an asynchronous pick, while hover
 * goes through HoverPicker. A task chain keeps deliveries in pointer order, and a turn still
 * running after release is stepped from CompositionTarget.Rendering until ViewInput reports it is
 * done.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Interop;
using System.Windows.Media;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;

namespace PrideZa.Common.Renderer.Wpf;

/// <summary>
/// A WPF element that shows one view and forwards pointer input to it.
/// </summary>
public sealed class RenderView : FrameworkElement
{
    private readonly D3D11Engine _engine;
    private ImageSource _shown;
    private readonly D3DImage _image = new D3DImage();
    /// <summary>
    /// Tail of the delivery chain: each delivery waits on the task found here and replaces it with
    /// its own. It starts completed, so the first delivery waits on nothing.
    /// </summary>
    private System.Threading.Tasks.Task _delivered = System.Threading.Tasks.Task.CompletedTask;
    private readonly FrontBufferWatch _frontBuffer;
    private readonly System.Func<RenderView, IFramePresenter> _makePresenter;
    private readonly ViewInput _input;
    private readonly HoverPicker _hover;
    /// <summary>
    /// Non-null exactly while attached; Attach and Detach both key off it.
    /// </summary>
    private IFramePresenter _presenter;
    private IDisposable _registration;
    private bool _loaded;
    /// <summary>
    /// True while AdvanceTurn is subscribed to Rendering, so a later release does not subscribe it
    /// a second time.
    /// </summary>
    private bool _turning;

    /// <summary>
    /// The presenter reads the adapter LUID lazily, when Attach builds it. The front-buffer watch
    /// is given the bridge's ReportViewsOnSoftwarePath as its callback.
    /// </summary>
    internal RenderView(D3D11Engine engine, D3D9ExBridge bridge, View view)
        : this(engine, view, new FrontBufferWatch(TimeProvider.System, bridge.ReportViewsOnSoftwarePath),
               self =>
                   new D3DImagePresenter(
                       bridge,
                       self._image,
                       () => self._engine.Adapter!.Luid,
                       () => self._engine.RequestRedraw(self.View),
                       milliseconds => self.FrameShown?.Invoke(milliseconds)))
    {
        // Only this path shows the D3DImage from the start; the other paths leave _shown null
        // until Show runs, which OnRender allows for.
        _shown = _image;
    }

    /// <summary>Raised when a frame has been shown, with a time in milliseconds.</summary>
    public event Action<double> FrameShown;

    /// <summary>A click, after what lies under it has been picked.</summary>
    public event Action<ViewClick> Clicked;

    /// <summary>A rectangle that has been drawn and let go, after the pick has been done.</summary>
    public event Action<ViewRectanglePick> RectanglePicked;

    /// <summary>What the pointer is resting on, or nothing.</summary>
    public event Action<PickHit?> HoverChanged;

    /// <summary>
    /// Takes a ready presenter factory and gives the front-buffer watch a callback that does
    /// nothing.
    /// </summary>
    internal RenderView(D3D11Engine engine, View view, Func<IFramePresenter> makePresenter)
        : this(engine, view, new FrontBufferWatch(TimeProvider.System, static () => { }),
               _ => makePresenter())
    {
    }

    /// <summary>
    /// Software path: the presenter posts finished images to Show on this element's Dispatcher.
    /// </summary>
    internal RenderView(D3D11Engine engine, View view)
        : this(engine, view, new FrontBufferWatch(TimeProvider.System, () => { }),
               self =>
                   new WriteableBitmapPresenter(
                       self.Dispatcher,
                       self.Show,
                       () => self._engine.RequestRedraw(self.View),
                       milliseconds => self.FrameShown?.Invoke(milliseconds)))
    {
    }

    private RenderView(D3D11Engine engine, View view, FrontBufferWatch frontBuffer, Func<RenderView, IFramePresenter> makePresenter)
    {
        ArgumentNullException.ThrowIfNull(view);
        _engine = engine;
        _frontBuffer = frontBuffer;
        // Stored rather than called: a fresh presenter is made by each Attach, every time the
        // element comes back on screen.
        _makePresenter = makePresenter;
        _input = new ViewInput(view, PickAt);
        _hover = new HoverPicker(PickAt);
        _hover.Changed += hit => HoverChanged?.Invoke(hit);
        View = view;

        Focusable = true;
        // Starts false, then follows IsKeyboardFocusWithin through the handler below.
        view.HasFocus = false;
        IsKeyboardFocusWithinChanged += (_, _) => View.HasFocus = IsKeyboardFocusWithin;
        ClipToBounds = true;
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        IsVisibleChanged += (_, _) => FollowScreen();
        SizeChanged += (_, _) => UpdatePixelSize();
        _image.IsFrontBufferAvailableChanged += OnFrontBufferAvailableChanged;
    }

    internal ImageSource Shown => _shown;

    protected override void OnRender(DrawingContext drawingContext)
    {
        Rect frame = new Rect(RenderSize);
        // The transparent fill makes the whole area hit-testable, so the mouse reaches the element
        // even before any frame exists.
        drawingContext.DrawRectangle(Brushes.Transparent, null, frame);
        if (_shown is not null)
            drawingContext.DrawImage(_shown, frame);
    }

    /// <summary>The view this element shows.</summary>
    public View View { get; }

    protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
    {
        base.OnDpiChanged(oldDpi, newDpi);
        UpdatePixelSize();
    }

    /// <summary>What the left button does in the view.</summary>
    public LeftButtonMode LeftButton
    {
        get => _input.LeftButton;
        set => _input.LeftButton = value;
    }

    protected override void OnMouseDown(MouseButtonEventArgs e)
    {
        base.OnMouseDown(e);
        // Focus is taken on any button, so keyboard focus and View.HasFocus follow the click.
        Focus();
        // Buttons ButtonOf does not map are ignored; only a press that ViewInput accepts cancels
        // hover and takes capture.
        if (ButtonOf(e.ChangedButton) is PointerButton pressed
            && _input.Press(pressed, PointerInPixels(e), (Keyboard.Modifiers & ModifierKeys.Control) != 0,
                            e.ClickCount))
        {
            _hover.Cancel();
            if (CaptureMouse())
                e.Handled = true;
            else
                _input.Cancel();
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        Vector2 at = PointerInPixels(e);
        _input.Move(at);
        if (_input.Hovers(at))
            Hover(at);
        else if (!_input.IsPressed)
            _hover.Clear();
    }

    protected override async void OnMouseUp(MouseButtonEventArgs e)
    {
        base.OnMouseUp(e);
        PointerButton? released = ButtonOf(e.ChangedButton);
        // A release with no matching press here is ignored.
        if (released is null || !_input.IsPressed)
            return;

        PointerResult result = _input.Release(released.Value, PointerInPixels(e));
        if (_input.IsTurning && !_turning)
        {
            _turning = true;
            CompositionTarget.Rendering += AdvanceTurn;
        }

        // Another button is still down: capture is kept and nothing is delivered yet.
        if (_input.IsPressed)
            return;
        ReleaseMouseCapture();

        // Read now: by the time the pick is done the user may have released a key.
        ModifierKeys modifiers = Keyboard.Modifiers;
        if (result is null)
            // Nothing to deliver.
            return;

        // Delivered in the order the pointer gave them; a second click must see the first
        // one's result.
        Task previous = _delivered;
        // Installed before any await, so a release arriving while this one is still picking queues
        // behind it.
        TaskCompletionSource delivered = new TaskCompletionSource();
        _delivered = delivered.Task;
        try
        {
            switch (result)
            {
                case PointerClick click:
                {
                    // The pick starts before waiting on the previous delivery, so picks overlap
                    // and only the raising of events is ordered. For a double click with a slow
                    // first pick, the second pick may finish first but still waits.
                    IReadOnlyList<PickHit> hits = await PickAt(click.At);
                    await previous;
                    Clicked?.Invoke(new ViewClick(click.Button, click.ClickCount, modifiers, click.At, hits));
                    break;
                }

                case PointerRectangle rectangle:
                {
                    // The rectangle pick runs on the thread pool, unlike click picks, which use
                    // the engine's async pick.
                    IReadOnlySet<uint> pickIds = await Task.Run(() => View.PickRectangle(rectangle.Corner, rectangle.OppositeCorner, rectangle.Mode));
                    await previous;
                    RectanglePicked?.Invoke(new ViewRectanglePick(rectangle.Mode, modifiers, pickIds));
                    break;
                }
            }
        }
        finally
        {
            // Even an aborted pick must hand over its place: the next delivery waits on it.
            delivered.SetResult();
        }
    }

    private void AdvanceTurn(object sender, EventArgs e)
    {
        // Advance is given the frame's rendering time; once it returns false the turn is over and
        // the handler unsubscribes.
        if (!_input.Advance(((RenderingEventArgs)e).RenderingTime))
        {
            _turning = false;
            CompositionTarget.Rendering -= AdvanceTurn;
        }
    }

    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
        base.OnLostMouseCapture(e);
        _input.Cancel();
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
        base.OnMouseLeave(e);
        _input.Leave();
        _hover.Clear();
    }

    protected override void OnMouseWheel(MouseWheelEventArgs e)
    {
        base.OnMouseWheel(e);

        // WHEEL_DELTA is 120 per notch.
        _input.Wheel(e.Delta / 120f, PointerInPixels(e));
        e.Handled = true;
    }

    private static PointerButton? ButtonOf(MouseButton button) => button switch
    {
        MouseButton.Left => PointerButton.Left,
        MouseButton.Middle => PointerButton.Middle,
        MouseButton.Right => PointerButton.Right,
        _ => null
    };

    /// <summary>
    /// Not awaited by the caller, so mouse moves never block on a pick; results come back through
    /// HoverPicker's Changed event.
    /// </summary>
    private async void Hover(Vector2 at) => await _hover.MoveTo(at);

    /// <summary>
    /// Click and hover picks both go through here, with the same 8f argument.
    /// </summary>
    private Task<IReadOnlyList<PickHit>> PickAt(Vector2 at)
        => _engine.PickOrNoneAsync(View, at, 8f);

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        UpdatePixelSize();
        _loaded = true;
        FollowScreen();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _loaded = false;
        FollowScreen();
    }

    // Follows both visibility and loading. A view that has left the tree without a Detach
    // would keep the engine rendering into a surface nobody can see.
    private void FollowScreen()
    {
        if (_loaded && IsVisible)
            Attach();
        else
            Detach();
    }

    private void Attach()
    {
        // A repeat Loaded or visibility change while attached does nothing.
        if (_presenter is not null)
            return;
        _presenter = _makePresenter(this);
        _registration = _engine.AttachView(View, _presenter);
    }

    private void Detach()
    {
        // The engine registration is dropped first, before the presenter it refers to is disposed.
        _registration?.Dispose();
        _registration = null;
        // D3DImage only accepts SetBackBuffer between Lock and Unlock; a zero pointer clears the
        // surface it shows.
        _image.Lock();
        _image.SetBackBuffer(D3DResourceType.IDirect3DSurface9, System.IntPtr.Zero);
        _image.Unlock();
        (_presenter as IDisposable)?.Dispose();
        _presenter = null;
    }

    private void Show(ImageSource image)
    {
        // InvalidateVisual makes OnRender draw the new image on the next layout pass.
        _shown = image;
        InvalidateVisual();
    }

    private void OnFrontBufferAvailableChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        _frontBuffer.Changed(_image.IsFrontBufferAvailable);
        // When the front buffer comes back, a redraw is requested so the view does not stay blank
        // until something else changes.
        if (_image.IsFrontBufferAvailable)
            _engine.RequestRedraw(View);
    }

    // DpiScale rather than the presentation source: a view can be measured before
    // it is put on a window, and without this the engine would lay out at 96 DPI.
    private void UpdatePixelSize()
    {
        DpiScale dpi = VisualTreeHelper.GetDpi(this);
        // Only the horizontal scale is stored as the view's DpiScale.
        View.DpiScale = (float)dpi.DpiScaleX;
        // Ceiling rounds partial pixels up: 100.5 units wide at scale 1.25 gives 125.625, so 126
        // pixels.
        View.PixelSize = new PixelSize(
            (int)System.Math.Ceiling(ActualWidth * dpi.DpiScaleX),
            (int)System.Math.Ceiling(ActualHeight * dpi.DpiScaleY));
    }

    private Vector2 PointerInPixels(MouseEventArgs e)
    {
        Point position = e.GetPosition(this);
        DpiScale dpi = VisualTreeHelper.GetDpi(this);
        // The same scales as UpdatePixelSize, without rounding, so pointer positions share the
        // view's pixel space.
        return new Vector2(
            (float)(position.X * dpi.DpiScaleX),
            (float)(position.Y * dpi.DpiScaleY));
    }
}
