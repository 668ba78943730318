using System;
using System.Runtime.InteropServices;

namespace PrideZa.BimLinkHub.FeaLinkSupport
{
    /// <summary>
    /// Shows a modal message box that appears on top of other windows when it has no owner.
    /// </summary>
    internal static class MessageDialog
    {
        private const uint MB_OK = 0x00000000;
        private const uint MB_ICONERROR = 0x00000010;
        private const uint MB_ICONWARNING = 0x00000030;
        private const uint MB_ICONINFORMATION = 0x00000040;

        // Always on top / front flags
        private const uint MB_SETFOREGROUND = 0x00010000;
        private const uint MB_TOPMOST = 0x00040000;

        [DllImport("user32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int User32MessageBox(IntPtr hWnd, string text, string caption, uint type);

        // Off Windows there is no user32 to show the box: the message is not shown (it is logged by the caller).
        private static int MessageBox(IntPtr hWnd, string text, string caption, uint type) =>
            OperatingSystem.IsWindows() ? User32MessageBox(hWnd, text, caption, type) : 0;

        /// <summary>
        /// Warnings and errors have no owner, so they always get the topmost and foreground flags
        /// to stay visible over other windows.
        /// </summary>
        public static void ShowWarning(string message, string caption) =>
            MessageBox(IntPtr.Zero, message, caption, MB_OK | MB_ICONWARNING | MB_TOPMOST | MB_SETFOREGROUND);

        public static void ShowError(string message, string caption) =>
            MessageBox(IntPtr.Zero, message, caption, MB_OK | MB_ICONERROR | MB_TOPMOST | MB_SETFOREGROUND);

        /// <summary>
        /// The topmost and foreground flags are added only when no owner window is given. With an
        /// owner, the box is modal to that window.
        /// </summary>
        public static void ShowInformation(string message, string caption, IntPtr owner) =>
            MessageBox(owner, message, caption, MB_OK | MB_ICONINFORMATION | (owner == IntPtr.Zero ? MB_TOPMOST | MB_SETFOREGROUND : 0));
    }
}
