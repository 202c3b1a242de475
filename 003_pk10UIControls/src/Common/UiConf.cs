using System.Collections.Generic;
using System.Windows;

namespace pk10UI
{
    /// <summary>
    /// Shared state of the control library: every Pkwindow that is open. In the root namespace
    /// pk10UI, which the main window imports.
    /// </summary>
    public static class UiConf
    {
        public static List<Window> allopen_listwin = new List<Window>();
    }
}

// Pkwindow.cs imports pk10UI.Common; the namespace stays declared for it.
namespace pk10UI.Common
{
}
