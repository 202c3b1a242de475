using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace pk10UI.Controls
{
    /// <summary>
    /// Signature for tab-close notifications, passed a single treename string.
    /// </summary>
    public delegate void UTabItamCloseHandler(string treename);
}
