/*
 * Holds the tool's shared settings as public static fields. These are file paths built from the
 * working directory, service endpoints built from one base address, and login strings filled in at
 * runtime. It also holds fixed option tables for combo boxes and play-category trees. Static
 * initializers run in textual order when the class is first used, so the paths use the working
 * directory of that moment, and the derived endpoints and AppTitle are computed once: later
 * changes to APPbaseUrl or Version do not update them. The period-list builders copy main_com3 and
 * append custom periods read from the settings file. Get_z2 and Get_z3 read cached lists and ask
 * TjfxUtil to build them when absent, and Gl_cf uses checkisf to pad numbers and drop those with
 * repeated digits.
 */
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Linq;
namespace PK10.Main.conf
{
    /// <summary>
    /// 配置文件类
    /// 
    /// </summary>
    public class Conf
    {


        /// <summary>
        /// 判断开奖号码是否合法
        /// 以逗号分隔 且共10个
        /// </summary>
        /// <param name="zjh"></param>
        /// <returns></returns>
        public static bool IS_Right_zjh(string zjh)
        {
            // The whole check sits in a try, so any exception becomes false and callers always get
            // a bool back.
            try
            {
                // Empty input is rejected before splitting. The null check comes second, which
                // works because comparing a null string with "" is simply false and does not
                // throw.
                if (zjh == "") return false;
                // Without this guard, Split below would throw on null; the catch would then still
                // return false, but only by way of an exception.
                if (zjh == null) return false;
                // Only the number of comma-separated parts is checked, not whether each part is a
                // number, in range, or unique. For example "01,02,03,04,05,06,07,08,09,10" gives
                // 10 parts and passes. A trailing comma makes 11 parts and fails.
                // "1,,3,4,5,6,7,8,9,10" still passes because the empty part is counted.
                string[] zjhs = zjh.Split(',');
                // Exactly ten parts are required; nine or eleven both fail.
                if (zjhs.Length != 10) return false;
                // Reaching here means the string is non-empty and split into exactly ten pieces.
                return true;

            }
            catch (Exception)
            {
                // Reached only on an unexpected exception, which is treated the same as an invalid
                // draw.
                return false;
            }

        }

        /// <summary>
        /// 计算时间差
        /// </summary>
        /// <param name="DateTime1"></param>
        /// <param name="DateTime2"></param>
        /// <returns></returns>
        public static string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            // Starts as null, so if the try block fails the caller receives null instead of a
            // formatted string.
            string dateDiff = null;
            try
            {
                // Converting both tick counts to TimeSpan and calling Duration gives the absolute
                // gap. The argument order therefore does not matter: passing the later time first
                // or second yields the same text.
                TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
                TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
                TimeSpan ts = ts1.Subtract(ts2).Duration();
                // Hours, Minutes, Seconds and Milliseconds are the components of the span, not
                // totals. Whole days are not part of the output, so a gap of 1 day 2 hours shows
                // "02" for the hours.
                string h = ts.Hours.ToString();
                string m = ts.Minutes.ToString();
                string s = ts.Seconds.ToString();
                string ms = ts.Milliseconds.ToString();
                // Hours, minutes and seconds are padded to two digits by hand. Milliseconds are
                // left unpadded, so that field can be one to three digits long.
                if (ts.Hours < 10)
                {
                    h = "0" + ts.Hours.ToString();
                }
                if (ts.Minutes < 10)
                {
                    m = "0" + ts.Minutes.ToString();
                }
                if (ts.Seconds < 10)
                {
                    s = "0" + ts.Seconds.ToString();
                }
                

                // Builds "hh:mm:ss:ms". Example: a gap of 1 h 2 min 3 s 45 ms gives "01:02:03:45",
                // while a gap of 3 s 7 ms gives "00:00:03:7".
                dateDiff = h + ":"
                + m + ":"
                + s + ":"
                + (ms)
                ;

            }
            catch
            {

            }
            // Null only when the try block threw; otherwise always the formatted text.
            return dateDiff;
        }

