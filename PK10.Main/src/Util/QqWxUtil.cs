using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using PK10.Main.conf;

namespace PK10.Main.Util
{
    /// <summary>
    /// Names (window titles) of the open chat windows of QQ, WeChat and IS, found with user32.
    /// </summary>
    public class QqWxUtil
    {
        #region API
        delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);
        #endregion

        /// <summary>Class of QQ's chat windows (its main panel, titled "QQ", and menus share it).</summary>
        const string QqClass = "TXGuiFoundation";
        /// <summary>Class of WeChat's separate chat windows.</summary>
        const string WxClass = "ChatWnd";

        /// <summary>IS draws its windows with Qt (Qt5QWindowIcon and the like, QWidget in Qt4).</summary>
        static bool IsIsClass(string cls)
        {
            return cls == "QWidget" || (cls.StartsWith("Qt") && cls.Contains("QWindow"));
        }

        /// <summary>
        /// Visible top-level windows with a title whose class passes the test, in z-order.
        /// </summary>
        static List<KeyValuePair<IntPtr, string>> windows(Func<string, bool> classOk)
        {
            List<KeyValuePair<IntPtr, string>> list = new List<KeyValuePair<IntPtr, string>>();
            StringBuilder sb = new StringBuilder(256);
            EnumWindows((h, l) =>
            {
                if (!IsWindowVisible(h)) return true;
                sb.Clear();
                GetClassName(h, sb, sb.Capacity);
                if (!classOk(sb.ToString())) return true;
                sb.Clear();
                GetWindowText(h, sb, sb.Capacity);
                if (sb.Length > 0) list.Add(new KeyValuePair<IntPtr, string>(h, sb.ToString()));
                return true;
            }, IntPtr.Zero);
            return list;
        }

        /// <summary>
        /// Window classes of a kind: "1" QQ, "2" WeChat, "3" IS.
        /// </summary>
        static Func<string, bool> classOf(string kind)
        {
            if (kind == "1") return c => c == QqClass;
            if (kind == "2") return c => c == WxClass;
            return IsIsClass;
        }

        /// <summary>
        /// The chat window of that kind with that title; IntPtr.Zero if none is open.
        /// </summary>
        public static IntPtr find(string kind, string name)
        {
            foreach (var w in windows(classOf(kind)))
            {
                if (w.Value == name) return w.Key;
            }
            return IntPtr.Zero;
        }

        static List<string> names(string kind, ICollection<string> skip)
        {
            List<string> list = new List<string>();
            foreach (var w in windows(classOf(kind)))
            {
                if (!skip.Contains(w.Value) && !list.Contains(w.Value)) list.Add(w.Value);
            }
            return list;
        }

        public List<string> getlist()
        {
            return names("1", new[] { "QQ", "TXMenuWindow" });
        }

        public List<string> getlistWx()
        {
            return names("2", new string[0]);
        }

        /// <summary>
        /// IS's Qt windows less the tool windows named in Conf.IsDellist.
        /// </summary>
        public List<string> getISlist()
        {
            return names("3", Conf.IsDellist);
        }
    }
}
