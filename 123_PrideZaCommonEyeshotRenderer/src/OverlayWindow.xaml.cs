using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace PrideZa.Common.EyeshotRenderer;

public partial class OverlayWindow
{
    /// <summary>
    /// Overlay that never takes activation or keyboard focus, lets clicks outside its content pass
    /// through, and stays directly above its owner.
    /// </summary>
    private const int WM_NCHITTEST = 0x0084;
    private const int WM_MOUSEACTIVATE = 0x0021;
    private const int WM_WINDOWPOSCHANGED = 0x0047;
    private const int HTCLIENT = 1;
    private const int HTTRANSPARENT = -1;
    private const int MA_NOACTIVATE = 0x0003;
    private const uint GW_HWNDPREV = 3;
    private const uint GW_OWNER = 4;
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_SHOWWINDOW = 0x0040;

    [DllImport("user32.dll")]
    private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

    [DllImport("user32.dll")]
    private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy,
        uint uFlags);

    public OverlayWindow()
    {
        InitializeComponent();
        PreviewGotKeyboardFocus += KeepKeyboardFocusOutOfThisWindow;
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
        // The hook needs the window handle, which exists only from SourceInitialized on.
        source.AddHook(WndProc);
    }

    private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        switch (msg)
        {
            case WM_MOUSEACTIVATE:
            {
                // Hand activation to the owner instead of taking it.
                Window? owner = Owner;
                if (owner is not null && !owner.IsActive)
                    owner.Activate();

                handled = true;
                // MA_NOACTIVATE keeps this window inactive while the click itself is still
                // delivered.
                return new IntPtr(MA_NOACTIVATE);
            }
            case WM_WINDOWPOSCHANGED:
                StayDirectlyAboveOwnerWhenShown(hwnd, lParam);
                // Not marked handled, so the default handling of the message still runs.
                return IntPtr.Zero;
        }

        if (msg == WM_NCHITTEST)
        {
            handled = true;
            // HTTRANSPARENT passes the mouse on to what lies beneath at that point.
            return new IntPtr(IsOverHitTestableContent(lParam) ? HTCLIENT : HTTRANSPARENT);
        }

        return IntPtr.Zero;
    }

    // When the window is shown, slot it just above its owner in z order, so it stays anchored to the owner rather than
    // on top of the whole desktop.
    private static void StayDirectlyAboveOwnerWhenShown(IntPtr hwnd, IntPtr lParam)
    {
        WINDOWPOS position = Marshal.PtrToStructure<WINDOWPOS>(lParam);
        // Acts only on a show. The SetWindowPos below doesn't set SWP_SHOWWINDOW, so it doesn't
        // trigger itself again.
        if ((position.flags & SWP_SHOWWINDOW) == 0)
            return;

        IntPtr owner = GetWindow(hwnd, GW_OWNER);
        // GW_HWNDPREV of the owner is the window just above it; inserting after that puts this one
        // right above the owner. Nothing to do without an owner or when this window is already
        // there.
        IntPtr above = owner == IntPtr.Zero ? IntPtr.Zero : GetWindow(owner, GW_HWNDPREV);
        if (above != IntPtr.Zero && above != hwnd)
            SetWindowPos(hwnd, above, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
    }

    /// <summary>
    /// Field order and types must match the native WINDOWPOS layout for PtrToStructure.
    /// </summary>
    private struct WINDOWPOS
    {
        public IntPtr hwnd;
        public IntPtr hwndInsertAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public uint flags;
    }

    // Only the rendered content is hit-testable; clicks anywhere else fall through to the windows beneath.
    private bool IsOverHitTestableContent(IntPtr lParam)
    {
        // WM_NCHITTEST carries the cursor in screen coordinates, sign-extended, low word x and high word y.
        long packed = lParam.ToInt64();
        var screen = new Point((short)packed, (short)(packed >> 16));
        return InputHitTest(PointFromScreen(screen)) != null;
    }

    private void KeepKeyboardFocusOutOfThisWindow(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Nothing in here is meant to be interactive, so refuse focus that would rest inside this window.
        if (e.NewFocus is Visual focused && IsAncestorOf(focused))
            e.Handled = true;
    }
}
