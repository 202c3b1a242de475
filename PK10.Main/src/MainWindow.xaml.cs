using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Threading;
using System.Diagnostics;
using System.Data.SQLite;
using System.Windows.Media.Animation;
using System.Runtime.Serialization.Json;
using System.ComponentModel;
using pk10UI.Common;
using pk10UI.Controls;
using PK10.Main.modl;
using PK10.Main.Util;
using PK10.Main.conf;
using PK10.Main.page;
using PK10.Main.enty;
using System.Windows.Media.Effects;
using PK10.Main.Windows;
using CefSharp;
using CefSharp.Wpf;

namespace PK10.Main
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Pkwindow
    {
        //系统自带
        private Rect rcnormal;
        //默认方案
        private Pk10_YHFAJH defamin;
        //定时
        private DispatcherTimer mainservice;
        private DispatcherTimer mainservice2;
        //
        private TreeViewLib treev;
        private MainModl mainmodl = new MainModl();
        private bool isopen = false;
        private int main_right_buton = 1;
        public bool isLoaded = false;
        public static string Replay_Jh = "0";
        private static object lockThis = new object();

        /* 图表*/
        private UTabItam UTabItamselected;
        private UTabItam UTabItamselectedold;

        //副窗口
        public SendSet sendSet;
        public WillVideo video;
        public Chat chats;
        public Tools tools;
        private TimeNum tin;

        private List<string> richedata = new List<string>();
        //最大化最小化窗口
        private bool ismaxwindow = false;

        System.Windows.Forms.NotifyIcon notifyIcon = null;

        private readonly TaskScheduler _syncContextTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

        private List<Forecast> ycslist_main;
        private bool IS_main_dowork = false;
        private bool IsNeedSend = false;
        private bool isloading_sc = false;



        private static string Richtext_zitj = "";
        private static string Richtext_yanshe = "#000000";
        private static string Richtext_zitidx = "12";
        private static string Richtext_gs_zk = "";
        private static string Richtext_gs_youk = "";
        private static string Richtext_gs_xsqz = "";
        private static string Richtext_gs_zq = "";
        private static string Richtext_gs_cw = "";
        private static string Richtext_gs_yik = "";
        private static string Richtext_gs_kjjgf = "";
        private static string Richtext_fjkqqs = "";
        private static string Richtext_yetou = "";
        private static string Richtext_sfxsrq_yetou = "";
        private static string Richtext_yejiao = "";
        private static string Richtext_yjaozkjqh = "";
        private static string Richtext_xsjqz = "";
        private static string Richtext_xsyik_combox_xf = "";
        private static string Richtext_xsyik_combox_qh = "";
        private static string Richtext_xsqh = "";
        private static string Richtext_xszjh = "";
        private static string Richtext_xstj = "";
        private static string Richtext_qlc = "";
        private static string Richtext_xstt = "";
        private static string Richtext_fjclongxx = "";
        private static string Richtext_fjshuangmainxx = "";
        private static string Richtext_zhjh_fgf = "";
        private static string Richtext_zjqsxs_all = "";
        private static string gs_ls_kj = "";

        Dictionary<string, UTabItam> Tablist = new Dictionary<string, UTabItam>();

        List<string> Tablist_sh = new List<string>();
        private MediaPlayer player = new MediaPlayer();
        private bool old_ma = false;
        private string gifsource = Environment.CurrentDirectory + "/Skin/Bd/selectz.gif";
        private static string main_zdx_gs = "-2";
        private static int main_zydx_qs = -1;
        public MainWindow()
        {
            InitializeComponent();
            IinitCsh();
            User_ID.Content = "用户ID: " + Conf.APP_User_ID;
            User_QX.Content = (Conf.APP_tyear == "99") ? "期限: Forever" : "期限: " + Conf.APP_end_date;
            //
            xxtx_login();
            //
            this.DataContext = mainmodl;
            initree();
            //

            string Qihao = Conf.Newestqihao;
            string Zjhm = Conf.NewstZjhm;
            string startqh = (int.Parse(Conf.Newestqihao) + 1).ToString();
            initLotteryNumber(Qihao, Zjhm);
            initcountdown(startqh);
            setcountdownstart();
            //
            main_com_qs.ItemsSource = Conf.main_com3_all();
            main_com_qs.SelectedValuePath = "Key";
            main_com_qs.DisplayMemberPath = "Value";
            main_com_qs.SelectedIndex = 0;
            //
            main_com_ma.ItemsSource = Conf.main_com4;
            main_com_ma.SelectedValuePath = "Key";
            main_com_ma.DisplayMemberPath = "Value";
            main_com_ma.SelectedIndex = 0;
            checked_main_right_button(this.main_right_buton);
            //
            AppTitle.Content = Conf.AppTitle;
            inittabcontrol();
            //
            update_main_right_tab_1();
            //定时跟新主界面
            mainservice = new DispatcherTimer();
            mainservice.Tick += new EventHandler(main_Tick);
            mainservice.Interval = TimeSpan.FromSeconds(5);
            mainservice.Start();

            mainservice2 = new DispatcherTimer();
            mainservice2.Tick += new EventHandler(main_Tick_session_check);
            mainservice2.Interval = TimeSpan.FromSeconds(10);
            mainservice2.Start();
        }

        public async void xxtx_login()
        {
            await Task.Delay(1000);
            InitNotify(Conf.APP_Noftin_head, Conf.APP_Noftin_content, true);
        }


        /// <summary>
        /// 初始化App
        /// </summary>
        public void IinitCsh()
        {
            string willopentime = IniFiles.instance.IniReadvalue("Plan_SET", "willopentime");
            if (willopentime == "")
            {
                IniFiles.instance.IniWritevalue("Plan_SET", "xsjqz", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xsjqz") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xsqh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xsqh") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xszjh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xszjh") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "qlc", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "qlc") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xstt", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xstt") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xstj", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xstj") ?? "");

                IniFiles.instance.IniWritevalue("Plan_SET", "fjclongxx", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "fjclongxx") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "fjshuangmainxx", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "fjshuangmainxx") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "yejiao", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "yejiao") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "yjaozkjqh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "yjaozkjqh") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "yetou", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "yetou") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "sfxsrq_yetou", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "sfxsrq_yetou") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "fjkqqs", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "fjkqqs") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_kjjgf", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_kjjgf") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_zk", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_zk") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_youk", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_youk") ?? "");

                IniFiles.instance.IniWritevalue("Plan_SET", "gs_xsqz", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_xsqz") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_zq", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_zq") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_cw", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_cw") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_yik", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_yik") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xsyik_combox_xf", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xsyik_combox_xf") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xsyik_combox_qh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xsyik_combox_qh") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "ziti", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "ziti") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "yanshe", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "yanshe") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "zitidx", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "zitidx") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "zhjh_fgf", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "zhjh_fgf") ?? "");


                IniFiles.instance.IniWritevalue("Plan_SET", "kjts", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "kjts") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "kjts_num", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "kjts_num") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "willopentime", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "willopentime") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "kjyy", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "kjyy") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "zjqsxs_all", "15");

                IniFiles.instance.IniWritevalue("Plan_SET", "gs_ls_kj", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_ls_kj"));

                //请求设置
                IniFiles.instance.IniWritevalue("QQ_Send", "isQQ_send", "0");
                IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_intevl", "200");
                IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_action", "1");
                IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_format", "1");
                IniFiles.instance.IniWritevalue("QQ_Send", "main_com1select", "0");
                IniFiles.instance.IniWritevalue("QQ_Send", "main_com2select", "0");
                IniFiles.instance.IniWritevalue("QQ_Send", "main_com3select", "4");
                IniFiles.instance.IniWritevalue("QQ_Send", "main_com4select", "12");
                IniFiles.instance.IniWritevalue("QQ_Send", "ycc_itemsList", "");

                //请求设置
                IniFiles.instance.IniWritevalue("WX_Send", "isWX_send", "0");
                IniFiles.instance.IniWritevalue("WX_Send", "WX_send_intevl", "200");
                IniFiles.instance.IniWritevalue("WX_Send", "WX_send_action", "1");
                IniFiles.instance.IniWritevalue("WX_Send", "WX_send_format", "1");
                IniFiles.instance.IniWritevalue("WX_Send", "main_com1select", "0");
                IniFiles.instance.IniWritevalue("WX_Send", "main_com2select", "0");
                IniFiles.instance.IniWritevalue("WX_Send", "main_com3select", "4");
                IniFiles.instance.IniWritevalue("WX_Send", "main_com4select", "12");
                IniFiles.instance.IniWritevalue("WX_Send", "ycc_itemsList", "");

                IniFiles.instance.IniWritevalue("Yun_set", "qq_send_yundz", "0");
                IniFiles.instance.IniWritevalue("Yun_set", "wx_send_yundz", "0");
                IniFiles.instance.IniWritevalue("mainwindow", "utabitamselected", "Tree_1_d_1");
                IniFiles.instance.IniWritevalue("mainwindow", "utabitemlist", "Tree_1_d_1,冠军定位");

            }


            string qh = IniFiles.instance.IniReadvalue("Plan_SET", "xsqh");
            if (qh == "")
            {
                IniFiles.instance.IniWritevalue("Plan_SET", "xsqh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xsqh") ?? "");
                IniFiles.instance.IniWritevalue("Plan_SET", "xszjh", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "xszjh") ?? "");

            }

        }

        public async void getsclist()
        {
            isloading_sc = true;
            //
            var slowTask2 = Task<List<Pk10_YHFAJH>>.Factory.StartNew(() => pk10DB.Getpk10_YHFAJH_SC());
            await slowTask2;
            //
            List<Pk10_YHFAJH> llist = slowTask2.Result;
            for (int i = 0; i < llist.Count; i++)
            {

                RadioButton ra = this.FindName("rad_" + (i + 1)) as RadioButton;
                CheckBox ce = this.FindName("check_sc_" + (i + 1)) as CheckBox;
                if (ra != null)
                {

                    pk10_Tree tree10 = pk10DB.Get_Pk10_Ttee(llist[i].Tree_tag);
                    //设置check状态
                    if (llist[i].Check == "1")
                    {
                        if (ce != null)
                            ce.IsChecked = true;
                    }
                    else
                    {
                        if (ce != null)
                            ce.IsChecked = false;
                    }
                    //生产方案
                    string treetag = tree10.Tree_tag;
                    string mas_str = "";
                    if (treetag.IndexOf("Tree_1_") >= 0 || treetag.IndexOf("Tree_4_") >= 0 || treetag.IndexOf("Tree_5_") >= 0 || treetag.IndexOf("Tree_8_") >= 0 || treetag.IndexOf("Tree_9_") >= 0 || treetag.IndexOf("Tree_10_") >= 0 || treetag.IndexOf("Tree_11_") >= 0)
                    {
                        mas_str = Conf.main_com4_all[int.Parse(llist[i].Mas)];
                    }

                    if (treetag.IndexOf("Tree_12_") >= 0)
                    {
                        int sart_sub = int.Parse(treetag.Replace("Tree_12_d_", ""));
                        if (sart_sub == 1 || sart_sub == 3)
                        {
                            mas_str = Conf.main_com4_z2[int.Parse(llist[i].Mas)];
                        }
                        else
                        {
                            mas_str = Conf.main_com4_z3[int.Parse(llist[i].Mas)];
                        }
                    }

                    ra.Content = tree10.Tree_name + mas_str + Conf.main_com3_all()[int.Parse(llist[i].Qis)];
                    // 方案编号|玩法|Tag|对位|期数范围|定位范围
                    ra.Tag = llist[i].Sc_id + "|" + tree10.Tree_tag + "|" + tree10.Tree_name + "|" + llist[i].Mas + "|" + llist[i].Qis + "|" + llist[i].Dq_fa + "|" + llist[i].Xtfa_id + "|" + llist[i].Zxfa_id;

                }

            }
            isloading_sc = false;
        }

        private void main_Tick(object sender, EventArgs e)
        {
            getzjsj_1();
            getzjsj_2();
        }

        private async void main_Tick_session_check(object sender, EventArgs e)
        {
            PostData p = new PostData();
            p.Id = Conf.APP_User_ID;
            p.Sessionkey = Conf.APP_Session;
            List<KeyValuePair<String, String>> paramList = new List<KeyValuePair<string, string>>
            {
                 new KeyValuePair<string,string>("data",EncryptUtils.EncryptDES(JsonHelper.stringify(p),Conf.PK10PS))
            };
            try
            {
                string data = await HttpRequestUtil.posturl(Conf.app_sessionref_url, paramList);
                if (data != HttpRequestUtil.net_state)
                {
                    string datav = EncryptUtils.DecryptDES(data, Conf.PK10PS);
                    BackCheck sessup = JsonHelper.parse<BackCheck>(datav);
                    if (sessup != null)
                    {
                        if (sessup.State != 0)
                        {

                            IniFiles.instance.IniWritevalue("longinset", "ids", "");
                            IniFiles.instance.IniWritevalue("longinset", "remberpasswd", "0");
                            IniFiles.instance.IniWritevalue("longinset", "autologin", "0");
                            if (UiConf.allopen_listwin != null)
                            {
                                Login login = new Login(sessup.Msg);
                                login.Show();
                                InitNotify("重要提醒", sessup.Msg, true);
                                //关闭其他窗体
                                if (UiConf.allopen_listwin != null)
                                {
                                    //遍历数据，关掉其它窗体
                                    for (int i = UiConf.allopen_listwin.Count - 1; i >= 0; i--)
                                    {
                                        Window win = UiConf.allopen_listwin[i];
                                        if (win != login)
                                        {
                                            win.Close();
                                        }
                                    }

                                }
                                mainservice.Stop();
                                mainservice2.Stop();
                            }
                        }
                        else
                        {

                            Pk10_Enty p10 = new Pk10_Enty();
                            if (sessup.Qh != null && sessup.Qh != "")
                            {
                                p10.Qh = sessup.Qh;
                                p10.Zjhm = sessup.Kjhm;
                                p10.Time = sessup.Kjtime;
                                Check_Is_NEW_KJH(p10);
                            }
                        }
                    }



                }
            }
            catch (Exception exp)
            {
            }

        }

        private async void getzjsj_2()
        {
            string data = await HttpRequestUtil.geturl_kj13322();
            string datastr = data;
            if (datastr != HttpRequestUtil.net_state)
            {
                AppLog.Info("===" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "====geturl_kj13322=====" + datastr);

               Cp13322 p1 = JsonHelper.parse<Cp13322>(datastr);
                if (p1 != null)
                {
                    if (p1.Preissue != "" && p1.Predrawcode != "")
                    {
                        Pk10_Enty p10 = new Pk10_Enty();
                        p10.Qh = p1.Preissue;
                        p10.Zjhm = p1.Predrawcode;
                        p10.Time = p1.Predrawtime;
                        Check_Is_NEW_KJH(p10);
                    }
                    
                }
            }

        }

        private async void getzjsj_1()
        {
            string data = await HttpRequestUtil.geturl_110cp();
            string datastr = data;
            if (datastr != HttpRequestUtil.net_state)
            {
                AppLog.Info("====" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "====geturl_110cp=====" + datastr);
                Cp110 p1 = JsonHelper.parse<Cp110>(datastr);
                try
                {
                    if (p1 != null)
                    {
                        if (p1.C_t != "" && p1.L_r != "")
                        {
                            Pk10_Enty p10 = new Pk10_Enty();
                            p10.Qh = p1.C_t;
                            p10.Zjhm = p1.L_r;
                            p10.Time = p1.L_d;
                            Check_Is_NEW_KJH(p10);
                        }

                    }
                }
                catch (Exception exp)
                {
                }
            }
        }

        //检查最新开过
        public void Check_Is_NEW_KJH(Pk10_Enty p10)
        {
            lock (lockThis)
            {
                //插入数据库
                if (Conf.Newestqihao != p10.Qh)
                {
                    if (Conf.IS_Right_zjh(p10.Zjhm))
                    {
                        if (int.Parse(Conf.Newestqihao) < int.Parse(p10.Qh))
                        {
                            //开新奖了

                            Conf.Newestqihao = p10.Qh;
                            AppLog.Info("=======" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "==" + Conf.Newestqihao + "===kj===" + Conf.Newestqihao + "=============");


                            Replay_Jh = "0";
                            //做判断如果主界面显示 关掉显示
                            if (main_title1.Visibility == Visibility.Collapsed)
                            {

                                main_title1.Visibility = Visibility.Visible;
                                main_title2.Visibility = Visibility.Collapsed;
                            }
                            //界面显示最新开奖
                            initLotteryNumber(p10.Qh, p10.Zjhm);
                            //切换下一期状态
                            initcountdown(string.Concat((int.Parse(p10.Qh) + 1)));
                            InitNotify("北京赛车 第" + p10.Qh + "期开奖", p10.Zjhm,false);
                            pk10DB.InserIntoPk10(p10);
                            update_main_right_tab_1();
                            IsNeedSend = true;
                            main_dowork();
                        }

                    }

                }

            }

        }
        /// <summary>
        /// 跟新右边开奖列表
        /// </summary>
        public async void update_main_right_tab_1()
        {
            var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_history(200));
            await slowTask;
            List<Pk10_Enty> list1 = slowTask.Result;
            main_right_tab_1ist.ItemsSource = list1;
            main_right_tab_1ist.SelectedIndex = main_right_tab_1ist.Items.Count - 1;
            main_right_tab_1ist.ScrollIntoView(main_right_tab_1ist.SelectedItem);
        }

        private void initree()
        {
            treev = new TreeViewLib();
            treev.TreeItemClicevent += new TreeItemClickHandler(this.TreeItemClick);
            this.PageContext.Content = treev;
        }

        /// <summary>
        /// 初始化开奖号码
        /// </summary>
        private void initLotteryNumber(string qh, string kjh)
        {
            lotternumber.SetLotteryNumber(qh, kjh);
        }

        private void initcountdown(string startqh)
        {
            countdown.SetNextQh(startqh);
        }

        private void setcountdownstart()
        {
            string willopentime_s = IniFiles.instance.IniReadvalue("Plan_SET", "willopentime");
            if (willopentime_s == "") willopentime_s = "0";
            countdown.start(willopentime_s);
        }


        private void inittabcontrol()
        {
            string utabitamselected = IniFiles.instance.IniReadvalue("mainwindow", "utabitamselected");
            string utabitemlist = IniFiles.instance.IniReadvalue("mainwindow", "utabitemlist");

            if (utabitemlist == "")
            {
                utabitemlist = "Tree_1_d_1,冠军定位";
                utabitamselected = "Tree_1_d_1";
            }
            //
            string[] utabitamlist_array = utabitemlist.Split('|');
            if (utabitamlist_array == null || utabitamlist_array.Length == 0)
            {
                return;
            }
            for (int i = 0; i < utabitamlist_array.Length; i++)
            {
                string[] list = utabitamlist_array[i].Split(',');
                if (list.Length != 2)
                {
                    return;
                }
                string name = list[0];
                string key = list[1];
                addItem(name, key);
            }
            this.tab_Main.SelectionChanged += this.TabControl_OnSelectionChanged;
            if (Tablist.ContainsKey(utabitamselected))
            {
                UTabItam item = Tablist[utabitamselected];
                treev.Tree_select(utabitamselected);
                updatemaindata(utabitamselected);
                if (tab_Main.SelectedItem == item)
                {
                    return;
                }
                UTabItamselected = item;
                this.tab_Main.SelectedItem = item;
            }
        }

        public void TreeItemClick(string name)
        {
            string[] namelist = name.Split(',');
            if (namelist.Length != 2)
            {
                return;
            }
            string treetag = namelist[0];
            string treename = namelist[1];
            if (Tablist.ContainsKey(treetag))
            {
                UTabItam item = Tablist[treetag];
                if (tab_Main.SelectedItem == item)
                {
                    return;
                }
                UTabItamselected = item;
                this.tab_Main.SelectedItem = item;
            }
            else
            {
                addItem(treetag, treename);
            }
        }

        private void addItem(string treetag, string treename)
        {
            UTabItam uTabItam = new UTabItam();
            uTabItam.IsShowClose = true;
            uTabItam.Header = string.Format("{0}", treename);
            uTabItam.ToolTip = string.Format("{0}", treename);
            uTabItam.UtabItamName = treetag;
            uTabItam.Height = 38;
            uTabItam.UTabItamClosevent += this.UTabItamClose;
            if (tab_Main.Items.Count < 1)
            {
                tab_Main.Items.Add(uTabItam);
            }
            else
            {
                tab_Main.Items.Insert(0, uTabItam);
            }
            Tablist.Add(treetag, uTabItam);
            Tablist_sh.Add(treetag);
            this.tab_Main.SelectedItem = uTabItam;

            UTabItamselected = uTabItam;
            IniFiles.instance.IniWritevalue("mainwindow", "utabitamselected", UTabItamselected.UtabItamName);
            checktabitemisone();
            //如果超过11个则自动关闭最早打开的一个
            if (Tablist.Count > 11)
            {
                string needremove = Tablist_sh.First();
                UTabItam item = Tablist[needremove];
                item.btn_Close_Click();
            }
        }

        private void UTabItamClose(string name)
        {
            if (Tablist.Count > 0)
            {
                Tablist.Remove(name);
                Tablist_sh.Remove(name);
                checktabitemisone();
            }
        }

        private void checktabitemisone()
        {
            if (Tablist.Count == 1)
            {
                if (UTabItamselected != null)
                {
                    UTabItamselected.IsShowClose = false;
                    UTabItamselectedold = UTabItamselected;
                }
            }

            if (UTabItamselectedold != null)
            {
                if (Tablist.Count > 1)
                {
                    UTabItamselectedold.IsShowClose = true;
                }
            }

            string s = "";
            foreach (string i in Tablist_sh)
            {
                s += (i + "," + Tablist[i].Header + "|");
            }

            if (s.Length > 0)
            {
                s = s.Substring(0, s.Length - 1);
            }
            IniFiles.instance.IniWritevalue("mainwindow", "utabitemlist", s);
        }

        private void TabControl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //根据 IsSelect同Index来确定是哪个属性
            if (e.Source.GetType() == typeof(TabControl))
            {
                e.Handled = true;

                if (((TabControl)e.Source).SelectedIndex < 0)
                    return;
                UTabItamselected = (UTabItam)((TabControl)e.Source).SelectedItem;
                IniFiles.instance.IniWritevalue("mainwindow", "utabitamselected", UTabItamselected.UtabItamName);
                treev.Tree_select(UTabItamselected.UtabItamName);
                updatemaindata(((UTabItam)((TabControl)e.Source).SelectedItem).UtabItamName);


                if (IsLoaded && !IS_main_dowork)
                {
                    main_dowork();
                }
            }
        }

        private void updatemaindata(string treename)
        {
            //玩法类型改变
            textblock_cheshi.Text = treename;
            dqwf.Text = Conf.get_Tree_Name(treename);
        }

        //通知开始
        public async void play_Kjyy()
        {
            await Task.Delay(0);
            string kjyy = IniFiles.instance.IniReadvalue("Plan_SET", "kjyy");
            if (kjyy != "" && kjyy != "1")
            {
                string url = Environment.CurrentDirectory + "/Skin/Sounds/RING_0" + (int.Parse(kjyy) - 1) + ".wav";

                player.Close();
                player.Open(new Uri(url));
                player.Volume = 1.0;
                player.Play();
            }
        }

        /// <summary>
        /// 新消息通知
        /// </summary>
        public void InitNotify(string str_title, string str_content,bool ismain = false)
        {
            if (!ismain)
            {
                play_Kjyy();
            }
            string kjts = IniFiles.instance.IniReadvalue("Plan_SET", "kjts");
            string kjts_num = IniFiles.instance.IniReadvalue("Plan_SET", "kjts_num");
            if (kjts == "") kjts = "25";
            if (kjts_num == "") kjts_num = "25";
            if (ismain || kjts == "1")
            {
                if (ismain)
                {
                    kjts_num = "25";
                }

                NotifierWin n = new NotifierWin(str_title, str_content, int.Parse(kjts_num) + 1,!ismain);
                n.Show();



                Uri myUri = new Uri("pack://application:,,,/Skin/Icon/spring.ico", UriKind.RelativeOrAbsolute);
                System.IO.Stream myStream = Application.GetResourceStream(myUri).Stream;
                if (myStream != null)
                {
                    if (notifyIcon != null)
                    {
                        System.Drawing.Icon oldIcon = notifyIcon.Icon;
                        notifyIcon.Dispose();
                        if (oldIcon != null)
                            oldIcon.Dispose();
                    }

                    notifyIcon = new System.Windows.Forms.NotifyIcon();
                    notifyIcon.Text = Conf.AppTitle;
                    notifyIcon.Icon = new System.Drawing.Icon(myStream);
                    myStream.Dispose();
                    notifyIcon.Visible = true;
                    notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(notifyIcon_MouseClick);

                }
            }
        }

        private void notifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //重置相关状态
                this.WindowState = System.Windows.WindowState.Normal;
                this.Visibility = Visibility.Visible;
                this.Activate();
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContextMenu menu = (ContextMenu)this.FindResource("NotifyIconMenu");
                menu.IsOpen = true;
            }
        }

        /// <summary>
        /// 显示通知窗体
        /// </summary>
        public void show_notifyMsg(string msg)
        {
            if (notifyIcon != null)
            {
                notifyIcon.BalloonTipText = msg;
                notifyIcon.Visible = true;
                notifyIcon.ShowBalloonTip(2000);
            }
        }

        /// <summary>
        /// 注销通知小图标
        /// </summary>
        public void close_notify()
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = false;
                notifyIcon = null;
            }
        }

        //-----------------------------------------------------------
        //底部右边按钮
        public void Button_Comprehensive_rigth_Click(Object sender, RoutedEventArgs e)
        {
            String tagname = ((Button)e.OriginalSource).Tag.ToString();
            switch (tagname)
            {
                case "r_m_1":
                    System.Windows.MessageBox.Show("1111");
                    break;
                case "r_9_set":
                    ComprehensiveSet c = new ComprehensiveSet();
                    c.Owner = this;
                    c.ShowDialog();
                    break;
            }
        }

        //----------------------------------------------------------
        //底部定制
        public void checked_main_right_button(int index_button)
        {
            this.main_right_buton = index_button;
            switch (index_button)
            {
                case 1:
                    main_history.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1.png")) };
                    main_history.MyMoverBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1.png")) };
                    main_history.MyEnterBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1.png")) };

                    main_zhonghuo.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1_a.png")) };
                    main_zhonghuo.MyMoverBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1_a.png")) };
                    main_zhonghuo.MyEnterBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1_a.png")) };
                    //
                    this.main_right_tab_1.Visibility = Visibility.Visible;
                    this.main_right_tab_3.Visibility = Visibility.Hidden;
                    main_right_tab_1ist.SelectedIndex = main_right_tab_1ist.Items.Count - 1;
                    main_right_tab_1ist.ScrollIntoView(main_right_tab_1ist.SelectedItem);
                    break;
                case 3:
                    main_history.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1_a.png")) };
                    main_history.MyMoverBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1_a.png")) };
                    main_history.MyEnterBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/hi1_a.png")) };
                    //
                    main_zhonghuo.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1.png")) };
                    main_zhonghuo.MyMoverBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1.png")) };
                    main_zhonghuo.MyEnterBrush = new ImageBrush { ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/Skin/Bd/z1.png")) };
                    //
                    this.main_right_tab_1.Visibility = Visibility.Hidden;
                    this.main_right_tab_3.Visibility = Visibility.Visible;
                    break;
            }

        }

        /// <summary>
        /// 右上角关闭按钮
        /// </summary>
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            close_notify();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// 右上角最大化
        /// </summary>
        private void PkButton_resize_Click(object sender, RoutedEventArgs e)
        {
            if (ismaxwindow)
            {
                this.Left = rcnormal.Left;
                this.Top = rcnormal.Top;
                this.Width = rcnormal.Width;
                this.Height = rcnormal.Height;
                ismaxwindow = false;
                this.isllow_DragMove = true;
                this.gridMargin = new Thickness(10);
                this.gridThickness = new Thickness(1);
            }
            else
            {
                this.isllow_DragMove = false;
                this.gridMargin = new Thickness(0);
                this.gridThickness = new Thickness(0);
                rcnormal = new System.Windows.Rect(this.Left, this.Top, this.Width, this.Height);
                this.Left = 0;
                this.Top = 0;
                System.Windows.Rect rc = System.Windows.SystemParameters.WorkArea;
                this.Width = rc.Width;
                this.Height = rc.Height;
                ismaxwindow = true;
            }
        }
        /// <summary>
        /// 右上角最小化
        /// </summary>
        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// 右上角设置按钮
        /// </summary>
        private void xsetting_Click(object sender, RoutedEventArgs e)
        {

            if (isopen)
            {
                mainmodl.PopupIsOpen = false;
                isopen = false;
            }
            else
            {
                mainmodl.PopupIsOpen = true;
                isopen = true;
            }
        }

        private void popupContent_Closed(object sender, EventArgs e)
        {
            isopen = false;
        }

        //选项
        private void Button_pop_Click(object sender, RoutedEventArgs e)
        {
            String tagname = ((Button)e.OriginalSource).Tag.ToString();
            switch (tagname)
            {
                case "rjgm":
                    Conf.openother_link("http://www.plan-tool.example/purchase.htm");
                    break;
                case "lxwm":
                    Conf.openother_link("http://www.plan-tool.example/about.htm");
                    break;
                case "about":
                    mainmodl.PopupIsOpen = false;
                    About c = new About();
                    c.Owner = this;
                    c.ShowDialog();
                    break;
                case "jcxbb":
                    mainmodl.PopupIsOpen = false;
                    CheckUpdate cup = new CheckUpdate(1, null);
                    cup.Owner = this;
                    cup.ShowDialog();
                    break;

            }
        }

        /// <summary>
        /// 打开设置中心
        /// </summary>
        public void open_center(int index)
        {
            SetCenter setCenter = new SetCenter(index);
            setCenter.ChangeSetCenterevent += new ChangeSetCenterHandler(this.SetCenter_CallBka);
            setCenter.JihuaChongboHandlerevet += new JihuaChongboHandler(this.SetCenter_CallChonb);
            setCenter.Csh_main_Handerevent += new Csh_main_Hander(this.Main_csh);
            setCenter.Owner = this;
            setCenter.ShowDialog();
        }

        /// <summary>
        /// 初始化系统返回重新登陆
        /// </summary>
        public async void Main_csh()
        {
            this.Topmost = true;
            busyind.IsBusy = true;
            busyind.BusyContent = "正在初始化系统....";
            var slowTask = Task.Factory.StartNew(() => do_csh_main());
            await slowTask;
            Richtext_zitj = "";
            IniFiles.instance.IniWritevalue("longinset", "autologin", "0");
            Login login = new Login("初始化系统完成，请重新登陆");
            login.Show();
            //遍历数据，关掉其它窗体
            if (UiConf.allopen_listwin != null)
            {
                //遍历数据，关掉其它窗体
                for (int i = UiConf.allopen_listwin.Count - 1; i >= 0; i--)
                {
                    Window win = UiConf.allopen_listwin[i];
                    if (win != login)
                    {
                        win.Close();
                    }
                }
            }
            mainservice.Stop();
            mainservice2.Stop();

            busyind.IsBusy = false;
        }

        public void do_csh_main()
        {
            IniFiles.instance.IniWritevalue("Plan_SET", "willopentime", "");
            this.IinitCsh();
            pk10DB.Reset_Csh();

        }
        /// <summary>
        /// 设置窗口回调
        /// </summary>
        public void SetCenter_CallChonb(string data)
        {
            if (Replay_Jh != data)
            {
                if (data == "-1")
                {
                    main_title1.Visibility = Visibility.Collapsed;
                    main_title2.Visibility = Visibility.Visible;
                    this.main_title2.Text = "重播昨日计划：";
                }
                if (data == "-2")
                {
                    main_title1.Visibility = Visibility.Collapsed;
                    main_title2.Visibility = Visibility.Visible;
                    this.main_title2.Text = "重播前日计划：";
                }
                if (data == "0")
                {
                    main_title1.Visibility = Visibility.Visible;
                    main_title2.Visibility = Visibility.Collapsed;
                }
                Replay_Jh = data;
                main_dowork();
            }

        }
        /// <summary>
        /// 设置窗口回调
        /// </summary>
        public async void SetCenter_CallBka(List<int> data)
        {
            string ids = "";
            if (data != null)
            {
                foreach (int call in data)
                {
                    ids += (call + ",");
                }
            }
            bool isreload_hm = false;//综合计划序号重排
            if (data != null)
            {

                foreach (int dain in data)
                {
                    //综合计划序号重排
                    if (dain == 1)
                    {
                        isreload_hm = true;
                    }
                    //刷新方案
                    if (dain == 2)
                    {
                        isreload_hm = false;
                        getsclist();
                        set_top_zhjh();
                        RedIni();
                        rad_12.IsChecked = true;
                        plan_zhjh();
                    }
                    //计时器跟新
                    if (dain == 3)
                    {
                        this.setcountdownstart();
                    }
                    //刷新下一期
                    if (dain == 4)
                    {
                        //刷新界面数据
                        var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_history(1));
                        await slowTask;
                        List<Pk10_Enty> sdolist = slowTask.Result;
                        if (sdolist.Count == 1)
                        {
                            initLotteryNumber(sdolist[0].Qh, sdolist[0].Zjhm);
                            string startqh = (int.Parse(sdolist[0].Qh) + 1).ToString();
                            initcountdown(startqh);

                            InitNotify("北京赛车 第" + sdolist[0].Qh + "期开奖", sdolist[0].Zjhm,false);
                            update_main_right_tab_1();
                            main_dowork();
                        }
                    }
                    //5 完全刷新
                    if (dain == 5)
                    {
                        isreload_hm = true;
                    }

                }
                if (isreload_hm)
                {
                    RedIni();
                    main_dowork();
                }
            }
        }

        //-----------------------------------------------------------
        //窗体三个方框按钮
        //-----------------------------------------------------------
        private void Button_menu_Click(object sender, RoutedEventArgs e)
        {
            String tagname = ((Button)e.OriginalSource).Tag.ToString();
            switch (tagname)
            {
                case "setcenter":
                    open_center(0);
                    break;
                case "shiping":
                    if (video == null)
                    {
                        video = new WillVideo();
                        video.MaWindow = this;
                        video.Show();
                    }
                    else
                    {
                        try
                        {
                            video.WindowState = System.Windows.WindowState.Normal;
                            video.Visibility = System.Windows.Visibility.Visible;
                            video.Activate();
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    break;
                case "sendset":
                    if (sendSet == null)
                    {
                        sendSet = new SendSet();
                        sendSet.MaWindow = this;
                        sendSet.Show();
                    }
                    else
                    {
                        try
                        {
                            sendSet.WindowState = System.Windows.WindowState.Normal;
                            sendSet.Visibility = System.Windows.Visibility.Visible;
                            sendSet.Activate();
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    break;
                case "chart":
                    if (chats == null)
                    {
                        chats = new Chat();
                        chats.MaWindow = this;
                        chats.Show();
                    }
                    else
                    {
                        try
                        {
                            chats.WindowState = System.Windows.WindowState.Normal;
                            chats.Visibility = System.Windows.Visibility.Visible;
                            chats.Activate();
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    break;
                case "tools":
                    if (tools == null)
                    {
                        tools = new Tools();
                        tools.MaWindow = this;
                        tools.Show();
                    }
                    else
                    {
                        try
                        {
                            tools.WindowState = System.Windows.WindowState.Normal;
                            tools.Visibility = System.Windows.Visibility.Visible;
                            tools.Activate();
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    break;
                case "planselect":
                    if (defamin != null)
                    {
                        if (defamin.Tree_tag == "zhjh")
                        {
                            System.Windows.MessageBoxx.Info("综合计划不能自选方案", null);
                            break;
                        }
                        PlanSelect p = new PlanSelect(UTabItamselected.UtabItamName + "," + UTabItamselected.ToolTip, defamin.Qis, defamin.Mas);
                        p.Owner = this;
                        p.PlanSelectvent += new PlanSelect_Handler(this.plan_select);
                        p.ShowDialog();
                    }
                    break;
                case "help":
                    Conf.openother_link("http://www.plan-tool.example/helps/index-reg.html");
                    break;
                case "qnjh":
                    checked_main_right_button(3);
                    rad_12.IsChecked = true;
                    plan_zhjh();
                    break;
            }
        }


        /// <summary>
        /// 更新底部右边按钮
        /// </summary>

        private void Button_main_rigth_Click(Object sender, RoutedEventArgs e)
        {
            string tagname = ((Button)e.OriginalSource).Tag.ToString();
            checked_main_right_button(int.Parse(tagname));
        }


        //-----------------------------
        //读一些配置
        private async void Pkwindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!pk10DB.Is_Csh())
            {
                busyind.IsBusy = true;
                busyind.BusyContent = "正在初始化系统....";
                var slowTask = Task.Factory.StartNew(() => pk10DB.Csh_Db());
                await slowTask;
                busyind.IsBusy = false;
            }
            this.getsclist();
            isLoaded = true;
            this.main_dowork();
            getzjsj_1();
            open_editpasswd();
            this.GIF_1.GIFSource = gifsource;
            this.grid_gif.MouseEnter += new MouseEventHandler(gif_1_moseenver);
            this.grid_gif.MouseLeave += new MouseEventHandler(gif_1_moseleave);
        }

        public async void open_editpasswd()
        {
            await Task.Delay(1);
            //第一次
            if (IniFiles.instance.IniReadvalue("longinset", "IsFirst") == "")
            {
                IniFiles.instance.IniWritevalue("longinset", "IsFirst", "1");
                PasswdEdit pass = new PasswdEdit();
                pass.Owner = this;
                pass.ShowDialog();
            }
            check_update();
        }

        /// <summary>
        /// 检测更新
        /// </summary>
        public async void check_update()
        {

              try
            {
                string data = await HttpRequestUtil.geturl(Conf.app_version);
                if (data != HttpRequestUtil.net_state)
                {
                    VersionEnty ve = JsonHelper.parse<VersionEnty>(data);
                    if (ve != null)
                    {
                        if (int.Parse(ve.Versioncode) > int.Parse(Conf.Versioncode))
                        {
                            CheckUpdate up = new CheckUpdate(0, ve);
                            up.Owner = this;
                            up.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
            }

        }


        /// <summary>
        /// 初始化图表用的系统文字，颜色，字体
        /// </summary>
        public void RedIni()
        {
            //文字设置
            string ziti = IniFiles.instance.IniReadvalue("Plan_SET", "ziti");
            //颜色设置
            string yanshe = IniFiles.instance.IniReadvalue("Plan_SET", "yanshe");

            //字体大小
            string zitidx = IniFiles.instance.IniReadvalue("Plan_SET", "zitidx");
            Richtext_gs_zk = IniFiles.instance.IniReadvalue("Plan_SET", "gs_zk");
            Richtext_gs_youk = IniFiles.instance.IniReadvalue("Plan_SET", "gs_youk");
            Richtext_gs_xsqz = IniFiles.instance.IniReadvalue("Plan_SET", "gs_xsqz");
            Richtext_gs_zq = IniFiles.instance.IniReadvalue("Plan_SET", "gs_zq");
            Richtext_gs_cw = IniFiles.instance.IniReadvalue("Plan_SET", "gs_cw");
            Richtext_gs_yik = IniFiles.instance.IniReadvalue("Plan_SET", "gs_yik");
            Richtext_gs_kjjgf = IniFiles.instance.IniReadvalue("Plan_SET", "gs_kjjgf");
            Richtext_fjkqqs = IniFiles.instance.IniReadvalue("Plan_SET", "fjkqqs");
            Richtext_yetou = IniFiles.instance.IniReadvalue("Plan_SET", "yetou");
            Richtext_sfxsrq_yetou = IniFiles.instance.IniReadvalue("Plan_SET", "sfxsrq_yetou");
            Richtext_yejiao = IniFiles.instance.IniReadvalue("Plan_SET", "yejiao");
            Richtext_yjaozkjqh = IniFiles.instance.IniReadvalue("Plan_SET", "yjaozkjqh");
            Richtext_xsjqz = IniFiles.instance.IniReadvalue("Plan_SET", "xsjqz");
            Richtext_xsyik_combox_xf = IniFiles.instance.IniReadvalue("Plan_SET", "xsyik_combox_xf");
            Richtext_xsyik_combox_qh = IniFiles.instance.IniReadvalue("Plan_SET", "xsyik_combox_qh");

            gs_ls_kj = IniFiles.instance.IniReadvalue("Plan_SET", "gs_ls_kj");


            Richtext_xsqh = IniFiles.instance.IniReadvalue("Plan_SET", "xsqh");
            Richtext_xszjh = IniFiles.instance.IniReadvalue("Plan_SET", "xszjh");
            Richtext_xstj = IniFiles.instance.IniReadvalue("Plan_SET", "xstj");
            Richtext_qlc = IniFiles.instance.IniReadvalue("Plan_SET", "qlc");
            Richtext_xstt = IniFiles.instance.IniReadvalue("Plan_SET", "xstt");
            Richtext_xstj = IniFiles.instance.IniReadvalue("Plan_SET", "xstj");
            Richtext_fjclongxx = IniFiles.instance.IniReadvalue("Plan_SET", "fjclongxx");
            Richtext_fjshuangmainxx = IniFiles.instance.IniReadvalue("Plan_SET", "fjshuangmainxx");
            Richtext_zhjh_fgf = IniFiles.instance.IniReadvalue("Plan_SET", "zhjh_fgf");
            Richtext_zjqsxs_all = IniFiles.instance.IniReadvalue("Plan_SET", "zjqsxs_all");

            if (Richtext_zjqsxs_all == "")
            {
                IniFiles.instance.IniWritevalue("Plan_SET", "zjqsxs_all", "15");
                Richtext_zjqsxs_all = "15";
            }


            List<FontStyleClass> _dicStyleNameList = (from d in SelectList.GetFontStyleList() select d).ToList();
            List<ColorClass> _dicYanSeList = (from d in SelectList.GetColorList() select d).ToList();
            List<FontSizeClass> _dicSizeList = (from d in SelectList.GetFontSizeList() select d).ToList();

            Richtext_zitj = _dicStyleNameList[int.Parse(ziti)].Name;
            Richtext_yanshe = _dicYanSeList[int.Parse(yanshe)].Name;
            Richtext_zitidx = _dicSizeList[int.Parse(zitidx)].Name.Replace("px", "");

        }
        private void insertridata(List<string> rcidata)
        {
            this.richtextlist.Visibility = System.Windows.Visibility.Visible;
            this.richtextlist.FontFamily = new System.Windows.Media.FontFamily(Richtext_zitj);
            this.richtextlist.FontSize = double.Parse(Richtext_zitidx);
            this.richtextlist.Foreground = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString(Richtext_yanshe));
            //
            this.richtextlist.Document.Blocks.Clear();
            //
            richedata.Clear();
            richedata = rcidata;
            for (int i = 0; i < rcidata.Count; i++)
            {
                Paragraph paragraph = new Paragraph();
                Run run = new Run() { Text = rcidata[i] };
                paragraph.Inlines.Add(run);
                this.richtextlist.Document.Blocks.Add(paragraph);
            }
            richtextlist.ScrollToEnd();

            //do_upyun
            if (IsNeedSend)
            {
                IsNeedSend = false;
                //配置发送
                do_Send();
                //云端上传
                do_Upyun();
            }

        }

        /// <summary>
        /// 上传云服务器
        /// </summary>
        public async void do_Upyun()
        {
            string yun_open = IniFiles.instance.IniReadvalue("Yun_set", "yun_open");
            if (yun_open != "1")
            {
                return;
            }
            TextRange textRange = new TextRange(richtextlist.Document.ContentStart, richtextlist.Document.ContentEnd);
            string nr_yti = textRange.Text;

            nr_yti = nr_yti.Replace("\r\n", "<br>");
            if (nr_yti != "")
            {
                PostYun py = new PostYun();
                py.Id = Conf.APP_User_ID;
                py.Sessionkey = Conf.APP_Session;
                py.Type = "3";
                py.Context = nr_yti;
                List<KeyValuePair<String, String>> paramList = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string,string>("data",EncryptUtils.EncryptDES(JsonHelper.stringify(py),Conf.PK10PS))
                };
                string data = await HttpRequestUtil.posturl(Conf.app_get_yun_url, paramList);
            }
        }

        /// <summary>
        /// 执行发送消息线程
        /// </summary>
        public void do_Send()
        {
            string nr = get_main_recidbox();
            if (nr != "")
            {
                Thread thr = new Thread(() => do_sendmain(nr));
                thr.SetApartmentState(ApartmentState.STA);
                thr.Start();
            }
        }


        /// <summary>
        /// qq 发送
        /// </summary>
        public void do_sendmain(string nr)
        {

            List<string> group = new List<string>();
            //QQ 相关设置
            string isQQ_send = IniFiles.instance.IniReadvalue("QQ_Send", "isQQ_send");
            string QQ_send_intevl = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_intevl");
            string QQ_send_action = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_action");
            string QQ_send_format = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_format");

            string main_com1select = IniFiles.instance.IniReadvalue("QQ_Send", "main_com1select");
            string main_com2select = IniFiles.instance.IniReadvalue("QQ_Send", "main_com2select");
            string main_com3select = IniFiles.instance.IniReadvalue("QQ_Send", "main_com3select");
            string main_com4select = IniFiles.instance.IniReadvalue("QQ_Send", "main_com4select");
            string ycc_itemsList = IniFiles.instance.IniReadvalue("QQ_Send", "ycc_itemsList");

            //云端上传设置

            string qq_send_yundz = IniFiles.instance.IniReadvalue("Yun_set", "qq_send_yundz");
            string wx_send_yundz = IniFiles.instance.IniReadvalue("Yun_set", "wx_send_yundz");
            string is_send_yundz = IniFiles.instance.IniReadvalue("Yun_set", "is_send_yundz");


            string main_com5_zitijc = IniFiles.instance.IniReadvalue("QQ_Send", "main_com5_zitijc");

            string nr_send_qq = nr;
            string nr_send_wx = nr;
            string nr_send_is = nr;
            if (qq_send_yundz == "1")
            {
                nr_send_qq = nr_send_qq + "\r\n\r\n云端计划地址:" + Conf.APP_Yun_base_Url + "?" + Conf.APP_Yuninfo.Su + "\r\n密码:" + Conf.APP_Yuninfo.Passwd;

            }
            if (wx_send_yundz == "1")
            {
                nr_send_wx = nr_send_wx + "\r\n\r\n云端计划地址:" + Conf.APP_Yun_base_Url + "?" + Conf.APP_Yuninfo.Su + "\r\n密码:" + Conf.APP_Yuninfo.Passwd;
            }
            if (is_send_yundz == "1")
            {
                nr_send_is = nr_send_is + "\r\n\r\n云端计划地址:" + Conf.APP_Yun_base_Url + "?" + Conf.APP_Yuninfo.Su + "\r\n密码:" + Conf.APP_Yuninfo.Passwd;
            }
            try
            {
                if (ycc_itemsList.IndexOf("||") > 0)
                {
                    ycc_itemsList = ycc_itemsList.Substring(0, ycc_itemsList.Length - 2);
                    ycc_itemsList = EncryptUtils.Base64ToString(ycc_itemsList);
                    ycc_itemsList = EncryptUtils.FromUnicodeString(ycc_itemsList);
                }
                group = ycc_itemsList.Split(',').ToList();
                //qq 发送
                //发送文字
                if (isQQ_send == "0")
                {
                    if (group.Count > 0)
                    {
                        if (ycc_itemsList != "")
                        {
                            if (QQ_send_format == "0")
                            {
                                QqWxSendmsg.sendmsg("1", group, nr_send_qq, "", QQ_send_action, int.Parse(QQ_send_intevl));
                            }
                            else
                            {
                                List<FontStyleClass> _dicStyleNameList = (from d in SelectList.GetFontStyleList() select d).ToList();
                                List<ColorClass> _dicYanSeList = (from d in SelectList.GetColorList() select d).ToList();
                                List<FontSizeClass> _dicSizeList = (from d in SelectList.GetFontSizeList() select d).ToList();

                                string qq_zitj = _dicStyleNameList[int.Parse(main_com2select)].Name;
                                string qq_ziname = _dicYanSeList[int.Parse(main_com4select)].Name;
                                string qq_yname = _dicYanSeList[int.Parse(main_com1select)].Name;
                                string qq_zitidx = _dicSizeList[int.Parse(main_com3select)].Name.Replace("px", "");

                                System.Drawing.Font font;

                                try
                                {
                                    System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
                                    System.Drawing.FontFamily family = installedFontCollection.Families.Where(d => d.Name.Contains(qq_zitj)).FirstOrDefault();
                                    if (main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(qq_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(qq_zitidx));
                                    }
                                }
                                catch (Exception exp)
                                {
                                    if (main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(qq_zitj, float.Parse(qq_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(qq_zitj, float.Parse(qq_zitidx));
                                    }
                                }
                                System.Drawing.Color textColor = System.Drawing.ColorTranslator.FromHtml(qq_yname);
                                System.Drawing.Color bgcolor = System.Drawing.ColorTranslator.FromHtml(qq_ziname);

                                //图片
                                System.Drawing.Bitmap bitmap = TextToImage.TextToBitmap(nr_send_qq, font, bgcolor, textColor);
                                //图片
                                File.Delete(Conf.pk10_QQ_send_img);
                                bitmap.Save(Conf.pk10_QQ_send_img);
                                bitmap.Dispose();
                                font.Dispose();
                                QqWxSendmsg.sendmsg("1", group, "", Conf.pk10_QQ_send_img, QQ_send_action, int.Parse(QQ_send_intevl));

                            }
                        }
                    }

                }


                System.Threading.Thread.Sleep(100);
                //微信发送
                string isWX_send = IniFiles.instance.IniReadvalue("WX_Send", "isWX_send");
                string WX_send_intevl = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_intevl");
                string WX_send_action = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_action");
                string WX_send_format = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_format");

                string WX_main_com1select = IniFiles.instance.IniReadvalue("WX_Send", "main_com1select");
                string WX_main_com2select = IniFiles.instance.IniReadvalue("WX_Send", "main_com2select");
               string WX_main_com3select = IniFiles.instance.IniReadvalue("WX_Send", "main_com3select");
                string WX_main_com4select = IniFiles.instance.IniReadvalue("WX_Send", "main_com4select");
                string WX_ycc_itemsList = IniFiles.instance.IniReadvalue("WX_Send", "ycc_itemsList");
                string WX_main_com5_zitijc = IniFiles.instance.IniReadvalue("WX_Send", "main_com5_zitijc");
                group.Clear();
                if (WX_ycc_itemsList.IndexOf("||") > 0)
                {
                    WX_ycc_itemsList = WX_ycc_itemsList.Substring(0, WX_ycc_itemsList.Length - 2);
                    WX_ycc_itemsList = EncryptUtils.Base64ToString(WX_ycc_itemsList);
                    WX_ycc_itemsList = EncryptUtils.FromUnicodeString(WX_ycc_itemsList);
                }
                group = WX_ycc_itemsList.Split(',').ToList();
                if (isWX_send == "0")
                {
                    if (group.Count > 0)
                    {
                        if (WX_ycc_itemsList != "")
                        {
                            if (WX_send_format == "0")
                            {
                                QqWxSendmsg.sendmsg("2", group, nr_send_wx, "", WX_send_action, int.Parse(WX_send_intevl));
                            }
                            else
                            {
                                List<FontStyleClass> _dicStyleNameList = (from d in SelectList.GetFontStyleList() select d).ToList();
                                List<ColorClass> _dicYanSeList = (from d in SelectList.GetColorList() select d).ToList();
                                List<FontSizeClass> _dicSizeList = (from d in SelectList.GetFontSizeList() select d).ToList();

                                string wx_zitj = _dicStyleNameList[int.Parse(WX_main_com2select)].Name;
                                string wx_ziname = _dicYanSeList[int.Parse(WX_main_com4select)].Name;
                                string wx_yname = _dicYanSeList[int.Parse(WX_main_com1select)].Name;
                                string wx_zitidx = _dicSizeList[int.Parse(WX_main_com3select)].Name.Replace("px", "");

                                System.Drawing.Font font;

                                try
                                {
                                    System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
                                    System.Drawing.FontFamily family = installedFontCollection.Families.Where(d => d.Name.Contains(wx_zitj)).FirstOrDefault();
                                    if (WX_main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(wx_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(wx_zitidx));
                                    }
                                }
                                catch (Exception exp)
                                {
                                    if (WX_main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(wx_zitj, float.Parse(wx_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(wx_zitj, float.Parse(wx_zitidx));
                                    }
                                }
                                System.Drawing.Color textColor = System.Drawing.ColorTranslator.FromHtml(wx_yname);
                                System.Drawing.Color bgcolor = System.Drawing.ColorTranslator.FromHtml(wx_ziname);

                                //图片
                                System.Drawing.Bitmap bitmap = TextToImage.TextToBitmap(nr_send_wx, font, bgcolor, textColor);
                                //图片
                                File.Delete(Conf.pk10_Wx_send_img);
                                bitmap.Save(Conf.pk10_Wx_send_img);
                                bitmap.Dispose();
                                font.Dispose();
                                QqWxSendmsg.sendmsg("2", group, "", Conf.pk10_Wx_send_img, WX_send_action, int.Parse(WX_send_intevl));

                            }
                        }
                    }

                }

                System.Threading.Thread.Sleep(120);
                //is发送
                string isIS_send = IniFiles.instance.IniReadvalue("IS_Send", "isIS_send");
                string IS_send_intevl = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_intevl");
                string IS_send_action = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_action");
                string IS_send_format = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_format");

                string IS_main_com1select = IniFiles.instance.IniReadvalue("IS_Send", "main_com1select");
                string IS_main_com2select = IniFiles.instance.IniReadvalue("IS_Send", "main_com2select");
                string IS_main_com3select = IniFiles.instance.IniReadvalue("IS_Send", "main_com3select");
                string IS_main_com4select = IniFiles.instance.IniReadvalue("IS_Send", "main_com4select");
                string IS_ycc_itemsList = IniFiles.instance.IniReadvalue("IS_Send", "ycc_itemsList");
                string IS_main_com5_zitijc = IniFiles.instance.IniReadvalue("IS_Send", "main_com5_zitijc");

                if (IS_send_intevl == "") IS_send_intevl = "200";
                string IS_send_fs = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_fs");
               
                if (IS_send_fs == "") IS_send_fs = "0";

                int IS_send_type = int.Parse(IS_send_fs);
                group.Clear();
                if (IS_ycc_itemsList.IndexOf("||") > 0)
                {
                    IS_ycc_itemsList = IS_ycc_itemsList.Substring(0, IS_ycc_itemsList.Length - 2);
                    IS_ycc_itemsList = EncryptUtils.Base64ToString(IS_ycc_itemsList);
                    IS_ycc_itemsList = EncryptUtils.FromUnicodeString(IS_ycc_itemsList);
                }
                group = IS_ycc_itemsList.Split(',').ToList();
                if (isIS_send == "0")
                {
                    if (group.Count > 0)
                    {
                        if (IS_ycc_itemsList != "")
                        {
                            if (IS_send_format == "0")
                            {
                                QqWxSendmsg.sendmsg_is("2", group, nr_send_is, "", IS_send_action, int.Parse(IS_send_intevl), IS_send_type);
                            }
                            else
                            {
                                List<FontStyleClass> _dicStyleNameList = (from d in SelectList.GetFontStyleList() select d).ToList();
                                List<ColorClass> _dicYanSeList = (from d in SelectList.GetColorList() select d).ToList();
                                List<FontSizeClass> _dicSizeList = (from d in SelectList.GetFontSizeList() select d).ToList();

                                string IS_zitj = _dicStyleNameList[int.Parse(IS_main_com2select)].Name;
                                string IS_ziname = _dicYanSeList[int.Parse(IS_main_com4select)].Name;
                                string IS_yname = _dicYanSeList[int.Parse(IS_main_com1select)].Name;
                                string IS_zitidx = _dicSizeList[int.Parse(IS_main_com3select)].Name.Replace("px", "");

                                System.Drawing.Font font;

                                try
                                {
                                    System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
                                    System.Drawing.FontFamily family = installedFontCollection.Families.Where(d => d.Name.Contains(IS_zitj)).FirstOrDefault();
                                    if (IS_main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(IS_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(family, float.Parse(IS_zitidx));
                                    }
                                }
                                catch (Exception exp)
                                {
                                    if (IS_main_com5_zitijc == "1")
                                    {
                                        font = new System.Drawing.Font(IS_zitj, float.Parse(IS_zitidx), System.Drawing.FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new System.Drawing.Font(IS_zitj, float.Parse(IS_zitidx));
                                    }
                                }
                                System.Drawing.Color textColor = System.Drawing.ColorTranslator.FromHtml(IS_yname);
                                System.Drawing.Color bgcolor = System.Drawing.ColorTranslator.FromHtml(IS_ziname);

                                //图片
                                System.Drawing.Bitmap bitmap = TextToImage.TextToBitmap(nr_send_is, font, bgcolor, textColor);
                                //图片
                                File.Delete(Conf.pk10_IS_send_img);
                                bitmap.Save(Conf.pk10_IS_send_img);
                                bitmap.Dispose();
                                font.Dispose();
                                QqWxSendmsg.sendmsg_is("2", group, "", Conf.pk10_IS_send_img, IS_send_action, int.Parse(IS_send_intevl), IS_send_type);

                            }
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                AppLog.Info("====send error====" + exp.Message);
                this.Dispatcher.BeginInvoke(new Action(() => InitNotify("消息发送失败", exp.Message, true)));
            }
            //
            string is_dc_path = IniFiles.instance.IniReadvalue("Yun_set", "is_dc_path");
            string dc_path = IniFiles.instance.IniReadvalue("Yun_set", "dc_path");
            if (is_dc_path == "1")
            {
                try
                {
                    FileHelp.WriteText(dc_path, nr);
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// 改颜色
        /// </summary>
        private void StackPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.MessageBox.Show(((Grid)sender).Tag.ToString());
        }

        private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        //------------------------------------
        //预看add设置
        private void set_style_Checked(object sender, RoutedEventArgs e)
        {
            formatC start = new formatC();
            start.Show();
        }

        private void set_style_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            this.Topmost = false;
        }

        private void shouchang_button_click(object sender, RoutedEventArgs e)
        {
            FButton textBox = e.Source as FButton;
            string[] sarr = textBox.Tag.ToString().Split('|');
            plan_select(sarr[0], sarr[1], sarr[2], sarr[5], sarr[3], sarr[4]);
        }


        //设置收藏

        private async void FButton_Click_souchang(object sender, RoutedEventArgs e)
        {
            await Task.Delay(0);
            if (defamin != null)
            {
                defamin.Check = "1";
                pk10DB.Save_Pk10_YHFAJH_SC_NEW(defamin);
            }
            getsclist();
            rad_1.IsChecked = true;
            checked_main_right_button(int.Parse("3"));
        }


        //重置自选方案
        private void FButton_zxfan_sousuo_Click(object sender, RoutedEventArgs e)
        {
            if (defamin != null)
            {
                PlanSelect p = new PlanSelect(UTabItamselected.UtabItamName + "," + UTabItamselected.ToolTip, defamin.Qis, defamin.Mas);
                p.Owner = this;
                p.PlanSelectvent += new PlanSelect_Handler(this.plan_select);
                p.ShowDialog();
            }
        }


        //系统方案


        private void xtsx_gridList_Sorting(object sender, DataGridSortingEventArgs e)
        {

            e.Handled = true;
            string colomnName = e.Column.SortMemberPath;
            ListSortDirection direction = (e.Column.SortDirection != ListSortDirection.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
            bool shopAsAscending = direction == ListSortDirection.Ascending;

            Sort_grid(colomnName, direction);
            e.Column.SortDirection = direction;
        }

        private void Sort_grid(string c, ListSortDirection d)
        {
            ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(xtsx_gridList.ItemsSource);
            if (dataView != null)
            {
                dataView.SortDescriptions.Clear();
                dataView.SortDescriptions.Add(new SortDescription(c, d));
                dataView.Refresh();
            }
        }


        private void FButton_Click_datagrid_select(object sender, RoutedEventArgs e)

        {

            FaClass fistfa = xtsx_gridList.SelectedItem as FaClass;
            if (fistfa != null)
            {

                this.num_xt_fa_input.Text = fistfa.FaBh + "";
                int dqfa = fistfa.FaBh;
                //自动验证如果改变出发 do主程序
                if (defamin != null && !IS_main_dowork)
                {

                    if (int.Parse(defamin.Xtfa_id) != dqfa)
                    {
                        defamin.Xtfa_id = dqfa + "";
                        pk10DB.Save_Pk10_YHFAJH(defamin);
                        this.main_dowork_create_plan();
                    }
                    else
                    {
                        this.xtfasx.Visibility = Visibility.Hidden;
                        this.ricdebox.Visibility = Visibility.Visible;
                        xt_saixuan.Content = "筛选";
                    }
                }

            }
        }


        private void fa_type_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                int s = fa_type_select.SelectedIndex;
                if (s == 0)
                {
                    xtfa_stackp.Visibility = Visibility.Visible;
                    zxfa_stackp.Visibility = Visibility.Hidden;
                }
                else
                {
                    xtfa_stackp.Visibility = Visibility.Hidden;
                    zxfa_stackp.Visibility = Visibility.Visible;
                }
                //自动验证如果改变出发 do主程序
                if (defamin != null && !IS_main_dowork)
                {
                    defamin.Dq_fa = s + "";
                    pk10DB.Save_Pk10_YHFAJH(defamin);
                    //更新ui
                    main_dowork_create_plan();
                }
            }


        }

        //快捷键验证

        private void num_xt_input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && defamin != null)
            {
                if (defamin != null)
                {
                    string dqhao = num_xt_fa_input.Text;
                    int noout;
                    if (FileHelp.isNumberic(dqhao, out noout))
                    {
                        if (noout < 1 || noout > 200)
                        {
                            System.Windows.MessageBoxx.Info("系统方案是1-200之间的数字", null);
                            this.num_xt_fa_input.Text = defamin.Xtfa_id;
                            this.num_xt_fa_input.Focus();
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBoxx.Info("系统方案是1-200之间的数字", null);
                        this.num_xt_fa_input.Text = defamin.Xtfa_id;
                        this.num_xt_fa_input.Focus();
                        e.Handled = true;
                        return;
                    }

                    //检查是否和系统方案一样
                    if (defamin != null && !IS_main_dowork)
                    {
                        if (int.Parse(defamin.Xtfa_id) != noout)
                        {
                            defamin.Xtfa_id = noout + "";
                            pk10DB.Save_Pk10_YHFAJH(defamin);
                            this.main_dowork_create_plan();
                        }
                    }
                }
                this.num_xt_fa_input.Focus();
                e.Handled = true;
            }
        }



        //筛选 系统方案数据
        private void FButton_saixuan_Click(object sender, RoutedEventArgs e)
        {
            if (this.xtfasx.Visibility == Visibility.Visible)
            {
                int dqhao;
                if (!int.TryParse(this.num_xt_fa_input.Text, out dqhao))
                {
                    System.Windows.MessageBoxx.Info("系统方案是1-200之间的数字", null);
                    return;
                }

                if (int.Parse(defamin.Xtfa_id) != dqhao)
                {
                    defamin.Xtfa_id = dqhao + "";
                    pk10DB.Save_Pk10_YHFAJH(defamin);
                    this.main_dowork_create_plan();
                }
                else
                {
                    this.xtfasx.Visibility = Visibility.Hidden;
                    this.ricdebox.Visibility = Visibility.Visible;
                    xt_saixuan.Content = "筛选";
                }
            }
            else
            {
                this.xtfasx.Visibility = Visibility.Visible;
                xt_saixuan.Content = "筛选中";
                xt_saixuan.IsEnabled = false;
                this.xtfan_select();
                this.ricdebox.Visibility = Visibility.Hidden;
            }
        }
        public async void xtfan_select()
        {
            text_time.Text = "";
            tin = new TimeNum();

            //弹出设置
            xtfa_busyind.IsBusy = true;
            xtsx_gridList.ItemsSource = new List<FaClass>();
            //
            var slowTask = Task<List<FaClass>>.Factory.StartNew(() => ProcessZh.Get_Xtfan_ALL(defamin, Replay_Jh));
            await slowTask;
            //
            List<FaClass> llist = slowTask.Result;
            xtsx_gridList.ItemsSource = new List<FaClass>();
            xtsx_gridList.ItemsSource = llist;
            Sort_grid("ZunQueLu", ListSortDirection.Descending);
            xtsx_gridList.ColumnFromDisplayIndex(8).SortDirection = ListSortDirection.Descending;
            //
            xtfa_busyind.IsBusy = false;
            TimeSpan ts = tin.GetResult();

            xtsx_gridList.SelectedIndex = 0;
            FaClass fistfa = xtsx_gridList.SelectedItem as FaClass;

            this.num_xt_fa_input.Text = fistfa.FaBh + "";

            xt_saixuan.Content = "验证";
            xtsx_gridList.SelectedIndex = -1;
            xt_saixuan.IsEnabled = true;

        }



        /// <summary>
        /// 期数搜索
        /// </summary>

        private void main_com_qs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                if (defamin != null && !IS_main_dowork)
                {
                    if (main_com_qs.SelectedValue != null)
                    {
                        string qss = main_com_qs.SelectedValue.ToString();
                        if (qss == "100")
                        {
                            open_addqs();

                            e.Handled = true;
                            //取消选中问题
                            if (defamin.Qis != main_zydx_qs + "")
                            {
                                defamin.Qis = main_zydx_qs + "";
                                pk10DB.Save_Pk10_YHFAJH(defamin);
                                this.main_dowork_create_plan();
                            }
                        }
                        else
                        {
                            defamin.Qis = qss;
                            pk10DB.Save_Pk10_YHFAJH(defamin);
                            this.main_dowork_create_plan();
                        }

                    }
                }
            }

        }
        //添加自定义期数方法

        public void open_addqs()
        {
            this.main_com_qs.SelectionChanged -= this.main_com_qs_SelectionChanged;
            Add_Qs add = new Add_Qs();
            add.Owner = this;
            add.Add_Qsevent += new ChangeAdd_QsHandler(this.main_qs_add);
            add.ShowDialog();
            select_zdy_qs();
            this.main_com_qs.SelectionChanged += this.main_com_qs_SelectionChanged;
        }

        //添加自定义组合定义
        public void open_addgs()
        {
            this.combox_zxfa.SelectionChanged -= this.combox_zxfa_SelectionChanged;
            Add_Zx_Fa add = new Add_Zx_Fa();
            add.Owner = this;
            add.Add_Zxfaevent += new ChangeAdd_ZXFAHandler(this.Add_ZXgs);
            add.ShowDialog();
            this.combox_zxfa.SelectionChanged += this.combox_zxfa_SelectionChanged;
        }

        public void Add_ZXgs(string zxfa_id)
        {
            IS_main_dowork = true;
            if (zxfa_id == "-1")
            {
                set_combox_zxfa_del(defamin.Zxfa_id);
                main_zdx_gs = defamin.Zxfa_id;
            }
            else
            {
                //
                if (defamin != null)
                {
                    defamin.Zxfa_id = zxfa_id;
                    pk10DB.Save_Pk10_YHFAJH(defamin);
                    //
                    Pk10_TreeTag_ZXfa tz = new Pk10_TreeTag_ZXfa();
                    tz.Tree_tag = defamin.Tree_tag;
                    tz.Zxfa_id = zxfa_id;
                    pk10DB.Save_TreeTag_ZXfa(tz);
                    //更新当前配置
                    List<Pk10_TreeTag_ZXfa> zxfalist = pk10DB.Getpk10_TreeTag_ZXfa(defamin.Tree_tag);
                    Pk10_TreeTag_ZXfa dazxfa = null;
                    string dqfaid = defamin.Zxfa_id;
                    for (int i = 0; i < zxfalist.Count; i++)
                    {
                        if (zxfalist[i].Zxfa_id == dqfaid)
                        {
                            dazxfa = zxfalist[i];
                            zxfalist[i].Visib = Visibility.Hidden;
                        }
                        else
                        {
                            zxfalist[i].Visib = Visibility.Visible;
                        }
                    }
                    combox_zxfa.ItemsSource = ADD_ZXGS(zxfalist);
                    combox_zxfa.SelectedValue = dazxfa;

                }
            }
            IS_main_dowork = false;
        }

        public void select_zdy_qs()
        {
            if (main_zydx_qs != -1)
            {
                main_com_qs.SelectedValue = main_zydx_qs;
            }
        }


      
        //自定义期数添加方法
        public void main_qs_add(int inqs)
        {
            if (inqs == -2)
            {
                main_zydx_qs = int.Parse(defamin.Qis);
            }
            else if (Conf.main_com3_all().ContainsKey(inqs))
            {
                main_zydx_qs = inqs;
            }
            else
            {
                string Qs_zdy = IniFiles.instance.IniReadvalue("Qs_zdy", "Zdy_qs");
                if (Qs_zdy != "")
                {
                    Qs_zdy += ("," + inqs);
                    IniFiles.instance.IniWritevalue("Qs_zdy", "Zdy_qs", Qs_zdy);

                }
                else
                {
                    IniFiles.instance.IniWritevalue("Qs_zdy", "Zdy_qs", inqs + "");
                }
                main_com_qs.ItemsSource = null;
                main_com_qs.ItemsSource = Conf.main_com3_all();
                main_com_qs.SelectedValuePath = "Key";
                main_com_qs.DisplayMemberPath = "Value";
                main_zydx_qs = inqs;

            }
        }

        /// <summary>
        /// 对位搜索
        /// </summary>

        private void main_com_ma_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                if (defamin != null && !IS_main_dowork)
                {
                    defamin.Mas = this.main_com_ma.SelectedValue.ToString();
                    pk10DB.Save_Pk10_YHFAJH(defamin);
                    this.main_dowork_create_plan();
                }
            }
        }

        /// <summary>
        /// 组合定义
        /// </summary>
        private async void combox_zxfa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await Task.Delay(0);
            if (this.IsLoaded)
            {
                if (defamin != null && !IS_main_dowork)
                {
                    Pk10_TreeTag_ZXfa dqfa = this.combox_zxfa.SelectedValue as Pk10_TreeTag_ZXfa;
                    if (dqfa != null)
                    {
                        if (dqfa.Zxfa_id == "-100")
                        {
                            open_addgs();
                            e.Handled = true;

                            if (defamin.Zxfa_id != (main_zdx_gs ?? ""))
                            {
                                this.main_dowork_create_plan();
                            }

                        }
                        else
                        {
                            //重置自定义位置
                            this.set_combox_zxfa_del(dqfa.Zxfa_id);
                            defamin.Zxfa_id = dqfa.Zxfa_id;
                            pk10DB.Save_Pk10_YHFAJH(defamin);
                            this.main_dowork_create_plan();
                        }
                    }
                }
            }


        }



        /// <summary>
        /// 处理windows下方法主体程序
        /// </summary>

        public async void main_dowork()
        {
            //如果是综合计划从新赋值
            IS_main_dowork = true;
            string main_tree_tage = this.textblock_cheshi.Text;
            if (main_tree_tage == "zhjh")
            {
                checked_main_right_button(3);
                rad_12.IsChecked = true;
                //先做判断，如果是从综合计划跳回综合计划就不用执行select_plan_zhjh
                if (defamin == null || defamin.Tree_tag != "zhjh")
                {
                    plan_zhjh();
                }
                else
                {
                    main_dowork_create_plan();
                }
                IS_main_dowork = false;
                return;
            }
            //设置对位
            Set_combox_mas(main_tree_tage);
            //取数据库中内容
            var slowTask = Task<Pk10_YHFAJH>.Factory.StartNew(() => Get_Pk10_YHFAJH(main_tree_tage));
            await slowTask;
            Pk10_YHFAJH pk10yhjh = slowTask.Result;
            defamin = pk10yhjh;

            List<Pk10_TreeTag_ZXfa> zxfalist = pk10DB.Getpk10_TreeTag_ZXfa(main_tree_tage);
            //加载暂存数据
            main_com_qs.SelectedValue = int.Parse(pk10yhjh.Qis);
            fa_type_select.SelectedIndex = int.Parse(pk10yhjh.Dq_fa);

            num_xt_fa_input.Text = pk10yhjh.Xtfa_id;
            //加载组合定义
            combox_zxfa.ItemsSource = null;
            Pk10_TreeTag_ZXfa dazxfa = null;
            string dqfaid = pk10yhjh.Zxfa_id;
            for (int i = 0; i < zxfalist.Count; i++)
            {
                if (zxfalist[i].Zxfa_id == dqfaid)
                {
                    dazxfa = zxfalist[i];
                    zxfalist[i].Visib = Visibility.Hidden;
                }
                else
                {
                    zxfalist[i].Visib = Visibility.Visible;
                }
            }
            combox_zxfa.ItemsSource = ADD_ZXGS(zxfalist);
            combox_zxfa.SelectedValue = dazxfa;

            //加载数据到主界面并执行判断
           
            if (main_tree_tage.IndexOf("Tree_1_") >= 0 || main_tree_tage.IndexOf("Tree_4_") >= 0 || main_tree_tage.IndexOf("Tree_5_") >= 0 || main_tree_tage.IndexOf("Tree_8_") >= 0 || main_tree_tage.IndexOf("Tree_9_") >= 0 || main_tree_tage.IndexOf("Tree_10_") >= 0 || main_tree_tage.IndexOf("Tree_11_") >= 0 || main_tree_tage.IndexOf("Tree_12_") >= 0)
            {
                main_com_ma.Visibility = Visibility.Visible;
                main_com_ma.SelectedValue = int.Parse(pk10yhjh.Mas);
            }
            else
            {
                main_com_ma.Visibility = Visibility.Hidden;
            }
            //创建方案
            main_dowork_create_plan();
            IS_main_dowork = false;

        }

        /// <summary>
        /// 添加自定义数据
        /// </summary>
        /// <param name="listin"></param>
        /// <returns></returns>
        public List<Pk10_TreeTag_ZXfa> ADD_ZXGS(List<Pk10_TreeTag_ZXfa> listin)
        {
            bool ispk10 = false;
            foreach (Pk10_TreeTag_ZXfa i in listin)
            {
                if (i.Zxfa_id == "-100")
                {
                    ispk10 = true;
                    break;
                }
            }
            if (!ispk10)
            {
                Pk10_TreeTag_ZXfa pk1001 = new Pk10_TreeTag_ZXfa();
                pk1001.Zxfa_id = "-100";
                pk1001.Fa_gs = "自定义方案";
                pk1001.Visib = Visibility.Hidden;
                listin.Add(pk1001);
            }


            return listin;
        }

        /// <summary>
        /// 根据tag确定那些是多选，那些是单选
        /// </summary>
        public void Set_combox_mas(string treetag)
        {
            bool isadd = false;
            if (treetag.IndexOf("Tree_8_d_1") >= 0 || treetag.IndexOf("Tree_8_d_3") >= 0)
            {
                main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                main_com_ma.ItemsSource = Conf.main_com4_zx3;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                isadd = true;
            }
            if (treetag.IndexOf("Tree_12_") >= 0)
            {
                int sart_sub = int.Parse(treetag.Replace("Tree_12_d_", ""));
                if (sart_sub == 1 || sart_sub == 3)
                {
                    main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                    main_com_ma.ItemsSource = Conf.main_com4_z2;
                    main_com_ma.SelectedValuePath = "Key";
                    main_com_ma.DisplayMemberPath = "Value";
                    main_com_ma.SelectedIndex = 0;
                    main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                    isadd = true;
                }
                else
                {
                    main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                    main_com_ma.ItemsSource = Conf.main_com4_z3;
                    main_com_ma.SelectedValuePath = "Key";
                    main_com_ma.DisplayMemberPath = "Value";
                    main_com_ma.SelectedIndex = 0;
                    main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                    isadd = true;
                }
            }
            if (treetag.IndexOf("Tree_8_d_2") >= 0 || treetag.IndexOf("Tree_8_d_4") >= 0)
            {
                main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                main_com_ma.ItemsSource = Conf.main_com4_zx2;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                isadd = true;
            }
            if (treetag.IndexOf("Tree_10_") >= 0)
            {
                main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                main_com_ma.ItemsSource = Conf.main_com4_all;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                isadd = true;
            }
            if (!isadd)
            {
                if (isadd != old_ma)
                {
                    main_com_ma.SelectionChanged -= this.main_com_ma_SelectionChanged;
                    main_com_ma.ItemsSource = Conf.main_com4;
                    main_com_ma.SelectedValuePath = "Key";
                    main_com_ma.DisplayMemberPath = "Value";
                    main_com_ma.SelectedIndex = 0;
                    main_com_ma.SelectionChanged += this.main_com_ma_SelectionChanged;
                }
            }
            old_ma = isadd;

        }

        /// <summary>
        /// 输入方案参数
        /// </summary>

        public Pk10_YHFAJH Get_Pk10_YHFAJH(string treetag)
        {
            //取数据库中内容
            Pk10_YHFAJH pk10yhjh = pk10DB.Getpk10_YHFAJH_Dq(treetag);
            //设置控件默认值
            if (pk10yhjh == null)
            {
                Random rand = new Random();
                pk10yhjh = new Pk10_YHFAJH();
                pk10yhjh.Tree_tag = treetag;
                string qiss = "4";
                string mass = "4";
                if (treetag.IndexOf("Tree_4_d_") >= 0)
                {
                    qiss = "3";
                    mass = "4";
                }
                if (treetag.IndexOf("Tree_4_s_") >= 0)
                {
                    qiss = "6";
                    mass = "1";
                }
                if (treetag.IndexOf("Tree_8_") >= 0)
                {
                    qiss = "6";//组选6
                    mass = "6";
                }
                if (treetag.IndexOf("Tree_10_") >= 0)
                {
                    qiss = "4";
                    mass = "6";
                }
                if (treetag.IndexOf("Tree_12_") >= 0)
                {
                    qiss = "4";
                    int sart_sub = int.Parse(treetag.Replace("Tree_12_d_", ""));
                    if (sart_sub == 1 || sart_sub == 3)
                    {
                        mass = "50";
                    }
                    else
                    {
                        mass = "500";
                    }
                }
                pk10yhjh.Qis = qiss;
                pk10yhjh.Mas = mass;
                pk10yhjh.Dq_fa = "0";
                string aaa = rand.Next(1, 600) + "";
                pk10yhjh.Xtfa_id = rand.Next(1, 199) + "";
                pk10yhjh.Zxfa_id = aaa;
                //保存到数据库，方便下次使用
                //更新数据
                pk10DB.Save_Pk10_YHFAJH(pk10yhjh);
                //
                Pk10_TreeTag_ZXfa tz = new Pk10_TreeTag_ZXfa();
                tz.Tree_tag = treetag;
                tz.Zxfa_id = aaa;
                pk10DB.Save_TreeTag_ZXfa(tz);
            }
            return pk10yhjh;
        }

        /// <summary>
        /// 创建方案
        /// </summary>
        public async void main_dowork_create_plan()
        {
            await Task.Delay(0);
            if (this.xtfasx.Visibility == Visibility.Visible)
            {
                this.xtfasx.Visibility = Visibility.Hidden;
                this.ricdebox.Visibility = Visibility.Visible;
                xt_saixuan.Content = "筛选";
            }
            //
            //创建方案
            if (defamin.Tree_tag == "zhjh")
            {
                /////////////////////////////
                top_mainzhjh.Visibility = Visibility.Visible;
                top_mainselect.Visibility = Visibility.Hidden;
                List<Pk10_YHFAJH> sc_falist = pk10DB.Getpk10_YHFAJH_SC();

                List<List<Forecast>> listzhjh = ProcessZh.Get_FA_ZHJH(sc_falist, Replay_Jh);



                show_zhjh_intric(sc_falist, listzhjh);
            }
            else
            {
                /////////////////////////////
                top_mainzhjh.Visibility = Visibility.Hidden;
                top_mainselect.Visibility = Visibility.Visible;
              ycslist_main = ProcessZh.Create_Forecast_hm(defamin, Replay_Jh, null);

                num_xt_fa_input.Text = defamin.Xtfa_id;
                show_main_intric();
            }
        }


        /// <summary>
        /// 显示综合计划打印列表
        /// </summary>
        public void show_zhjh_intric(List<Pk10_YHFAJH> sc_falist,List<List<Forecast>> listzhjh)
        {
            if (Richtext_zitj == "")
            {
                RedIni();
            }
            //
            List<string> ycclist_min = new List<string>();
          
            //
            if (Richtext_xstt == "1")
            {
                int fg = int.Parse(Replay_Jh); //特投
                string[] templet_a = Richtext_yetou.Split('^');
                if (templet_a != null && templet_a.Length > 0)
                {
                    int i = 0;
                    foreach (string da in templet_a)
                    {
                        //添加日期
                        if (i == templet_a.Length - 1)
                        {
                            ycclist_min.Add(da + " " + (Richtext_sfxsrq_yetou == "1" ? System.Convert.ToDateTime(pk10DB.GetNew_Time()).AddDays(fg).ToString("yyyy-MM-dd") : ""));
                        }
                        else
                        {
                            ycclist_min.Add(da);
                        }
                        i++;
                    }
                }

            }

            ycclist_min.Add(Richtext_zhjh_fgf);
            int tishu2 = 0;
            foreach (Pk10_YHFAJH v in sc_falist)
            {

                //生成遗漏长龙数据
                pk10_Tree pk10TreeT = pk10DB.Get_Pk10_Ttee(v.Tree_tag);
                if (v.Check == "1")
                {
                    List<Forecast> vs = listzhjh[tishu2];
                    if (vs != null && vs.Count > 0)
                    {

                        int backcwi = 0;
                        List<int> indexs = new List<int>();
                        List<string> dc_ccilistj = new List<string>();
                        for (int i = 0; i < vs.Count; i++)
                        {
                            Forecast s = vs[i];

                            string s1 = s.Startqh.ToString();
                            string e1 = s.Endqh.ToString();

                            s1 = s1.Substring(s1.Length - 3, 3);
                            e1 = e1.Substring(e1.Length - 3, 3);

                            string qiss = s1 + "-" + e1 + "：" + pk10TreeT.Tree_zdx_name;

                            string ykqvv = "";
                            if (Richtext_xsjqz == "1")
                            {
                                ykqvv = s.Ykqis + "";
                            }

                            string ghj = "";
                            string gmk;
                            bool czx = true;
                            string close_ywqh = "";
                            if (s.Zjqh != null && s.Zjqh.Length > 3) close_ywqh = s.Zjqh.Substring(s.Zjqh.Length - 3, 3);
                            string close_zjhm = "";

                            if (s.Zjhm != null)
                            {
                                if (pk10TreeT.Tree_tag.IndexOf("Tree_5_") >= 0)
                                {
                                    close_zjhm = s.Zjhm.Replace(",", Richtext_gs_kjjgf);
                                }
                                else
                                {
                                    close_zjhm = Putil.format2str_str(s.Zjhm).Replace(",", Richtext_gs_kjjgf);
                                }
                            }
                            ghj = (Richtext_xsqh == "1" ? close_ywqh : "") + Richtext_gs_xsqz + (Richtext_xszjh == "1" ? close_zjhm : "");
                            gmk = "";
                            if (Richtext_xsyik_combox_xf != "2")
                            {
                                string dfw = "";
                                if (Richtext_xsyik_combox_xf == "0")
                                {
                                    dfw = s.Ykqis + "";
                                }
                                else
                                {
                                    string dfwt = (s.Startqh + s.Ykqis) + "";
                                    dfw = dfwt.Substring(dfwt.Length - 3, 3);
                                }

                                if (Richtext_xsyik_combox_qh == "0")
                                {
                                    gmk = dfw + Richtext_gs_yik;
                                }
                                else
                                {
                                    gmk = Richtext_gs_yik + dfw;
                                }
                            }

                            if (s.Isend && !s.Isz)
                            {
                                backcwi++;
                            }
                            else
                            {
                                if (backcwi > 1)
                                {
                                    //填补
                                    for (int m = backcwi; m > 0; m--)
                                    {
                                        indexs.Add(i - m);
                                    }
                                }
                                backcwi = 0;
                            }

                            string hui = "";
                            if (pk10TreeT.Tree_tag.IndexOf("Tree_1_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_4_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_7_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_8_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_10_") >= 0)
                            {
                                hui = string.Join(Richtext_gs_kjjgf, Putil.format2str_arry(s.Ychmarr));
                            }
                            else
                            {
                                hui = string.Join(Richtext_gs_kjjgf, s.Ychmarr);
                            }
                            string jh = "";
                            if (s.Isz)
                            {
                                if (pk10TreeT.Tree_tag.IndexOf("Tree_7_") >= 0)
                                {
                                    int dz_index = int.Parse(pk10TreeT.Tree_tag.Replace("Tree_7_d_", ""));
                                    if (dz_index > 1)
                                    {
                                        jh = Putil.px_zjg(s.Ychmarr, s.Zjhm);
                                    }

                                }
                            }
                            string yti = Richtext_gs_zk + hui + Richtext_gs_youk;
                            if (pk10TreeT.Tree_tag.IndexOf("Tree_12_") >= 0)
                            {
                                if (s.Isend)
                                {
                                    yti = "";
                                }
                            }
                            dc_ccilistj.Add(qiss + yti + (s.Isend ? ghj + (s.Isz ? Richtext_gs_zq + jh + ykqvv : Richtext_gs_cw) : gmk));
                        }
                        //从前面过滤
                        if (Richtext_qlc == "1")
                        {
                            int backkk = -1;
                            if (indexs.Count > 0)
                            {
                                backkk = indexs.Last();
                            }
                            for (int i = 0; i <= backkk; i++)
                            {
                                dc_ccilistj.RemoveAt(0);
                            }
                        }

                        //计算显示记数
                        int jsxs = dc_ccilistj.Count - int.Parse(v.Sc_jhqs) > 0 ? dc_ccilistj.Count - int.Parse(v.Sc_jhqs) : 0;
                        for (int m = jsxs; m < dc_ccilistj.Count; m++)
                        {
                            ycclist_min.Add(dc_ccilistj[m]);
                        }
                        ycclist_min.Add(Richtext_zhjh_fgf);
                    }
                    
                }
                tishu2++;
            }
            if (Richtext_yjaozkjqh == "0")
            {
                string[] templet_b = Richtext_yejiao.Split('^');
                if (templet_b != null && templet_b.Length > 0)
                {

                    foreach (string da in templet_b)
                    {
                        ycclist_min.Add(da);
                    }
                }
                if (int.Parse(Richtext_fjkqqs) > 0)
                {
                    List<Pk10_Enty> fjlist = pk10DB.Getpk10_history(int.Parse(Richtext_fjkqqs));
                    if (fjlist != null && fjlist.Count > 0)
                    {
                        foreach (Pk10_Enty fj in fjlist)
                        {
                            ycclist_min.Add("第" + fj.Qh + gs_ls_kj + "：【" + Putil.format2str_str(fj.Zjhm) + "】");
                        }
                    }
                }
            }
            else
            {
                if (int.Parse(Richtext_fjkqqs) > 0)
                {
                    List<Pk10_Enty> fjlist = pk10DB.Getpk10_history(int.Parse(Richtext_fjkqqs));
                    if (fjlist != null && fjlist.Count > 0)
                    {
                        foreach (Pk10_Enty fj in fjlist)
                        {
                            ycclist_min.Add("第" + fj.Qh + gs_ls_kj + "：【" + Putil.format2str_str(fj.Zjhm) + "】");
                        }
                    }
                }
                //
                string[] templet_b = Richtext_yejiao.Split('^');
                if (templet_b != null && templet_b.Length > 0)
                {
                    foreach (string da in templet_b)
                    {
                        ycclist_min.Add(da);
                    }
                }
            }
            //完成
            this.insertridata(ycclist_min);
        }
        /// <summary>
        /// 显示打印列表
        /// </summary>
        public void show_main_intric()
        {

            //
            List<string> ycclist_max = new List<string>();
            List<string> ycclist_min = new List<string>();
            //取头
            pk10_Tree pk10TreeT = pk10DB.Get_Pk10_Ttee(defamin.Tree_tag);
            if (pk10TreeT == null)
            {
                return;
            }


            if (Richtext_zitj == "")
            {
                //用户设置内容
                RedIni();
            }
            // 首先添加主界面的内容

            int tt = 0;
            if (Richtext_xstt == "1")
            {
                int fg = int.Parse(Replay_Jh); //特投
                string[] templet_a = Richtext_yetou.Split('^');
                if (templet_a != null && templet_a.Length > 0)
                {
                    int i = 0;
                    tt = templet_a.Length;
                    foreach (string da in templet_a)
                    {
                        //添加日期
                        if (i == templet_a.Length - 1)
                        {
                            ycclist_min.Add(da + " " + (Richtext_sfxsrq_yetou == "1" ? System.Convert.ToDateTime(pk10DB.GetNew_Time()).AddDays(fg).ToString("yyyy-MM-dd") : ""));
                        }
                        else
                        {
                            ycclist_min.Add(da);
                        }
                        i++;
                    }
                }

            }
            //

            int cuowu = 0;
            List<Forecast> fast_s = new List<Forecast>();

            //从主界面开始计算
            List<int> fastdme = new List<int>();
            if (ycslist_main != null)
            {
                int jjs = 0;
                if (ycslist_main.Count > int.Parse(Richtext_zjqsxs_all))
                {
                    jjs = ycslist_main.Count - int.Parse(Richtext_zjqsxs_all);
                }
                for (int i = jjs; i < ycslist_main.Count; i++)
                {
                    fast_s.Add(ycslist_main[i]);
                }

                int backcwi = 0;

                for (int i = 0; i < fast_s.Count; i++)
                {
                    Forecast s = fast_s[i];

                    string s1 = s.Startqh.ToString();
                    string e1 = s.Endqh.ToString();

                    s1 = s1.Substring(s1.Length - 3, 3);
                    e1 = e1.Substring(e1.Length - 3, 3);



                    //期数
                    string qiss = s1 + "-" + e1 + "：" + pk10TreeT.Tree_zdx_name;

                    string ykqvv = "";
                    if (Richtext_xsjqz == "1")
                    {
                        ykqvv = s.Ykqis + "";
                    }

                    string ghj = "";
                    string gmk;
                    bool czx = true;
                    string close_ywqh = "";
                    if (s.Zjqh != null && s.Zjqh.Length > 3) close_ywqh = s.Zjqh.Substring(s.Zjqh.Length - 3, 3);
                    string close_zjhm = "";
                    if (s.Zjhm != null)
                    {
                        if (pk10TreeT.Tree_tag.IndexOf("Tree_5_") >= 0)
                        {
                            close_zjhm = s.Zjhm.Replace(",", Richtext_gs_kjjgf);
                        }
                        else
                        {
                            close_zjhm = Putil.format2str_str(s.Zjhm).Replace(",", Richtext_gs_kjjgf);
                        }
                    }
                    ghj = (Richtext_xsqh == "1" ? close_ywqh : "") + Richtext_gs_xsqz + (Richtext_xszjh == "1" ? close_zjhm : "");
                    gmk = "";
                    if (Richtext_xsyik_combox_xf != "2")
                    {
                        string dfw = "";
                        if (Richtext_xsyik_combox_xf == "0")
                        {
                            dfw = s.Ykqis + "";
                        }
                        else
                        {
                            string dfwt = (s.Startqh + s.Ykqis) + "";
                            dfw = dfwt.Substring(dfwt.Length - 3, 3);
                        }

                        if (Richtext_xsyik_combox_qh == "0")
                        {
                            gmk = dfw + Richtext_gs_yik;
                        }
                        else
                        {
                            gmk = Richtext_gs_yik + dfw;
                        }
                    }

                    if (s.Isend && !s.Isz)
                    {
                        cuowu++;
                        backcwi++;
                    }
                    else
                    {
                        if (backcwi > 1)
                        {
                            for (int m = backcwi; m > 0; m--)
                            {
                                fastdme.Add(i - m);
                            }

                        }
                        backcwi = 0;
                    }

                    string hui = "";
                    if (pk10TreeT.Tree_tag.IndexOf("Tree_1_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_4_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_7_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_8_") >= 0 || pk10TreeT.Tree_tag.IndexOf("Tree_10_") >= 0)
                    {
                        hui = string.Join(Richtext_gs_kjjgf, Putil.format2str_arry(s.Ychmarr));
                    }
                    else
                    {
                        hui = string.Join(Richtext_gs_kjjgf, s.Ychmarr);
                    }

                    string jh = "";
                    if (s.Isz)
                    {
                        if (pk10TreeT.Tree_tag.IndexOf("Tree_7_") >= 0)
                        {
                            int dz_index = int.Parse(pk10TreeT.Tree_tag.Replace("Tree_7_d_", ""));
                            if (dz_index > 1)
                            {
                                jh = Putil.px_zjg(s.Ychmarr, s.Zjhm);
                            }
                        }
                    }
                    string yti = Richtext_gs_zk + hui + Richtext_gs_youk;
                    if (pk10TreeT.Tree_tag.IndexOf("Tree_12_") >= 0)
                    {
                        if (s.Isend)
                        {
                            yti = "";
                        }
                    }
                    ycclist_max.Add(qiss + yti + (s.Isend ? ghj + (s.Isz ? Richtext_gs_zq + jh + ykqvv : Richtext_gs_cw) : gmk));
                }


                //从前面遍历扣去特投部分
                if (Richtext_qlc == "1")
                {
                    int backkk = -1;
                    if (fastdme.Count > 0)
                    {
                        backkk = fastdme.Last();
                    }
                    for (int i = 0; i <= backkk; i++)
                    {
                        ycclist_max.RemoveAt(0);

                    }

                }


            }

            //添加入集合
            if (ycclist_max.Count > 0)
            {
                foreach (string i in ycclist_max)
                {
                    ycclist_min.Add(i);
                }
            }
            ycclist_min.Add("");
            if (Richtext_xstj == "1")
            {
                if (fast_s != null)
                {
                    if (fast_s.Count - 1 > 0)
                    {
                        ycclist_min.Add("共验证" + System.Convert.ToDouble(fast_s.Count - 1 < 0 ? 0 : fast_s.Count - 1) + "计划,错" + cuowu + "次,命中率:" + System.Math.Round((fast_s.Count - 1 - cuowu) * 100d / (fast_s.Count - 1), 2) + "%");
                    }
                    else
                    {
                        ycclist_min.Add("共验证" + (fast_s.Count - 1 < 0 ? 0 : fast_s.Count - 1) + "计划,错" + cuowu + "次,命中率:0 %");
                    }
                }

            }
            //
            if (Richtext_yjaozkjqh == "0")
            {
                string[] templet_b = Richtext_yejiao.Split('^');
                if (templet_b != null && templet_b.Length > 0)
                {

                    foreach (string da in templet_b)
                    {
                        ycclist_min.Add(da);
                    }
                }
                if (int.Parse(Richtext_fjkqqs) > 0)
                {
                    List<Pk10_Enty> fjlist = pk10DB.Getpk10_history(int.Parse(Richtext_fjkqqs));
                    if (fjlist != null && fjlist.Count > 0)
                    {
                        foreach (Pk10_Enty fj in fjlist)
                        {
                            ycclist_min.Add("第" + fj.Qh + "期" + gs_ls_kj + "：【" + Putil.format2str_str(fj.Zjhm) + "】");
                        }
                    }
                }
            }
            else
            {
                if (int.Parse(Richtext_fjkqqs) > 0)
                {
                    List<Pk10_Enty> fjlist = pk10DB.Getpk10_history(int.Parse(Richtext_fjkqqs));
                    if (fjlist != null && fjlist.Count > 0)
                    {
                        foreach (Pk10_Enty fj in fjlist)
                        {
                            ycclist_min.Add("第" + fj.Qh + "期" + gs_ls_kj + "：【" + Putil.format2str_str(fj.Zjhm) + "】");
                        }
                    }
                }
                //
                string[] templet_b = Richtext_yejiao.Split('^');
                if (templet_b != null && templet_b.Length > 0)
                {

                    foreach (string da in templet_b)
                    {
                        ycclist_min.Add(da);
                    }
                }
            }

            // 附近长龙
            List<Pk10_Enty> plistcl = new List<Pk10_Enty>();
            if (Richtext_fjclongxx == "1")
            {
                string clstr = "";
                plistcl = pk10DB.Getpk10_p_history_ws(1, 10, 0, int.Parse(Richtext_zjqsxs_all));
                List<ClongClass> pjklc = Page_CL.main_jishu(plistcl);
                if (pjklc != null && pjklc.Count > 0)
                {
                    foreach (ClongClass lc in pjklc)
                    {
                        clstr = clstr + lc.ms + lc.qs + "期;";
                    }
                    clstr = clstr.Substring(0, clstr.Length - 1);
                }
                string cl_a_1 = "长龙信息：" + clstr;
                ycclist_min.Add(cl_a_1);
            }

            // 附近本期双面信息
            if (Richtext_fjshuangmainxx == "1")
            {
                string p3mstring = "";
                if (plistcl == null || plistcl.Count == 0) plistcl = pk10DB.Getpk10_p_history_ws(1, 10, 0, int.Parse(Richtext_zjqsxs_all));

                List<SmNewRow> mmm_sjklc = Page_SmNew.main_jishu(plistcl);
                if (mmm_sjklc != null && mmm_sjklc.Count > 0)
                {
                    ////
                    string[] gjmss = mmm_sjklc.First().gj.Split(',');
                    p3mstring = p3mstring + ("冠军:大" + gjmss[0] + ",小" + gjmss[1] + "单" + gjmss[2] + "双" + gjmss[3] + ";");
                    //
                    string[] yjmss = mmm_sjklc.First().yj.Split(',');
                    p3mstring = p3mstring + ("亚军:大" + yjmss[0] + ",小" + yjmss[1] + "单" + yjmss[2] + "双" + yjmss[3] + ";");
                    //
                    string[] jjmss = mmm_sjklc.First().jj.Split(',');
                    p3mstring = p3mstring + ("季军:大" + jjmss[0] + ",小" + jjmss[1] + "单" + jjmss[2] + "双" + jjmss[3] + ";");
                    //
                    string[] d4mss = mmm_sjklc.First().d4m.Split(',');
                    p3mstring = p3mstring + ("第4名:大" + d4mss[0] + ",小" + d4mss[1] + "单" + d4mss[2] + "双" + d4mss[3] + ";");
                    //
                    string[] d5mss = mmm_sjklc.First().d5m.Split(',');
                    p3mstring = p3mstring + ("第5名:大" + d5mss[0] + ",小" + d5mss[1] + "单" + d5mss[2] + "双" + d5mss[3] + ";");
                    //
                    string[] d6mss = mmm_sjklc.First().d6m.Split(',');
                    p3mstring = p3mstring + ("第6名:大" + d6mss[0] + ",小" + d6mss[1] + "单" + d6mss[2] + "双" + d6mss[3] + ";");
                    //
                    string[] d7mss = mmm_sjklc.First().d7m.Split(',');
                    p3mstring = p3mstring + ("第7名:大" + d7mss[0] + ",小" + d7mss[1] + "单" + d7mss[2] + "双" + d7mss[3] + ";");
                    //
                    string[] d8mss = mmm_sjklc.First().d8m.Split(',');
                    p3mstring = p3mstring + ("第8名:大" + d8mss[0] + ",小" + d8mss[1] + "单" + d8mss[2] + "双" + d8mss[3] + ";");
                    //
                    string[] d9mss = mmm_sjklc.First().d9m.Split(',');
                    p3mstring = p3mstring + ("第9名:大" + d9mss[0] + ",小" + d9mss[1] + "单" + d9mss[2] + "双" + d9mss[3] + ";");
                    //
                    string[] d10mss = mmm_sjklc.First().d10m.Split(',');
                    p3mstring = p3mstring + ("第10名:大" + d10mss[0] + ",小" + d10mss[1] + "单" + d10mss[2] + "双" + d10mss[3]);
                }

                string cl_a_4 = "双面信息：" + p3mstring;

                ycclist_min.Add(cl_a_4);

            }
            this.insertridata(ycclist_min);
        }




        //图表方案设置


        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isloading_sc = true;
            //移动方案排序
            Image rps = e.Source as Image;
            string tag = rps.Tag.ToString();
            int index;
            int index2;
            if (tag.Substring(0, 1) == "x")
            {
                index = int.Parse(tag.Substring(1, tag.Length - 1));
                index2 = index + 1;
            }
            else
            {
                index = int.Parse(tag.Substring(1, tag.Length - 1));
                index2 = index - 1;
            }
            RadioButton ra = this.FindName("rad_" + index) as RadioButton;
            CheckBox ce = this.FindName("check_sc_" + index) as CheckBox;

            RadioButton ra2 = this.FindName("rad_" + index2) as RadioButton;
            CheckBox ce2 = this.FindName("check_sc_" + index2) as CheckBox;


            string c1 = ra.Content.ToString();
            string t1 = ra.Tag.ToString();
            bool r1 = false;
            bool e1 = false;

            if (ra.IsChecked == true)
                r1 = true;
            if (ce.IsChecked == true)
                e1 = true;


            string c2 = ra2.Content.ToString();
            string t2 = ra2.Tag.ToString();
            bool r2 = false;
            bool e2 = false;

            if (ra2.IsChecked == true)
                r2 = true;
            if (ce2.IsChecked == true)
                e2 = true;



            ra.Content = c2;
            ra.Tag = t2;

            if (e2) ce.IsChecked = true; else ce.IsChecked = false;
            if (r2) ra.IsChecked = true; else ra.IsChecked = false;

            ra2.Content = c1;
            ra2.Tag = t1;
            if (e1) ce2.IsChecked = true; else ce2.IsChecked = false;
            if (r1) ra2.IsChecked = true; else ra2.IsChecked = false;

            //重新排序
            pk10DB.update_sc_px(t1.Split('|')[0], (index2 - 1) + "");
            pk10DB.update_sc_px(t2.Split('|')[0], (index - 1) + "");
            if (defamin.Tree_tag == "zhjh")
            {
                set_top_zhjh();
                main_dowork();
            }
            else
            {
                plan_zhjh();
            }
            rad_12.IsChecked = true;
            isloading_sc = false;
        }


        //移动方案
        private void rad_Checked(object sender, RoutedEventArgs e)
        {
            if (!isloading_sc)
            {
                //更新主ui
                RadioButton ra = e.Source as RadioButton;
                string t = ra.Tag.ToString();
                string d = ra.Name.ToString();

                if (d.IndexOf("top_rad_") >= 0)
                {
                    RadioButton ra2 = this.FindName("rad_" + d.Replace("top_rad_", "")) as RadioButton;
                    if (ra2 != null)
                    {
                        ra2.Click -= this.rad_Checked;
                        ra2.IsChecked = true;
                        ra2.Click += this.rad_Checked;
                    }
                }


                if (t == "zhjh")
                {

                    plan_zhjh();
                }
                else
                {
                    string[] arr1 = t.Split('|');
                    string a1 = arr1[1] + "," + arr1[2];
                    string a2 = arr1[4];
                    string a3 = arr1[3];
                    string a4 = arr1[7];
                    string a5 = arr1[5];
                    string a6 = arr1[6];

                    plan_select(a1, a2, a3, a4, a5, a6);
                }
            }
        }

        private void check_sc_Checked(object sender, RoutedEventArgs e)
        {
            if (!isloading_sc)
            {
                //更新方案数据
                CheckBox ce = e.Source as CheckBox;
                string d = ce.Name.ToString();
                string index = d.Replace("check_sc_", "");
                RadioButton ra = this.FindName("rad_" + index) as RadioButton;
                if (ra != null)
                {
                    pk10DB.update_sc_checed(ra.Tag.ToString().Split('|')[0], "1");
                }


                if (defamin.Tree_tag == "zhjh")
                {
                    set_top_zhjh();
                    this.main_dowork_create_plan();
                }
                else
                {
                    plan_zhjh();
                }
                rad_12.IsChecked = true;
            }
        }


        private void check_sc_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!isloading_sc)
            {
                //更新方案数据
                CheckBox ce = e.Source as CheckBox;
                string d = ce.Name.ToString();
                string index = d.Replace("check_sc_", "");

                RadioButton ra = this.FindName("rad_" + index) as RadioButton;
                if (ra != null)
                {
                    pk10DB.update_sc_checed(ra.Tag.ToString().Split('|')[0], "0");
                }

                if (defamin.Tree_tag == "zhjh")
                {
                    set_top_zhjh();
                    this.main_dowork_create_plan();
                }
                else
                {
                    plan_zhjh();
                }
                rad_12.IsChecked = true;
            }
        }



        /// <summary>
        /// 玩法设置更新
        /// </summary>

        public async void planset()
        {
            await Task.Delay(0);
            RedIni();
            show_main_intric();
        }


        //-----------------------------
        //设置最小收藏
        public async void set_top_zhjh()
        {
            await Task.Delay(0);
            //设置收藏
            List<Pk10_YHFAJH> result = pk10DB.Getpk10_YHFAJH_SC();
            int counxs = 0;
            foreach (Pk10_YHFAJH v in result)
            {
                if (v.Check == "1")
                    counxs++;
            }
            int pwidth = 56;
            switch (counxs)
            {
                case 11:
                    pwidth = 56;
                    break;
                case 10:
                    pwidth = 61;
                    break;
                case 9:
                    pwidth = 68;
                    break;
                case 8:
                    pwidth = 75;
                    break;
                default:
                    pwidth = 85;
                    break;

            }

            for (int i = 0; i < result.Count; i++)
            {

                RadioButton ra = this.FindName("top_rad_" + (i + 1)) as RadioButton;
                if (ra != null)
                {
                    ra.Width = pwidth;
                    pk10_Tree tree10 = pk10DB.Get_Pk10_Ttee(result[i].Tree_tag);
                    ra.IsChecked = false;
                    ra.Content = tree10.Tree_name;
                    ra.ToolTip = tree10.Tree_name;
                    // 方案编号|玩法|Tag|对位|期数范围|定位范围
                    ra.Tag = result[i].Sc_id + "|" + tree10.Tree_tag + "|" + tree10.Tree_name + "|" + result[i].Mas + "|" + result[i].Qis + "|" + result[i].Dq_fa + "|" + result[i].Xtfa_id + "|" + result[i].Zxfa_id;
                    //
                    if (result[i].Check == "1")
                    {
                        ra.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        ra.Visibility = Visibility.Hidden;
                    }

                }

            }
        }

        /// <summary>
        /// 进入综合计划方案
        /// </summary>
        public void plan_zhjh()
        {
            IS_main_dowork = true;
            set_top_zhjh();
            string utab = "zhjh";
            string dqwf = "综合计划";

            if (Tablist.ContainsKey(utab))
            {
                UTabItam item = Tablist[utab];
                UTabItamselected = item;
                this.tab_Main.SelectedItem = item;
            }
            else
            {
                addItem(utab, dqwf);
            }
            treev.treeo_close_all();



            defamin = new Pk10_YHFAJH();
            defamin.Tree_tag = "zhjh";
            main_dowork_create_plan();
            IS_main_dowork = false;
        }






        //------------------------
        private void zhjhedit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.open_center(2);
        }


        /// <summary>
        /// 更新方案信息
        /// </summary>

        public async void plan_select(string name, string qis, string mas, string zxfa_id, string dqfa, string xtfa_id)
        {
            IS_main_dowork = true;
            if (defamin != null)
            {
                string[] treenameArray = name.Split(',');
                if (treenameArray.Length != 2)
                {
                    IS_main_dowork = false;
                    return;
                }
                string treetag = treenameArray[0];
                string treename = treenameArray[1];
                //判断是否和当前的方案一致                                                                      
                if (defamin.Tree_tag != treetag)
                {
                    defamin.Tree_tag = treetag;
                    textblock_cheshi.Text = treetag;
                    dqwf.Text = Conf.get_Tree_Name(treetag);
                    if (Tablist.ContainsKey(treetag))
                    {
                        UTabItam item = Tablist[treetag];
                        if (tab_Main.SelectedItem == item)
                        {
                            IS_main_dowork = false;
                            return;
                        }
                        UTabItamselected = item;
                        this.tab_Main.SelectedItem = item;
                    }
                    else
                    {
                        addItem(treetag, treename);
                    }
                    treev.Tree_select(UTabItamselected.UtabItamName);
                    //设置对位
                    Set_combox_mas(treetag);
                    //取数据库中内容
                    var slowTask = Task<Pk10_YHFAJH>.Factory.StartNew(() => Get_Pk10_YHFAJH(treetag));
                    await slowTask;
                    Pk10_YHFAJH pk10yhjh = slowTask.Result;

                    defamin = pk10yhjh;
                }
                //业务配置


                
                defamin.Qis = qis;
                defamin.Mas = mas;
                defamin.Dq_fa = dqfa;
                defamin.Zxfa_id = zxfa_id;
                if (xtfa_id != "")
                {
                    defamin.Xtfa_id = xtfa_id;//普通
                }

                //执行逻辑处理
                pk10DB.Save_Pk10_YHFAJH(defamin);

                Pk10_TreeTag_ZXfa zxfz = new Pk10_TreeTag_ZXfa();
                zxfz.Tree_tag = treetag;
                zxfz.Zxfa_id = zxfa_id;
                pk10DB.Save_TreeTag_ZXfa(zxfz);

                //根据当前值设置主界面的处理结果
                //设置ui
                main_com_qs.SelectedValue = int.Parse(defamin.Qis);
                fa_type_select.SelectedIndex = int.Parse(defamin.Dq_fa);
                num_xt_fa_input.Text = defamin.Xtfa_id;
                //从数据库中取自定义方案
                List<Pk10_TreeTag_ZXfa> zxfalist = pk10DB.Getpk10_TreeTag_ZXfa(treetag);
                Pk10_TreeTag_ZXfa dazxfa = null;
                string dqfaid = defamin.Zxfa_id;
                for (int i = 0; i < zxfalist.Count; i++)
                {
                    if (zxfalist[i].Zxfa_id == dqfaid)
                    {
                        dazxfa = zxfalist[i];
                        zxfalist[i].Visib = Visibility.Hidden;
                    }
                    else
                    {
                        zxfalist[i].Visib = Visibility.Visible;
                    }

                }
                //自定义值
                combox_zxfa.ItemsSource = ADD_ZXGS(zxfalist);
                //方案id赋值

                combox_zxfa.SelectedValue = dazxfa;

                //重新加载主界面开奖纪录
                if (treetag.IndexOf("Tree_1_") >= 0 || treetag.IndexOf("Tree_4_") >= 0 || treetag.IndexOf("Tree_5_") >= 0 || treetag.IndexOf("Tree_8_") >= 0 || treetag.IndexOf("Tree_9_") >= 0 || treetag.IndexOf("Tree_10_") >= 0 || treetag.IndexOf("Tree_11_") >= 0 || treetag.IndexOf("Tree_12_") >= 0)
                {
                    main_com_ma.Visibility = Visibility.Visible;
                    main_com_ma.SelectedValue = int.Parse(defamin.Mas);

                }
                else
                {
                    main_com_ma.Visibility = Visibility.Hidden;
                }
                main_dowork_create_plan();
            }
            IS_main_dowork = false;
        }




        //---------------------
        /// <summary>
        /// 方案弥补
        /// </summary>

        private void r1_ScrollChanged(object sender, RoutedEventArgs e)
        {

            double sss = richtextlist.VerticalOffset;
            main_s.ScrollToVerticalOffset(sss);

        }

        /// <summary>
        /// GIF最上方
        /// </summary>
        public void gif_1_moseenver(object sender, RoutedEventArgs e)
        {
            GIF_1.Visibility = Visibility.Visible;
            Img_1.Visibility = Visibility.Hidden;
        }

        public void gif_1_moseleave(object sender, RoutedEventArgs e)
        {
            GIF_1.Visibility = Visibility.Hidden;
            Img_1.Visibility = Visibility.Visible;
        }

        private async void grid_gif_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            busyind.IsBusy = true;
            busyind.BusyContent = "正在选优方案....";
            var slowTask = Task.Factory.StartNew(() => Select_M_FA());
            await slowTask;
            checked_main_right_button(3);
            rad_12.IsChecked = true;
            getsclist();
            set_top_zhjh();
            plan_zhjh();
            busyind.IsBusy = false;
        }
        /// <summary>
        /// 选优
        /// </summary>
        private void Select_M_FA()
        {
            List<Pk10_YHFAJH> pk10_YHFAJHs = pk10DB.Getpk10_YHFAJH_SC();
            for (int i = 0; i < pk10_YHFAJHs.Count;i++)
            {
                Thread.Sleep(2);
                Pk10_YHFAJH df = pk10_YHFAJHs[i];

                if (df.Check == "0") continue;
                List<FaClass> gridlist = ProcessZh.Get_Xtfan_ALL(df, Replay_Jh);
                FaClass maxmainfa = new FaClass();
                int backfac = 0;
                foreach(FaClass f in gridlist)
                {
                    if (backfac == 0)
                    {
                        maxmainfa = f;
                    }
                    else
                    {
                        if (f.ZunQueLu> maxmainfa.ZunQueLu)
                        {
                            maxmainfa = f;
                        }
                    }
                    backfac++;
                }
                pk10DB.update_sc_xy(df.Sc_id, maxmainfa.FaBh + "");
                AppLog.Info("========  dqfa.Xtfa_id====" + df.Xtfa_id);
            }
        }
        /// <summary>
        /// 删除后重置
        /// </summary>
        public void set_combox_zxfa_del(string dqfa_id)
        {
            combox_zxfa.SelectionChanged -= this.combox_zxfa_SelectionChanged;
            List<Pk10_TreeTag_ZXfa> zxfalist = combox_zxfa.ItemsSource as List<Pk10_TreeTag_ZXfa>;
            int bzaaa = 0;
            Pk10_TreeTag_ZXfa dz = new Pk10_TreeTag_ZXfa();
            foreach (Pk10_TreeTag_ZXfa v in zxfalist)
            {
                if (v.Zxfa_id == dqfa_id)
                {
                    zxfalist[bzaaa].Visib = Visibility.Hidden;
                    dz = v;
                }
                else
                {
                    if (v.Zxfa_id == "-100")
                    {
                        zxfalist[bzaaa].Visib = Visibility.Hidden;
                    }
                    else
                    {
                        zxfalist[bzaaa].Visib = Visibility.Visible;
                    }

                }
                bzaaa++;
            }
            combox_zxfa.ItemsSource = null;
            combox_zxfa.ItemsSource = zxfalist;
            combox_zxfa.SelectedValue = dz;

            combox_zxfa.SelectionChanged += this.combox_zxfa_SelectionChanged;
        }

        private void del_Button_Click(object sender, RoutedEventArgs e)
        {
            combox_zxfa.SelectionChanged -= this.combox_zxfa_SelectionChanged;
                      //删除
            Pk10_TreeTag_ZXfa dz = combox_zxfa.SelectedValue as Pk10_TreeTag_ZXfa;
            List<Pk10_TreeTag_ZXfa> zxfalist = combox_zxfa.ItemsSource as List<Pk10_TreeTag_ZXfa>;
            Button closeButton = sender as Button;
            pk10DB.Del_TreeTag_ZXfa(closeButton.Tag.ToString());
            zxfalist.RemoveAll(u => u.Sjkid == closeButton.Tag.ToString());
            combox_zxfa.ItemsSource = null;
            combox_zxfa.ItemsSource =zxfalist;

            combox_zxfa.SelectedValue = dz;
            combox_zxfa.SelectionChanged += this.combox_zxfa_SelectionChanged;
        }

        private void url_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Conf.openother_link("http://www.plan-tool.example");
        }

        //-----------------
        //系统方案数据表格双击
        private void xtsx_gridList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (xtsx_gridList.SelectedIndex == -1) return;
            DataGrid gd = sender as DataGrid;
            Point pos = e.GetPosition(gd);
            IInputElement element = gd.InputHitTest(pos);
            DependencyObject target = element as DependencyObject;
            while (target != null)
            {
                if (target is DataGridRow)
                {
                    break;
                }
                target = System.Windows.Media.VisualTreeHelper.GetParent(target);
            }
            if (target == null)
            {
                return;
            }
            FaClass fistfa = xtsx_gridList.SelectedItem as FaClass;
            if (fistfa !=null)
            {

                this.num_xt_fa_input.Text = fistfa.FaBh + "";
                int dqfa = fistfa.FaBh;
                //自动验证如果改变出发 do主程序
                if (defamin != null && !IS_main_dowork)
                {

                    if (int.Parse(defamin.Xtfa_id) != dqfa)
                    {
                        defamin.Xtfa_id = dqfa + "";
                        pk10DB.Save_Pk10_YHFAJH(defamin);
                        this.main_dowork_create_plan();
                    }
                    else
                    {
                        this.xtfasx.Visibility = Visibility.Hidden;
                        this.ricdebox.Visibility = Visibility.Visible;
                        xt_saixuan.Content = "筛选";
                    }
                }

            }
        }


        //----------------------

        private void right_menu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem mi = e.Source as MenuItem;
                if (mi != null)
                {
                    String tagname = mi.Tag.ToString();
                    switch (tagname)
                    {
                        case "rjgm":
                            Conf.openother_link("http://www.plan-tool.example/purchase.htm");
                            break;
                        case "lxwm":
                            Conf.openother_link("http://www.plan-tool.example/about.htm");
                            break;
                        case "about":
                            mainmodl.PopupIsOpen = false;
                            About c = new About();
                            c.Owner = this;
                            c.ShowDialog();
                            break;
                        case "exit":
                            close_notify();
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
            }
        }

        private void MenuItem_Click_rjgm(object sender, RoutedEventArgs e)
        {
            Conf.openother_link("http://www.plan-tool.example/purchase.htm");
        }

        /// <summary>
        /// 处理计划界面
        /// </summary>

        private void MenuItem_Click_quanx(object sender, RoutedEventArgs e)
        {
            try
            {
                richtextlist.SelectAll();
            }
            catch (Exception ex)
            {

            }
        }
        private void MenuItem_Click_copy(object sender, RoutedEventArgs e)
        {
            try
            {
                richtextlist.Copy();
            }
            catch (Exception ex)
            {

            }
        }
        private void MenuItem_Click_plaset(object sender, RoutedEventArgs e)
        {
            try
            {
                richtextlist.Paste();
            }
            catch (Exception ex)
            {

            }
        }
        private void MenuItem_Click_undo(object sender, RoutedEventArgs e)
        {
            try
            {
                richtextlist.Undo();
            }
            catch (Exception ex)
            {

            }
        }
        public string get_main_recidbox()
        {
            TextRange textRange = new TextRange(richtextlist.Document.ContentStart, richtextlist.Document.ContentEnd);
            string nr = textRange.Text;
            nr = FileHelp.replacernh(nr);
            return nr;
        }



    }
}
