/*
 * A link that would open a new browser window opens in the system's browser instead.
 */
using CefSharp;
using PK10.Main.conf;

namespace PK10.Main.Handlers
{
    public class LifespanHandler : ILifeSpanHandler
    {
        public bool OnBeforePopup(IWebBrowser browserControl, string targetUrl)
        {
            if (!string.IsNullOrEmpty(targetUrl))
            {
                Conf.openother_link(targetUrl);
            }
            return true;
        }
    }
}
