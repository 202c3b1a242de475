using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using PK10.Main;
using PK10.Main.enty;
using PK10.Main.Util;
using Xunit;

namespace PK10.Tests
{
    /// <summary>
    /// PK10.Main's host requests (HttpRequestUtil, EncryptUtils, JsonHelper) against a listener on 127.0.0.1.
    /// </summary>
    public class HostsTests
    {
        static readonly string Key = PK10.Main.conf.Conf.PK10PS;

        static HttpListener Serve(Func<string, string, (int, string)> answer, out string baseUrl)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    (int status, string text) = answer(ctx.Request.Url.AbsolutePath, body);
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    ctx.Response.StatusCode = status;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            return listener;
        }

        static byte[] Des(byte[] data, bool encrypt)
        {
            byte[] k = Encoding.UTF8.GetBytes(Key);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform t = encrypt ? des.CreateEncryptor(k, k) : des.CreateDecryptor(k, k))
                return t.TransformFinalBlock(data, 0, data.Length);
        }

        [Fact]
        public async Task Both_draw_feeds_are_fetched_and_parsed()
        {
            HttpListener l = Serve((path, body) => path == "/110cp"
                ? (200, "{\"c\":\"bjpk10\",\"c_t\":\"733001\",\"c_d\":\"2026-01-02 10:00:00\",\"l_t\":\"733001\",\"l_r\":\"3,7,1,10,5,2,9,4,8,6\",\"l_d\":\"2026-01-02 10:00:00\",\"n_t\":\"2026-01-02 10:05:00\",\"list\":[{\"c_t\":\"733001\",\"c_r\":\"3,7,1,10,5,2,9,4,8,6\",\"c_d\":\"2026-01-02 10:00:00\"}]}")
                : (200, "{\"preissue\":\"733002\",\"predrawcode\":\"10,9,8,7,6,5,4,3,2,1\",\"predrawtime\":\"2026-01-02 10:05:00\"}"), out string url);
            try
            {
                HttpRequestUtil.url_110cp = url + "/110cp";
                HttpRequestUtil.url_kj13322 = url + "/kj13322";
                Cp110 a = JsonHelper.parse<Cp110>(await HttpRequestUtil.geturl_110cp());
                Assert.Equal(new[] { "733001", "3,7,1,10,5,2,9,4,8,6", "2026-01-02 10:00:00" }, new[] { a.C_t, a.L_r, a.L_d });
                Assert.Equal("3,7,1,10,5,2,9,4,8,6", Assert.Single(a.List).C_r);
                Cp13322 b = JsonHelper.parse<Cp13322>(await HttpRequestUtil.geturl_kj13322());
                Assert.Equal(new[] { "733002", "10,9,8,7,6,5,4,3,2,1", "2026-01-02 10:05:00" }, new[] { b.Preissue, b.Predrawcode, b.Predrawtime });
            }
            finally { l.Stop(); }
        }

        [Fact]
        public async Task Login_request_is_DES_JSON_and_the_refusal_is_read_as_State_and_Msg()
        {
            string sent = null;
            HttpListener l = Serve((path, body) =>
            {
                sent = Encoding.UTF8.GetString(Des(Convert.FromBase64String(WebUtility.UrlDecode(body.Substring("data=".Length))), false));
                return (200, Convert.ToBase64String(Des(Encoding.UTF8.GetBytes("{\"state\":2,\"msg\":\"账号已过期\"}"), true)));
            }, out string url);
            try
            {
                // as login.xaml.cs pk10_login does
                PostData posts = new PostData { Id = "user1", Psw = "p+w/=", Versioncode = "2" };
                var paramList = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("data", EncryptUtils.EncryptDES(JsonHelper.stringify(posts), Key)) };
                string data = await HttpRequestUtil.posturl(url + "/api/login.php", paramList);
                Assert.NotEqual(HttpRequestUtil.net_state, data);
                Login_Enty login = JsonHelper.parse<Login_Enty>(EncryptUtils.DecryptDES(data, Key));
                Assert.Contains("\"id\":\"user1\"", sent);
                Assert.Contains("\"psw\":\"p+w\\/=\"", sent);
                Assert.Contains("\"versioncode\":\"2\"", sent);
                Assert.Equal(2, login.State);
                Assert.Equal("账号已过期", login.Msg);
            }
            finally { l.Stop(); }
        }

        [Fact]
        public async Task No_connection_or_a_failing_host_gives_net_state_and_bad_replies_parse_to_null()
        {
            HttpListener l = Serve((path, body) => (500, "error"), out string url);
            l.Stop();
            var p = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("data", "x") };
            Assert.Equal(HttpRequestUtil.net_state, await HttpRequestUtil.posturl(url + "/api/login.php", p));
            Assert.Equal(HttpRequestUtil.net_state, await HttpRequestUtil.geturl(url + "/api/version.php"));
            l = Serve((path, body) => (500, "error"), out url);
            try { Assert.Equal(HttpRequestUtil.net_state, await HttpRequestUtil.posturl(url + "/api/updata.php", p)); }
            finally { l.Stop(); }
            Assert.Equal("", EncryptUtils.DecryptDES("<html>", Key));
            Assert.Null(JsonHelper.parse<BackCheck>(""));
        }
    }
}
