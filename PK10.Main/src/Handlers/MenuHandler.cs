/*
 * The page's own context menu stays closed: Dd_Test opens its own menu on a right click.
 */
using CefSharp;

namespace PK10.Main.Handlers
{
    public class MenuHandler : IContextMenuHandler
    {
        public bool OnBeforeContextMenu(IWebBrowser browserControl)
        {
            return true;
        }
    }
}
