using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utils
{
    /// <summary>
    /// Native window focus calls, used to hand focus between the host and plug-in windows. Where user32 is not
    /// there (Mono on Linux), the window's own form is activated or focused instead.
    /// </summary>
    public	class Win32
    {
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        static extern IntPtr NativeSetFocus(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        static extern IntPtr NativeSetActiveWindow(IntPtr hWnd);

        public static IntPtr SetFocus(IntPtr hWnd)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return NativeSetFocus(hWnd);
            Control control = Control.FromHandle(hWnd);
            if (control != null && control.Visible) control.Focus();
            return IntPtr.Zero;
        }

        public static IntPtr SetActiveWindow(IntPtr hWnd)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return NativeSetActiveWindow(hWnd);
            Form form = Control.FromHandle(hWnd) as Form;
            if (form != null && form.Visible) form.Activate();
            return IntPtr.Zero;
        }
    }
}