        /// <summary>
        /// 是否调试模式
        /// </summary>
        public static bool Is_DeBug = false;
        /// <summary>
        /// 当前软件版本
        /// </summary>
        public static string Version = "2.0.2.2";
        /// <summary>
        /// 版本号
        /// </summary>
        public static string Versioncode = "2";
        /// <summary>
        /// 标题文本
        /// </summary>
        public static string AppTitle = "星河北京赛车全能王 专业版" + Version;
        /// <summary>
        /// 全局官方网站链接
        /// </summary>
        public static string Official_url = "http://www.app-vendor.example";
        /// <summary>
        /// 全局配置文件路径
        /// </summary>
        public static string pk10ini_path = System.Environment.CurrentDirectory + "/PK10.ins";
        /// <summary>
        /// 预测区域配置文件
        /// </summary>
        public static string pk10select_path = System.Environment.CurrentDirectory + "/planselect.ins";
        /// <summary>
        /// 初始化文件位置
        /// </summary>
        public static string pk10ini_cshpath = System.Environment.CurrentDirectory + "/Skin/Csh/csh.gra";
        /// <summary>
        /// 自停期号存储数据
        /// </summary>
        public static string dataini_path = System.Environment.CurrentDirectory + "/dycjh.ins";
        /// <summary>
        /// flash插件路径
        /// </summary>
        public static string basedocument_path = (System.Environment.CurrentDirectory + "\\PepperFlash\\pepflashplayer.dll");
        /// <summary>
        /// 最新期号
        /// </summary>
        public static string Newestqihao = "";
        /// <summary>
        /// 最新开奖号码
        /// </summary>
        public static string NewstZjhm = "";
        /// <summary>
        /// 全局号码文件
        /// </summary>
        public static string pk10ALL_FILE = System.Environment.CurrentDirectory + "/Pk10dd/pkall.gra";
        /// <summary>
        /// 中行反点储存文件
        /// </summary>
        public static string pk10ALL_cshzxfan = System.Environment.CurrentDirectory + "/Skin/Csh/cshzxfan.gra";
        /// <summary>
        /// 习推反点储存文件
        /// </summary>
        public static string pk10ALL_cshxtfan = System.Environment.CurrentDirectory + "/Skin/Csh/cshxtfan.gra";
        /// <summary>
        /// 反点隐藏储存文件
        /// </summary>
        public static string pk10ALL_cshhm = System.Environment.CurrentDirectory + "/Skin/Csh/cshhm.gra";
        /// <summary>
        /// 单注存储文件
        /// </summary>
        public static string pk10Dd_FILE = System.Environment.CurrentDirectory + "/Pk10dd/pkDd.gra";
        /// <summary>
        /// 单戳金额文件
        /// </summary>
        public static string pk10Dd_CS_FILE = System.Environment.CurrentDirectory + "/Pk10dd/pkDdcs.gra";
        /// <summary>
        /// bb文件夹
        /// </summary>
        public static string pk10ALL_Directory = System.Environment.CurrentDirectory + "/Pk10dd/";
        /// <summary>
        /// QQ发送的图片
        /// </summary>
        public static string pk10_QQ_send_img = System.Environment.CurrentDirectory + "/Pk10dd/qq.jpg";
        /// <summary>
        /// 微信发送的图片
        /// </summary>
        public static string pk10_Wx_send_img = System.Environment.CurrentDirectory + "/Pk10dd/wx.jpg";
        /// <summary>
        /// Is发送的图片
        /// </summary>
        public static string pk10_IS_send_img = System.Environment.CurrentDirectory + "/Pk10dd/is.jpg";
        /// <summary>
        /// 登录成功后的账户标识
        /// </summary>
        public static string APP_Session = "";
        /// <summary>
        /// 登录成功后的会员年限
        /// </summary>
        public static string APP_tyear = "";
        /// <summary>
        /// 登录成功后的到期时间
        /// </summary>
        public static string APP_end_date = "";
        /// <summary>
        /// 登录后的用户ID
        /// </summary>
        public static string APP_User_ID = "";
        /// <summary>
        /// 登录后获取的APP广播头
        /// </summary>
        public static string APP_Noftin_head = "";
        /// <summary>
        /// 登录后获取的APP广播内容
        /// </summary>
        public static string APP_Noftin_content = "";
        /// <summary>
        /// 视频链接地址
        /// </summary>
        public static string Video_path = "https://www.video-host.example/pk10/shipin/Preloader.swf";
        /// <summary>
        /// 云商QQ专属X坐标
        /// </summary>
        public static string APP_QQ_Clickx = "";
        /// <summary>
        /// 云商QQ专属Y坐标
        /// </summary>
        public static string APP_QQ_Clicky = "";
        /// <summary>
        /// 云商微信专属X坐标
        /// </summary>
        public static string APP_WX_Clickx = "";
        /// <summary>
        /// 云商微信专属Y坐标
        /// </summary>
        public static string APP_WX_Clicky = "";
        /// <summary>
        /// 主程序减号位置
        /// </summary>
        public static string APP_Wx_close = "";
        /// <summary>
        /// 主程序加号位置
        /// </summary>
        public static string APP_Qq_close = "";
        /// <summary>
        /// IS加号位置
        /// </summary>
        public static string APP_IS_close = "";

