using System;
using System.Runtime.InteropServices;

namespace Utils
{
    /// <summary>
    /// Native window focus calls, used to hand focus between the host and plug-in windows.
    /// </summary>
    public	class Win32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);
    }
}
