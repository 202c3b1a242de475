// Stand-in hosts of PK10.Main on this machine: the vendor API (a licence server that always refuses) and the two draw feeds.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

int apiPort = args.Length > 0 ? int.Parse(args[0]) : 8801;
int feedPort = args.Length > 1 ? int.Parse(args[1]) : 8802;
const string Key = "20170308"; // Conf.PK10PS
const string Version = "2.0.2.2", Versioncode = "2"; // Conf.Version, Conf.Versioncode

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.UseUrls($"http://127.0.0.1:{apiPort}", $"http://127.0.0.1:{feedPort}");
var app = builder.Build();
var draws = new Draws();

// Vendor API: field data = DES(JSON) with Conf.PK10PS, reply DES(JSON).
string Des(string text) { using var d = DES.Create(); d.Key = Encoding.UTF8.GetBytes(Key); return Convert.ToBase64String(d.EncryptCbc(Encoding.UTF8.GetBytes(text), d.Key)); }
string UnDes(string b64) { using var d = DES.Create(); d.Key = Encoding.UTF8.GetBytes(Key); return Encoding.UTF8.GetString(d.DecryptCbc(Convert.FromBase64String(b64), d.Key)); }
string Refuse(string msg) => Des(JsonSerializer.Serialize(new { state = 1, msg }));
async Task<string> Api(HttpContext ctx, Func<JsonElement, string> answer)
{
    if (ctx.Connection.LocalPort != apiPort) return null;
    try { var form = await ctx.Request.ReadFormAsync(); return answer(JsonDocument.Parse(UnDes(form["data"])).RootElement); }
    catch (Exception) { return Refuse("请求数据无法解析"); }
}
string Field(JsonElement e, string name) => e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";

app.MapPost("/api/login.php", ctx => Reply(ctx, Api(ctx, p => Refuse("账号 " + Field(p, "id") + " 未获授权，无法登录"))));
app.MapPost("/api/updata.php", ctx => Reply(ctx, Api(ctx, p => Refuse("登录已失效，请重新登录"))));
app.MapPost("/api/updatepsw.php", ctx => Reply(ctx, Api(ctx, p => Refuse("账号 " + Field(p, "id") + " 不存在，密码未修改"))));
app.MapPost("/api/yunset.php", ctx => Reply(ctx, Api(ctx, p => Refuse("登录已失效，云端计划不可用"))));
app.MapGet("/api/version.php", ctx => Reply(ctx, Task.FromResult(ctx.Connection.LocalPort != apiPort ? null :
    JsonSerializer.Serialize(new { version = Version, versioncode = Versioncode, url = "", froceupdate = "0", msg = "当前版本" + Version + "已是最新版本" }))));

// Draw feeds: the newest draw in the forms of enty/Cp110 (with its cplist rows) and enty/Cp13322.
app.MapGet("/110cp", ctx => Reply(ctx, Task.FromResult(ctx.Connection.LocalPort != feedPort ? null : draws.Cp110())));
app.MapGet("/kj13322", ctx => Reply(ctx, Task.FromResult(ctx.Connection.LocalPort != feedPort ? null : draws.Cp13322())));

static async Task Reply(HttpContext ctx, Task<string> body)
{
    string text = await body;
    if (text == null) { ctx.Response.StatusCode = 404; return; }
    ctx.Response.ContentType = "text/plain; charset=utf-8";
    await ctx.Response.WriteAsync(text);
}

_ = Task.Run(async () => { while (true) { draws.Tick(); await Task.Delay(1000); } });
Console.WriteLine($"API http://127.0.0.1:{apiPort}/api/ (refuses login), feeds http://127.0.0.1:{feedPort}/110cp and /kj13322, a draw on each five-minute mark from 09:05 to 23:55");
app.Run();

/// <summary>
/// One draw per period on the clock's five-minute marks in the daytime, 09:05 to 23:55 (179 a day, as
/// PK10.Main reads at most 358 draws since yesterday): period q (from 1) is draw (q - 1) % 179 of day
/// (q - 1) / 179 after Epoch; its numbers are a fresh shuffle of 1..10.
/// </summary>
class Draws
{
    const int PerDay = 179;
    static readonly DateTime Epoch = new DateTime(2020, 1, 1);
    static readonly TimeSpan First = new TimeSpan(9, 5, 0), Step = TimeSpan.FromMinutes(5);
    static DateTime Time(long q) => Epoch.AddDays((q - 1) / PerDay) + First + Step * ((q - 1) % PerDay);

    /// <summary>The newest period drawn by now: yesterday's last before 09:05, today's last after 23:55.</summary>
    static long Latest(DateTime now)
    {
        long day = (now - Epoch).Days, k = (long)Math.Floor((now.TimeOfDay - First) / Step);
        if (k < 0) { day--; k = PerDay - 1; }
        return day * PerDay + Math.Min(k, PerDay - 1) + 1;
    }
    readonly List<(long Qh, string Hm, DateTime Time)> list = new();

    public (long Qh, string Hm, DateTime Time) Tick()
    {
        lock (list)
        {
            long n = Latest(DateTime.Now);
            if (list.Count == 0 || list[0].Qh < n)
            {
                for (long q = list.Count == 0 ? n - 19 : list[0].Qh + 1; q <= n; q++)
                {
                    int[] hm = Enumerable.Range(1, 10).ToArray();
                    Random.Shared.Shuffle(hm);
                    list.Insert(0, (q, string.Join(",", hm), Time(q)));
                }
                if (list.Count > 20) list.RemoveRange(20, list.Count - 20);
                Console.WriteLine($"{list[0].Time:yyyy-MM-dd HH:mm:ss} 第{list[0].Qh}期 {list[0].Hm}");
            }
            return list[0];
        }
    }

    static string T(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss");

    public string Cp110()
    {
        var d = Tick();
        List<object> rows;
        lock (list) rows = list.Select(r => (object)new { c_t = r.Qh.ToString(), c_r = r.Hm, c_d = T(r.Time) }).ToList();
        return JsonSerializer.Serialize(new
        {
            c = "bjpk10", c_t = d.Qh.ToString(), c_d = T(d.Time), l_c = "bjpk10", l_t = d.Qh.ToString(), l_r = d.Hm, l_d = T(d.Time),
            m = "", n_t = T(Time(d.Qh + 1)), list = rows
        });
    }

    public string Cp13322()
    {
        var d = Tick();
        return JsonSerializer.Serialize(new { preissue = d.Qh.ToString(), predrawcode = d.Hm, predrawtime = T(d.Time) });
    }
}