        /// <summary>
        /// One shared instance is created when the class is first used. Every reader of
        /// Conf.APP_Yuninfo sees the same object, so assigning its members anywhere affects all
        /// readers.
        /// </summary>
        public static enty.Yuninfo APP_Yuninfo = new enty.Yuninfo();
        /// <summary>
        /// 换杀IS窗口的名称调整
        /// </summary>
        public static string[] IsDellist = new string[]{
	        "IS",
            "iSpeak",
            "anchor_kill_proc_msg_box",
            "热键冲突",
            "ChannelHawkerPK",
            "iShow",
            "ColorWidget",
            "ChannelNoticeEdit",
            "ChnlMgrPsw",
            "频道管理",
            "ChannelQRCode",
            "ChannelCreate",
            "channelgiftwnd",
            "RankWeb",
            "Form",
            "ChannelShareWidget",
            "ChannelCollectMenu",
            "语音激活",
            "视频连麦",
            "选择直播方式",
            "VoteWeb",
            "isplatform",
            "广播",
            "清理设置",
            "清理设置",
            "ISInputDialog",
            "我的设置",
            "wpscloudsvr",
            "CloudDisk$$$$WebView",
            "消息管理器",
            "MsgHistoryDelete",
            "CalendarWidget",
            "创建群",
            "game",
            "直播大厅",
            "动态详情",
            "个人资料",
            "wpscenter",
            "添加群",
            "场控助手",
            "historyexpressions",
            "Expressions"
        };


        public static string PK10PS = "20170308";

        /// <summary>
        /// 存储登录状态时的sessionid
        /// </summary>
        public static string  pk10sessionId="";

        /// <summary>
        /// 应用程序绑定url 域名地址
        /// </summary>
        public static string APPbaseUrl = System.Configuration.ConfigurationManager.AppSettings["APPbaseUrl"] ?? "http://a.app-vendor.example";

        /// <summary>
        /// 应用云切换域名地址
        /// </summary>
        public static string APP_Yun_base_Url = "http://a.cloud-switch.example";

        /// <summary>
        /// 应用程序绑定url login登录
        /// </summary>
        public static string app_loginurl = APPbaseUrl + "/api/login.php";
        /// <summary>
        /// 应用程序刷新session  updata刷新
        /// </summary>
        public static string app_sessionref_url = APPbaseUrl + "/api/updata.php";

        /// <summary>
        /// 修改密码
        /// </summary>
        public static string app_updatepasswd_url = APPbaseUrl + "/api/updatepsw.php";

        /// <summary>
        /// 获得云商切换
        /// </summary>
        public static string app_get_yun_url = APPbaseUrl + "/api/yunset.php";
        /// <summary>
        /// 获得版本更新
        /// </summary>
        public static string app_version = APPbaseUrl + "/api/version.php";

