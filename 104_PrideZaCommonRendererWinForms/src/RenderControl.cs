using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using System;
using System.Numerics;
using System.Windows.Forms;

namespace PrideZa.Common.Renderer.WinForms;

/// <summary>
/// Render a <see cref="View"/> of <see cref="D3D11Engine"/> into a window
/// </summary>
public class RenderControl : Control
{
    private readonly D3D11Engine _engine;
    private readonly ViewInput _input;

    /// <summary>
    /// Swap chain belonging to the current window handle
    /// </summary>
    private SwapChainPresenter? _presenter;
    private IDisposable? _registration;

    /// <summary>
    /// A Windows Forms timer ticks on the UI thread, so coasting uses the input state on the same
    /// thread as the mouse handlers.
    /// </summary>
    private readonly Timer _turn = new()
    {
        Interval = 15, // ~60 Hz
    };

    /// <summary>
    /// Initializes a new instance of the <see cref="RenderControl"/> class.
    /// </summary>
    /// <param name="engine">Rendering engine</param>
    /// <param name="view">View shown in the control</param>
    public RenderControl(D3D11Engine engine, View view)
    {
        ArgumentNullException.ThrowIfNull(engine);
        ArgumentNullException.ThrowIfNull(view);
        _engine = engine;
        _input = new ViewInput(
            view,
            at => engine.PickOrNoneAsync(view, at, 8f));

        View = view;

        view.HasFocus = false;
        _turn.Tick += AdvanceTurn;

        // Opaque with all painting in WM_PAINT leaves the background unerased, since the swap
        // chain covers the client area. Selectable lets the control take focus.
        SetStyle(
            ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.Opaque
            | ControlStyles.Selectable,
            true);

        // Frames reach the window through the swap chain, not through GDI painting, so no GDI
        // buffer is kept.
        SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
    }

    /// <summary>
    /// View shown in the control
    /// </summary>
    public View View { get; }

    /// <summary>
    /// Mouse mode of the left button
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public LeftButtonMode LeftButton
    {
        get => _input.LeftButton;
        set => _input.LeftButton = value;
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        // For example, 144 dpi gives a scale of 1.5.
        View.DpiScale = DeviceDpi / 96f; // swap chains buffers are in pixels
        FollowScreen();
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
        // Detached before the base call, while the window handle the swap chain is tied to still
        // exists.
        Detach();
        base.OnHandleDestroyed(e);
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        FollowScreen();
    }

    protected override void OnClientSizeChanged(EventArgs e)
    {
        base.OnClientSizeChanged(e);
        View.PixelSize = new PixelSize(ClientSize.Width, ClientSize.Height);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        View.HasFocus = true;
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        View.HasFocus = false;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Any press focuses the control, which in turn sets View.HasFocus.
        Focus();
        if (ButtonOf(e.Button) is { } button)
        {
            _input.Press(
                button,
                PointerOf(e),
                ModifierKeys.HasFlag(Keys.Control),
                e.Clicks);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        _input.Move(PointerOf(e));
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        if (ButtonOf(e.Button) is { } button)
        {
            _input.Release(button, PointerOf(e));
            // Only a release that leaves a turn coasting starts the timer, and AdvanceTurn stops
            // it again.
            if (_input.IsTurning)
            {
                _turn.Start();
            }
        }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        _input.Leave();
    }

    // Lost e.g. by Alt+Tab or a context menu being opened
    protected override void OnMouseCaptureChanged(EventArgs e)
    {
        base.OnMouseCaptureChanged(e);
        _input.Cancel();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        _input.Wheel(
            (float)e.Delta / SystemInformation.MouseWheelScrollDelta,
            PointerOf(e));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _turn.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Coasting of a fling - the timer runs only meanwhile
    /// </summary>
    private void AdvanceTurn(object? sender, EventArgs e)
    {
        // Monotonic milliseconds since system start. Advance returning false means the coast has
        // ended.
        if (!_input.Advance(TimeSpan.FromMilliseconds(Environment.TickCount64)))
        {
            _turn.Stop();
        }
    }

    /// <summary>
    /// Button the view knows of - others, e.g. X buttons, are not mapped
    /// </summary>
    private static PointerButton? ButtonOf(MouseButtons button) => button switch
    {
        MouseButtons.Right => PointerButton.Secondary,
        MouseButtons.Middle => PointerButton.Middle,
        MouseButtons.Left => PointerButton.Primary,
        _ => null,
    };

    /// <summary>
    /// The control position, already in the view space
    /// </summary>
    private static Vector2 PointerOf(MouseEventArgs e) => new(e.X, e.Y);

    /// <summary>
    /// Attaches to / detaches from the engine as handle and visibility change -
    /// presents are paced by the vertical blank of the screen showing the window, so
    /// a window off every screen would block the whole engine in its present
    /// </summary>
    private void FollowScreen()
    {
        if (IsHandleCreated && Visible)
        {
            Attach();
        }
        else
        {
            Detach();
        }
    }

    private void Attach()
    {
        // FollowScreen runs on handle creation and on every visibility change, so attaching must
        // be repeatable.
        if (_presenter is not null)
        {
            return; // already attached
        }
        // The redraw callback is also invoked from a thread-pool thread when a frame latency wait
        // ends.
        _presenter = new SwapChainPresenter(Handle, () => _engine.RequestRedraw(View));
        _registration = _engine.AttachView(View, _presenter);
    }

    private void Detach()
    {
        // The view leaves the engine before the presenter it was attached with is disposed.
        _registration?.Dispose();
        _registration = null;
        _presenter?.Dispose();
        _presenter = null;
    }
}
