using System.Collections.Generic;
using System.Windows;

namespace pk10UI.Common
{
    /// <summary>
    /// Shared state of the control library: every Pkwindow that is open.
    /// </summary>
    public static class UiConf
    {
        public static List<Window> allopen_listwin = new List<Window>();
    }
}
