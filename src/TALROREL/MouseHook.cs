namespace TALROREL
{
    using System;
    using System.Runtime.InteropServices;

    // A low-level mouse hook (WH_MOUSE_LL): MouseAction is raised on a left button down anywhere.
    public static class MouseHook
    {
        public static event EventHandler MouseAction;
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x0201;
        private delegate IntPtr LowLevelMouseProc(int nCode, IntPtr wParam, IntPtr lParam);
        private static readonly LowLevelMouseProc proc = HookCallback;
        private static IntPtr hookId = IntPtr.Zero;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, LowLevelMouseProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        public static void Start()
        {
            if (hookId == IntPtr.Zero)
            {
                hookId = SetWindowsHookEx(WH_MOUSE_LL, proc, Marshal.GetHINSTANCE(typeof(MouseHook).Module), 0);
            }
        }

        public static void Stop()
        {
            if (hookId != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hookId);
                hookId = IntPtr.Zero;
            }
        }

        private static IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && wParam == (IntPtr)WM_LBUTTONDOWN)
            {
                MouseAction?.Invoke(null, EventArgs.Empty);
            }
            return CallNextHookEx(hookId, nCode, wParam, lParam);
        }
    }
}
