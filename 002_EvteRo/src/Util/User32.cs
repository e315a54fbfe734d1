using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRo.Util
{
    /// <summary>
    /// The Windows hot key calls. Where user32.dll does not exist (Mono) they throw
    /// DllNotFoundException, which the callers catch.
    /// </summary>
    internal static class User32
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
