namespace TALROREL
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    // A system-wide hot key: user32 sends WM_HOTKEY to a hidden message window, which raises HotKeyPressed.
    public static class HotKeyManager
    {
        public static event EventHandler<HotKeyEventArgs> HotKeyPressed;
        private static MessageWindow wnd;
        private static int lastId;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        // The id of the hot key, or 0 when user32 refuses it (another window holds the same keys).
        public static int RegisterHotKey(Keys key, KeyModifiers modifiers)
        {
            // Made on the first call; WM_HOTKEY reaches it only while the thread that made it
            // pumps messages.
            if (wnd == null)
            {
                wnd = new MessageWindow();
            }
            // Ids start at 1, so 0 can mean failure; a refused hot key still uses up its id.
            int id = Interlocked.Increment(ref lastId);
            return RegisterHotKey(wnd.Handle, id, (uint)modifiers, (uint)key) ? id : 0;
        }

        private class MessageWindow : NativeWindow
        {
            private const int WM_HOTKEY = 0x312;

            public MessageWindow()
            {
                CreateHandle(new CreateParams { Caption = "HotKeyManager" });
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_HOTKEY)
                {
                    HotKeyPressed?.Invoke(null, new HotKeyEventArgs(m.LParam));
                }
                base.WndProc(ref m);
            }
        }
    }

    public class HotKeyEventArgs : EventArgs
    {
        public readonly Keys Key;
        public readonly KeyModifiers Modifiers;

        public HotKeyEventArgs(IntPtr hotKeyParam)
        {
            long param = hotKeyParam.ToInt64();
            // WM_HOTKEY's lParam holds the key in the high word and the modifiers in the low word:
            // 0x001B0004 gives key 0x1B and modifiers 4.
            Key = (Keys)((param >> 16) & 0xFFFF);
            Modifiers = (KeyModifiers)(param & 0xFFFF);
        }
    }
}
