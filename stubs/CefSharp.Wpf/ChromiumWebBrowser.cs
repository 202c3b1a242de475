// Stand-in for the CefSharp.Wpf library: ChromiumWebBrowser shows pages in the system's web browser control.
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;

namespace CefSharp
{
    public interface IWebBrowser { }

    public interface IBrowser { IFrame MainFrame { get; } }

    public interface IFrame { void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1); }

    /// <summary>Asked before the page's own context menu opens; true keeps it closed.</summary>
    public interface IContextMenuHandler { bool OnBeforeContextMenu(IWebBrowser browserControl); }

    /// <summary>Asked before the page opens a new window; true keeps it from opening.</summary>
    public interface ILifeSpanHandler { bool OnBeforePopup(IWebBrowser browserControl, string targetUrl); }
}

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser, IBrowser, IFrame
    {
        readonly System.Windows.Forms.WebBrowser web = new System.Windows.Forms.WebBrowser { ScriptErrorsSuppressed = true };
        string jsName;

        public ChromiumWebBrowser()
        {
            Content = new WindowsFormsHost { Child = web };
            web.NewWindow += (s, e) => e.Cancel = LifeSpanHandler?.OnBeforePopup(this, web.StatusText) == true;
            web.DocumentCompleted += (s, e) =>
            {
                if (e.Url != web.Url) return;
                if (jsName != null) ExecuteJavaScriptAsync("window['" + jsName + "'] = window.external;");
                web.Document.ContextMenuShowing += (a, b) => b.ReturnValue = MenuHandler?.OnBeforeContextMenu(this) != true;
                // The page is a separate window, so its right clicks are handed on as the control's own.
                web.Document.MouseDown += (a, b) =>
                {
                    if (b.MouseButtonsPressed == System.Windows.Forms.MouseButtons.Right)
                        RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount, MouseButton.Right) { RoutedEvent = PreviewMouseRightButtonDownEvent });
                };
            };
        }

        public string Address
        {
            set { if (File.Exists(value)) web.Navigate(new Uri(Path.GetFullPath(value))); else web.Navigate(value); }
        }

        public IContextMenuHandler MenuHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }

        /// <summary>Makes the object (a public, COM-visible class) reachable from the page's script as window[name].</summary>
        public void RegisterAsyncJsObject(string name, object objectToBind)
        {
            jsName = name;
            web.ObjectForScripting = objectToBind;
        }

        public IBrowser GetBrowser() => this;
        IFrame IBrowser.MainFrame => this;

        public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1)
        {
            web.Document?.InvokeScript("eval", new object[] { code });
        }
    }
}
