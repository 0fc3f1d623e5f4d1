using System;
using System.Runtime.InteropServices;

namespace Picture2avi
{
    /// <summary>
    /// The window message a second start posts to every top-level window, so that the running
    /// program comes to the front (frmTClip.WndProc).
    /// </summary>
    internal class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32.dll")]
        public static extern int RegisterWindowMessage(string message);
    }
}
