using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;

// In PK10.Main (not .Util) so that Windows/Updata.xaml.cs, which has no using of PK10.Main.Util, sees it.
namespace PK10.Main
{
    /// <summary>
    /// HTTP of the vendor API and the two draw feeds; any failure answers net_state.
    /// </summary>
    public class HttpRequestUtil
    {
        /// <summary>
        /// The reply when there is no network or the host fails.
        /// </summary>
        public static string net_state = "net_error";
        /// <summary>
        /// The draw feeds (enty/Cp110, enty/Cp13322), from appSettings of App.config.
        /// </summary>
        public static string url_110cp = ConfigurationManager.AppSettings["url_110cp"];
        public static string url_kj13322 = ConfigurationManager.AppSettings["url_kj13322"];
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public static async Task<string> posturl(string url, List<KeyValuePair<string, string>> paramList)
        {
            try
            {
                using (HttpResponseMessage resp = await client.PostAsync(url, new FormUrlEncodedContent(paramList)))
                {
                    if (!resp.IsSuccessStatusCode) return net_state;
                    return await resp.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                return net_state;
            }
        }

        public static async Task<string> geturl(string url)
        {
            try
            {
                using (HttpResponseMessage resp = await client.GetAsync(url))
                {
                    if (!resp.IsSuccessStatusCode) return net_state;
                    return await resp.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                return net_state;
            }
        }

        public static Task<string> geturl_110cp()
        {
            return geturl(url_110cp);
        }

        public static Task<string> geturl_kj13322()
        {
            return geturl(url_kj13322);
        }
    }
}
