/*
 * Main window of a Beijing PK10 tool. The window's load handler runs on the UI thread. It reads or
 * creates the XML settings and per-user config files under the Documents folder, fills the static
 * config holders (QF_Conf, Soft_Conf, Qun_Conf, WX_Conf) and loads the cached draw table, then
 * starts initThread. initThread runs a chain of MySQL queries for new draws, cloud plans,
 * self-built plans, group members, group info and the version, and sends every UI update through
 * the Dispatcher. Each step runs only if the previous query returned a DataSet. showplan is
 * invoked midway through that chain to redraw saved selections and start the refresh timer.
 * authorized hides or blocks controls according to uinfo.level.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using System.Drawing;
using DotNet.Utilities;
using System.Windows.Input;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Media.Effects;
using System.Data.OleDb;
using DatabaseClient;
using NetworkCommsDotNet;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// 软件当前版本
        /// </summary>
        private static String version = "1.4";
        /// <summary>
        /// 自建方案
        /// </summary> 
        public System.Data.DataTable self_plans_datatable;     //自建方案
        /// <summary>
        /// 选中的自建方案
        /// </summary>
        public String selectedselfplanname;
        /// <summary>
        /// 选中的综合方案 名称
        /// </summary>
        private String selectedzhfenxiname;
        /// <summary>
        /// 选中的统计方案 名称
        /// </summary>
        private String selectedtjfenxiname;
        /// <summary>
        /// 选中的方案名称
        /// </summary>
        public System.Collections.ArrayList selectedplans = new System.Collections.ArrayList();
        /// <summary>
        /// Read from Settings.xml at load, or set to the defaults true, false and true when that
        /// file is first created.
        /// </summary>
        public Boolean enable_soundtip;
        public Boolean enable_hidetray;
        public Boolean enable_bubbletip;
        /// <summary>
        /// Group chat announcement text, copied from the first qun_info row in initThread; the same
        /// text is shown in liaotian_Ads after a heading line.
        /// </summary>
        public String liao_ads;
        /// <summary>
        /// Every pk10_user row sharing the current user's belongto value, offline members included;
        /// set in initThread.
        /// </summary>
        public System.Data.DataTable qun_members_datatable;
        /// <summary>
        /// Filled in initThread: the online count is taken from the member rows, and owner, size
        /// and member count from qun_info.
        /// </summary>
        public qun_info qinfo;
        /// <summary>
        /// pk10最新的期数
        /// </summary>
        public string pk10_latest_qishu;
        /// <summary>
        /// PK10数据文件
        /// </summary>
        public String pk10_data_dir;
        /// <summary>
        /// 统计分析数据文件
        /// </summary>
        public String pk10_plan_dir;
        /// <summary>
        /// Created and started in showplan, so it exists only once the initialisation chain reaches
        /// that step; it ticks every 10 seconds into timer_Tick.
        /// </summary>
        DispatcherTimer timer;
        /// <summary>
        /// Chat font face and colour, initialised from fontpicker and colorpicker when the window
        /// loads.
        /// </summary>
        public System.Windows.Media.FontFamily fontFamily;
        public SolidColorBrush fontBrush;
        /// <summary>
        /// Created at the very end of the load handler, after the init thread has already been
        /// started.
        /// </summary>
        ChatAppWPF chatApplication;

        #region window load

        //---------------------------------------------------加载程序预处理----------------------------------------------------//
        private void DazzleWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //获取系统字体
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            // Collects the name of every installed font family so the picker can list them; the
            // default is then selected by name.
            ArrayList list = new ArrayList();
            foreach (System.Drawing.FontFamily family in installedFontCollection.Families)
            {
                list.Add(family.Name);
            }
            fontpicker.ItemsSource = list;
            fontpicker.SelectedValue = "微软雅黑";
            // Built from whatever value the picker holds once the default name has been assigned.
            fontFamily = new System.Windows.Media.FontFamily(fontpicker.SelectedValue.ToString());
            fontBrush = new SolidColorBrush(colorpicker.SelectedColor.Value);


            //检测软件设置
            String settings_dir;
            // Global settings sit in the shared folder rather than under the user name, so they
            // apply to every account on this Windows profile.
            settings_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\Settings.xml";
            if (File.Exists(settings_dir))
            {
                XmlDocument xmldoc = new XmlDocument();
                // With a null resolver the loader does not fetch external resources such as DTDs
                // referenced by the file; every XML load in this method does the same.
                xmldoc.XmlResolver = null;
                xmldoc.Load(settings_dir);
                XmlElement set = xmldoc.DocumentElement;
                // GetAttribute returns an empty string for a missing attribute, so anything other
                // than exactly "true", including a missing value, reads as false.
                enable_soundtip = set.GetAttribute("EnableSoundTip") == "true" ? true : false;
                enable_hidetray = set.GetAttribute("EnableHideTray") == "true" ? true : false;
                enable_bubbletip = set.GetAttribute("EnableBubbleTip") == "true" ? true : false;
            }
            else
            {
                // First run: writes a Settings file holding the defaults and mirrors them into the
                // fields, so the fields match the file on both paths.
                XmlDocument doc = new XmlDocument();
                XmlDeclaration declare = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(declare); XmlElement config = doc.CreateElement("Settings");
                config.SetAttribute("EnableSoundTip", "true");
                config.SetAttribute("EnableHideTray", "false");
                config.SetAttribute("EnableBubbleTip", "true");
                doc.AppendChild(config);
                // The folder may not exist yet on first run, so it is created before Save writes
                // the file.
                DirFileHelper.CreateDirectory(Path.GetDirectoryName(settings_dir));
                doc.Save(settings_dir);
                enable_soundtip = true;
                enable_hidetray = false;
                enable_bubbletip = true;
            }

            //载入自定义方案
            String solution_dir;
            // Per-user solutions file; it is only read when present and is not created here.
            solution_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\Solutions.xml";
            if (File.Exists(solution_dir))
            {
                System.Xml.XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(solution_dir);
                XmlElement rootElem = xmlDoc.DocumentElement;
                //查找<Solution>
                System.Xml.XmlNodeList nodeList = rootElem.GetElementsByTagName("Solution");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Only solutions whose Type is "五星缩水" become combo items; entries of any other
                    // type are skipped.
                    if ((nodeList[i] as XmlElement).GetAttribute("Type") == "五星缩水")
                    {
                        ComboBoxItem cb = new ComboBoxItem();
                        cb.Content = (nodeList[i] as XmlElement).GetAttribute("Name");
                        cb.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkGreen);
                        cb.ToolTip = "鼠标右键双击删除";
                        // Each item is wired to delete_wanfa on double-click, which matches its
                        // tooltip about deleting with a right double-click.
                        cb.MouseDoubleClick += new MouseButtonEventHandler(delete_wanfa);
                        searchname_comboBox.Items.Add(cb);
                    }
                }
            }

            //判断是否禁言
            if (uinfo.is_forbidden) messageText.IsEnabled = false;

            //授权处理
            authorized();

            //检查是否有数据
            String dir;
            // Builds the per-user folder chain (base, user name, then 北京PK10) and creates each
            // level if missing. The QF, Soft, QQ and WX config writes below save into the 北京PK10
            // folder without creating it, so this block has to run before them.
            dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex";
            dir = dir + "\\" + uinfo.username;
            if (!Directory.Exists(dir))
            {
                DirFileHelper.CreateDirectory(dir);
            }
            dir = dir + "\\北京PK10";
            if (!Directory.Exists(dir))
                DirFileHelper.CreateDirectory(dir);

            // Folder for plan parameter files; this is the only step here that creates it.
            this.pk10_plan_dir = dir + "\\PlanParameters";
            if (!Directory.Exists(this.pk10_plan_dir))
                DirFileHelper.CreateDirectory(this.pk10_plan_dir);

            //获取本地PK10数据
            pk10_latest_qishu = "0";
            // pk10_latest_qishu stays "0" when no cache file exists, so initThread then requests
            // every row with a larger qishu.
            pk10_data_dir = dir + "\\pk10_data.xml";
            if (System.IO.File.Exists(pk10_data_dir))
            {
                DataSet ds = XmlToData.CXmlFileToDataSet(pk10_data_dir);
                pk10_datatable = ds.Tables[0].Copy();
                // The last row is taken as the newest issue. initThread keeps the cache in this
                // order by appending new rows at the end and trimming old rows from the front.
                pk10_latest_qishu = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["qishu"].ToString();
            }

            //获取上次退出时的状态
            String configdir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\States.xml";
            // States.xml holds the selections saved at the previous exit; showplan redraws them
            // later, once the plan lists are loaded.
            if (System.IO.File.Exists(configdir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(configdir);
                XmlElement user = xmldoc.DocumentElement;
                this.selectedyunplanname = user.GetAttribute("Selected_Yun_Plan");
                this.selectedzhfenxiname = user.GetAttribute("Selected_ZHFenxi");
                this.selectedtjfenxiname = user.GetAttribute("Selected_TJFenxi");
                this.selectedselfplanname = user.GetAttribute("Selected_Self_Plan");
                // Splitting an empty string would give one empty name, so the list is replaced
                // only when the attribute has content; otherwise it stays the empty ArrayList from
                // the field initialiser.
                if (user.GetAttribute("Selected_Plans") != "")
                    this.selectedplans = new System.Collections.ArrayList(user.GetAttribute("Selected_Plans").Split(','));
            }

            //获取QF——Conf
            String qfconfigdir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\QFConfig.xml";
            if (System.IO.File.Exists(qfconfigdir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(qfconfigdir);
                XmlElement config = xmldoc.DocumentElement;
                // The values go into the static QF_Conf holder rather than into this instance.
                QF_Conf.shownum = Convert.ToInt32(config.GetAttribute("Shownum"));
                if (config.GetAttribute("Appendkjdata") == "true")
                    QF_Conf.appendkjdata = true;
                else
                    QF_Conf.appendkjdata = false;
                QF_Conf.picfontcolor = config.GetAttribute("Picfontcolor");
            }
            else
            {
                // When the file is absent, the defaults (5 shown, append draw data, colour
                // #FF4682B4) are written to disk and mirrored into QF_Conf.
                XmlDocument doc = new XmlDocument();
                XmlDeclaration declare = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(declare);
                XmlElement config = doc.CreateElement("QFConfig");
                config.SetAttribute("Shownum", "5");
                config.SetAttribute("Appendkjdata", "true");
                config.SetAttribute("Picfontcolor", "#FF4682B4");
                doc.AppendChild(config);
                doc.Save(qfconfigdir);
                QF_Conf.shownum = 5;
                QF_Conf.appendkjdata = true;
                QF_Conf.picfontcolor = "#FF4682B4";
            }

            //获取Soft配置
            String softconfigdir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\SoftConfig.xml";
            // Soft configuration carries a header and ads text; defaults are written when the file
            // is absent.
            if (System.IO.File.Exists(softconfigdir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(softconfigdir);
                XmlElement config = xmldoc.DocumentElement;
                Soft_Conf.header = config.GetAttribute("Header");
                Soft_Conf.ads = config.GetAttribute("Ads");
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement config = doc.CreateElement("SoftConfig");
                config.SetAttribute("Header", "北京PK10");
                config.SetAttribute("Ads", "青禾提醒你：小心理财，谨慎投资！");
                doc.AppendChild(config);
                doc.Save(softconfigdir);
                Soft_Conf.header = "北京PK10";
                Soft_Conf.ads = "青禾提醒你：小心理财，谨慎投资！";
            }

            //获取QQ群发配置 (SetWindow保存的QQConfig.xml)
            String qqconfigdir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\QQConfig.xml";
            if (System.IO.File.Exists(qqconfigdir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(qqconfigdir);
                XmlElement config = xmldoc.DocumentElement;
                // QQNames is a comma list. RemoveEmptyEntries turns an empty attribute into an
                // empty list, and the default file writes exactly that.
                Qun_Conf.QQnames = config.GetAttribute("QQNames").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                Qun_Conf.header = config.GetAttribute("Header");
                Qun_Conf.ads = config.GetAttribute("Ads");
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement config = doc.CreateElement("QQConfig");
                config.SetAttribute("QQNames", "");
                config.SetAttribute("Header", "北京PK10");
                config.SetAttribute("Ads", "青禾提醒你：小心理财，谨慎投资！");
                doc.AppendChild(config);
                doc.Save(qqconfigdir);
                // Only header and ads are assigned on this path, so Qun_Conf.QQnames keeps
                // whatever value it already had.
                Qun_Conf.header = "北京PK10";
                Qun_Conf.ads = "青禾提醒你：小心理财，谨慎投资！";
            }

            //获取WX配置
            String wxconfigdir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\WXConfig.xml";
            if (System.IO.File.Exists(wxconfigdir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(wxconfigdir);
                XmlElement config = xmldoc.DocumentElement;
                WX_Conf.format = config.GetAttribute("Format");
                // Delay, X and Y are stored as text and parsed as integers.
                WX_Conf.delay = Convert.ToInt32(config.GetAttribute("Delay"));
                WX_Conf.header = config.GetAttribute("Header");
                WX_Conf.ads = config.GetAttribute("Ads");
                WX_Conf.x = Convert.ToInt32(config.GetAttribute("X"));
                WX_Conf.y = Convert.ToInt32(config.GetAttribute("Y"));
                // WXNames and WXNames_checked are split by comma in parallel, and both lists are
                // replaced only when WXNames has content. For example, "a,b" gives the list [a,
                // b]. Otherwise the existing WX_Conf lists are kept.
                if (config.GetAttribute("WXNames") != null && config.GetAttribute("WXNames")!="")
                {
                    string[] a = config.GetAttribute("WXNames").Split(',');
                    string[] b = config.GetAttribute("WXNames_checked").Split(',');
                    WX_Conf.WXnames = a.ToList();
                    WX_Conf.WXnames_checked = b.ToList();
                }
            }
            else
            {
                // Defaults for the WX config: text format, 5 delay, position 200,700 and empty
                // name lists, written to disk and mirrored into WX_Conf.
                XmlDocument doc = new XmlDocument();
                XmlDeclaration declare = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(declare);
                XmlElement config = doc.CreateElement("WXConfig");
                config.SetAttribute("Format", "文字");
                config.SetAttribute("Delay", "5");
                config.SetAttribute("Header", "北京PK10");
                config.SetAttribute("Ads", "青禾提醒你：小心理财，谨慎投资！");
                config.SetAttribute("WXNames", "");
                config.SetAttribute("WXNames_checked", "");
                config.SetAttribute("X", "200");
                config.SetAttribute("Y", "700");
                doc.AppendChild(config);
                doc.Save(wxconfigdir);
                WX_Conf.format = "文字";
                WX_Conf.delay = 5;
                WX_Conf.header = "北京PK10";
                WX_Conf.ads = "青禾提醒你：小心理财，谨慎投资！";
                WX_Conf.x = 200;
                WX_Conf.y = 700;
            }

            //聊天表情载入
            List<gifModel> result = new List<gifModel>();
            // Loads 81 emoticons, indices 0 to 80 inclusive. Each takes the image resource "_i",
            // the tooltip string "Stringi" and id i.
            for (int i = 0; i <= 80; i++)
            {
                System.Drawing.Image img = (System.Drawing.Image)PK10.Properties.Resources.ResourceManager.GetObject("_"+i);
                gifModel gm = new gifModel();
                gm.gifImg = (Bitmap)img;
                gm.gifTip= PK10.Properties.Resources.ResourceManager.GetString("String" + i);
                gm.id = i;
                result.Add(gm);
            }
            listboxGif.ItemsSource = result;
            // Pressing on the chat tab closes the emoticon popup through Pop_Face_Close; it is a
            // preview event, so it runs before the tab's own handling.
            liaotabitem.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(Pop_Face_Close);

            //启动初始化线程
            System.Threading.Thread threadInit = new System.Threading.Thread(initThread);
            // Database work runs on a separate thread so the window stays responsive; every UI
            // change it makes goes through the Dispatcher.
            threadInit.Start();

            //向聊天窗发送上线提示
            chatApplication = new ChatAppWPF(chatBox, scroller, messageText, uinfo.belongto, this);
            // Level 0 accounts send no online notice; all other levels announce themselves in the
            // chat.
            if (uinfo.level != 0)
                chatApplication.SendMessage("`我上线啦`");
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string sql_escape(object value)
        {
            // Backslashes are doubled before quotes are prefixed, so the added backslashes are not
            // doubled again: a'b becomes a\'b and a\b becomes a\\b. A null value becomes an empty
            // string through Convert.ToString.
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// 初始化线程
        /// </summary>
        void initThread()
        {
            //获取开奖数据
            DatabaseClient.IDatabaseHelper dbClient = new DBHelper.MySQLHelper();
            // Fetches only draws whose qishu is greater than the cached latest issue; the value is
            // compared as quoted text.
            String SqlText = "select * from `pk10`.`pk10_data` where  qishu > '" + sql_escape(pk10_latest_qishu) + "'";
            DataSet ds = dbClient.GetDataSet(SqlText, "pk10_data");
            // A null DataSet marks a failed query. Each step of the chain checks for it, shows a
            // message box, then on the UI thread closes this window and opens the login window
            // modally. Later steps sit in the else branches, so one failure stops the rest of the
            // initialisation.
            if (ds == null)
            {
                System.Windows.MessageBox.Show("无法连接服务器");
                this.Dispatcher.Invoke(new Action(() =>
                {
                    LoginWindow loginWin = new LoginWindow();
                    this.Close();
                    loginWin.ShowDialog();
                }));
            }
            else
            {
                // With a cache, the new rows are appended to the table loaded at startup; without
                // one, the fetched table becomes the whole cache.
                if (System.IO.File.Exists(pk10_data_dir))
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        pk10_datatable.ImportRow(row);
                    }
                }
                else
                {
                    pk10_datatable = ds.Tables[0].Copy();
                }
                // Keeps at most the newest 2000 rows by deleting from the front, highest index
                // first so the lower indices stay valid. With 2500 rows, i starts at 499 and rows
                // 499 down to 0 are removed, leaving 2000. With 2000 rows or fewer the loop
                // doesn't run.
                for (int i = pk10_datatable.Rows.Count - 1 - 2000; i >= 0; i--)
                {
                    pk10_datatable.Rows.RemoveAt(i);
                }
                // The trimmed table is written back as the cache file, and its last row becomes
                // the latest issue used by the labels below and by the next startup.
                DataToXml.CDataToXmlFile(pk10_datatable, pk10_data_dir);
                pk10_latest_qishu = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"].ToString();


                this.Dispatcher.Invoke(new Action(() =>
                {
                    xinqihao.Content = pk10_latest_qishu;
                    // Shows the ten ball numbers of the newest draw, each padded to two digits and
                    // joined with commas; for example, 3 becomes "03".
                    xinhaoma.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                        pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0');
                    xinshijian.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                }));

                //获取云方案
                SqlText = "select * from `pk10`.`yun_plan`";
                DataSet ds1 = dbClient.GetDataSet(SqlText, "yun_plan");
                if (ds1 == null)
                {
                    System.Windows.MessageBox.Show("无法连接服务器");
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        LoginWindow loginWin = new LoginWindow();
                        this.Close();
                        loginWin.ShowDialog();
                    }));
                }
                else
                {
                    // The list box shows only the Name column, while the full rows stay in
                    // yun_plans_datatable.
                    yun_plans_datatable = ds1.Tables[0];
                    // The LINQ query is deferred: it is enumerated only when the ListBox reads
                    // ItemsSource on the UI thread.
                    var yunplanlists = from row in yun_plans_datatable.Rows.Cast<DataRow>()
                                       select new YunPlanList() { Name = row["Name"].ToString() };
                    yunplans_listBox.Dispatcher.Invoke(new Action(() =>
                    {
                        this.yunplans_listBox.ItemsSource = yunplanlists;
                    }));

                    //获取自建方案
                    SqlText = "select * from `pk10`.`self_plan` where belongto = '" + sql_escape(uinfo.belongto) + "'";
                    // Self-built plans are restricted to rows whose belongto matches the account's
                    // belongto value.
                    DataSet ds2 = dbClient.GetDataSet(SqlText, "self_plan");
                    if (ds2 == null)
                    {
                        System.Windows.MessageBox.Show("无法连接服务器");
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            LoginWindow loginWin = new LoginWindow();
                            this.Close();
                            loginWin.ShowDialog();
                        }));
                    }
                    else
                    {
                        self_plans_datatable = ds2.Tables[0];
                        var selfplanlists = from row in self_plans_datatable.Rows.Cast<DataRow>()
                                            select new SelfPlanList() { Name = row["Name"].ToString() };
                        selfplans_listBox.Dispatcher.Invoke(new Action(() =>
                        {
                            this.selfplans_listBox.ItemsSource = selfplanlists;
                        }));

                        //已选中项展示
                        System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Deleshowplan(showplan));

                        //在线操作
                        dbClient.GetExcute("update `pk10`.`pk10_user` set is_online = 1, login_time = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', login_ip = '" + sql_escape(uinfo.login_ip) + "' where uid = " + uinfo.uid);
                        // Marks this user online, with the current local time and IP, before
                        // reading the member list, so the member query below already counts this
                        // user as online.
                        DataSet ds3 = dbClient.GetDataSet("Select * from `pk10`.`pk10_user` where belongto = '" + sql_escape(uinfo.belongto) + "'", "pk10_user");
                        if (ds3 == null)
                        {
                            System.Windows.MessageBox.Show("无法连接服务器");
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                LoginWindow loginWin = new LoginWindow();
                                this.Close();
                                loginWin.ShowDialog();
                            }));
                        }
                        else
                        {
                            this.memberListBox.Dispatcher.Invoke(new Action(() =>
                            {
                                // "True" is the text form of a true boolean column value; online
                                // members get member.jpg and all others get member1.jpg.
                                this.memberListBox.ItemsSource = from row in ds3.Tables[0].Rows.Cast<DataRow>() select new { memberName = row["username"].ToString(), imageSource = row["is_online"].ToString() == "True" ? ".\\Resources\\Images\\member.jpg" : ".\\Resources\\Images\\member1.jpg" };
                            }));
                            qun_members_datatable = ds3.Tables[0];
                            // Counts the member rows whose is_online reads "True".
                            qinfo.qun_online_count = (from row in ds3.Tables[0].Rows.Cast<DataRow>() where row["is_online"].ToString() == "True" select row).Count();
                            // Group info is selected by owner equal to belongto; only the first
                            // returned row is used below.
                            DataSet ds4 = dbClient.GetDataSet("Select * from `pk10`.`qun_info` where qunzhu = '" + sql_escape(uinfo.belongto) + "'", "qun_info");
                            if (ds4 == null)
                            {
                                System.Windows.MessageBox.Show("无法连接服务器");
                                this.Dispatcher.Invoke(new Action(() =>
                                {
                                    LoginWindow loginWin = new LoginWindow();
                                    this.Close();
                                    loginWin.ShowDialog();
                                }));
                            }
                            else
                            {
                                this.liaotian_Ads.Dispatcher.Invoke(new Action(() =>
                                {
                                    this.liaotian_Ads.Text = "聊天公告：\n" + ds4.Tables[0].Rows[0]["qun_Ads"].ToString();
                                }));
                                this.liao_ads = ds4.Tables[0].Rows[0]["qun_Ads"].ToString();
                                this.qinfo.qunzhu = uinfo.belongto;
                                this.qinfo.qun_size = (int)ds4.Tables[0].Rows[0]["qun_size"];
                                this.qinfo.qun_members_count = (int)ds4.Tables[0].Rows[0]["qun_members_count"];
                                SqlText = "select * from `pk10`.`version`";
                                DataSet ds5 = dbClient.GetDataSet(SqlText, "version");
                                if (ds5 == null)
                                {
                                    System.Windows.MessageBox.Show("无法连接服务器");
                                    this.Dispatcher.Invoke(new Action(() =>
                                    {
                                        LoginWindow loginWin = new LoginWindow();
                                        this.Close();
                                        loginWin.ShowDialog();
                                    }));
                                }
                                else
                                {
                                    // Compares versions as major*100 + minor*10, using the first
                                    // two dot-separated parts. This build's "1.4" gives 140 and a
                                    // server "1.5" gives 150, which opens the update window. Any
                                    // third part is ignored.
                                    String newversion = ds5.Tables[0].Rows[0]["version"].ToString();
                                    int is_mand = (int)ds5.Tables[0].Rows[0]["is_mandatory"];
                                    string[] a = version.Split('.');
                                    string[] b = newversion.Split('.');
                                    int oldversion = Convert.ToInt32(a[0]) * 100 + Convert.ToInt32(a[1]) * 10;
                                    int newversionNum = Convert.ToInt32(b[0]) * 100 + Convert.ToInt32(b[1]) * 10;
                                    if (newversionNum > oldversion)
                                    {
                                        // The update window is shown modally on the UI thread, and
                                        // the worker thread waits inside Invoke until it closes.
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            UpdateWindow updatewin = new UpdateWindow(newversion);
                                            updatewin.ShowDialog();

                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //展示已选方案
        void showplan()
        {
            // Runs on the UI thread, invoked from initThread after the plan tables are loaded, so
            // the draw methods can find the saved names. Each saved plan name is wrapped in a
            // TreeViewItem, the same kind of sender TreeViewItem_MouseLeftButtonUp passes to
            // draw_jihua.
            for (int i = 0; i < this.selectedplans.Count; i++)
            {
                System.Windows.Controls.TreeViewItem item = new System.Windows.Controls.TreeViewItem();
                item.Header = this.selectedplans[i];
                draw_jihua(item);
            }
            // Each saved selection is redrawn only when its name is non-empty; the names come from
            // States.xml and stay null when that file was absent.
            if (this.selectedyunplanname != null && this.selectedyunplanname != "")
            {
                draw_yun_plan(this.selectedyunplanname);
            }
            if (this.selectedselfplanname != null && this.selectedselfplanname != "")
            {
                draw_self_plan(this.selectedselfplanname);
            }
            if (this.selectedtjfenxiname != null && this.selectedtjfenxiname != "")
            {
                update_tongjifenxi();
            }
            if (this.selectedzhfenxiname != null && this.selectedzhfenxiname != "")
            {
                update_zhonghefenxi();
            }
            this.Player.Child = null;

            //消息
            DatabaseClient.IDatabaseHelper dbClient = new DBHelper.MySQLHelper();
            // Seconds from the 1970-01-01 epoch, converted to local time, to the moment seven days
            // ago. The query compares them with published_datetime: type 0 messages are always
            // returned, type 1 only when published within the last seven days.
            int sevenDaysAgo = (int)(DateTime.Now.AddDays(-7) - TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1))).TotalSeconds;
            String SqlText = "select * from `pk10`.`message` where type = 0 OR (type = 1 AND published_datetime > " + sevenDaysAgo + ")";
            DataSet ds727 = dbClient.GetDataSet(SqlText, "message");
            // If the query fails, the scrolling text keeps its current items and setup carries on
            // to the timer.
            if (ds727 != null)
            {
                DataTable dt727 = ds727.Tables[0];
                List<String> ms727 = new List<string>();
                foreach (DataRow row in dt727.AsEnumerable())
                {
                    ms727.Add(row["message"].ToString());
                }
                this.scrollingTextControl.ItemsSource = ms727;
            }

            // The refresh timer is started here, after the chain has loaded draw data and plan
            // lists.
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 10);
            timer.Tick += new System.EventHandler(timer_Tick);
            timer.Start();
        }


        //授权检查
        private void authorized()
        {
            //单人
            if (uinfo.level == 0)
            {
                //聊天窗禁用
                this.liaotabitem.PreviewMouseDown += new MouseButtonEventHandler(singleuser_forbidden);
                // Level 0: the chat tab and the self-built plan tab get the singleuser_forbidden
                // preview handler, which sees mouse presses before the tab does.
                this.selftabitem.PreviewMouseDown += new MouseButtonEventHandler(singleuser_forbidden);
            }

            //单机版
            if (uinfo.level == 2)
            {
                // Level 2: each send and settings control is hidden and given zero width and
                // margin. Hidden alone would keep the layout space, so zeroing collapses the gap.
                qqsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                qqsend_checkBox.Width = 0;
                qqsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                wxsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                wxsend_checkBox.Width = 0;
                wxsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                softsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                softsend_checkBox.Width = 0;
                softsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                set_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                set_dropdownButton.Width = 0;
                set_dropdownButton.Margin = new Thickness(0, 0, 0, 0);
                send_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                send_dropdownButton.Width = 0;
                send_dropdownButton.Margin = new Thickness(0, 0, 0, 0);

                // The same collapse is applied to the cloud-plan send and settings controls.
                qqyunsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                qqyunsend_checkBox.Width = 0;
                qqyunsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                softyunsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                softyunsend_checkBox.Width = 0;
                softyunsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                wxyunsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                wxyunsend_checkBox.Width = 0;
                wxyunsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                yunset_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                yunset_dropdownButton.Width = 0;
                yunset_dropdownButton.Margin = new Thickness(0, 0, 0, 0);
                yunsend_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                yunsend_dropdownButton.Width = 0;
                yunsend_dropdownButton.Margin = new Thickness(0, 0, 0, 0);

                // The same collapse is applied to the self-built plan controls, including the
                // create button.
                selfplancreateButton.Visibility = System.Windows.Visibility.Hidden;
                selfplancreateButton.Width = 0;
                selfplancreateButton.Margin = new Thickness(0, 0, 0, 0);
                qqselfsend_CheckBox.Visibility = System.Windows.Visibility.Hidden;
                qqselfsend_CheckBox.Width = 0;
                qqselfsend_CheckBox.Margin = new Thickness(0, 0, 0, 0);
                wxselfsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                wxselfsend_checkBox.Width = 0;
                wxselfsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                softselfsend_checkBox.Visibility = System.Windows.Visibility.Hidden;
                softselfsend_checkBox.Width = 0;
                softselfsend_checkBox.Margin = new Thickness(0, 0, 0, 0);
                selfset_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                selfset_dropdownButton.Width = 0;
                selfset_dropdownButton.Margin = new Thickness(0, 0, 0, 0);
                selfsend_dropdownButton.Visibility = System.Windows.Visibility.Hidden;
                selfsend_dropdownButton.Width = 0;
                selfsend_dropdownButton.Margin = new Thickness(0, 0, 0, 0);

                // The group menu is collapsed the same way for level 2.
                qunMenu.Visibility = System.Windows.Visibility.Hidden;
                qunMenu.Width = 0;
                qunMenu.Margin = new Thickness(0, 0, 0, 0);
            }
        }
        #endregion
        /// <summary>
        /// Clicking a plan tree item draws that plan; marking the event handled stops the click
        /// bubbling up to parent tree items, which would otherwise draw their own plans too.
        /// </summary>
        private void TreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            draw_jihua(sender);
            e.Handled = true;
        }

    }
}
