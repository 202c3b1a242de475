using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PK10
{
    /// <summary>
    /// Pastes a text or a picture into chat windows found by their title: clipboard, a click into the
    /// input box if asked, Ctrl+V, Enter (user32). Each call sends on an STA thread of its own (the
    /// clipboard needs one), so the window stays responsive; calls run one after another.
    /// </summary>
    public static class SendMsgHelper
    {
        #region API
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        [DllImport("kernel32.dll")]
        static extern uint GetCurrentThreadId();
        [DllImport("user32.dll")]
        static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        static extern bool SetCursorPos(int x, int y);
        [DllImport("user32.dll")]
        static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo);
        [StructLayout(LayoutKind.Sequential)]
        struct RECT { public int Left, Top, Right, Bottom; }
        const int SW_RESTORE = 9;
        const uint KEYEVENTF_KEYUP = 2, MOUSEEVENTF_LEFTDOWN = 2, MOUSEEVENTF_LEFTUP = 4;
        const byte VK_CONTROL = 0x11, VK_RETURN = 0x0D, VK_V = 0x56;
        #endregion

        private static readonly object sending = new object();

        /// <summary>
        /// Sends text, or picture when one is given, to every open window titled as in titles; pause is
        /// the wait in ms between two windows, and with click set the input box is first clicked at
        /// (x, y) from the window's top left. Windows not open are skipped.
        /// </summary>
        public static void Send(List<string> titles, string text, Image picture, int pause, bool click, int x, int y)
        {
            Thread thread = new Thread(() =>
            {
                lock (sending)
                {
                    bool first = true;
                    foreach (string title in titles)
                    {
                        IntPtr h = FindWindow(null, title);
                        if (h == IntPtr.Zero) continue;
                        if (!first) Thread.Sleep(pause);
                        first = false;
                        try
                        {
                            if (picture != null) Clipboard.SetImage(picture); else Clipboard.SetText(text);
                        }
                        catch (ExternalException) { continue; }
                        if (IsIconic(h)) ShowWindow(h, SW_RESTORE);
                        Activate(h);
                        Thread.Sleep(200);
                        RECT r;
                        if (click && GetWindowRect(h, out r))
                        {
                            SetCursorPos(r.Left + x, r.Top + y);
                            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
                            Thread.Sleep(100);
                        }
                        Keys(VK_CONTROL, VK_V);
                        Thread.Sleep(200);
                        Keys(VK_RETURN);
                        Thread.Sleep(100);
                    }
                    if (picture != null) picture.Dispose();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>The text drawn in colour on white.</summary>
        public static Bitmap Picture(string text, Color color)
        {
            using (Font font = new Font("Microsoft YaHei", 11))
            {
                SizeF size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe)) size = g.MeasureString(text, font);
                Bitmap bmp = new Bitmap((int)size.Width + 20, (int)size.Height + 20);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Brush brush = new SolidBrush(color))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    g.DrawString(text, font, brush, 10, 10);
                }
                return bmp;
            }
        }

        /// <summary>SetForegroundWindow from a program in the background works once attached to the input of the window in front.</summary>
        static void Activate(IntPtr h)
        {
            uint me = GetCurrentThreadId();
            uint front = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            bool attached = front != me && AttachThreadInput(me, front, true);
            SetForegroundWindow(h);
            if (attached) AttachThreadInput(me, front, false);
        }

        /// <summary>Presses the keys in order and releases them in reverse (Ctrl+V).</summary>
        static void Keys(params byte[] vks)
        {
            foreach (byte vk in vks) keybd_event(vk, 0, 0, UIntPtr.Zero);
            for (int i = vks.Length - 1; i >= 0; i--) keybd_event(vks[i], 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
