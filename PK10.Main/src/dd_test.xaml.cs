/*
 * Builds a test window that shows a local HTML page in an embedded CefSharp browser and attaches
 * its own right-click menu. The copy and paste items call script functions in the page, with
 * clipboard text escaped into a single-quoted script literal. A filter turns the full list of
 * generated numbers into a randomly ordered subset that is saved to disk. Buttons open other
 * windows. In the scheme combo box, the chosen item is hidden from the drop-down list and a close
 * button removes an item. The combo box handlers detach themselves while they reset the items, so
 * their own changes do not re-enter them.
 */
namespace PK10.Main {
    using CefSharp;
    using CefSharp.Wpf;
    using pk10UI.Controls;
    using PK10.Main.conf;
    using PK10.Main.enty;
    using PK10.Main.Handlers;
    using PK10.Main.Windows;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;

    /// <summary>
    /// Dd_Test.xaml 的交互逻辑
    /// </summary>
    public partial class Dd_Test : Window, IComponentConnector, IStyleConnector {
        /// <summary>
        /// Shows the animated image in place of the static one while the pointer is over grid_gif;
        /// the leave handler swaps them back.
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
        /// <summary>
        /// Built from the process working directory, which is not necessarily the executable's
        /// folder.
        /// </summary>
        private string gifsource = Environment.CurrentDirectory + "/Skin/Bd/selectz.gif";

        //js调用c# 对象类
        public CallbackObjectForJs _callBackObjectForJs;
        //右键菜单
        MenuItem item = null;
        MenuItem item2 = null;
        MenuItem item3 = null;
        MenuItem item4 = null;
        MenuItem item5 = null;
        ContextMenu context = null;
        //当前选中方案
        string dqfaid = "";
        //构造
        public Dd_Test()
        {
            this.InitializeComponent();


            //彩种赋值
            this.main_com_qs.ItemsSource = Conf.main_com3;
            // Items are key/value pairs: Key is the selected value and Value is the text shown.
            this.main_com_qs.SelectedValuePath = "Key";
            this.main_com_qs.DisplayMemberPath = "Value";
            this.main_com_qs.SelectedIndex = 0;


            //测试html网页
            string path = Environment.CurrentDirectory + "/Html/index.html";

            _callBackObjectForJs = new CallbackObjectForJs();

            //右键菜单
            context = new ContextMenu();
            item = new MenuItem();
            item2 = new MenuItem();
            item3 = new MenuItem();
            item4 = new MenuItem();
            item5 = new MenuItem();
            GIF_1.GIFSource = gifsource;
            this.grid_gif.MouseEnter += new MouseEventHandler(gif_1_moseenver);
            this.grid_gif.MouseLeave += new MouseEventHandler(gif_1_moseleave);
            item.Header = "复制C";
            item2.Header = "粘贴V";
            item3.Header = "截图";
            item4.Header = "软件购买";
            item5.Header = "意见建议";

            //设置右键菜单项的单击事件
            item.Click += new RoutedEventHandler(item_Click);
            item2.Click += item_Click_paste;
            context.Items.Add(item);
            context.Items.Add(item2);
            context.Items.Add(item3);
            context.Items.Add(item4);
            context.Items.Add(item5);
            //右键菜单

            //传递参数
            main_webbrowser.Address = path;
            // Page scripts reach the callback object under the name callbackObj.
            main_webbrowser.RegisterAsyncJsObject("callbackObj", _callBackObjectForJs);
            main_webbrowser.MenuHandler = new MenuHandler();
            main_webbrowser.LifeSpanHandler = new LifespanHandler();
            // A right press on the browser opens this window's menu each time.
            main_webbrowser.PreviewMouseRightButtonDown += new MouseButtonEventHandler(dataGrid1_PreviewMouseRightButtonDown);
        }

        /// <summary>
        /// Runs the page's copyToClipBoard_select function asynchronously; no result is awaited.
        /// </summary>
        private void item_Click(object sender, RoutedEventArgs e)
        {
            //调用js函数
            main_webbrowser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("copyToClipBoard_select()", "about:blank", 1);
        }
        private void item_Click_paste(object sender, RoutedEventArgs e)
        {
            // Backslashes are escaped first so that the backslashes added for CR, LF and single
            // quotes are not doubled again. This keeps the text a valid single-quoted literal, so
            // a'b becomes a\'b.
            string cc = System.Windows.Clipboard.GetText();
            //调用js函数
            cc = cc.Replace("\\", "\\\\");
            cc = cc.Replace("\r", "\\r");
            cc = cc.Replace("\n", "\\n");
            cc = cc.Replace("'", "\\'");
            main_webbrowser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("Paste_select('" + cc + "')", "about:blank", 1);
        }
        private void dataGrid1_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            context.IsOpen = true;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Walks all numbers from last to first. A number is dropped if getMaxshuzi or
        /// getMaxshuzi_fan returns above zero, or if any of the four q5 checks returns true. A
        /// survivor is kept only when a random value from 1 to 9 is 3, 6 or 9 and its index is a
        /// multiple of 3.
        /// </summary>
        private List<string> setdata()
        {
            ProcessZh.create_rand_fa();
            List<string> datalist = new List<string>();
            List<string> zhuzi_s1 = new List<string>();
            List<string> zhuzi_s2 = new List<string>();
            List<string> zhuzi_s3 = new List<string>();
            List<string> zhuzi_s4 = new List<string>();
            List<string> zhuzi_s5 = new List<string>();
            List<string> zhuzi_s6 = new List<string>();
            List<string> dk10_list_orig = ProcessZh.Get_Ddh_All();

            int ddcount = dk10_list_orig.Count - 1;
            // One Random is made per call and shared by every iteration of the loop.
            Random j = new Random();
            for (int i = ddcount; i>=0; i--)
            {
                string ddh = dk10_list_orig[i];
                int k = ProcessZh.getMaxshuzi(ddh);
                if (k >0)
                    continue;
                k = ProcessZh.getMaxshuzi_fan(ddh);
                if (k > 0)
                    continue;
                bool ss = ProcessZh.getdas_q5(ddh);
                if (ss)
                    continue;
                ss = ProcessZh.getxias_q5(ddh);
                if (ss)
                    continue;
                ss = ProcessZh.getdans_q5(ddh);
                if (ss)
                    continue;
                ss = ProcessZh.getshuangs_q5(ddh);
                if (ss)
                    continue;
                var dd = j.Next(1, 10);
                if (dd % 3 !=0)
                    continue;
                if (i % 3 != 0)
                     continue;
                zhuzi_s6.Add(ddh);
            }

            //随机排序
            var liss = RandomSortList(zhuzi_s6);
            
            //数据存入本地
            using (FileStream putFile = new FileStream(Environment.CurrentDirectory + "/Pk10dd/fahm.txt", FileMode.Create))
            {
                // Overwrites Pk10dd/fahm.txt under the working directory with the shuffled list in
                // BinaryFormatter form. FileMode.Create truncates an existing file, and the folder
                // must already exist.
                BinaryFormatter files = new BinaryFormatter();
                files.Serialize(putFile, liss);
                putFile.Close();
            }
            return liss;
        }

