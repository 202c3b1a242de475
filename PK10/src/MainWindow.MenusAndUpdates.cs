/*
 * Keeps the main window's draw data, plan views and outgoing plan messages up to date, and handles
 * its menu commands. Each timer tick checks subscription expiry and starts a worker thread. That
 * thread asks the database for draws newer than pk10_latest_qishu, appends them to pk10_datatable
 * and saves the table to a per-user XML cache. It then goes back to the UI thread to refresh the
 * latest-draw labels, the plan tabs, the cloud and self plans, the analysis views and any open
 * data window. update_Plans and update_yun_Plans rebuild plan rows through get_Plan_Data and
 * collect the rows into a list of text lines, which goes to Qun_Send, Soft_Send or WX_Send
 * depending on which checkboxes are ticked. The full-data menu item rebuilds the cache from the
 * whole table, and the reset item deletes the user's stored files and returns to login.
 */
using System;
using System.IO;
using System.Windows;
using System.Data;
using System.Windows.Controls;
using DotNet.Utilities;
using Wpf.Controls;
using System.Windows.Forms;
using WPF.DazzleUI2.Controls;
using System.Collections;
using DatabaseClient;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using Xceed.Wpf.Toolkit;
using System.Windows.Documents;
using System.Windows.Media;
using System.Runtime.Remoting.Messaging;
using System.Windows.Input;
using System.Diagnostics;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        // 复制完成
        private void copyCompleted(IAsyncResult result)
        {
            // An async delegate's completion callback may run on a worker thread, so the cursor
            // reset is passed to the window's dispatcher instead of being done here.
            Dispatcher.Invoke(new Action(() =>
            {
                Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
            }));

            // Gets back the delegate that was started with BeginInvoke so EndInvoke can finish the
            // call. EndInvoke rethrows anything the delegate threw, and in that case the
            // completion message below is not shown.
            AsyncResult async = (AsyncResult)result;
            MyDelegate replace = (MyDelegate)async.AsyncDelegate;
            replace.EndInvoke(async);
            System.Windows.MessageBox.Show("复制完成！");
        }

        // 导出搜索结果至文本文件
        private void exportsearchButton_Click(object sender, RoutedEventArgs e)
        {
            // The filter lists text files first, and FilterIndex 1 selects that entry when the
            // dialog opens.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog
            {
                DefaultExt = "xls",
                Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*",
                FilterIndex = 1
            };
            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;
            // Only a confirmed dialog writes anything; cancelling leaves the disk untouched.
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
                // FileMode.Create truncates an existing file; OverwritePrompt has already asked
                // the user before the file is replaced.
                using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create))
                {
                    // write to the file
                    using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                    {
                        // An empty result list leaves buf empty, so the chosen file is still
                        // created, with zero length.
                        string buf = "";
                        if (searchresultListBox.HasItems && searchresultListBox.Items.Count > 0)
                        {
                            // The first item seeds the string and the loop starts at index 1, so
                            // separators go only between items. For example, items 3, 7 and 9 are
                            // written as "3,7,9" with no trailing comma.
                            buf = searchresultListBox.Items[0].ToString();
                            for (int i = 1; i < searchresultListBox.Items.Count; i++)
                                buf += "," + searchresultListBox.Items[i].ToString();
                        }

                        // Encoding.Default above is the system ANSI code page, so the text is not
                        // written as UTF-8.
                        sw.Write(buf);
                        sw.Flush();
                    }
                }
                Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
            }
        }

        // 打开双面搜索
        private void dadisearchButton_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks this window until the search dialog closes.
            Dadi win = new Dadi();
            win.ShowDialog();
        }

        // 打开开奖数据窗口
        private void kaijiangdataMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // kaijiangWin doubles as an "already open" flag: a second click restores the existing
            // window instead of creating another one.
            if (kaijiangWin == null)
            {
                kaijiangWin = new KaijiangdataWindow(this);
                // The Closed handler is hooked before Show so the window's end is always observed.
                // updateThread pushes new draws to this window only while kaijiangWin is non-null.
                kaijiangWin.Closed += new EventHandler(kaijiangdataWindow_Closed);
                kaijiangWin.Show();
                kaijiangWin.Topmost = true;
            }
            else
            {
                kaijiangWin.WindowState = System.Windows.WindowState.Normal;
            }
        }

        // 全盘数据
        private void checkdataMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Reads the whole draw table, unlike updateThread, which asks only for draws newer
            // than the cached one.
            IDatabaseHelper helper = (IDatabaseHelper)new DBHelper.MySQLHelper();
            string sql = "select * from `pk10`.`pk10_data`";
            DataSet ds = helper.GetDataSet(sql, "pk10_data");
            // A null DataSet is treated as a failed connection: this window closes and the login
            // window takes over.
            if (ds == null)
            {
                System.Windows.MessageBox.Show("无法连接服务器");
                Dispatcher.Invoke(new Action(() =>
                {
                    var win = new LoginWindow();
                    this.Close();
                    win.ShowDialog();
                }));
                return;
            }

            // The cache file sits under the user's Documents folder, in a subfolder named after
            // uinfo.username, so each account keeps its own cache.
            string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\pk10_data.xml";
            // Deletes the old cache so the file is written fresh from the downloaded table.
            if (File.Exists(dir)) File.Delete(dir);

            // Copy detaches the working table from ds, so the row removals below only touch the
            // cached copy.
            pk10_datatable = ds.Tables[0].Copy();
            // Keeps only the last 2000 rows. With 2500 rows, length is 500 and indices 499 down to
            // 0 are removed. Going from high to low keeps the indices still to be removed valid.
            // With 2000 rows or fewer, length is zero or negative and the loop does not run.
            int length = pk10_datatable.Rows.Count - 2000;      // 只保留最近2000期数据 
            for (int i = length - 1; i >= 0; i--)
            {
                pk10_datatable.Rows.RemoveAt(i);
            }

            // Persists the trimmed table, so later startups and updateThread begin from the same
            // 2000-row window.
            DataToXml.CDataToXmlFile(pk10_datatable, dir);

            // The last row is taken as the newest draw, which relies on the table holding at least
            // one row in ascending draw order.
            pk10_latest_qishu = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"].ToString();
            xinqihao.Content = pk10_latest_qishu;
            // Each of the ten ball columns is padded to two digits and joined with commas, so a
            // value of 3 shows as "03".
            xinhaoma.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + ","
                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0');
            // Shows the draw time exactly as stored, with no reformatting.
            xinshijian.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();

            if (jiHuaTabControl.HasItems)
            {
                // Each tab header is also the name of its table in pk10_plans_dataset, which is
                // how a tab finds its plan list.
                foreach (Wpf.Controls.TabItem item in jiHuaTabControl.Items)
                {
                    // 获取TabItem对应的计划集名称
                    string tabname = item.Header.ToString();
                    DataSet ds2 = pk10_plans_dataset;
                    DataTable dt = ds2.Tables[tabname];
                    // Picks the row whose Name equals the table's CurPlan extended property. If
                    // nothing matches, index 0 is used; if several rows match, the last one wins.
                    int curtbindex = 0; // 左侧选中的计划表序号
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) curtbindex = i;
                    }
                    JiHuaTabItem jitab = item.Content as JiHuaTabItem;
                    // Recomputes the rows for the selected plan and replaces the tab's list
                    // source, so the view reflects the newly downloaded draws.
                    IEnumerable<PlanRow> datalist = get_Plan_Data(tabname, dt, curtbindex, "TimeUpdated");
                    jitab.ListViewItemsSource = datalist;
                }
            }

            // An empty or null selection means no cloud plan is shown, so nothing is redrawn. The
            // document is cleared first because drawing appends paragraphs.
            if (selectedyunplanname != null && selectedyunplanname != "")
            {
                yunplan_textBlock.Document.Blocks.Clear();
                draw_yun_plan(selectedyunplanname);
            }

            // Same rule as the cloud plan: redraw only when a self plan is selected, after
            // clearing its document.
            if (selectedselfplanname != null && selectedselfplanname != "")
            {
                selfplan_textBlock.Document.Blocks.Clear();
                draw_self_plan(selectedselfplanname);
            }

            // Analysis views are refreshed only when one has been chosen.
            if (selectedtjfenxiname != null && selectedtjfenxiname != "")
            {
                update_tongjifenxi();
            }

            if (selectedzhfenxiname != null && selectedzhfenxiname != "")
            {
                update_zhonghefenxi();
            }
        }

        // 用户信息
        private void userinfoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The window gets this main window as its argument and blocks it until closed.
            UserInfoWindow win = new UserInfoWindow(this);
            win.ShowDialog();
        }

        // 修改密码
        private void pwdupdateMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Opened modally with the main window passed in, like the user info window.
            PwdUpdateWindow win = new PwdUpdateWindow(this);
            win.ShowDialog();
        }

        // 退出登录
        private void userlogoutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The login window is created before this window closes, then shown without blocking.
            LoginWindow loginwin = new LoginWindow();
            this.Close();
            loginwin.Show();
        }

        // 群设置
        private void quninfoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Levels 0 and 2 get the single-user notice and return before the group window opens;
            // every other level goes through.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox msgbox = new Xceed.Wpf.Toolkit.MessageBox();
                msgbox.Caption = "消息提示";
                msgbox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgbox.Width = 300;
                msgbox.Style = (Style)Resources["messageBoxStyle"];
                msgbox.ShowDialog();
                return;
            }

            // Reached only by levels other than 0 and 2.
            QunInfoWindow win = new QunInfoWindow(this);
            win.ShowDialog();
        }

        // 群广告
        private void qunadsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Same level gate as group settings; blocked levels see the styled notice and stop
            // here.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox msgbox = new Xceed.Wpf.Toolkit.MessageBox();
                msgbox.Caption = "消息提示";
                msgbox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgbox.Width = 300;
                msgbox.Style = (Style)Resources["messageBoxStyle"];
                msgbox.ShowDialog();
                return;
            }

            // Reached only by levels other than 0 and 2.
            QunAdsWindow win = new QunAdsWindow(this);
            win.ShowDialog();    
        }

        // 群成员
        private void qunmembersMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Same level gate as the other group menus.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox msgbox = new Xceed.Wpf.Toolkit.MessageBox();
                msgbox.Caption = "消息提示";
                msgbox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgbox.Width = 300;
                msgbox.Style = (Style)Resources["messageBoxStyle"];
                msgbox.ShowDialog();
                return;
            }

            // Reached only by levels other than 0 and 2.
            MembersWindow win = new MembersWindow(this);
            win.ShowDialog();
        }

        // 软件设置
        private void setMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Opened modally with the main window passed in.
            SetWindow win = new SetWindow(this);
            win.ShowDialog();
        }

        // 重置用户设置
        private void resetMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is deleted unless the user confirms with OK; Cancel leaves every file and
            // setting as it is.
            if (System.Windows.Forms.MessageBox.Show("重置用户设置将会清空当前用户的所有配置，确认执行吗？", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.OK)
            {
                string soundstatefile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\Settings.xml";
                // The in-memory switches go back to their defaults only when the settings file
                // existed. If it was already missing, the current values stay until the next
                // login.
                if (File.Exists(soundstatefile))     // 声音设置
                {
                    File.Delete(soundstatefile);
                    enable_soundtip = true;
                    enable_hidetray = false;
                    enable_bubbletip = true;
                }

                // Removes the saved login form data, which is shared by all accounts rather than
                // kept per user.
                string loginuserinfofile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\LoginForm.xml";       // 登录表单
                if (File.Exists(loginuserinfofile)) File.Delete(loginuserinfofile);

                // Removes this user's saved application state.
                string selectedplansfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\States.xml";       // 应用状态
                if (File.Exists(selectedplansfile)) File.Delete(selectedplansfile);

                // Removes the cached draw data, so the next session must build it again.
                string datafile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\pk10_data.xml";       // 开奖数据
                if (File.Exists(datafile)) File.Delete(datafile);

                // Clearing the selections makes the refresh code skip the cloud plan, the self
                // plan and both analysis views.
                selectedyunplanname = "";
                selectedselfplanname = "";
                selectedplans.Clear();
                selectedzhfenxiname = "";
                selectedtjfenxiname = "";

                // The plan parameter folder is emptied through DeleteFolder rather than deleted
                // with a single call.
                string planParameterPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\PlanParameters";       // 计划参数
                if (Directory.Exists(planParameterPath)) DeleteFolder(planParameterPath);

                // After the reset this window closes and the login window opens, so the next
                // session starts from the cleared state.
                LoginWindow win = new LoginWindow();
                this.Close();
                win.Show();
            }
        }

        // 删除目录
        private void DeleteFolder(string dir)
        {
            // Walks the entries directly under dir and deletes their contents. dir itself is left
            // in place.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    // File.Delete refuses read-only files, so the ReadOnly flag is cleared first
                    // by resetting the attributes to Normal.
                    FileInfo fi = new FileInfo(d);
                    // 去除文件的只读属性
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);//直接删除其中的文件 
                }
                else
                {
                    DirectoryInfo dirs = new DirectoryInfo(d);
                    // A subfolder that holds files or folders is emptied recursively first, because
                    // Directory.Delete without the recursive flag only removes an empty directory.
                    if (dirs.GetFileSystemInfos().Length != 0)
                    {
                        DeleteFolder(dirs.FullName);//递归删除子文件夹，在循环过程中会依次删除最里层的空文件夹 
                    }
                    Directory.Delete(d);//删除已空文件夹，每次删除的是路径最里层的空目录     
                }
            }
        }

        // notepad
        private void notepadMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Starts Notepad as a separate process and does not wait for it.
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "notepad.exe ";
            Process proc = Process.Start(info);
        }

        // 计算器
        private void caculatorMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Starts the system calculator as a separate process and does not wait for it.
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "calc.exe ";
            Process proc = Process.Start(info);
        }

        // 官方网站
        private void websiteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens it in the
            // default browser.
            Process.Start("http://www.vendor-site.example");
        }

        // 使用教程
        private void tutorialMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Opens the tutorial page through the shell in the same way as the website item.
            Process.Start("http://www.vendor-site.example/PK10/");
        }

        // 关于我们
        private void aboutusMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, with no reference to the main window.
            AboutusWindow win = new AboutusWindow();
            win.ShowDialog();
        }

        // 定时刷新
        private void timer_Tick(object sender, EventArgs e)
        { 
            // 检查购买时间
            if(uinfo.purchase_length != -1)
            {
                // A purchase_length of -1 skips the expiry check. Otherwise the account ends
                // purchase_length days after purchase_datetime; a 30-day purchase, for example,
                // expires 30 days after it was bought, and the first tick past that point shows
                // the notice.
                if (uinfo.purchase_datetime.AddDays(uinfo.purchase_length) < DateTime.Now.ToLocalTime())
                {
                    Xceed.Wpf.Toolkit.MessageBox msgbox = new Xceed.Wpf.Toolkit.MessageBox();
                    msgbox.Caption = "消息提示";
                    msgbox.Text = "你的账号已经到期，要继续使用请先续费！";
                    msgbox.Width = 200;
                    msgbox.Style = (Style)Resources["messageBoxStyle"];
                    msgbox.ShowDialog();
                    this.Close();
                }
            }

            // 获取最新数据
            System.Threading.Thread cs = new System.Threading.Thread(updateThread);
            cs.Start();
        }

        // 定时刷新当前数据
        private void updateThread()
        {
            try
            {
                IDatabaseHelper helper = (IDatabaseHelper)new DBHelper.MySQLHelper();
                // 取第一期号码最新的数据
                string sql = "select * from `pk10`.`pk10_data` where qishu > '" + (pk10_latest_qishu ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
                DataSet ds = helper.GetDataSet(sql, "pk10_data");
                // A failed query just ends this tick; the next tick tries again.
                if (ds == null) return;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // 只提取新一期号码
                        if (Convert.ToInt32(row["qishu"].ToString()) > Convert.ToInt32(pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"].ToString()))
                            pk10_datatable.ImportRow(row);
                    }

                    // Saves the grown table to the cache file at once, so a restart does not need
                    // to fetch these draws again.
                    DataToXml.CDataToXmlFile(pk10_datatable, pk10_data_dir);

                    pk10_latest_qishu = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"].ToString();
                    // The labels belong to the UI thread, so the new draw is shown through
                    // Dispatcher.Invoke, which waits until the update has run.
                    Dispatcher.Invoke(new Action(() =>
                    {
                        xinqihao.Content = pk10_latest_qishu;
                        xinhaoma.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + ","
                            + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0');
                        xinshijian.Content = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                        }));

                    try
                    {
                        // The refreshes run on the UI thread in this order. An exception in any of
                        // them ends the thread before the data window is refreshed.
                        Dispatcher.Invoke(new Action(() =>
                        {
                            update_Plans();
                            update_yun_Plans();
                            update_zhonghefenxi();
                            update_tongjifenxi();
                            update_self_Plans();
                        }));    //send to original Thread
                        }
                    catch (Exception es) { return; }

                    // 刷新开奖数据窗口
                    if (kaijiangWin != null)
                    {
                        // Pushes the new draw to the open data window after the plans have been
                        // updated.
                        Dispatcher.Invoke(new Action(() =>{
                            kaijiangWin.Update();}));
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        // 更新计划数据
        private void update_Plans()
        {
            try
            {
                // Builds one message: a header framed by rule lines, then rows from each auto-send
                // tab, the latest draw, the send time and the ad text. The finished message goes
                // to every ticked channel.
                if (jiHuaTabControl.HasItems)
                {
                    System.Collections.Generic.List<string> strlist = new System.Collections.Generic.List<string>();
                    strlist.Add("======================\n");
                    strlist.Add(Qun_Conf.header + "\n");
                    strlist.Add("======================\n");
                    foreach (Wpf.Controls.TabItem item in jiHuaTabControl.Items)
                    {
                        // 获取TabItem对应的计划集名称
                        string tabname = item.Header.ToString();
                        DataSet ds = pk10_plans_dataset;
                        DataTable dt = ds.Tables[tabname];
                        // Same CurPlan lookup as in the full-data refresh: default 0, last match
                        // wins.
                        int curtbindex = 0; // 左侧选中的计划表序号

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) curtbindex = i;
                        }
                        JiHuaTabItem jitab = item.Content as JiHuaTabItem;
                        IEnumerable<PlanRow> datalist = get_Plan_Data(tabname, dt, curtbindex, "TimeUpdated");
                        jitab.ListViewItemsSource = datalist;

                        // 自动取发数据
                        if (jitab.isAutoQufa)
                        {
                            List<PlanRow> templist = datalist.ToList();
                            // Takes the last QF_Conf.shownum rows. With 12 rows and shownum 5,
                            // startpos is 7 and rows 7 to 11 are sent; if shownum is larger than
                            // the row count, sending starts at row 0.
                            int startpos = ((templist.Count - QF_Conf.shownum) >= 0) ? (templist.Count - QF_Conf.shownum) : 0;
                            for (int i = startpos; i < templist.Count; i++)
                            {
                                var row = templist[i];
                                string rowstr = "";
                                // When appendkjdata is set, every row carries LastTerm and Result.
                                // Otherwise earlier rows show only Value and Result, and the
                                // final, still-open row shows LastTerm with its in-progress label
                                // swapped for a waiting label and no Result.
                                if (QF_Conf.appendkjdata) rowstr = row.Span + " " + tabname + "【" + row.Value + "】【" + row.LastTerm + "】" + row.Result + "\n";         // "计划名称】开奖数据【下期数据】预测结果
                                else
                                    if (i != templist.Count - 1) rowstr = row.Span + " " + tabname + "【" + row.Value + "】" + row.Result + "\n";                           // "计划名称】下期数据"
                                    else rowstr = row.Span + " " + tabname + "【" + row.Value + "】【" + row.LastTerm.Replace("进行中", "等开中") + "】\n";                 // "计划名称】等开中"

                                strlist.Add(rowstr);
                            }
                            strlist.Add("-----------------------\n");
                        }
                    }
                    // Adds the newest draw's number and its ten padded balls, in the same format
                    // as the on-screen label.
                    string pstr = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" +
                                pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                    strlist.Add(pstr);
                    strlist.Add("-----------------------\n");
                    // The send time is the local clock at build time, not the draw time.
                    string tstr = "发布时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                    strlist.Add(tstr);

                    // A null ad is skipped; an empty one still adds a bare newline.
                    if (Qun_Conf.ads != null) strlist.Add(Qun_Conf.ads + "\n");

                    // The channels are independent, so ticking several sends the same list to
                    // each.
                    if (qqsend_checkBox.IsChecked == true)
                    {
                        Qun_Send(strlist);
                    }
                    if (softsend_checkBox.IsChecked == true)
                    {
                        Soft_Send(strlist);
                    }
                    if (wxsend_checkBox.IsChecked == true)
                    {
                        WX_Send(strlist);
                    }
                    
                        // 气泡提示
                        if (enable_bubbletip)
                        {
                            // The balloon is requested for 2000 milliseconds, and the system may
                            // show it for more or less time.
                            notifyIcon.BalloonTipText = "计划已更新！";
                            notifyIcon.ShowBalloonTip(2000);
                        }

                        // 提示音
                        if (enable_soundtip)
                        {
                            // Create a simple audio player.
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                            // Set SoundLocation to a sound.
                            player.SoundLocation = System.AppDomain.CurrentDomain.BaseDirectory + "\\Sounds\\NewNumbers.wav";
                            // If the sound file is missing the method returns; this is the last
                            // step, so no message or tip is lost.
                            if (!File.Exists(player.SoundLocation)) return;
                            // Load the sound.
                            player.Load();
                            // Play the sound.
                            player.Play();
                        }
                    
                }
            }

            catch (Exception e)
            {
                notifyIcon.BalloonTipText = "计划更新失败：" + e.Message;
                notifyIcon.ShowBalloonTip(2000);
            }
        }

        // 更新云冠龙虎计划数据
        private void update_yun_Plans()
        {
            try
            {
                // Runs only while a cloud plan is selected. The document is cleared first because
                // the new paragraph is appended to it.
                if (selectedyunplanname != null && selectedyunplanname != "")
                {
                    yunplan_textBlock.Document.Blocks.Clear();

                    System.Collections.Generic.List<string> strlist = new System.Collections.Generic.List<string>();
                    strlist.Add("=======================\n");
                    strlist.Add(Qun_Conf.header + "\n");
                    strlist.Add("=======================\n");
                    // 获取选中的计划数组
                    string yunplanname = selectedyunplanname;
                    // Finds the selected plan's row in yun_plans_datatable. Its Plans_name field
                    // lists table names separated by '|', so "A|B" names two tables in
                    // yun_plans_parameter_dataset.
                    var foundRows = from row in yun_plans_datatable.Rows.Cast<DataRow>()
                                    where row["Name"].ToString() == yunplanname
                                    select row;
                    // When no row matches, the method returns after the document was cleared, so
                    // the view stays empty and nothing is sent.
                    if (foundRows == null || foundRows.Count() == 0) return;
                    string[] planparams = foundRows.First()["Plans_name"].ToString().Split('|');

                    System.Windows.Documents.Paragraph paragraph = new System.Windows.Documents.Paragraph();
                    // axisWidth keeps the widest measured line, using 12-point Microsoft YaHei UI
                    // text, so the text box can be widened to fit it.
                    double axisWidth = 0;
                    paragraph.Inlines.Add("======================================================\n\n");
                    for (int k = 0; k < planparams.Length; k++)      // 获取所有计划
                    {
                        string planname = planparams[k];
                        // 绘制表格
                        DataTable dt = yun_plans_parameter_dataset.Tables[planname];

                        // Each table in the cloud plan always uses its first row (index 0), unlike
                        // the tabs, which follow CurPlan.
                        IEnumerable<PlanRow> plans_data = get_Plan_Data(planname, dt, 0, "TimeUpdated");
                        foreach (var row in plans_data)
                        {
                            double curWidth = MeasureTextWidth(row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】【" + row.LastTerm + "】 " + row.Result, 12, "Microsoft YaHei UI");
                            axisWidth = (axisWidth > curWidth) ? axisWidth : curWidth;
                            string rowstr = row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】【" + row.LastTerm + "】 " + row.Result + "\n";
                            paragraph.Inlines.Add(row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】【" + row.LastTerm + "】 ");
                            // A result of "中" is coloured green and "挂" red; any other result is
                            // added as plain text.
                            if (row.Result == "中") paragraph.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(System.Windows.Media.Colors.Green) });
                            else if (row.Result == "挂") paragraph.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red) });
                            else paragraph.Inlines.Add(row.Result);
                            paragraph.Inlines.Add("\n");
                        }

                        // 自动取发最新数据
                        List<PlanRow> templist = plans_data.ToList();
                        // Same windowing as the tab messages: only the last QF_Conf.shownum rows
                        // of each table are sent.
                        int startpos = ((templist.Count - QF_Conf.shownum) >= 0) ? (templist.Count - QF_Conf.shownum) : 0;
                        for (int i = startpos; i < templist.Count; i++)
                        {
                            var row = templist[i];
                            string rowstr = "";
                            // Same three line formats as the tab messages, with the cloud plan
                            // name placed before the table name.
                            if (QF_Conf.appendkjdata) rowstr = row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】【" + row.LastTerm + "】 " + row.Result + "\n";         // "计划名称】开奖数据【下期数据】预测结果
                            else
                                if (i != templist.Count - 1) rowstr = row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】" + row.Result + "\n";                           // "计划名称】下期数据"
                            else rowstr = row.Span + " " + yunplanname + " " + planname + "【" + row.Value + "】【" + row.LastTerm.Replace("进行中", "等开中") + "】 \n";                 // "计划名称】等开中"
                            strlist.Add(rowstr);
                        }

                        // Separators follow each table, both in the document and in the message.
                        paragraph.Inlines.Add("\n\n--------------------------------------------\n\n");
                        strlist.Add("----------------------\n");
                    }


                    // Adds the newest draw's number and padded balls to both the document and the
                    // message.
                    string pstr = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" +
                                pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + ","
                                + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                    paragraph.Inlines.Add(pstr + "\n\n");
                    strlist.Add(pstr);

                    paragraph.Inlines.Add("--------------------------------------------\n");
                    strlist.Add("----------------------\n");
                    // The published time is the draw's stored datetime with its last two
                    // characters replaced by a random two-digit second from 00 to 59. A value
                    // ending in 00 could, for example, end in 47.
                    string tstr = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                    System.Random rm = new Random();
                    int second = rm.Next(0, 60);
                    tstr = tstr.Substring(0, tstr.Length - 2) + second.ToString().PadLeft(2, '0');
                    paragraph.Inlines.Add("发布时间：" + tstr + "\n\n");

                    // The text box is at least 670 wide. A widest line of 700 gives 720, and one
                    // of 500 gives 670.
                    yunplan_textBlock.Width = ((axisWidth + 20) > 670) ? (axisWidth + 20) : 670;
                    yunplan_textBlock.Document.Blocks.Add(paragraph);

                    strlist.Add("发布时间：" + tstr + "\n");
                    // Same ad rule as update_Plans: skipped only when null.
                    if (Qun_Conf.ads != null) strlist.Add(Qun_Conf.ads + "\n");

                    // The cloud plan has its own set of channel checkboxes, separate from the tab
                    // plans' set.
                    if (qqyunsend_checkBox.IsChecked == true)
                    {
                        Qun_Send(strlist);
                    }
                    if (softyunsend_checkBox.IsChecked == true)
                    {
                        Soft_Send(strlist);
                    }
                    if (wxyunsend_checkBox.IsChecked == true)
                    {
                        WX_Send(strlist);
                    }
                }
            }
            catch (Exception e)
            {
                notifyIcon.BalloonTipText = "计划更新失败：" + e.Message;
                notifyIcon.ShowBalloonTip(2000);
            }
        }
    }
}