        /// <summary>
        /// 期数下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com3 = new Dictionary<int, string>(){
			{1, "当期"},
			{2, "二期"},
			{3, "三期"},
			{4, "四期"},
			{5, "五期"},
			{6, "六期"},
			{7, "七期"},
			{8, "八期"},
			{9, "九期"},
			{10, "十期"}
		};
        /// <summary>
        /// 所有升级方案 类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4 = new Dictionary<int, string>()
		{
			{1, "独码"},
			{2, "双码"},
			{3, "三码"},
			{4, "四码"},
			{5, "五码"},
			{6, "六码"},
			{7, "七码"},
			{8, "八码"},
			{9, "九码"}
		};
        /// <summary>
        /// 前2存储方式类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4_z2 = new Dictionary<int, string>()
		{
			{20, "20柱"},
			{30, "30柱"},
			{40, "40柱"},
            {45,"45柱"},
			{50, "50柱"},
            {55,"55柱"},
			{60, "60柱"},
            {65,"65柱"},
			{70, "70柱"},
            {75,"75柱"},
			{80, "80柱"},
            {85,"85柱"},
			{90, "90柱"}
		};

        /// <summary>
        /// 前3存储方式类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4_z3 = new Dictionary<int, string>()
		{
			{200, "200柱"},
			{300, "300柱"},
			{400, "400柱"},
            {450,"450柱"},
			{500, "500柱"},
            {550,"550柱"},
			{600, "600柱"},
            {650,"650柱"},
			{700, "700柱"},
            {750,"750柱"},
			{800, "800柱"},
            {850,"850柱"},
			{900, "900柱"}
		};
        /// <summary>
        /// 所有升级方案 类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4_all = new Dictionary<int, string>()
		{
			{1, "独码"},
			{2, "双码"},
			{3, "三码"},
			{4, "四码"},
			{5, "五码"},
			{6, "六码"},
			{7, "七码"},
			{8, "八码"},
			{9, "九码"},
            {10, "10码"},
			{11, "11码"},
			{12, "12码"},
			{13, "13码"},
			{14, "14码"},
            {15,"15码"}
		};

        /// <summary>
        /// 中行3升级方案 类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4_zx3 = new Dictionary<int, string>()
		{
			{3, "三码"},
			{4, "四码"},
			{5, "五码"},
			{6, "六码"},
			{7, "七码"},
			{8, "八码"},
			{9, "九码"}
		};
        /// <summary>
        /// 习推2升级方案 类型下拉框内容
        /// </summary>
        public static Dictionary<int, string> main_com4_zx2 = new Dictionary<int, string>()
		{
			{2, "双码"},
            {3, "三码"},
			{4, "四码"},
			{5, "五码"},
			{6, "六码"},
			{7, "七码"},
			{8, "八码"},
			{9, "九码"}
		};

        /// <summary>
        /// 前2升级方案初始化数据库
        /// </summary>
        public static System.Collections.Generic.List<PK10.Main.enty.Pk10_YHFAJH> sc_csh = new System.Collections.Generic.List<PK10.Main.enty.Pk10_YHFAJH>(new PK10.Main.enty.Pk10_YHFAJH[] {
		new PK10.Main.enty.Pk10_YHFAJH("Tree_10_d_1", "4", "4", "39", "34", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_11_d_1", "4", "4", "65", "45", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_7_d_5", "4", "4", "88", "24", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_9_d_1", "4", "4", "52", "67", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_6_d_1", "4", "4", "29", "53", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_5_d_1", "4", "4", "62", "95", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_3_d_6", "4", "4", "28", "82", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_4_d_2", "3", "4", "15", "64", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_2_d_1", "4", "4", "69", "22", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_1_d_7", "4", "4", "52", "12", "0"),
		new PK10.Main.enty.Pk10_YHFAJH("Tree_1_d_1", "4", "4", "40", "55", "0")

    });

        /// <summary>
        /// 需要处理的树列表
        /// </summary>
        public static List<enty.pk10_Tree> Pk10_Tree_ini = new List<enty.pk10_Tree>(new enty.pk10_Tree[]
	{
		new enty.pk10_Tree("Tree_1_d_1", "冠军定位", ""),
		new enty.pk10_Tree("Tree_1_d_2", "亚军定位", ""),
		new enty.pk10_Tree("Tree_1_d_3", "季军定位", ""),
		new enty.pk10_Tree("Tree_1_d_4", "第4名定位", ""),
		new enty.pk10_Tree("Tree_1_d_5", "第5名定位", ""),
		new enty.pk10_Tree("Tree_1_d_6", "第6名定位", ""),
		new enty.pk10_Tree("Tree_1_d_7", "第7名定位", ""),
		new enty.pk10_Tree("Tree_1_d_8", "第8名定位", ""),
		new enty.pk10_Tree("Tree_1_d_9", "第9名定位", ""),
		new enty.pk10_Tree("Tree_1_d_10", "第10名定位", ""),
		new enty.pk10_Tree("Tree_1_s_1", "冠军杀码", ""),
		new enty.pk10_Tree("Tree_1_s_2", "亚军杀码", ""),
		new enty.pk10_Tree("Tree_1_s_3", "季军杀码", ""),
		new enty.pk10_Tree("Tree_1_s_4", "第4名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_5", "第5名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_6", "第6名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_7", "第7名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_8", "第8名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_9", "第9名杀码", ""),
		new enty.pk10_Tree("Tree_1_s_10", "第10名杀码", ""),
		new enty.pk10_Tree("Tree_2_d_1", "冠军大小", ""),
		new enty.pk10_Tree("Tree_2_d_2", "亚军大小", ""),
		new enty.pk10_Tree("Tree_2_d_3", "季军大小", ""),
		new enty.pk10_Tree("Tree_2_d_4", "第4名大小", ""),
		new enty.pk10_Tree("Tree_2_d_5", "第5名大小", ""),
		new enty.pk10_Tree("Tree_2_d_6", "第6名大小", ""),
		new enty.pk10_Tree("Tree_2_d_7", "第7名大小", ""),
		new enty.pk10_Tree("Tree_2_d_8", "第8名大小", ""),
		new enty.pk10_Tree("Tree_2_d_9", "第9名大小", ""),
		new enty.pk10_Tree("Tree_2_d_10", "第10名大小", ""),
		new enty.pk10_Tree("Tree_3_d_1", "冠军单双", ""),
		new enty.pk10_Tree("Tree_3_d_2", "亚军单双", ""),
		new enty.pk10_Tree("Tree_3_d_3", "季军单双", ""),
		new enty.pk10_Tree("Tree_3_d_4", "第4名单双", ""),
		new enty.pk10_Tree("Tree_3_d_5", "第5名单双", ""),
		new enty.pk10_Tree("Tree_3_d_6", "第6名单双", ""),
		new enty.pk10_Tree("Tree_3_d_7", "第7名单双", ""),
		new enty.pk10_Tree("Tree_3_d_8", "第8名单双", ""),
		new enty.pk10_Tree("Tree_3_d_9", "第9名单双", ""),
		new enty.pk10_Tree("Tree_3_d_10", "第10名单双", ""),
		new enty.pk10_Tree("Tree_4_d_2", "前二不定位", ""),
		new enty.pk10_Tree("Tree_4_d_3", "前三不定位", ""),
		new enty.pk10_Tree("Tree_4_d_4", "前四不定位", ""),
		new enty.pk10_Tree("Tree_4_d_5", "前五不定位", ""),
		new enty.pk10_Tree("Tree_4_d_6", "前六不定位", ""),
		new enty.pk10_Tree("Tree_4_d_7", "前七不定位", ""),
		new enty.pk10_Tree("Tree_4_d_8", "前八不定位", ""),
		new enty.pk10_Tree("Tree_4_d_9", "前九不定位", ""),
		new enty.pk10_Tree("Tree_4_d_22", "后二不定位", ""),
		new enty.pk10_Tree("Tree_4_d_23", "后三不定位", ""),
		new enty.pk10_Tree("Tree_4_d_24", "后四不定位", ""),
		new enty.pk10_Tree("Tree_4_d_25", "后五不定位", ""),
		new enty.pk10_Tree("Tree_4_d_26", "后六不定位", ""),
		new enty.pk10_Tree("Tree_4_d_27", "后七不定位", ""),
		new enty.pk10_Tree("Tree_4_d_28", "后八不定位", ""),
		new enty.pk10_Tree("Tree_4_d_29", "后九不定位", ""),
		new enty.pk10_Tree("Tree_4_d_31", "二-九不定位", ""),
		new enty.pk10_Tree("Tree_4_d_32", "三-八不定位", ""),
		new enty.pk10_Tree("Tree_4_d_33", "四-七不定位", ""),
		new enty.pk10_Tree("Tree_4_s_2", "前二不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_3", "前三不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_4", "前四不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_5", "前五不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_6", "前六不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_7", "前七不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_8", "前八不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_22", "后二不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_23", "后三不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_24", "后四不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_25", "后五不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_26", "后六不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_27", "后七不定位杀码", ""),
		new enty.pk10_Tree("Tree_4_s_28", "后八不定位杀码", ""),
		new enty.pk10_Tree("Tree_5_d_1", "一号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_2", "二号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_3", "三号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_4", "四号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_5", "五号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_6", "六号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_7", "七号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_8", "八号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_9", "九号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_10", "十号车名次", ""),
		new enty.pk10_Tree("Tree_5_d_11", "前二车名次", ""),
		new enty.pk10_Tree("Tree_5_d_12", "前三车名次", ""),
		new enty.pk10_Tree("Tree_5_d_13", "前四车名次", ""),
		new enty.pk10_Tree("Tree_5_d_14", "前五车名次", ""),
		new enty.pk10_Tree("Tree_5_d_15", "前六车名次", ""),
		new enty.pk10_Tree("Tree_5_d_16", "前七车名次", ""),
		new enty.pk10_Tree("Tree_5_d_17", "前八车名次", ""),
		new enty.pk10_Tree("Tree_5_d_18", "前九车名次", ""),
		new enty.pk10_Tree("Tree_5_d_22", "后二车名次", ""),
		new enty.pk10_Tree("Tree_5_d_23", "后三车名次", ""),
		new enty.pk10_Tree("Tree_5_d_24", "后四车名次", ""),
		new enty.pk10_Tree("Tree_5_d_25", "后五车名次", ""),
		new enty.pk10_Tree("Tree_5_d_26", "后六车名次", ""),
		new enty.pk10_Tree("Tree_5_d_27", "后七车名次", ""),
		new enty.pk10_Tree("Tree_5_d_28", "后八车名次", ""),
		new enty.pk10_Tree("Tree_5_d_29", "后九车名次", ""),
		new enty.pk10_Tree("Tree_5_d_30", "二-九车名次", ""),
		new enty.pk10_Tree("Tree_5_d_31", "三-八车名次", ""),
		new enty.pk10_Tree("Tree_5_d_32", "四-六车名次", ""),
		new enty.pk10_Tree("Tree_6_d_1", "冠军龙虎", ""),
		new enty.pk10_Tree("Tree_6_d_2", "亚军龙虎", ""),
		new enty.pk10_Tree("Tree_6_d_3", "季军龙虎", ""),
		new enty.pk10_Tree("Tree_6_d_4", "第4名龙虎", ""),
		new enty.pk10_Tree("Tree_6_d_5", "第5龙虎", ""),
		new enty.pk10_Tree("Tree_7_d_1", "普选1", ""),
		new enty.pk10_Tree("Tree_7_d_2", "普选2", ""),
		new enty.pk10_Tree("Tree_7_d_3", "普选3", ""),
		new enty.pk10_Tree("Tree_7_d_4", "普选4", ""),
		new enty.pk10_Tree("Tree_7_d_5", "普选5", ""),
		new enty.pk10_Tree("Tree_7_d_6", "普选6", ""),
		new enty.pk10_Tree("Tree_7_d_7", "普选7", ""),
		new enty.pk10_Tree("Tree_7_d_8", "普选8", ""),
		new enty.pk10_Tree("Tree_7_d_9", "普选9", ""),
		new enty.pk10_Tree("Tree_7_d_10", "普选10", ""),
		new enty.pk10_Tree("Tree_8_d_1", "前三组选复式", ""),
		new enty.pk10_Tree("Tree_8_d_2", "前二组选复式", ""),
		new enty.pk10_Tree("Tree_8_d_3", "后三组选复式", ""),
		new enty.pk10_Tree("Tree_8_d_4", "后二组选复式", ""),
		new enty.pk10_Tree("Tree_9_d_1", "前二和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_2", "前三和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_3", "前四和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_4", "前五和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_5", "前六和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_6", "后二和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_7", "后三和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_8", "后四和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_9", "后五和尾定码", ""),
		new enty.pk10_Tree("Tree_9_d_10", "后六和尾定码", ""),
		new enty.pk10_Tree("Tree_9_s_1", "前二和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_2", "前三和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_3", "前四和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_4", "前五和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_5", "前六和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_6", "后二和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_7", "后三和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_8", "后四和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_9", "后五和尾杀码", ""),
		new enty.pk10_Tree("Tree_9_s_10", "后六和尾杀码", ""),
		new enty.pk10_Tree("Tree_10_d_1", "前二和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_2", "前三和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_3", "前四和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_4", "前五和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_5", "前六和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_6", "后二和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_7", "后三和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_8", "后四和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_9", "后五和值定码", ""),
		new enty.pk10_Tree("Tree_10_d_10", "后六和值定码", ""),
		new enty.pk10_Tree("Tree_10_s_1", "前二和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_2", "前三和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_3", "前四和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_4", "前五和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_5", "前六和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_6", "后二和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_7", "后三和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_8", "后四和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_9", "后五和值杀码", ""),
		new enty.pk10_Tree("Tree_10_s_10", "后六和值杀码", ""),
		new enty.pk10_Tree("Tree_11_d_1", "前二跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_2", "前三跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_3", "前四跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_4", "前五跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_5", "前六跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_6", "后二跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_7", "后三跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_8", "后四跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_9", "后五跨度定码", ""),
		new enty.pk10_Tree("Tree_11_d_10", "后六跨度定码", ""),
		new enty.pk10_Tree("Tree_11_s_1", "前二跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_2", "前三跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_3", "前四跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_4", "前五跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_5", "前六跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_6", "后二跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_7", "后三跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_8", "后四跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_9", "后五跨度杀码", ""),
		new enty.pk10_Tree("Tree_11_s_10", "后六跨度杀码","")
	});


        /// <summary>
        /// 需要处理的树列表 附加出单式的
        /// </summary>
        public static List<enty.pk10_Tree> Pk10_Tree_ini_add = new List<enty.pk10_Tree>(new enty.pk10_Tree[]
	{
	new enty.pk10_Tree("Tree_12_d_1", "前二单式", ""),
	new enty.pk10_Tree("Tree_12_d_2", "前三单式", ""),
	new enty.pk10_Tree("Tree_12_d_3", "后二单式", ""),
	new enty.pk10_Tree("Tree_12_d_4", "后三单式", "")
	});


        /// <summary>
        /// 前2的排列组合
        /// </summary>
        public static Dictionary<int, string> Rand_h2 = new Dictionary<int, string>
    {
		{
            1,
            "3,5,8,11,17,14,15,12,10,19,4,7,9,13,16,18,6"
        }
    };

        /// <summary>
        /// 前3的排列组合
        /// </summary>
        public static Dictionary<int, string> Rand_h3 = new Dictionary<int, string>
		{
			{
				1,
				"6,24,25,9,10,11,7,8,12,13,20,21,22,23,14,15,26,27,16,17,18,19"
			}
		};



        /// <summary>
        /// 前4的排列组合
        /// </summary>
        public static Dictionary<int, string> Rand_h4 = new Dictionary<int, string>
	{
		{
			1,
			"22,32,25,23,26,33,15,34,10,11,12,18,21,24,27,19,31,20,28,13,29,30,16,14,17"
		}
	};

        /// <summary>
        /// 前五的排列组合
        /// </summary>
        public static Dictionary<int, string> Rand_h5 = new Dictionary<int, string>
	{
		{
			1,
			"25,26,29,34,15,21,17,16,20,18,22,19,23,36,37,30,27,32,28,31,33,38,39,24,40,35"
		}
	};


        /// <summary>
        /// 前六的排列组合
        /// </summary>
        public static Dictionary<int, string> Rand_h6 = new Dictionary<int, string>
		{
			{
				1,
				"34,42,35,41,43,24,36,44,37,25,26,27,39,28,29,30,45,21,22,38,40,23,31,32,33"
			}
		};

        /// <summary>
        /// Returns the cached list stored under key Z2 of section DATA in the data settings file
        /// (IniFiles.instance_data), split on commas. If the key is empty,
        /// TjfxUtil.data_z2_z3_csh(2) is called and the key is read again, so the first call can do
        /// extra work. Get_z3 follows the same pattern.
        /// </summary>
        public static string[] Get_z2()
        {
            string z2 = IniFiles.instance_data.IniReadvalue("DATA", "Z2");
            if (z2 == "")
            {
                TjfxUtil.data_z2_z3_csh(2);
                z2 = IniFiles.instance_data.IniReadvalue("DATA", "Z2");
            }
            // This guard is needed because splitting an empty string returns one empty element,
            // not an empty array. Callers get a zero-length array when nothing is stored even
            // after the rebuild call.
            if (z2 == "") return new string[0];
            // Entries come back exactly as stored, with no trimming, padding or duplicate removal.
            return z2.Split(',');
        }

        /// <summary>
        /// 补齐位数并过滤含重复数字的号码
        /// </summary>
        /// <param name="strin"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string[] Gl_cf(string[] strin, int length)
        {
            // Output keeps the input order. Each entry is padded first and then tested, so the
            // repetition check sees the padded form.
            List<string> reslut = new List<string>();
            foreach (string n in strin)
            {
                // PadLeft only lengthens: with length 2, "5" becomes "05", while "123" stays
                // "123". Padding adds zeros, so with length 3 the input "5" becomes "005" and is
                // then dropped because '0' repeats. A null element throws here.
                string in1 = n.PadLeft(length, '0');
                // checkisf returns true when any character repeats, so only numbers with
                // all-distinct characters are kept. For example, with length 2 the input
                // {"5","11","23"} gives {"05","23"}.
                if (!checkisf(in1))
                {
                    reslut.Add(in1);
                }
            }
            // An empty input array, or one whose entries all repeat a character, gives an empty
            // array rather than null.
            return reslut.ToArray();
        }



        /// <summary>
        /// 过滤 双码相同的
        /// </summary>
        /// <param name="sin"></param>
        /// <returns></returns>
        public static bool checkisf(String sin)
        {
            // isresult is never changed, so the method returns false unless the early return below
            // is hit. An empty string returns false.
            bool isresult = false;
            List<string> res = new List<string>();
            // Scans characters one by one, remembering those already seen, and the first repeat
            // ends the scan. Example: "121" returns true at the third character, and "123" returns
            // false. Characters are compared as text, so any string works, not only digits.
            for (int s = 0; s < sin.Length; s++)
            {
                if (res.Contains(sin.Substring(s, 1))) { return true; }
                res.Add(sin.Substring(s, 1));
            }
            return isresult;
        }

        /// <summary>
        /// Same as Get_z2, but for key Z3, passing 3 to TjfxUtil.data_z2_z3_csh before the second
        /// read. It returns an empty array when nothing is stored.
        /// </summary>
        public static string[] Get_z3()
        {
            string z3 = IniFiles.instance_data.IniReadvalue("DATA", "Z3");
            if (z3 == "")
            {
                TjfxUtil.data_z2_z3_csh(3);
                z3 = IniFiles.instance_data.IniReadvalue("DATA", "Z3");
            }
            if (z3 == "") return new string[0];
            return z3.Split(',');
        }

        /// <summary>
        /// Opens a link with the shell's default handler first. If that throws, it starts the
        /// browser executable named below with the url as its argument. Failures of that fallback
        /// are swallowed, so the caller gets no sign that nothing opened.
        /// </summary>
        public static void openother_link(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url));
            }
            catch (Exception)
            {
                try
                {
                    // The fallback passes the url as a command-line argument instead of relying on
                    // the shell's handler for the link.
                    System.Diagnostics.Process objProcess = new System.Diagnostics.Process();
                    objProcess.StartInfo.FileName = "IEXPLORE.EXE";
                    objProcess.StartInfo.Arguments = url;
                    objProcess.Start();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 期数下拉框内容 附加自定义期数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> main_com3_all_nozdy()
        {
            // Builds a fresh dictionary rather than adding to main_com3, so the shared static list
            // is never changed by custom entries and repeated calls start from the same ten items.
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (var n in main_com3)
            {
                // Copies the built-in periods 1 to 10 first, so they always come before custom
                // ones in the result.
                result.Add(n.Key, n.Value);
            }
            // Reads the user-defined periods from section Qs_zdy, key Zdy_qs, through
            // IniFiles.instance. That is a different settings file from the one Get_z2 and Get_z3
            // read.
            string zdy = IniFiles.instance.IniReadvalue("Qs_zdy", "Zdy_qs");
            if (zdy != "")
            {
                // Each non-empty comma-separated part becomes a key labelled part + "期". For
                // example, "15,,20" adds 15 and 20 and skips the empty part.
                foreach (string qs in zdy.Split(','))
                {
                    if (qs == "") continue;
                    // int.Parse throws on non-numeric text, and Add throws when the key already
                    // exists. That happens with a custom "5" that clashes with the built-in 1 to
                    // 10, or with a value listed twice. Neither exception is caught here, so it
                    // reaches the caller.
                    result.Add(int.Parse(qs), qs + "期");
                }
            }
            // With no custom value stored, the result holds exactly the ten built-in periods.
            return result;
        }

        /// <summary>
        /// 期数下拉框内容 附加自定义期数及自定义选项
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> main_com3_all()
        {
            // Extends the list from main_com3_all_nozdy with key 100 as the custom-entry option.
            // If the stored custom periods already contain 100, Add throws.
            Dictionary<int, string> result = main_com3_all_nozdy();
            result.Add(100, "自定义");
            // Key 100 always comes last, after the built-in and custom periods, in insertion
            // order.
            return result;
        }


        /// <summary>
        /// Maps a tree tag to its display name by a linear search of Pk10_Tree_ini only, and the
        /// first match wins. Tags that exist only in Pk10_Tree_ini_add, such as "Tree_12_d_1", are
        /// not found. Example: "Tree_1_d_1" returns "冠军定位".
        /// </summary>
        public static string get_Tree_Name(string treetag)
        {
            foreach (var n in Pk10_Tree_ini)
            {
                if (treetag == n.Tree_tag) return n.Tree_name;
            }
            // Unknown or null tags give an empty string rather than an exception.
            return "";
        }

}
}