        //数组随机排序
        public List<T> RandomSortList<T>(List<T> ListT)
        {
            // Shuffles by inserting each item at a random index from 0 to the current count,
            // returning a new list and leaving the input unchanged; the third of three items can
            // land in any of three slots.
            Random random = new Random();
            List<T> newList = new List<T>();
            foreach (T item in ListT)
            {
                newList.Insert(random.Next(newList.Count + 1), item);
            }
            return newList;
        }
        /// <summary>
        ////调用方案管理
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
           // Opened modeless with Show, so this window stays usable.
           Add_Zx_Fa add_zxfa = new Add_Zx_Fa();
           add_zxfa.Show();
        }
        /// <summary>
        /// 统计分析
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Tools add_zxfa = new Tools();
            add_zxfa.Show();
        }

        private void grid_gif_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBox.Show("11111111");
        }

        private void main_com_qs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Assumes a selection exists, since SelectedValue is converted with ToString.
            string key = main_com_qs.SelectedValue.ToString();
            if (key == "100")
            {
                MessageBox.Show("111");
            }
        }

        

        private void combox_zxfa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //移除选中项到第一行
            Pk10_TreeTag_ZXfa key = combox_zxfa.SelectedValue as Pk10_TreeTag_ZXfa;
            if (key != null)
            {
                set_combox_zxfa_del(key.Zxfa_id);
                MessageBox.Show("do_work");
            }
        }
        //置顶当前方案
        public void set_combox_zxfa_del(string dqfa_id)
        {
            // Detached first because resetting ItemsSource and SelectedValue below would raise
            // SelectionChanged and re-enter this logic; it is reattached at the end.
            combox_zxfa.SelectionChanged -= new SelectionChangedEventHandler(this.combox_zxfa_SelectionChanged);
            List<Pk10_TreeTag_ZXfa> zxfa = combox_zxfa.ItemsSource as List<Pk10_TreeTag_ZXfa>;
            //移除并置顶
            int ac = 0;
            Pk10_TreeTag_ZXfa key111 = new Pk10_TreeTag_ZXfa();
            // Hides the item whose id matches and shows all others. With repeated ids, the last
            // match becomes the selection. With no match, a fresh empty Pk10_TreeTag_ZXfa is
            // selected.
            foreach (Pk10_TreeTag_ZXfa sss in zxfa)
            {
                if (sss.Zxfa_id == dqfa_id)
                {
                    zxfa[ac].Visib = Visibility.Hidden;
                    key111 = sss;
                }
                else
                {
                    zxfa[ac].Visib = Visibility.Visible;
                }
                ac++;
            }
            // A List raises no change notifications, so the source is cleared and set again to
            // make the box read the changed items.
            combox_zxfa.ItemsSource = null;
            combox_zxfa.ItemsSource = zxfa;
            combox_zxfa.SelectedValue = key111;
            combox_zxfa.SelectionChanged += new SelectionChangedEventHandler(combox_zxfa_SelectionChanged);
        }
        
        //删除
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // The handler is detached while items change, so the reset does not run the
            // move-to-top logic.
            combox_zxfa.SelectionChanged -= new SelectionChangedEventHandler(combox_zxfa_SelectionChanged);
            Pk10_TreeTag_ZXfa key = combox_zxfa.SelectedValue as Pk10_TreeTag_ZXfa;
            List<Pk10_TreeTag_ZXfa> zxfa = combox_zxfa.ItemsSource as List<Pk10_TreeTag_ZXfa>;
            Button closeButton = sender as Button;
            // Removes every item whose id equals the clicked button's Tag; ItemsSource must be a
            // List of Pk10_TreeTag_ZXfa, or zxfa is null.
            zxfa.RemoveAll(u => u.Zxfa_id == closeButton.Tag.ToString());
            combox_zxfa.ItemsSource = null;
            combox_zxfa.ItemsSource = zxfa;
            // Restores the selection that existed before the removal.
            combox_zxfa.SelectedValue = key;
            combox_zxfa.SelectionChanged += new SelectionChangedEventHandler(combox_zxfa_SelectionChanged);
        }
    }
}
