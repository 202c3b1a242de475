/*
 * Three button handlers build a text report for the selected cloud plan and pass it as a list of
 * lines to Qun_Send, WX_Send or Soft_Send. Each handler splits the plan's pipe-separated
 * Plans_name into sub-plans and fetches each one's rows through get_Plan_Data. It keeps the last
 * QF_Conf.shownum rows, then adds the newest draw from pk10_datatable and a publish time. Clicking
 * a self-plan label clears the shared self_plans_parameter_dataset and the document, records
 * selectedselfplanname and calls draw_self_plan, which renders one coloured Paragraph. Delete and
 * refresh run SQL through MySQLHelper and rebind selfplans_listBox from self_plans_datatable, and
 * delete reads selectedselfplanname to decide whether the shown plan must be cleared too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;
using Microsoft.Win32;
using WPF.DazzleUI2.Controls;
using System.Windows.Threading;
using System.Data;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections.TCP;
using NetworkCommsDotNet.Connections;
using DotNet.Utilities;
namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        //QQ群发的分享按钮点击时执行
        private void QQyunsendButton_Click(object sender, RoutedEventArgs e)
        {
            // A uinfo.level of 0 or 2 gets the upgrade dialog and returns before any group
            // configuration is checked; any other level continues.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "您为单用户版客户，升级为多用户版才能使用！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                // The empty switch only blocks on ShowDialog; the dialog's result is never used.
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            // An empty Qun_Conf.QQnames list stops here, so Qun_Send is never reached without at
            // least one configured account.
            if (Qun_Conf.QQnames.Count == 0)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            else
            {
                // A null or empty selectedyunplanname falls through both branches, so the click
                // does nothing and shows no message.
                if (selectedyunplanname != null && selectedyunplanname != "")
                {                    
                    List<string> strlist = new List<string>();
                    strlist.Add("======================\n");
                    // A null or empty Qun_Conf.header is replaced by fixed title text, so the
                    // banner between the two "=" rules is never blank.
                    if (Qun_Conf.header != null && Qun_Conf.header != "")
                    {
                        strlist.Add(Qun_Conf.header + "\n");
                    }
                    else
                    {
                        strlist.Add("北京PK10\n");
                    }
                    strlist.Add("======================\n");
                    //根据选择的云计划查询出所有子方案
                    string yunplanname = selectedyunplanname;
                    // The query is deferred: Count() and First() below each enumerate the rows
                    // again, and when several rows share the name only the first is used.
                    var yunplanlist = from row in yun_plans_datatable.Rows.Cast<DataRow>()
                                      where row["Name"].ToString() == yunplanname
                                      select row;
                    // When no row has the selected name, the handler returns and the header lines
                    // built so far are discarded without sending.
                    if (yunplanlist == null || yunplanlist.Count() == 0)
                    {
                        return;
                    }
                    // Plans_name holds sub-plan names joined by '|'; each name also keys a table
                    // in yun_plans_parameter_dataset. For example, "A|B" produces two sections,
                    // each followed by a dashed rule.
                    var yun_plans = yunplanlist.First()["Plans_name"].ToString().Split('|');
                    for (int i = 0; i < yun_plans.Length; i++)
                    {
                        var plandatatable = yun_plans_parameter_dataset.Tables[yun_plans[i]];
                        // The "SendQQun" mode string is passed here and by the WeChat and image
                        // handlers alike, so all three get rows in the same form.
                        var planrows = get_Plan_Data(yun_plans[i], plandatatable, 0, "SendQQun");
                        List<PlanRow> planrowlist = planrows.ToList();

                        // The start index keeps only the last QF_Conf.shownum rows, clamped at
                        // zero. With 25 rows and shownum 10, k runs 15..24; with 6 rows and
                        // shownum 10, it runs 0..5 and shows all six.
                        for (int k = planrowlist.Count - QF_Conf.shownum >= 0 ? planrowlist.Count - QF_Conf.shownum : 0; k < planrowlist.Count; k++)
                        {
                            var row = planrowlist[k];
                            string tempstr = "";

                            // With appendkjdata set, every row shows both LastTerm and Result.
                            // Otherwise earlier rows show only Result, and the final row shows
                            // LastTerm with "进行中" replaced by "等开中" and no Result.
                            if (QF_Conf.appendkjdata)
                                tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm + "】 " + row.Result + "\n";
                            else
                            {
                                // Only the very last row of each sub-plan's list takes the
                                // LastTerm form. It is compared against the full list count, not
                                // the window start.
                                if (k != planrowlist.Count - 1)
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + row.Result + "\n";
                                }
                                else
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }

                            strlist.Add(tempstr);

                        }
                        // One dashed rule closes each sub-plan block, so N sub-plans give N rules
                        // before the draw line.
                        strlist.Add("-----------------------\n");
                    }
                    // The newest draw is taken from the last row of pk10_datatable, which must
                    // hold at least one row. Each ball value is left-padded to two digits, so 7
                    // becomes "07" and 10 stays "10".
                    string kjcode = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                    // The draw line and its rule come after all sub-plan blocks, so every message
                    // ends with the same draw summary.
                    strlist.Add(kjcode);
                    strlist.Add("-----------------------\n");
                    // The last two characters of the stored datetime text are replaced by a random
                    // value from 00 to 59. Text ending in ":00" might become ":37". Text shorter
                    // than two characters makes Substring throw.
                    string cur_time = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                    // A new Random is created on each click, and Next(0, 60) never returns 60.
                    var oRandom = new System.Random();
                    var random_seconds = oRandom.Next(0, 60);
                    cur_time = cur_time.Substring(0, cur_time.Length - 2) + random_seconds.ToString().PadLeft(2, '0');
                    strlist.Add("发布时间：" + cur_time + "\n");
                    // A null or empty Qun_Conf.ads falls back to a fixed closing line, so the
                    // message always ends with one trailer line.
                    if (Qun_Conf.ads != null && Qun_Conf.ads != "")
                    {
                        strlist.Add(Qun_Conf.ads + "\n");
                    }
                    else
                    {
                        strlist.Add("小树提出你：小心理财，谨慎投资！\n");
                    }

                    // Qun_Send receives the lines in build order, and every entry already ends
                    // with "\n".
                    Qun_Send(strlist);
                }
            }
        }
        //微信云号生成
        private void WXyunsendButton_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same level gate as QQyunsendButton_Click: levels 0 and 2 are refused.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "您为单用户版客户，升级为多用户版才能使用！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            // The account check here differs from the QQ handler: it looks for a "Y" in
            // WX_Conf.WXnames_checked rather than counting names.
            if (!WX_Conf.WXnames_checked.Contains("Y"))
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            else
            {
                // From here the body mirrors QQyunsendButton_Click. Header and trailer come from
                // WX_Conf, but row count and row format still come from QF_Conf.
                if (selectedyunplanname != null && selectedyunplanname != "")
                {
                    List<string> strlist = new List<string>();

                    strlist.Add("=======================\n");
                    if (WX_Conf.header != null && WX_Conf.header != "")
                    {
                        strlist.Add(WX_Conf.header + "\n");
                    }
                    else
                    {
                        strlist.Add("北京PK10\n");
                    }
                    strlist.Add("=======================\n");
                    //根据选择的云计划查询出所有子方案
                    string yunplanname = selectedyunplanname;
                    // Deferred query as in the QQ handler: a missing name returns silently, and
                    // with duplicate names only the first row is used.
                    var yunplanlist = from row in yun_plans_datatable.Rows.Cast<DataRow>()
                                      where row["Name"].ToString() == yunplanname
                                      select row;
                    if (yunplanlist == null || yunplanlist.Count() == 0)
                    {
                        return;
                    }
                    var yun_plans = yunplanlist.First()["Plans_name"].ToString().Split('|');
                    for (int i = 0; i < yun_plans.Length; i++)
                    {
                        var plandatatable = yun_plans_parameter_dataset.Tables[yun_plans[i]];
                        // The same "SendQQun" mode is used, so the WeChat message rows match the
                        // QQ ones.
                        var planrows = get_Plan_Data(yun_plans[i], plandatatable, 0, "SendQQun");
                        List<PlanRow> planrowlist = planrows.ToList();

                        // The same last-shownum window: 12 rows with shownum 5 gives k = 7..11.
                        for (int k = planrowlist.Count - QF_Conf.shownum >= 0 ? planrowlist.Count - QF_Conf.shownum : 0; k < planrowlist.Count; k++)
                        {
                            var row = planrowlist[k];
                            string tempstr = "";

                            if (QF_Conf.appendkjdata)
                                tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm + "】 " + row.Result + "\n";
                            else
                            {
                                if (k != planrowlist.Count - 1)
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + row.Result + "\n";
                                }
                                else
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }

                            strlist.Add(tempstr);

                        }
                        strlist.Add("-----------------------\n");
                    }
                    // Like the QQ path, this needs at least one row in pk10_datatable.
                    string kjcode = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                    strlist.Add(kjcode);
                    strlist.Add("-----------------------\n");
                    string cur_time = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                    var oRandom = new System.Random();
                    var random_seconds = oRandom.Next(0, 60);
                    // The random replacement of the last two characters happens on each click
                    // independently, so two sends of the same draw can show different seconds.
                    cur_time = cur_time.Substring(0, cur_time.Length - 2) + random_seconds.ToString().PadLeft(2, '0');
                    strlist.Add("发布时间：" + cur_time + "\n");
                    if (WX_Conf.ads != null && WX_Conf.ads != "")
                    {
                        strlist.Add(WX_Conf.ads + "\n");
                    }
                    else
                    {
                        strlist.Add("小树提出你：小心理财，谨慎投资！\n");
                    }

                    // WX_Send gets the finished line list; nothing in this handler reads a result
                    // back from it.
                    WX_Send(strlist);

                }
            }
        }
        //高清图云号生成
        private void SoftyunsendButton_Click(object sender, RoutedEventArgs e)
        {
            // Only the level gate applies here: unlike the QQ and WeChat handlers, no account list
            // is checked before building.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "您为单用户版客户，升级为多用户版才能使用！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            else
            {
                // A null or empty plan selection does nothing, as in the other send handlers.
                if (selectedyunplanname != null && selectedyunplanname != "")
                {

                    List<string> strlist = new List<string>();

                    strlist.Add("=======================\n");
                    // Header and trailer come from Soft_Conf, while row windowing and format still
                    // come from QF_Conf.
                    if (Soft_Conf.header != null && Soft_Conf.header != "")
                    {
                        strlist.Add(Soft_Conf.header + "\n");
                    }
                    else
                    {
                        strlist.Add("北京PK10\n");
                    }
                    strlist.Add("=======================\n");
                    //根据选择的云计划查询出所有子方案
                    string yunplanname = selectedyunplanname;
                    var yunplanlist = from row in yun_plans_datatable.Rows.Cast<DataRow>()
                                      where row["Name"].ToString() == yunplanname
                                      select row;
                    // A plan name with no row returns quietly, discarding the banner lines.
                    if (yunplanlist == null || yunplanlist.Count() == 0)
                    {
                        return;
                    }
                    var yun_plans = yunplanlist.First()["Plans_name"].ToString().Split('|');
                    for (int i = 0; i < yun_plans.Length; i++)
                    {
                        var plandatatable = yun_plans_parameter_dataset.Tables[yun_plans[i]];
                        // The same "SendQQun" mode as the other two handlers.
                        var planrows = get_Plan_Data(yun_plans[i], plandatatable, 0, "SendQQun");
                        List<PlanRow> planrowlist = planrows.ToList();

                        // The same clamped window: fewer rows than shownum shows them all.
                        for (int k = planrowlist.Count - QF_Conf.shownum >= 0 ? planrowlist.Count - QF_Conf.shownum : 0; k < planrowlist.Count; k++)
                        {
                            var row = planrowlist[k];
                            string tempstr = "";

                            if (QF_Conf.appendkjdata)
                                tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm + "】 " + row.Result + "\n";
                            else
                            {
                                if (k != planrowlist.Count - 1)
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + row.Result + "\n";
                                }
                                else
                                {
                                    tempstr = row.Span + " " + yunplanname + " " + yun_plans[i] + "【" + row.Value + "】" + "【" + row.LastTerm.Replace("进行中", "等开中") + "】 \n";
                                }
                            }

                            strlist.Add(tempstr);

                        }
                        // This handler's separator rules are one dash longer than those of the QQ
                        // and WeChat messages.
                        strlist.Add("------------------------\n");
                    }
                    string kjcode = "第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "\n";
                    strlist.Add(kjcode);
                    strlist.Add("------------------------\n");
                    string cur_time = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                    var oRandom = new System.Random();
                    var random_seconds = oRandom.Next(0, 60);
                    // Random seconds 00–59 replace the last two characters, as in the other
                    // handlers.
                    cur_time = cur_time.Substring(0, cur_time.Length - 2) + random_seconds.ToString().PadLeft(2, '0');
                    strlist.Add("发布时间：" + cur_time + "\n");
                    if (Soft_Conf.ads != null && Soft_Conf.ads != "")
                    {
                        strlist.Add(Soft_Conf.ads + "\n");
                    }
                    else
                    {
                        strlist.Add("小树提出你：小心理财，谨慎投资！\n");
                    }

                    // Soft_Send consumes the same line-list shape as Qun_Send and WX_Send.
                    Soft_Send(strlist);

                }
            }
        }
        //点击自拟方案，即显示该方案
        private void selfplan_TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Both the parameter tables and the document are emptied first, because draw_self_plan
            // only appends. Without this, tables from the previous plan would pile up and the new
            // paragraph would stack under the old one.
            self_plans_parameter_dataset.Tables.Clear();
            selfplan_textBlock.Document.Blocks.Clear();
            // The sender must be a Label; any other sender makes the as-cast null and Content
            // throws.
            string planname = (sender as Label).Content.ToString();
            // The name is recorded before drawing so deleteButton_Click can tell whether the plan
            // on display is the one being deleted.
            selectedselfplanname = planname;
            draw_self_plan(planname);

        }

        //显示自拟计划
        public void draw_self_plan(string selfplanname)
        {
            // Any exception from parsing, lookup or rendering is caught and shown in a dialog.
            // Parameter tables already added to the dataset stay there, but the paragraph is never
            // added.
            try
            {
                // An empty name returns at once. A null name reaches the query, matches no row and
                // returns at the count check.
                if (selfplanname == "")
                {
                    return;
                }
                //根据选择的自拟计划查询出所有子方案
                var selfplanlist = from row in self_plans_datatable.Rows.Cast<DataRow>()
                                   where row["Name"].ToString() == selfplanname
                                   select row;
                if (selfplanlist == null || selfplanlist.Count() == 0)
                {                    
                    return;
                }
                // Plans_name, Plans_othername, Plans_parameter and is_onlynew are parallel '|'
                // lists indexed by i, so the three others need at least as many entries as
                // Plans_name or indexing throws into the catch.
                var self_plans = selfplanlist.First()["Plans_name"].ToString().Split('|');
                var self_plans_othername = selfplanlist.First()["Plans_othername"].ToString().Split('|');
                var self_plans_parameter = selfplanlist.First()["Plans_parameter"].ToString().Split('|');
                var self_plans_is_onlynew = selfplanlist.First()["is_onlynew"].ToString().Split('|');
                // Each parameter entry loses its first and last character, so a 7-character entry
                // keeps its 5 inner characters; an entry shorter than two characters throws.
                for (int k = 0; k < self_plans_parameter.Length; k++)
                    self_plans_parameter[k] = self_plans_parameter[k].Substring(1, self_plans_parameter[k].Length - 2);

                Paragraph para = new Paragraph();
                // max_width keeps the widest measured line so the text box can be widened to fit
                // it.
                double max_width = 0;
                para.Inlines.Add("======================================================\n" + "\n");
                for (int i = 0; i < self_plans.Length; i++)
                {
                    var temp_plan_name = self_plans[i];
                    var temp_plan_othername = self_plans_othername[i];
                    var temp_plan_onlynew = self_plans_is_onlynew[i];
                    // The last two comma fields are DMNum and PlanCycle, and all earlier fields
                    // are rejoined as Seeds. "1,2,3,5,4" gives seed "1,2,3", dm "5" and cycle "4".
                    // With exactly two fields, the first serves as both seed and dm.
                    var parameter = self_plans_parameter[i].Split(',');
                    var dm_num = parameter[parameter.Length - 2];
                    var cycle_num = parameter[parameter.Length - 1];
                    var seed = parameter[0];
                    for (int j = 1; j < parameter.Length - 2; j++)
                        seed += "," + parameter[j];
                    string firstterm;
                    // The start term is 20 rows before the newest draw. 100 draw rows give index
                    // 79; with 20 or fewer rows the first row is used, and an empty table throws.
                    if (pk10_datatable.Rows.Count < 21)
                        firstterm = Convert.ToString(pk10_datatable.Rows[0]["qishu"]);
                    else
                        firstterm = Convert.ToString(pk10_datatable.Rows[pk10_datatable.Rows.Count - 20 - 1]["qishu"]);

                    // One single-row parameter table is built per sub-plan and added to
                    // self_plans_parameter_dataset in Plans_name order, then handed to
                    // get_Plan_Data in "Load" mode.
                    DataTable planparctable = new DataTable();
                    planparctable.Columns.Add("Seeds", typeof(string));
                    planparctable.Columns.Add("DMNum", typeof(string));
                    planparctable.Columns.Add("PlanCycle", typeof(string));
                    planparctable.Columns.Add("LastTerm", typeof(string));
                    planparctable.Rows.Add(new object[] { seed, dm_num, cycle_num, firstterm });
                    self_plans_parameter_dataset.Tables.Add(planparctable);
                    var selfplanrows = get_Plan_Data(temp_plan_name, planparctable, 0, "Load");
                    foreach (var row in selfplanrows)
                    {
                        //测量每行文字的像素宽度
                        double width1 = MeasureTextWidth(row.Span + " " + selfplanname + " " + temp_plan_othername + "【" + row.Value + "】" + "【" + row.LastTerm + "】 " + row.Result + "", 12, "Microsoft YaHei UI");
                        max_width = max_width > width1 ? max_width : width1;
                        // Flag "N" shows every row with its Value. Flag "Y" hides Value per row
                        // and prints the last row's Value once after the loop. Any other flag adds
                        // only an empty line per row.
                        if (temp_plan_onlynew == "N")
                        {
                            para.Inlines.Add(row.Span + " " + selfplanname + " " + temp_plan_othername + "【" + row.Value + "】" + "【" + row.LastTerm + "】 ");
                            // The result run is green for "中", red for "挂", and plain text
                            // otherwise.
                            if (row.Result == "中")
                                para.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Green) });
                            else if (row.Result == "挂")
                                para.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Red) });
                            else
                                para.Inlines.Add(row.Result);
                        }
                        else if (temp_plan_onlynew == "Y")
                        {
                            para.Inlines.Add(row.Span + " " + selfplanname + " " + temp_plan_othername + "【" + row.LastTerm + "】 ");
                            if (row.Result == "中")
                                para.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Green) });
                            else if (row.Result == "挂")
                                para.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Red) });
                            else
                                para.Inlines.Add(row.Result);
                        }
                        para.Inlines.Add("\n");
                    }
                    // In "Y" mode, Last() needs at least one row from get_Plan_Data; an empty
                    // result throws into the catch.
                    if (temp_plan_onlynew == "Y")
                    {
                        para.Inlines.Add("【" + selfplanrows.Last().Value + "】");
                        para.Inlines.Add("\n");
                    }
                    para.Inlines.Add("\n" + "\n" + "--------------------------------------------" + "\n" + "\n");
                }
                // The draw summary uses the last pk10_datatable row and two-digit padding, as in
                // the send handlers.
                para.Inlines.Add("第 " + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["qishu"] + " 期开奖号码：" + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_1"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_2"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_3"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_4"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_5"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_6"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_7"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_8"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_9"].ToString().PadLeft(2, '0')
                         + "," + pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["ball_10"].ToString().PadLeft(2, '0') + "" + "\n" + "\n");
                para.Inlines.Add("--------------------------------------------" + "\n");
                string cur_time = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1]["datetime"].ToString();
                var oRandom = new System.Random();
                var random_seconds = oRandom.Next(0, 60);
                // The publish time gets random seconds 00–59 each time the plan is drawn.
                cur_time = cur_time.Substring(0, cur_time.Length - 2) + random_seconds.ToString().PadLeft(2, '0');
                para.Inlines.Add("发布时间：" + cur_time + "\n" + "\n");
                // The width is at least 880, otherwise the widest line plus 20: a widest line of
                // 950 gives 970, and 700 gives 880.
                selfplan_textBlock.Width = (max_width + 20) > 880 ? (max_width + 20) : 880;
                // The paragraph is added only after every sub-plan succeeds, so a failure leaves
                // the document without this plan's text.
                selfplan_textBlock.Document.Blocks.Add(para);
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox Errmsg = new Xceed.Wpf.Toolkit.MessageBox();
                Errmsg.Caption = "消息提示";
                Errmsg.Text = "自拟计划显示失败：" + ex.Message;
                Errmsg.Width = 300;
                Errmsg.Style = (Style)Resources["messageBoxStyle"];
                Errmsg.ShowDialog();
            }
        }

        /// <summary>
        /// Right-click only opens deletePopup; deletion then acts on the list box's selected item,
        /// not necessarily the label that was clicked.
        /// </summary>
        private void selfplan_TextBlock_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //显示删除详情
            deletePopup.IsOpen = true;
        }

        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            deletePopup.IsOpen = false;
            // SelectedValue must be a SelfPlanList; with no selection, the cast gives null and
            // Name throws.
            string deleteplanname = (selfplans_listBox.SelectedValue as SelfPlanList).Name;
            // The first row with a matching Name wins. If none matches, the index stays -1 and the
            // indexer below throws.
            int deleteplanindex = -1;
            for (int i = 0; i < self_plans_datatable.Rows.Count; i++)
            {
                if (self_plans_datatable.Rows[i]["Name"].ToString() == deleteplanname)
                {
                    deleteplanindex = i;
                    break;
                }
            }
            string belongto = self_plans_datatable.Rows[deleteplanindex]["belongto"].ToString();
            // Only the user whose username equals the row's belongto may delete; anyone else gets
            // a message and nothing is sent to the server.
            if (uinfo.username != belongto)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "你不是群主，无法删除该计划！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
            //删除自拟计划,远程数据库，使用模块化数据库类
            DatabaseClient.DBHelper.MySQLHelper mysql = new DatabaseClient.DBHelper.MySQLHelper();
            // The row is matched on both Name and belongto, and both values pass through
            // EscapeSqlValue before concatenation.
            string sqlstr = "delete from `pk10`.`self_plan` where Name = '" + EscapeSqlValue(deleteplanname) + "' and belongto = '" + EscapeSqlValue(belongto) + "' ";
            
            // Result -2 means the server could not be reached. Result 1 removes the plan locally.
            // Any other value, such as 0, leaves local data untouched but still restores the
            // cursor.
            int result = mysql.GetExcute(sqlstr);
            if (result == -2)//服务器断开
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
                Xceed.Wpf.Toolkit.MessageBox Connmsg = new Xceed.Wpf.Toolkit.MessageBox();
                Connmsg.Caption = "消息提示";
                Connmsg.Text = "无法连接服务器！";
                Connmsg.Width = 200;
                Connmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (Connmsg.ShowDialog())
                {

                }
            }
            else//删除成功
            {
                if (result == 1)
                {
                    //如果删除的方案不是显示的方案，则不用处理，只删除自拟集合中相应表即可
                    if (deleteplanname != selectedselfplanname)
                    {
                        self_plans_datatable.Rows.RemoveAt(deleteplanindex);
                        var selfplan_each = from row in self_plans_datatable.Rows.Cast<DataRow>()
                                            select new SelfPlanList { Name = row["Name"].ToString() };
                        selfplans_listBox.ItemsSource = selfplan_each;
                    }
                    else//如果删除的方案是正在显示的方案，则需要删除自拟集合中相应表，并且清掉self_plans_parameter_dataset以及Document
                    {
                        // When the shown plan is deleted, the selection name, its parameter tables
                        // and the document are cleared before the row is removed, so nothing
                        // refers to the vanished plan.
                        selectedselfplanname = "";
                        self_plans_parameter_dataset.Tables.Clear();
                        selfplan_textBlock.Document.Blocks.Clear();
                        self_plans_datatable.Rows.RemoveAt(deleteplanindex);
                        var selfplan_each = from row in self_plans_datatable.Rows.Cast<DataRow>()
                                            select new SelfPlanList { Name = row["Name"].ToString() };
                        // ItemsSource gets a deferred query, so the list reads
                        // self_plans_datatable when WPF enumerates it.
                        selfplans_listBox.ItemsSource = selfplan_each;
                    }
                }
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
            }
        }

        private void refresh_self_Button_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
            //当前用户查询自拟计划,远程数据库，使用模块化数据库类            
            DatabaseClient.DBHelper.MySQLHelper mysql = new DatabaseClient.DBHelper.MySQLHelper();
            // Plans are loaded by uinfo.belongto, while deletion compares against uinfo.username.
            string sqlstr = "select * from `pk10`.`self_plan` where belongto = '" + EscapeSqlValue(uinfo.belongto) + "'";
            var self_planDataSet = mysql.GetDataSet(sqlstr, "self_plan");
            // A null dataset means the server could not be reached; self_plans_datatable then
            // keeps its previous contents.
            if (self_planDataSet == null)//连接不到服务器
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
                Xceed.Wpf.Toolkit.MessageBox Connmsg = new Xceed.Wpf.Toolkit.MessageBox();
                Connmsg.Caption = "消息提示";
                Connmsg.Text = "无法连接服务器！";
                Connmsg.Width = 200;
                Connmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (Connmsg.ShowDialog())
                {

                }
            }
            else
            {
                // The whole table is replaced. selectedselfplanname, self_plans_parameter_dataset
                // and the document are left alone, so the plan on display stays visible.
                self_plans_datatable = self_planDataSet.Tables[0];
                var selfplan_each = from row in self_plans_datatable.Rows.Cast<DataRow>()
                                    select new SelfPlanList { Name = row["Name"].ToString() };
                selfplans_listBox.ItemsSource = selfplan_each;
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
            }
        }

        private void selfplancreate_Button_Click(object sender, RoutedEventArgs e)
        {
            // Levels 0 and 2 cannot open the plan creation window.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "您为单用户版客户，升级为多用户版才能使用！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            // The creation window receives this MainWindow and is shown modally, so this handler
            // waits until it closes.
            planCreateWindow planCreateWin = new planCreateWindow(this);
            planCreateWin.ShowDialog();
        }

        private void selftongjiButton_Click(object sender, RoutedEventArgs e)
        {
            // This gate refuses only level 0, so level 2 can open the statistics window although
            // it cannot create plans.
            if (uinfo.level == 0)
            {
                Xceed.Wpf.Toolkit.MessageBox NoConfigmsg = new Xceed.Wpf.Toolkit.MessageBox();
                NoConfigmsg.Caption = "消息提示";
                NoConfigmsg.Text = "您为单用户版客户，升级为多用户版才能使用！";
                NoConfigmsg.Width = 300;
                NoConfigmsg.Style = (Style)Resources["messageBoxStyle"];
                switch (NoConfigmsg.ShowDialog())
                {

                }
                return;
            }
            // The statistics window also receives this MainWindow and runs modally.
            selftongjiWin selftongjiwin = new selftongjiWin(this);
            selftongjiwin.ShowDialog();
        }

        //转义SQL字符串值中的特殊字符
        private static string EscapeSqlValue(string value)
        {
            // Null is returned unchanged, and string concatenation in the callers turns it into an
            // empty value inside the quotes.
            if (value == null)
                return null;
            // Backslashes are doubled before quotes, so the added characters are never escaped
            // twice: O'B\ becomes O''B\\.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
