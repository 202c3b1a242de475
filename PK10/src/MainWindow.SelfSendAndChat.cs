/*
 * Builds the broadcast text for the selected saved plan and the newest draw, then passes it to
 * Qun_Send, WX_Send or Soft_Send. It also runs the emoticon popup, turns the chat box into a plain
 * message string, filters the member list and redraws the combined-analysis view. The three send
 * paths share one shape: a licence gate, an account check for QQ and WeChat, a banner, one block
 * per sub-plan, the draw line, a time line and a footer. They read shared window state:
 * selectedselfplanname, self_plans_datatable, self_plans_parameter_dataset, whose tables line up
 * with plan positions, pk10_datatable, whose last row is read as the newest draw, and the shownum
 * and appendkjdata settings of QF_Conf. The toggle handlers forward to the button handlers, which
 * repeat the same checks.
 */
using System;
using System.Data;
using System.Windows;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Threading;

using WPF.DazzleUI2.Controls;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Primitives;
using System.Runtime.InteropServices;
using Color = System.Windows.Media.Color;
using DotNet.Utilities;
using System.Windows.Interop;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        #region 发送消息成员列表-listBoxGifSource
        //群发账号操作方法
        //1.QQ群发
        private void QQselfsend_Checked(object sender, RoutedEventArgs e)
        {
            // The toggle is forced on first, and each rejection branch turns it back off, so it
            // stays pressed only when every check passes.
            ToggleButton button = sender as ToggleButton;
            button.IsChecked = true;
            // Levels 0 and 2 count as single-user licences. Every send path in this region repeats
            // this gate and returns before building any text.
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {
                button.IsChecked = false;

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            // An empty QQ account list leaves nothing to send to. QQselfsendButton_Click checks
            // this again because it can also be reached from its own button.
            if (Qun_Conf.QQnames.Count == 0)
            {
                button.IsChecked = false;

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            // Null sender and args are passed because QQselfsendButton_Click uses neither, so the
            // toggle and the plain button run the same path.
            QQselfsendButton_Click(null, null);
        }
        private void wxselfsend_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton button = sender as ToggleButton;
            button.IsChecked = true;
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {
                button.IsChecked = false;

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            // WeChat accounts count as set only when WXnames_checked holds at least one "Y", so a
            // list of only "N" entries is rejected just like an empty one.
            if (!WX_Conf.WXnames_checked.Contains("Y"))
            {
                button.IsChecked = false;

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            WXselfsendButton_Click(null, null);
        }
        private void softselfsend_Checked(object sender, RoutedEventArgs e)
        {
            // Only the licence gate applies on this path, because Soft_Send sends to the program's
            // own client and needs no account list.
            ToggleButton button = sender as ToggleButton;
            button.IsChecked = true;
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {
                button.IsChecked = false;

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            SoftselfsendButton_Click(null, null);
        }
        //2.QQ群发
        private void QQselfsendButton_Click(object sender, RoutedEventArgs e)
        {
            // The gates are repeated here because this handler is also wired to a button directly,
            // not only reached through the toggle.
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }

            if (Qun_Conf.QQnames.Count == 0)
            {

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }


            // With no plan selected the handler returns quietly, with no message box and nothing
            // sent.
            if (selectedselfplanname != null && selectedselfplanname != "")
            {
                // Every entry ends with "\n". Qun_Send gets them in the order added: banner, plan
                // blocks, draw line, time line, footer.
                List<string> messages = new List<string>();
                messages.Add("======================" + "\n");
                // A null or empty header falls back to the fixed default title.
                if (Qun_Conf.header != null && Qun_Conf.header != "")
                {
                    messages.Add(Qun_Conf.header + "\n");
                }
                else
                {
                    messages.Add("北京PK10" + "\n");
                }
                messages.Add("======================" + "\n");

                string selfplanname = selectedselfplanname;
                // The plan is looked up by Name. If several rows match, only the first is used. If
                // none match, the method returns without sending and without telling the user.
                IEnumerable<DataRow> plans = self_plans_datatable.Rows.Cast<DataRow>().Where(row => row["Name"].ToString() == selfplanname);
                if (plans == null || plans.Count() == 0) { return; }

                // These three columns are split on '|' and line up by position. For example,
                // "A|B", "a|b" and "N|Y" mean plan A with alias a listing every value, and plan B
                // with alias b in latest-only form. The alias and flag columns need at least as
                // many segments as the names, or the indexing below throws.
                var plans_name_list = plans.First()["Plans_name"].ToString().Split(new char[] { '|' });//计划名称
                var plans_othername_list = plans.First()["Plans_othername"].ToString().Split(new char[] { '|' });//计划别名
                var is_onlynew_list = plans.First()["is_onlynew"].ToString().Split(new char[] { '|' });//是否只显示最新


                for (int j = 0; j < plans_name_list.Length; j++)
                {
                    var plan_name = plans_name_list[j];
                    var plan_othername = plans_othername_list[j];
                    var is_onlynew = is_onlynew_list[j];


                    // Parameter tables are matched by position j, so the table order in
                    // self_plans_parameter_dataset must follow the order of names in Plans_name.
                    DataTable plan_parameter_table = self_plans_parameter_dataset.Tables[j];


                    // All three send paths pass the same arguments 0 and "SendQQun". The result is
                    // turned into a list so it can be indexed and its last row read.
                    IEnumerable<PlanRow> plan_data = get_Plan_Data(plan_name, plan_parameter_table, 0, "SendQQun");
                    List<PlanRow> pr_list = plan_data.ToList();

                    // The start index keeps only the newest shownum rows. With 12 rows and shownum
                    // 5, i runs from 7 to 11. With 3 rows the start clamps to 0 and all 3 are
                    // shown. A shownum of 0 or less shows no rows.
                    for (int i = pr_list.Count - this.QF_Conf.shownum >= 0 ? pr_list.Count - this.QF_Conf.shownum : 0; i < pr_list.Count; i++)
                    {
                        PlanRow pr = pr_list[i];
                        string aaa = "";
                        // "N" lines carry the predicted Value in brackets on every row. A flag
                        // other than "N" or "Y" adds no line for that row.
                        if (is_onlynew == "N")
                        {
                            // When appendkjdata is true, every row, the newest included, shows
                            // both LastTerm and Result.
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                // Otherwise only the newest row shows LastTerm, with "进行中" swapped
                                // for "等开中", and it drops Result. Earlier rows show value and
                                // result only.
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】" + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                        else if (is_onlynew == "Y")
                        {
                            // "Y" lines leave out the per-row Value. The value is printed once
                            // after the loop instead.
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + " " + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                    }
                    // Latest-only blocks end with the newest row's Value in brackets. If
                    // get_Plan_Data returned no rows, Last() throws InvalidOperationException
                    // here.
                    if (is_onlynew == "Y")
                    {
                        string zz = "【" + pr_list.Last().Value + "】\n";
                        messages.Add(zz);
                    }

                    // Every plan block ends with a dashed separator, the last one included, so the
                    // draw line always follows a separator.
                    messages.Add("-----------------------\n");
                }

                // The draw line comes from the last row of pk10_datatable. Each of the ten balls
                // is padded to two digits, so 3 becomes "03". An empty table makes Rows[Count - 1]
                // throw.
                string xxx = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                messages.Add(xxx);
                messages.Add("-----------------------" + "\n");
                string xxx1 = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();

                // A new Random is made on every send, seeded from the system clock.
                Random randx = new Random();
                // Next(0, 60) gives 0 to 59, which replaces the last two characters of the
                // datetime text. For example, text ending "12:30:00" with a draw of 7 becomes
                // "12:30:07". Text shorter than two characters makes Substring throw.
                int rand1 = randx.Next(0, 60);
                xxx1 = xxx1.Substring(0, xxx1.Length - 2) + rand1.ToString().PadLeft(2, '0');
                messages.Add("发布时间：" + xxx1 + "\n");

                // A null or empty ads value falls back to the fixed closing line.
                if (Qun_Conf.ads != null && Qun_Conf.ads != "")
                {
                    messages.Add(Qun_Conf.ads + "\n");
                }
                else
                {
                    messages.Add("小树提出你：小心理财，谨慎投资！" + "\n");
                }

                // The finished list goes to Qun_Send in one call. Nothing here clears or stores it
                // afterwards.
                Qun_Send(messages);
            }
        }
        //3.微信群发账号
        private void WXselfsendButton_Click(object sender, RoutedEventArgs e)
        {
            // Same steps as the QQ path, except the header and ads come from WX_Conf, the banner
            // is one '=' longer, and the result goes to WX_Send.
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }
            // Checked again here for the same reason as in the QQ path: this handler can be called
            // without going through the toggle.
            if (!WX_Conf.WXnames_checked.Contains("Y"))
            {

                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }
            if (selectedselfplanname != null && selectedselfplanname != "")
            {
                List<string> messages = new List<string>();
                messages.Add("=======================" + "\n");
                if (WX_Conf.header != null && WX_Conf.header != "")
                {
                    messages.Add(WX_Conf.header + "\n");
                }
                else
                {
                    messages.Add("北京PK10" + "\n");
                }
                messages.Add("=======================" + "\n");

                string selfplanname = selectedselfplanname;
                // Same lookup by Name as the QQ path: first match only, and a silent return when
                // nothing matches.
                IEnumerable<DataRow> plans = self_plans_datatable.Rows.Cast<DataRow>().Where(row => row["Name"].ToString() == selfplanname);
                if (plans == null || plans.Count() == 0) { return; }

                var plans_name_list = plans.First()["Plans_name"].ToString().Split(new char[] { '|' });//计划名称
                var plans_othername_list = plans.First()["Plans_othername"].ToString().Split(new char[] { '|' });//计划别名
                var is_onlynew_list = plans.First()["is_onlynew"].ToString().Split(new char[] { '|' });//是否只显示最新


                for (int j = 0; j < plans_name_list.Length; j++)
                {
                    var plan_name = plans_name_list[j];
                    var plan_othername = plans_othername_list[j];
                    var is_onlynew = is_onlynew_list[j];


                    // The dataset tables must follow the Plans_name order here too, since j
                    // indexes both.
                    DataTable plan_parameter_table = self_plans_parameter_dataset.Tables[j];


                    // The same "SendQQun" argument is passed on the WeChat path.
                    IEnumerable<PlanRow> plan_data = get_Plan_Data(plan_name, plan_parameter_table, 0, "SendQQun");
                    List<PlanRow> pr_list = plan_data.ToList();

                    // shownum and appendkjdata come from QF_Conf even here, so one setting
                    // controls the QQ, WeChat and own-client output alike.
                    for (int i = pr_list.Count - this.QF_Conf.shownum >= 0 ? pr_list.Count - this.QF_Conf.shownum : 0; i < pr_list.Count; i++)
                    {
                        PlanRow pr = pr_list[i];
                        string aaa = "";
                        if (is_onlynew == "N")
                        {
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】" + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                        else if (is_onlynew == "Y")
                        {
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + " " + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                    }
                    // As in the QQ path, an empty row list makes Last() throw for a latest-only
                    // plan.
                    if (is_onlynew == "Y")
                    {
                        string zz = "【" + pr_list.Last().Value + "】\n";
                        messages.Add(zz);
                    }

                    messages.Add("-----------------------\n");
                }

                // The draw line is built the same way as the QQ path, from the last row of
                // pk10_datatable.
                string xxx = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                messages.Add(xxx);
                messages.Add("-----------------------" + "\n");
                string xxx1 = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();

                Random randx = new Random();
                int rand1 = randx.Next(0, 60);
                // Same seconds swap as the QQ path: the last two characters become a random 00 to
                // 59.
                xxx1 = xxx1.Substring(0, xxx1.Length - 2) + rand1.ToString().PadLeft(2, '0');
                messages.Add("发布时间：" + xxx1 + "\n");

                // WeChat uses its own ads text from WX_Conf, with the same fallback line.
                if (WX_Conf.ads != null && WX_Conf.ads != "")
                {
                    messages.Add(WX_Conf.ads + "\n");
                }
                else
                {
                    messages.Add("小树提出你：小心理财，谨慎投资！" + "\n");
                }

                // WX_Send gets the same layout of entries as Qun_Send, in the same order.
                WX_Send(messages);
            }
        }
        /// <summary>
        /// Own-client path. Header and ads come from Soft_Conf, the separators are 24 dashes, and
        /// there is no account check.
        /// </summary>
        private void SoftselfsendButton_Click(object sender, RoutedEventArgs e)//小软件发送
        {
            if (uinfo.level == 0 || uinfo.level == 2)//单用户版客户点击报错
            {
                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "您为单用户版客户，升级为多用户版才能使用！";
                mb.Width = 300;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }
            if (selectedselfplanname != null && selectedselfplanname != "")
            {
                List<string> messages = new List<string>();
                messages.Add("=======================" + "\n");
                if (Soft_Conf.header != null && Soft_Conf.header != "")
                {
                    messages.Add(Soft_Conf.header + "\n");
                }
                else
                {
                    messages.Add("北京PK10" + "\n");
                }
                messages.Add("=======================" + "\n");

                string selfplanname = selectedselfplanname;
                // Same Name lookup and silent return as the other two send paths.
                IEnumerable<DataRow> plans = self_plans_datatable.Rows.Cast<DataRow>().Where(row => row["Name"].ToString() == selfplanname);
                if (plans == null || plans.Count() == 0) { return; }

                var plans_name_list = plans.First()["Plans_name"].ToString().Split(new char[] { '|' });//计划名称
                var plans_othername_list = plans.First()["Plans_othername"].ToString().Split(new char[] { '|' });//计划别名
                var is_onlynew_list = plans.First()["is_onlynew"].ToString().Split(new char[] { '|' });//是否只显示最新


                for (int j = 0; j < plans_name_list.Length; j++)
                {
                    var plan_name = plans_name_list[j];
                    var plan_othername = plans_othername_list[j];
                    var is_onlynew = is_onlynew_list[j];


                    DataTable plan_parameter_table = self_plans_parameter_dataset.Tables[j];


                    // Same get_Plan_Data arguments as the QQ and WeChat paths, so all three show
                    // the same rows.
                    IEnumerable<PlanRow> plan_data = get_Plan_Data(plan_name, plan_parameter_table, 0, "SendQQun");
                    List<PlanRow> pr_list = plan_data.ToList();

                    // QF_Conf decides the row count and layout here too, not Soft_Conf.
                    for (int i = pr_list.Count - this.QF_Conf.shownum >= 0 ? pr_list.Count - this.QF_Conf.shownum : 0; i < pr_list.Count; i++)
                    {
                        PlanRow pr = pr_list[i];
                        string aaa = "";
                        if (is_onlynew == "N")
                        {
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】" + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.Value + "】【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                        else if (is_onlynew == "Y")
                        {
                            if (this.QF_Conf.appendkjdata == true)
                            {
                                aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm + "】 " + pr.Result + "\n";
                            }
                            else
                            {
                                if (i != pr_list.Count - 1)
                                {
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + " " + pr.Result + "\n";
                                }
                                else
                                {
                                    //最后一期才有【等开中】
                                    aaa = pr.Span + " " + selfplanname + " " + plan_othername + "【" + pr.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }
                            messages.Add(aaa);
                        }
                    }
                    if (is_onlynew == "Y")
                    {
                        string zz = "【" + pr_list.Last().Value + "】\n";
                        messages.Add(zz);
                    }

                    messages.Add("------------------------\n");
                }

                string xxx = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                messages.Add(xxx);
                messages.Add("------------------------" + "\n");
                // The datetime text gets the same random two-digit seconds as the other paths.
                string xxx1 = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();

                Random randx = new Random();
                int rand1 = randx.Next(0, 60);
                xxx1 = xxx1.Substring(0, xxx1.Length - 2) + rand1.ToString().PadLeft(2, '0');
                messages.Add("发布时间：" + xxx1 + "\n");
                if (Soft_Conf.ads != null && Soft_Conf.ads != "")
                {
                    messages.Add(Soft_Conf.ads + "\n");
                }
                else
                {
                    messages.Add("小树提出你：小心理财，谨慎投资！" + "\n");
                }

                // Soft_Send receives the assembled list. The button toggle is not reset
                // afterwards.
                Soft_Send(messages);
            }
        }
        #endregion          
        //gif图片选择列表及其他按钮切换
        private void ToggleBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Both Checked and Unchecked flip the popup rather than setting a fixed value, so each
            // click of the toggle opens or closes it.
            Pop_Face.IsOpen = !Pop_Face.IsOpen;
        }
        private void ToggleBtn_UnChecked(object sender, RoutedEventArgs e)
        {
            Pop_Face.IsOpen = !Pop_Face.IsOpen;
        }
        private void Pop_Face_Close(object sender, MouseButtonEventArgs e)
        {
            // A mouse-button event closes the popup outright. The toggle's checked state is not
            // changed here.
            Pop_Face.IsOpen = false;
        }

        private void listboxGif_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)//表情插入到发送消息面板
        {
            {
                // Resetting SelectedIndex at the end raises SelectionChanged again with -1. This
                // guard makes that second call do nothing.
                if (listboxGif.SelectedIndex == -1)
                    return;
                gifModel temp = listboxGif.SelectedItem as gifModel;

                AnimatedImage anim = new AnimatedImage();
                anim.Stretch = System.Windows.Media.Stretch.Uniform;
                anim.Width = 48;
                anim.Height = 48;
                // Tag holds the emoticon id. sendMessageButton_Click reads it back to encode the
                // image in the outgoing text.
                anim.Tag = temp.id;

                // The resource key is the id with an underscore in front, so id 12 looks up "_12".
                // The object is cast to an image and then used as the animated bitmap.
                var gif = (System.Drawing.Image)PK10.Properties.Resources.ResourceManager.GetObject("_" + temp.id);
                anim.AnimatedBitmap = (System.Drawing.Bitmap)gif;

                // Building an InlineUIContainer with a TextPointer inserts the image at that
                // point, here the end of the current selection.
                var inline = new InlineUIContainer(anim, messageText.Selection.End);

                // The caret is moved to the end of the last block, so typing carries on after all
                // existing content.
                messageText.CaretPosition = messageText.Document.Blocks.LastBlock.ContentEnd;
                // Clearing the selection lets the same emoticon be picked twice in a row.
                listboxGif.SelectedIndex = -1;

            }

        }

        private void sendMessageButton_Click(object sender, RoutedEventArgs e)
        {
            // The font and colour pickers must both have a value, since SelectedColor.Value throws
            // when no colour is set. The font and brush are kept in fields rather than locals.
            fontFamily = new System.Windows.Media.FontFamily(fontpicker.SelectedValue.ToString());
            fontBrush = new System.Windows.Media.SolidColorBrush(colorpicker.SelectedColor.Value);
            // Message is rebuilt from scratch on every send, so earlier text is not carried over.
            Message = "";
            var document = messageText.Document;
            var items = LogicalTreeHelper.GetChildren(document);
            var newline = "\r\n";
            // The loop variable is typed Paragraph, so any other block type in the document throws
            // InvalidCastException during the loop.
            foreach (Paragraph p in items)
            {
                foreach (var inline in p.Inlines)
                {
                    if (inline is Run)
                    {
                        var run = inline as Run;
                        // Plain text runs are copied as they are. Formatting on the run is not
                        // kept in Message.
                        Message += run.Text;
                    }
                    else if (inline is InlineUIContainer)
                    {
                        var con = inline as InlineUIContainer;
                        if (con.Child is AnimatedImage)
                        {
                            var anim = con.Child as AnimatedImage;
                            // An emoticon is encoded as "{&id#}", so id 12 becomes "{&12#}". Other
                            // elements inside containers are dropped.
                            Message += "{&" + anim.Tag + "#}";
                        }
                    }
                    else if (inline is LineBreak)
                    {
                        // Soft line breaks inside a paragraph become "\r\n", the same as paragraph
                        // ends.
                        Message += newline;
                    }
                }

                // Each paragraph adds a closing "\r\n", so even a one-line message ends with one.
                Message += newline;
            }
            // The text is handed to chatApplication. The input box is not cleared here.
            chatApplication.SendMessage(Message);
        }

        private void messageText_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Enter sends. A plain Enter is left to the RichTextBox and adds a new
            // paragraph.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
    e.Key == Key.Return)
            {
                sendMessageButton_Click(sendMessageButton, null);
            }
        }

        private void member_search_TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter runs the same search as the button. The button handler reads neither of
                // its arguments.
                member_search_Button_Click(member_search_Button, null);
            }
            else if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                // Backspace or Delete on an empty or placeholder box brings back the full member
                // list.
                if (member_search_TextBox.Text.Trim() == "" || member_search_TextBox.Text.Trim() == "搜索成员")
                {
                    // Anonymous objects give the list memberName and imageSource. The online flag
                    // is compared as the text "True": online members get member.jpg and everyone
                    // else member1.jpg. The query is deferred, so it runs when the list enumerates
                    // it.
                    memberListBox.ItemsSource = qun_members_datatable.Rows.Cast<DataRow>().Select(row => new
                    {
                        memberName = row["username"].ToString(),
                        imageSource = row["is_online"].ToString() == "True" ? @".\Resources\Images\member.jpg" : @".\Resources\Images\member1.jpg"
                    });
                }
            }
        }

        private void member_search_Button_Click(object sender, RoutedEventArgs e)
        {
            string keyword = member_search_TextBox.Text.Trim();
            // "搜索成员" is the placeholder text and counts as an empty search.
            if (keyword == "" || keyword == "搜索成员")
            {
                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "请输入要搜索的成员名！";
                mb.Width = 200;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return;
            }
            // The not-found message appears only when the member table is empty. A keyword that
            // matches nobody just shows an empty list.
            if (qun_members_datatable.Rows.Count != 0)
            {
                // Contains is a case-sensitive ordinal substring match, so "ab" matches "xaby" but
                // not "AB".
                memberListBox.ItemsSource = qun_members_datatable.Rows.Cast<DataRow>().Where(row => row["username"].ToString().Contains(keyword)).Select(row => new
                {
                    memberName = row["username"].ToString(),
                    imageSource = row["is_online"].ToString() == "True" ? @".\Resources\Images\member.jpg" : @".\Resources\Images\member1.jpg"

                });

            }
            else
            {
                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "搜索不到相关的成员！";
                mb.Width = 200;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
            }
        }

        private void Zhonghefenxi(object sender, MouseButtonEventArgs e)
        {
            draw_zhonghefenxi(sender);
            // Marking the event handled stops the mouse event from bubbling on to parent elements.
            e.Handled = true;
        }

        private void zonghefxnum_comboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Selection changes that fire before the window is loaded, such as an initial
            // selection set in XAML, are ignored.
            if (this.IsLoaded == false) { return; }
            if ((selectedzhfenxiname) != null)
            {
                // draw_zhonghefenxi is given a new TreeViewItem whose Header is
                // selectedzhfenxiname, so it redraws the analysis that is already selected with
                // the new count.
                var item = new System.Windows.Controls.TreeViewItem();
                item.Header = this.selectedzhfenxiname;
                draw_zhonghefenxi(item);
            }
        }
    }
}
