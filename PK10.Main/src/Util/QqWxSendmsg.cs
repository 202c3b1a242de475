using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PK10.Main.conf;

namespace PK10.Main.Util
{
    /// <summary>
    /// Sends a text or a picture to named chat windows: clipboard, Ctrl+V, then Enter or Ctrl+Enter (user32).
    /// Callers run it on an STA thread (the clipboard needs one).
    /// </summary>
    public class QqWxSendmsg
    {
        #region API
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
        static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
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
        const int SW_RESTORE = 9, SW_MINIMIZE = 6;
        const uint WM_CLOSE = 0x0010, KEYEVENTF_KEYUP = 2, MOUSEEVENTF_LEFTDOWN = 2, MOUSEEVENTF_LEFTUP = 4;
        const byte VK_CONTROL = 0x11, VK_RETURN = 0x0D, VK_V = 0x56;
        #endregion

        /// <summary>
        /// QQ (type "1") or WeChat ("2"). action: "0" minimise the window after sending, "1" keep it,
        /// "2" close it; interval: ms between windows. The key (Enter, or Ctrl+Enter when the page's
        /// send-mode index QQ_send_fs / WX_send_fs is 1) and the click into the input box
        /// (Conf.APP_QQ_Clickx/y, APP_WX_Clickx/y from the login reply) are those of the program.
        /// </summary>
        public static void sendmsg(string type, List<string> names, string text, string imgPath, string action, int interval)
        {
            string fs = type == "2" ? IniFiles.instance.IniReadvalue("WX_Send", "WX_send_fs") : IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_fs");
            string x = type == "2" ? Conf.APP_WX_Clickx : Conf.APP_QQ_Clickx;
            string y = type == "2" ? Conf.APP_WX_Clicky : Conf.APP_QQ_Clicky;
            send(type == "2" ? "2" : "1", names, text, imgPath, action, interval, fs == "1", x, y);
        }

        /// <summary>
        /// IS windows; as sendmsg, with sendType the IS page's send mode (0 Enter, 1 Ctrl+Enter).
        /// type is the caller ("1" the IS page, "2" the send after a draw) and sends alike.
        /// </summary>
        public static void sendmsg_is(string type, List<string> names, string text, string imgPath, string action, int interval, int sendType)
        {
            send("3", names, text, imgPath, action, interval, sendType == 1, "", "");
        }

        static void send(string kind, List<string> names, string text, string imgPath, string action, int interval, bool ctrlEnter, string clickx, string clicky)
        {
            bool first = true;
            foreach (string name in names)
            {
                if (string.IsNullOrEmpty(name)) continue;
                IntPtr h = QqWxUtil.find(kind, name);
                if (h == IntPtr.Zero) continue;
                if (!first) Thread.Sleep(Math.Max(interval, 0));
                first = false;
                if (!toClipboard(text, imgPath)) return;
                if (IsIconic(h)) ShowWindow(h, SW_RESTORE);
                activate(h);
                Thread.Sleep(150);
                int cx, cy;
                RECT r;
                if (int.TryParse(clickx, out cx) && int.TryParse(clicky, out cy) && GetWindowRect(h, out r))
                {
                    SetCursorPos(r.Left + cx, r.Top + cy);
                    mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
                    Thread.Sleep(50);
                }
                keys(VK_CONTROL, VK_V);
                Thread.Sleep(150);
                if (ctrlEnter) keys(VK_CONTROL, VK_RETURN); else keys(VK_RETURN);
                Thread.Sleep(100);
                if (action == "0") ShowWindow(h, SW_MINIMIZE);
                else if (action == "2") PostMessage(h, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        static bool toClipboard(string text, string imgPath)
        {
            try
            {
                if (!string.IsNullOrEmpty(imgPath))
                {
                    using (Image img = Image.FromFile(imgPath)) Clipboard.SetImage(img);
                }
                else if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
                else return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// SetForegroundWindow from a background program works once attached to the input of the window in front.
        /// </summary>
        static void activate(IntPtr h)
        {
            uint me = GetCurrentThreadId();
            uint front = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            bool attached = front != me && AttachThreadInput(me, front, true);
            SetForegroundWindow(h);
            if (attached) AttachThreadInput(me, front, false);
        }

        /// <summary>
        /// Presses the keys in order and releases them in reverse (e.g. Ctrl+V).
        /// </summary>
        static void keys(params byte[] vks)
        {
            foreach (byte vk in vks) keybd_event(vk, 0, 0, UIntPtr.Zero);
            for (int i = vks.Length - 1; i >= 0; i--) keybd_event(vks[i], 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
