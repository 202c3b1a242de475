/*
 * Builds plain-text prediction messages from the open plan tabs and the latest draw, and hands
 * them to the QQ, WeChat or publishing-software senders. It also loads cloud plans from a database
 * table, draws them as a rich-text report and opens their statistics window. All three send
 * handlers follow one layout: an access-level gate, a channel check, a header banner, the newest
 * QF_Conf.shownum rows of every tab marked for auto sending, the latest draw from pk10_datatable,
 * a timestamp and an ad line. Cloud plans flow from refresh_yun_Button_Click into
 * yun_plans_datatable. A click on a plan name rebuilds yun_plans_parameter_dataset and redraws the
 * report. The checkbox handlers reuse the same gates before calling the cloud send handlers.
 */
using NetworkCommsDotNet.Connections;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Resources;
using System.Xml.Serialization;
using WPF.DazzleUI2.Controls;
using Wpf.Controls;
using Xceed.Wpf.Toolkit;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using Clipboard = System.Windows.Clipboard;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using DataFormats = System.Windows.DataFormats;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridCell = System.Windows.Controls.DataGridCell;
using DataObject = System.Windows.DataObject;
using Window = System.Windows.Window;
using Binding = System.Windows.Data.Binding;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using DragEventArgs = System.Windows.DragEventArgs;
using Point = System.Windows.Point;
using ProgressBar = System.Windows.Controls.ProgressBar;
using TextBox = System.Windows.Controls.TextBox;
using Label = System.Windows.Controls.Label;
using Cursors = System.Windows.Input.Cursors;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Every send path reads level from this; levels 0 and 2 are refused before any message is
        /// built.
        /// </summary>
        public UserInfo uinfo;

        //QQ群发送服务器端监听配置
        public QF_Conf QF_Conf = new QF_Conf();

        //QQ 微信 软件 发布 对应
        public Qun_Config Qun_Conf = new Qun_Config();

        //QQ 微信 软件 发布 对应
        public WX_Config WX_Conf = new WX_Config();

        //QQ 微信 软件 发布 对应
        public Soft_Config Soft_Conf = new Soft_Config();

        /// <summary>
        /// Holds one DataTable per plan tab, found by the tab header text; each table carries the
        /// current plan name in ExtendedProperties["CurPlan"].
        /// </summary>
        public DataSet pk10_plans_dataset = new DataSet(); //历史方案列表
        /// <summary>
        /// The handlers treat the last row as the newest draw and read its qishu, ball_1 to ball_10
        /// and datetime columns.
        /// </summary>
        public DataTable pk10_datatable;  //开奖数据

        #region 云方案
        /// <summary>
        /// Replaced on each refresh; its rows carry Name, Plans_name and Plans_parameter, which
        /// draw_yun_plan reads.
        /// </summary>
        public DataTable yun_plans_datatable;  //服务器的云方案
        /// <summary>
        /// Cleared on every plan click, then refilled with one single-row table per plan in the
        /// selected cloud plan.
        /// </summary>
        public DataSet yun_plans_parameter_dataset = new DataSet();
        #endregion
        /// <summary>
        /// Set to the name of the last clicked cloud plan, even when drawing it fails.
        /// </summary>
        public String selectedyunplanname = "";
        //QQ群发
        private void QQsendButton_Click(object sender, RoutedEventArgs e)
        {
            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                // Users at level 0 or 2 stop here with a dialog telling them to upgrade to the
                // multi-user edition; nothing is built or sent.
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }


            if (Qun_Conf.QQnames.Count == 0)
            {
                // With an empty QQnames list the handler stops before building anything and asks
                // the user to set up the QQ account.
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            //获取QQ群发送内容
            if (jiHuaTabControl.HasItems)
            {


                // The message is a list of lines, each already ending in a newline, and Qun_Send
                // receives it whole; the order of the Add calls is the order recipients read.
                List<String> QQun = new List<string>();
                QQun.Add("========================\n");
                // A null or empty header falls back to the fixed title line.
                if (Qun_Conf.header != null && Qun_Conf.header != "")
                    QQun.Add(Qun_Conf.header + "\n");
                else
                    QQun.Add("北京PK10\n");
                QQun.Add("========================\n");
                // Tabs are visited in display order, and each header text doubles as the name of
                // its plan table.
                foreach (Wpf.Controls.TabItem Item in jiHuaTabControl.Items)
                {
                    String myTitle = Item.Header.ToString();
                    //方案
                    DataSet plansdataset = pk10_plans_dataset;
                    // Every tab needs a table with its exact header name here; the row scan below
                    // reads this table's Rows directly.
                    DataTable datatable = plansdataset.Tables[myTitle];
                    // plan_index ends as the last row whose Name equals CurPlan. If no row
                    // matches, it stays 0, so the first plan is used without notice.
                    int plan_index = 0;
                    for (int p = 0; p < datatable.Rows.Count; p++)
                    {
                        if (Convert.ToString(datatable.Rows[p]["Name"]) == Convert.ToString(datatable.ExtendedProperties["CurPlan"]))
                            plan_index = p;
                    }
                    //方案
                    JiHuaTabItem jihua = (Item.Content as JiHuaTabItem);
                    // Only tabs with isAutoQufa set add lines, and skipped tabs add no separator
                    // either.
                    if (jihua.isAutoQufa)
                    {
                        // All three channels pass the same "SendQQun" mode, so they get the same
                        // rows from get_Plan_Data.
                        IEnumerable<PlanRow> Plan_PlanRows = get_Plan_Data(myTitle, datatable, plan_index, "SendQQun");
                        List<PlanRow> Plan_PlanRows_ArrayList = Plan_PlanRows.ToList();
                        // Starts at Count minus shownum, clamped at 0, so only the newest rows go
                        // out. With 10 rows and shownum 3, m runs 7, 8, 9; with 2 rows, both are
                        // sent.
                        for (int m = (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) >= 0 ? (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) : 0; m < Plan_PlanRows_ArrayList.Count; m++)
                        {
                            PlanRow row = (PlanRow)Plan_PlanRows_ArrayList[m];
                            string row_ = "";
                            // With appendkjdata, every row shows LastTerm and Result. Without it,
                            // earlier rows show only Result and the final row shows LastTerm
                            // instead, with 进行中 rewritten as 等开中.
                            if (QF_Conf.appendkjdata)
                            {
                                row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm + "】" + row.Result + "\n";
                            }
                            else
                            {
                                if (m != Plan_PlanRows_ArrayList.Count - 1)
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】" + row.Result + "\n";
                                else
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm.Replace("进行中", "等开中") + "】\n";
                            }

                            QQun.Add(row_);
                        }
                        // Each contributing tab closes with its own dashed separator.
                        QQun.Add("-------------------------\n");
                    }

                }
                // The latest draw is the last row; each ball is padded to two digits, so 3 becomes
                // 03. The table must hold at least one row here.
                string ss = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                QQun.Add(ss);
                QQun.Add("-------------------------\n");
                // The timestamp is the local clock at the moment of sending, in 24-hour form.
                string dtstr = "发布时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                QQun.Add(dtstr);
                // A null or empty ads setting is replaced by the fixed caution line.
                if (Qun_Conf.ads != null && Qun_Conf.ads != "")
                    QQun.Add(Qun_Conf.ads + "\n");
                else
                    QQun.Add("小树提出你：小心理财，谨慎投资！\n");

                //群发
                Qun_Send(QQun);
            }
        }


        //微信
        private void WXsendButton_Click(object sender, RoutedEventArgs e)
        {
            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                // Same access gate as the QQ handler.
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }


            // WeChat sending needs WXnames_checked to contain "Y"; otherwise the user is asked to
            // set up the account first.
            if (!WX_Conf.WXnames_checked.Contains("Y"))
            {
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            //获取微信群发送内容
            if (jiHuaTabControl.HasItems)
            {


                // Built like the QQ message except that header and ads come from WX_Conf and the
                // banner is shorter; row count and format still follow QF_Conf.
                List<String> QQun = new List<string>();
                QQun.Add("=======================\n");
                if (WX_Conf.header != null && WX_Conf.header != "")
                    QQun.Add(WX_Conf.header + "\n");
                else
                    QQun.Add("北京PK10\n");
                QQun.Add("=======================\n");
                foreach (Wpf.Controls.TabItem Item in jiHuaTabControl.Items)
                {
                    String myTitle = Item.Header.ToString();
                    //方案
                    DataSet plansdataset = pk10_plans_dataset;
                    DataTable datatable = plansdataset.Tables[myTitle];
                    int plan_index = 0;
                    for (int p = 0; p < datatable.Rows.Count; p++)
                    {
                        if (Convert.ToString(datatable.Rows[p]["Name"]) == Convert.ToString(datatable.ExtendedProperties["CurPlan"]))
                            plan_index = p;
                    }
                    //方案
                    JiHuaTabItem jihua = (Item.Content as JiHuaTabItem);
                    if (jihua.isAutoQufa)
                    {
                        IEnumerable<PlanRow> Plan_PlanRows = get_Plan_Data(myTitle, datatable, plan_index, "SendQQun");
                        List<PlanRow> Plan_PlanRows_ArrayList = Plan_PlanRows.ToList();
                        // Same newest-shownum window as the QQ builder, clamped at 0.
                        for (int m = (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) >= 0 ? (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) : 0; m < Plan_PlanRows_ArrayList.Count; m++)
                        {
                            PlanRow row = (PlanRow)Plan_PlanRows_ArrayList[m];
                            string row_ = "";
                            if (QF_Conf.appendkjdata)
                            {
                                row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm + "】" + row.Result + "\n";
                            }
                            else
                            {
                                if (m != Plan_PlanRows_ArrayList.Count - 1)
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】" + row.Result + "\n";
                                else
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm.Replace("进行中", "等开中") + "】\n";
                            }

                            QQun.Add(row_);
                        }
                        QQun.Add("-------------------------\n");
                    }

                }
                // Same last-row draw line; pk10_datatable must not be empty.
                string ss = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                QQun.Add(ss);
                QQun.Add("-------------------------\n");
                string dtstr = "发布时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                QQun.Add(dtstr);
                // The fallback ad mirrors the QQ builder.
                if (WX_Conf.ads != null && WX_Conf.ads != "")
                    QQun.Add(WX_Conf.ads + "\n");
                else
                    QQun.Add("小树提出你：小心理财，谨慎投资！\n");

                //群发
                WX_Send(QQun);
            }
        }

        //软件发布
        private void SoftsendButton_Click(object sender, RoutedEventArgs e)
        {
            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                // Same access gate, but unlike QQ and WeChat there is no channel configuration
                // check before building.
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            //获取软件发布内容
            if (jiHuaTabControl.HasItems)
            {


                // Header and ads come from Soft_Conf, while rows still follow QF_Conf.shownum and
                // appendkjdata.
                List<String> QQun = new List<string>();
                QQun.Add("======================\n");
                if (Soft_Conf.header != null && Soft_Conf.header != "")
                    QQun.Add(Soft_Conf.header + "\n");
                else
                    QQun.Add("北京PK10\n");
                QQun.Add("======================\n");
                foreach (Wpf.Controls.TabItem Item in jiHuaTabControl.Items)
                {
                    String myTitle = Item.Header.ToString();
                    //方案
                    DataSet plansdataset = pk10_plans_dataset;
                    DataTable datatable = plansdataset.Tables[myTitle];
                    int plan_index = 0;
                    for (int p = 0; p < datatable.Rows.Count; p++)
                    {
                        if (Convert.ToString(datatable.Rows[p]["Name"]) == Convert.ToString(datatable.ExtendedProperties["CurPlan"]))
                            plan_index = p;
                    }
                    //方案
                    JiHuaTabItem jihua = (Item.Content as JiHuaTabItem);
                    if (jihua.isAutoQufa)
                    {
                        // Uses the same "SendQQun" mode, so published rows match the group
                        // messages.
                        IEnumerable<PlanRow> Plan_PlanRows = get_Plan_Data(myTitle, datatable, plan_index, "SendQQun");
                        List<PlanRow> Plan_PlanRows_ArrayList = Plan_PlanRows.ToList();
                        for (int m = (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) >= 0 ? (Plan_PlanRows_ArrayList.Count - QF_Conf.shownum) : 0; m < Plan_PlanRows_ArrayList.Count; m++)
                        {
                            PlanRow row = (PlanRow)Plan_PlanRows_ArrayList[m];
                            string row_ = "";
                            if (QF_Conf.appendkjdata)
                            {
                                row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm + "】" + row.Result + "\n";
                            }
                            else
                            {
                                if (m != Plan_PlanRows_ArrayList.Count - 1)
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】" + row.Result + "\n";
                                else
                                    row_ = row.Span + " " + myTitle + "【" + row.Value + "】【" + row.LastTerm.Replace("进行中", "等开中") + "】\n";
                            }

                            QQun.Add(row_);
                        }
                        QQun.Add("------------------------\n");
                    }

                }
                // Same last-row draw line, which needs at least one draw row.
                string ss = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                QQun.Add(ss);
                QQun.Add("------------------------\n");
                string dtstr = "发布时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                QQun.Add(dtstr);
                if (Soft_Conf.ads != null && Soft_Conf.ads != "")
                    QQun.Add(Soft_Conf.ads + "\n");
                else
                    QQun.Add("小树提出你：小心理财，谨慎投资！\n");

                //群发
                Soft_Send(QQun);
            }
        }

        #region 云方案
        /// <summary>
        /// The sender must be a Label whose Content is the cloud plan name; the old tables and the
        /// old report are discarded before the redraw.
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing first matters because draw_yun_plan adds a table only when its name is
            // absent, so tables from the previous selection would otherwise linger.
            yun_plans_parameter_dataset.Tables.Clear();
            yunplan_textBlock.Document.Blocks.Clear();
            string yunplanname = (sender as Label).Content.ToString();
            selectedyunplanname = yunplanname;
            draw_yun_plan(yunplanname);
        }

        //绘制云方案
        private void draw_yun_plan(string yunplanname)
        {
            // Everything runs inside a try with an empty catch, and the paragraph is attached only
            // at the end. Any failure therefore leaves the report area empty instead of half
            // drawn.
            try
            {
                // An empty name draws nothing.
                if (yunplanname == "") return;

                //查找选中的云方案里的各个方案的参数
                IEnumerable<DataRow> row = from m in yun_plans_datatable.Rows.Cast<DataRow>() where m["Name"].ToString() == yunplanname select m;

                // No row with that Name draws nothing; when several rows share the name, only the
                // first is used.
                if (row == null || row.Count() == 0)
                {
                    return;
                }

                // Plans_name and Plans_parameter are parallel lists split on '|', so the n-th
                // parameter group belongs to the n-th plan name.
                string[] plans_names = row.First()["Plans_name"].ToString().Split(new char[] { '|' });
                string[] plans_parameters = row.First()["Plans_parameter"].ToString().Split(new char[] { '|' });

                // Drops the first and last character of each group, so a wrapped group such as
                // (1,2,3,5,10) becomes 1,2,3,5,10. A group shorter than two characters makes
                // Substring throw and ends the draw.
                for (int m = 0; m < plans_parameters.Length; m++)
                    plans_parameters[m] = plans_parameters[m].Substring(1, plans_parameters[m].Length - 2);


                Paragraph yp = new Paragraph();
                // Tracks the widest measured line so the report box can be sized to fit it.
                double yp_width = 0;
                yp.Inlines.Add("======================================================\n\n");
                for (int index = 0; index < plans_names.Length; index++)
                {
                    string plan_name = plans_names[index];
                    // In a group such as 1,2,3,5,10, the seeds are 1,2,3, the recommended play is
                    // 5 and the cycle is 10. A group needs at least two fields or the negative
                    // index throws.
                    string[] para_ = plans_parameters[index].Split(new char[] { ',' });
                    //推荐玩法
                    string recommend = para_[para_.Length - 2];
                    //方案刷新时间
                    string broadside = para_[para_.Length - 1];
                    //选号
                    string seeds = para_[0];
                    for (int i = 1; i < para_.Length - 2; i++)
                        seeds += "," + para_[i];


                    String endTerm;
                    // The start term is the row 21 before the end when there are at least 21 rows,
                    // otherwise the oldest row. With 100 rows it is row 79; an empty table throws
                    // at Rows[0].
                    if (pk10_datatable.Rows.Count < 21) endTerm = System.Convert.ToString(pk10_datatable.Rows[0]["qishu"]);
                    else endTerm = System.Convert.ToString(pk10_datatable.Rows[pk10_datatable.Rows.Count - 21]["qishu"]);

                    // A one-row table named after the plan, passed to get_Plan_Data in Load mode
                    // with index 0.
                    DataTable planDataset = new DataTable(plan_name);

                    planDataset.Columns.Add("Seeds", typeof(string));
                    planDataset.Columns.Add("DMNum", typeof(string));
                    planDataset.Columns.Add("PlanCycle", typeof(string));
                    planDataset.Columns.Add("LastTerm", typeof(string));

                    planDataset.Rows.Add(new string[] { seeds, recommend, broadside, endTerm });

                    // A plan name already present keeps its first table, but the duplicate is
                    // still drawn from its own table below.
                    if (!yun_plans_parameter_dataset.Tables.Contains(plan_name))
                        yun_plans_parameter_dataset.Tables.Add(planDataset);

                    IEnumerable<PlanRow> Plan_PlanRows = get_Plan_Data(plan_name, planDataset, 0, "Load");
                    foreach (PlanRow ppr in Plan_PlanRows)
                    {
                        // Width is measured on the same text that is drawn, Result included, at
                        // size 12 in Microsoft YaHei UI.
                        Double width = MeasureTextWidth(ppr.Span + " " + yunplanname + " " + plan_name + "【" + ppr.Value + "】【" + ppr.LastTerm + "】 " + ppr.Result, 12, "Microsoft YaHei UI");
                        yp_width = yp_width > width ? yp_width : width;
                        yp.Inlines.Add(ppr.Span + " " + yunplanname + " " + plan_name + "【" + ppr.Value + "】【" + ppr.LastTerm + "】 ");
                        // 中 is drawn green, 挂 red, and any other result in the default colour.
                        if (ppr.Result == "中")
                            yp.Inlines.Add((new Run(ppr.Result) { Foreground = new SolidColorBrush(Colors.Green) }));
                        else if (ppr.Result == "挂")
                            yp.Inlines.Add((new Run(ppr.Result) { Foreground = new SolidColorBrush(Colors.Red) }));
                        else
                            yp.Inlines.Add(ppr.Result);
                        yp.Inlines.Add("\n");
                    }
                    yp.Inlines.Add("\n\n--------------------------------------------\n\n");
                }
                // Latest draw line in the same layout as the sent messages.
                yp.Inlines.Add("第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n\n");
                yp.Inlines.Add("--------------------------------------------\n");
                // The shown publish time is the newest draw's datetime with its last two
                // characters replaced by a random value from 00 to 59, so it can change between
                // redraws.
                string qs = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                System.Random d = new System.Random();
                int k = d.Next(0, 60);
                qs = qs.Substring(0, qs.Length - 2) + k.ToString().PadLeft(2, '0');
                yp.Inlines.Add("发布时间：" + qs + "\n\n");
                // The box is at least 670 wide and otherwise the widest line plus 20: a widest
                // line of 700 gives 720, one of 500 keeps 670.
                yunplan_textBlock.Width = (yp_width + 20) > 670 ? (yp_width + 20) : 670;
                yunplan_textBlock.Document.Blocks.Add(yp);
            }
            catch (Exception)
            {

            }

        }

        //刷新最新的云方案列表
        private void refresh_yun_Button_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is set before the query, and both outcomes below put the arrow back.
            Mouse.SetCursor(Cursors.Wait);
            DatabaseClient.DBHelper.MySQLHelper help = new DatabaseClient.DBHelper.MySQLHelper();
            string sql = "select * from `pk10`.`yun_plan`";
            // A null DataSet is treated as a server or network failure.
            DataSet dt = help.GetDataSet(sql, "yun_plan");
            if (dt == null)
            {
                Mouse.SetCursor(Cursors.Arrow);
                //服务器或网络故障
                Xceed.Wpf.Toolkit.MessageBox msg = new Xceed.Wpf.Toolkit.MessageBox();
                msg.Caption = "消息提示";
                msg.Text = "无法连接服务器！";
                msg.Width = 200;
                msg.Style = (Style)Resources["messageBoxStyle"];
                msg.ShowDialog();
                return;
            }
            else
            {
                // Only the first table is kept, and it replaces the earlier list, so later plan
                // clicks search the refreshed rows.
                yun_plans_datatable = dt.Tables[0];
                // The list box is bound to a deferred LINQ query that wraps each Name in a
                // YunPlanList, so it is evaluated when the list box enumerates it.
                IEnumerable<YunPlanList> yunplanlist = from row in yun_plans_datatable.Rows.Cast<DataRow>().AsEnumerable() select new MainWindow.YunPlanList { Name = row["Name"].ToString() };
                yunplans_listBox.ItemsSource = yunplanlist;
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        private void tongjiButton_Click(object sender, RoutedEventArgs e)
        {
            // The statistics window receives this window and opens modally, blocking until it is
            // closed.
            yuntongjiWin yt = new yuntongjiWin(this);
            yt.ShowDialog();
        }

        #endregion

        #region 群发是否选中

        //QQ群发送
        private void qqyunsendcheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The box is forced on first and switched back off by any failed check, so a refused
            // request leaves it unticked.
            ToggleButton checkboxItem = sender as ToggleButton;
            checkboxItem.IsChecked = true;
            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                checkboxItem.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }


            // Same QQ account check as the send button.
            if (Qun_Conf.QQnames.Count == 0)
            {
                checkboxItem.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            // Passes null for sender and arguments, so the cloud QQ send handler must not rely on
            // them.
            QQyunsendButton_Click(null, null);
        }

        //微信群发送
        private void wxyunsendcheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Same pattern as the QQ checkbox, with the WeChat gates.
            ToggleButton checkboxItem = sender as ToggleButton;
            checkboxItem.IsChecked = true;

            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                checkboxItem.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            // Same WeChat account rule as the send button: WXnames_checked must contain "Y".
            if (!WX_Conf.WXnames_checked.Contains("Y"))
            {
                checkboxItem.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            // Null sender and arguments here as well.
            WXyunsendButton_Click(null, null);
        }

        //软件发布
        private void softyunsendcheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Only the access gate applies before publishing; there is no configuration check.
            ToggleButton checkboxItem = sender as ToggleButton;
            checkboxItem.IsChecked = true;

            //司机访问许可权限检查

            if (uinfo.level == 0 || uinfo.level == 2)
            {
                checkboxItem.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox msgBox = new Xceed.Wpf.Toolkit.MessageBox();
                msgBox.Caption = "消息提示";
                msgBox.Text = "您为单用户版客户，升级为多用户版才能使用！";
                msgBox.Width = 300;
                msgBox.Style = (Style)Resources["messageBoxStyle"];
                msgBox.ShowDialog();
                return;
            }

            // Null sender and arguments, as with the other checkboxes.
            SoftyunsendButton_Click(null, null);
        }
        #endregion
    }
}
