/*
 * Builds the hit-or-miss history for the three 普选 plans and handles the events of each plan tab.
 * PX_Plan_Data takes a seed from the previous draw's ball plus the current period number and turns
 * it into picks for each period. It then walks the draws in windows of Plancycle periods and marks
 * each window as hit, missed or still waiting. The tab handlers keep three copies of a plan's
 * settings in step: its DataTable in pk10_plans_dataset, its XML file under pk10_plan_dir, and the
 * JiHuaTabItem on screen, which they refill through get_Plan_Data. The send checkboxes allow QQ,
 * WeChat and own-channel pushing only when the user level and account settings permit it.
 */
using DotNet.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using Wpf.Controls;
using Xceed.Wpf.Toolkit;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        #region Private

        /// <summary>
        /// Returns an ArrayList of string[6] rows: [0] first period, [1] period range text, [2]
        /// periods used, [3] detail text, [4] status 中, 挂 or 等开中, [5] the picks. Rows of show_data
        /// are read in order as consecutive periods. Planname must be one of the three 普选 names:
        /// any other leaves num at 0, and Seeds[num - 1] is then out of range.
        /// </summary>
        private ArrayList PX_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            var subPlanListData = new ArrayList();
            int i = 0;

            // T[j] holds the picks for a window that starts at row j. T[0] stays null because row
            // 0 has no earlier draw to seed from, which is why both loops below start at 1.
            string[] T = new string[show_data.Rows.Count];
            RandomHelper r = new RandomHelper();
            // i trails j by one, so the seed ball is read from the draw before the period being
            // planned.
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                #region 种子
                int num = 0;
                switch (Planname)
                {
                    case "普选1":
                        num = Convert.ToInt32(show_data.Rows[i]["ball_1"].ToString());
                        break;
                    case "普选2":
                        num = Convert.ToInt32(show_data.Rows[i]["ball_2"].ToString());
                        break;
                    case "普选3":
                        num = Convert.ToInt32(show_data.Rows[i]["ball_3"].ToString());
                        break;
                }
                // A drawn number from 1 to 10 selects Seeds[0] to Seeds[9], so Seeds needs ten
                // numeric entries. Example: previous ball_1 is 7 and Seeds[6] is "35"; at period
                // 1000, t = 35 + 1000 = 1035.
                int t = Convert.ToInt32(Seeds[num - 1]);//选手们取自己的种子

                t += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                #endregion
                switch (Planname)
                {
                    case "普选1":
                        // The result is sorted and joined as two-digit numbers, so {7,1,3} becomes
                        // "01,03,07".
                        int[] nums = r.GetRandomArray(t, DMnum, 1, 10);//选择器
                        Array.Sort(nums);
                        T[j] = nums[0].ToString().PadLeft(2, '0');
                        for (int k = 1; k < nums.Length; k++)
                            T[j] += "," + nums[k].ToString().PadLeft(2, '0');
                        break;
                    case "普选2":
                        int[] nums2 = r.GetRandomArray(t, DMnum, 0, 89);//选择器
                        Array.Sort(nums2);
                        // Lists the 90 ordered pairs of distinct numbers from 1 to 10. For k1 = 1
                        // there are nine pairs, at indexes 0 to 8 ("01 02" to "01 10"), so index 9
                        // is "02 01". The picked indexes, drawn from 0 to 89, select pairs from
                        // this list.
                        string[] dms = new string[90];
                        int dms_index = 0;
                        #region 好专业
                        for (int k1 = 1; k1 < 11; k1++)
                        {
                            for (int k2 = 1; k2 < 11; k2++)
                            {
                                if (k1 != k2)
                                {
                                    dms[dms_index] = k1.ToString().PadLeft(2, '0') + " " + k2.ToString().PadLeft(2, '0');
                                    dms_index++;
                                }
                            }
                        }
                        #endregion

                        // Joins the selected pairs with commas, e.g. indexes {0,9} give "01 02,02
                        // 01". A space separates the two numbers of a pair, and the hit check
                        // below splits on that space.
                        string normal_dms = dms[nums2[0]];
                        for (int k = 1; k < nums2.Length; k++)
                        {
                            normal_dms += "," + dms[nums2[k]];
                        }

                        T[j] = normal_dms.Trim();

                        break;
                    case "普选3":
                        int[] nums3 = r.GetRandomArray(t, DMnum, 0, 719);//选择器
                        Array.Sort(nums3);
                        // Lists the 720 ordered triples of distinct numbers (10 × 9 × 8). Index 0
                        // is "01 02 03", index 7 is "01 02 10" and index 8 is "01 03 02".
                        string[] dms1 = new string[720];
                        int dms_index1 = 0;
                        #region 好专业
                        for (int k1 = 1; k1 < 11; k1++)
                        {
                            for (int k2 = 1; k2 < 11; k2++)
                            {
                                for (int k3 = 1; k3 < 11; k3++)
                                {
                                    if (k1 != k2 && k1 != k3 && k2 != k3)
                                    {
                                        dms1[dms_index1] = k1.ToString().PadLeft(2, '0') + " " + k2.ToString().PadLeft(2, '0') + " " + k3.ToString().PadLeft(2, '0');
                                        dms_index1++;
                                    }
                                }

                            }
                        }
                        #endregion
                        string normal_dms1 = dms1[nums3[0]];
                        for (int k = 1; k < nums3.Length; k++)
                        {
                            normal_dms1 += "," + dms1[nums3[k]];
                        }
                        T[j] = normal_dms1.Trim();
                        break;
                }
                i++;
            }
            // Walks the draws in windows. Each window starts at row ii with T[ii] as its picks and
            // runs until a hit, until Plancycle draws are used, or until the data ends.
            int ii = 1;
            bool isundone = false;
            while (ii < show_data.Rows.Count)
            {
                string[] onerow = new string[6];
                onerow[0] = show_data.Rows[ii]["qishu"].ToString();
                string curstart = onerow[0];
                // The end period comes from adding to the start period, so the range text assumes
                // consecutive period numbers. Example: start 100 with Plancycle 3 gives "100 -
                // 102期".
                int endi = Convert.ToInt32(curstart) + Plancycle - 1;
                onerow[1] = curstart + " - " + endi + "期";
                onerow[5] = T[ii];
                string[] Tii = T[ii].Split(',');
                int jj = 0;
                // Step jj compares the draw at row ii + jj with this window's picks.
                while (jj < Plancycle)
                {
                    // No draw exists yet for this step, so the window is marked 等开中. The count
                    // includes the awaited period, and isundone stops the extra waiting row from
                    // being added after the loop.
                    if ((ii + jj) >= show_data.Rows.Count)
                    {
                        onerow[4] = "等开中";
                        jj++;
                        onerow[2] = jj.ToString();
                        int kai = Convert.ToInt32(curstart) + jj - 1;
                        onerow[3] = "第" + jj + "期 - " + kai.ToString() + "期进行中...";
                        isundone = true;
                        break;
                    }
                    bool isZhong = false;
                    switch (Planname)
                    {
                        case "普选1":
                            // 普选1 hits when the first-position ball is among the picks.
                            isZhong = Tii.Contains(show_data.Rows[ii + jj]["ball_1"].ToString().PadLeft(2, '0'));
                            break;
                        case "普选2":
                            // Splits each pick into its first and second numbers. A hit needs
                            // ball_1 to match any first number or ball_2 to match any second
                            // number, and the two may come from different pairs. Example: with
                            // picks "01 02,03 04", the draw ball_1 = 03, ball_2 = 02 counts as a
                            // hit.
                            string[] _1st = new string[Tii.Length], _2nd = new string[Tii.Length];
                            for (int k1 = 0; k1 < Tii.Length; k1++)
                            {
                                string[] TT = Tii[k1].Split(' ');
                                _1st[k1] = TT[0];
                                _2nd[k1] = TT[1];
                            }
                            isZhong = _1st.Contains(show_data.Rows[ii + jj]["ball_1"].ToString().PadLeft(2, '0')) || _2nd.Contains(show_data.Rows[ii + jj]["ball_2"].ToString().PadLeft(2, '0'));
                            break;
                        case "普选3":
                            // Works like the pair case, but for three positions: a hit needs a
                            // match in any one column.
                            string[] _1st1 = new string[Tii.Length], _2nd1 = new string[Tii.Length], _3rd1 = new string[Tii.Length];
                            for (int k1 = 0; k1 < Tii.Length; k1++)
                            {
                                string[] TT = Tii[k1].Split(' ');
                                _1st1[k1] = TT[0];
                                _2nd1[k1] = TT[1];
                                _3rd1[k1] = TT[2];
                            }
                            isZhong = _1st1.Contains(show_data.Rows[ii + jj]["ball_1"].ToString().PadLeft(2, '0')) || _2nd1.Contains(show_data.Rows[ii + jj]["ball_2"].ToString().PadLeft(2, '0')) || _3rd1.Contains(show_data.Rows[ii + jj]["ball_3"].ToString().PadLeft(2, '0'));
                            break;
                    }

                    // On a hit, the window records how many periods it used and the full ten-ball
                    // draw of the hitting period, then stops early.
                    if (isZhong)
                    {
                        onerow[4] = "中";
                        jj++;
                        onerow[2] = jj.ToString();
                        onerow[3] = "第" + jj + "期 - " + show_data.Rows[ii + jj - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[ii + jj - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }

                    // A miss is recorded, and the loop goes on to the next period. If this was
                    // step Plancycle, the window ends as 挂 with that last draw shown.
                    onerow[4] = "挂";
                    jj++;
                    onerow[2] = jj.ToString();
                    onerow[3] = "第" + jj + "期 - " + show_data.Rows[ii + jj - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[ii + jj - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[ii + jj - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[ii + jj - 1]["ball_10"].ToString().PadLeft(2, '0');
                }

                // The next window starts on the row after the last draw used, so windows never
                // overlap. Example: row 1 misses and row 2 hits, so jj = 2 and the next window
                // starts at row 3 with T[3].
                ii += jj;
                subPlanListData.Add(onerow);
            }
            // Every window is settled, so one waiting window is added for the period after the
            // last row. Its seed ball comes from that last draw.
            if (!isundone)
            {
                string[] onerow = new string[6];
                string curseed = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int starti = Convert.ToInt32(curseed) + 1;
                int endi = starti + Plancycle - 1;
                onerow[0] = starti.ToString();
                onerow[1] = starti + " - " + endi + "期";
                onerow[2] = "1";
                onerow[3] = "第1期 - " + starti + "期进行中...";
                onerow[4] = "等开中";
                int num = 0;
                switch (Planname)
                {
                    case "普选1":
                        num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"].ToString());
                        break;
                    case "普选2":
                        num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"].ToString());
                        break;
                    case "普选3":
                        num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"].ToString());
                        break;
                }
                int t = Convert.ToInt32(Seeds[num - 1]);//选手们取自己的种子

                t += Convert.ToInt32(onerow[0]);

                switch (Planname)
                {
                    case "普选1":
                        int[] nums = r.GetRandomArray(t, DMnum, 1, 10);//选择器
                        Array.Sort(nums);
                        onerow[5] = nums[0].ToString().PadLeft(2, '0');
                        for (int k = 1; k < nums.Length; k++)
                            onerow[5] += "," + nums[k].ToString().PadLeft(2, '0');
                        break;
                    case "普选2":
                        int[] nums2 = r.GetRandomArray(t, DMnum, 0, 89);//选择器
                        Array.Sort(nums2);
                        string[] dms = new string[90];
                        int dms_index = 0;
                        #region 好专业
                        for (int k1 = 1; k1 < 11; k1++)
                        {
                            for (int k2 = 1; k2 < 11; k2++)
                            {
                                if (k1 != k2)
                                {
                                    dms[dms_index] = k1.ToString().PadLeft(2, '0') + " " + k2.ToString().PadLeft(2, '0');
                                    dms_index++;
                                }
                            }
                        }
                        #endregion

                        string normal_dms = dms[nums2[0]];
                        for (int k = 1; k < nums2.Length; k++)
                        {
                            normal_dms += "," + dms[nums2[k]];
                        }

                        onerow[5] = normal_dms.Trim();

                        break;
                    case "普选3":
                        int[] nums3 = r.GetRandomArray(t, DMnum, 0, 719);//选择器
                        Array.Sort(nums3);
                        string[] dms1 = new string[720];
                        int dms_index1 = 0;
                        #region 好专业
                        for (int k1 = 1; k1 < 11; k1++)
                        {
                            for (int k2 = 1; k2 < 11; k2++)
                            {
                                for (int k3 = 1; k3 < 11; k3++)
                                {
                                    if (k1 != k2 && k1 != k3 && k2 != k3)
                                    {
                                        dms1[dms_index1] = k1.ToString().PadLeft(2, '0') + " " + k2.ToString().PadLeft(2, '0') + " " + k3.ToString().PadLeft(2, '0');
                                        dms_index1++;
                                    }
                                }

                            }
                        }
                        #endregion
                        string normal_dms1 = dms1[nums3[0]];
                        for (int k = 1; k < nums3.Length; k++)
                        {
                            normal_dms1 += "," + dms1[nums3[k]];
                        }
                        onerow[5] = normal_dms1.Trim();
                        break;
                }
                subPlanListData.Add(onerow);
            }

            // Rows are in window order, oldest first, and the waiting window, if any, is last.
            return subPlanListData;
        }
        #endregion

        #region Public

        /// <summary>
        /// 方案的人工干预命中数量改变.
        /// </summary>
        public void Jihua_DMnumChanged(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The source control's Name gives the plan's cname. That cname names both its
            // DataTable in the dataset and its XML file.
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            //改vs
            int row = 0;
            // Finds the row of the current formula (CurPlan). If several rows share the name, the
            // last one wins, and row 0 is used when none matches.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) row = i;
            }
            // Updates the in-memory table first, and then the file on disk, so the two stay in
            // step.
            dt.Rows[row]["DMNum"] = e.NewValue.ToString();
            //改xml
            string curGongshi = Convert.ToString(dt.ExtendedProperties["CurPlan"]);
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path);
            XmlElement xe = xdoc.DocumentElement;
            // Finds the formula's PlanParameter element by its Name. The file must contain that
            // element, or the SetAttribute call below fails on null.
            XmlElement xe_CurPlan_node = (XmlElement)xe.SelectSingleNode("/Config/PlanParameter[@Name='" + curGongshi + "']");
            xe_CurPlan_node.SetAttribute("DMNum", e.NewValue.ToString());
            xdoc.Save(path);
            //改界面   
            JiHuaTabItem ji = e.Source as JiHuaTabItem;
            // Rebuilds the history list with the new pick count. The last argument tells
            // get_Plan_Data why it is being called.
            ji.ListViewItemsSource = get_Plan_Data(cname, dt, row, "DMnumChanged");
        }

        /// <summary>
        /// 方案的预计开出期数改变.
        /// </summary>
        public void Jihua_PlancycleChanged(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Same three-step update as the pick-count handler, but for PlanCycle, the window
            // length used by the history walk.
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            int row = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) row = i;
            }
            dt.Rows[row]["PlanCycle"] = e.NewValue.ToString();
            //改xml
            string curGongshi = Convert.ToString(dt.ExtendedProperties["CurPlan"]);
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path);
            XmlElement xe = xdoc.DocumentElement;
            XmlElement xe_CurPlan_node = (XmlElement)xe.SelectSingleNode("/Config/PlanParameter[@Name='" + curGongshi + "']");
            xe_CurPlan_node.SetAttribute("PlanCycle", (e.NewValue.ToString()));
            xdoc.Save(path);
            //改界面   
            JiHuaTabItem ji = e.Source as JiHuaTabItem;
            ji.ListViewItemsSource = get_Plan_Data(cname, dt, row, "PlancycleChanged");
        }

        /// <summary>
        /// 方案的人工干预青发开启.
        /// </summary>
        public void Jihua_AutoQufaChecked(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            //改vs
            dt.ExtendedProperties.Remove("AutoQufa");
            dt.ExtendedProperties.Add("AutoQufa", e.NewValue.ToString());
            //改xml
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path);
            XmlElement xe = xdoc.DocumentElement;
            // AutoQufa is stored on the root element, so it applies to the whole plan file, not to
            // one formula.
            xe.SetAttribute("AutoQufa", e.NewValue.ToString());
            xdoc.Save(path);
        }

        /// <summary>
        /// 方案的人工干预青发关闭.
        /// </summary>
        public void Jihua_AutoQufaUnchecked(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Does the same as the checked handler: both write e.NewValue, so only the event that
            // triggers them differs.
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            //改vs
            dt.ExtendedProperties.Remove("AutoQufa");
            dt.ExtendedProperties.Add("AutoQufa", e.NewValue.ToString());
            //改xml
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path);
            XmlElement xe = xdoc.DocumentElement;
            xe.SetAttribute("AutoQufa", e.NewValue.ToString());
            xdoc.Save(path);
        }

        /// <summary>
        /// 方案的当前公式改变.
        /// </summary>
        public void Jihua_GongshiSelectionChanged(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // "空" is ignored before anything changes, so memory, the file and the tab all stay as
            // they were.
            if (e.NewValue.ToString() == "空") return;
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            //改vs
            dt.ExtendedProperties.Remove("CurPlan");
            dt.ExtendedProperties.Add("CurPlan", e.NewValue.ToString());
            //改xml
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path);
            XmlElement xe = xdoc.DocumentElement;
            xe.SetAttribute("CurPlan", e.NewValue.ToString());
            xdoc.Save(path);

            //改界面
            int row = 0;
            // The row is looked up after CurPlan changes, so the controls below load the newly
            // selected formula's settings.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) row = i;
            }
            //Vs
            JiHuaTabItem ji = e.Source as JiHuaTabItem;
            // Reloads every control from the selected row. The maximum pick count and whether the
            // count can be edited come from PK10Helper for this plan.
            ji.DMnum = Convert.ToInt32(dt.Rows[row]["DMNum"]);
            ji.maxDMnum = PK10Helper.Get_Plan_maxDMnum(cname);
            ji.isDMnumEnabled = PK10Helper.Is_DMnum_Enabled(cname);
            ji.Plancycle = Convert.ToInt32(dt.Rows[row]["PlanCycle"]);
            ji.isAutoQufa = Convert.ToBoolean(dt.ExtendedProperties["AutoQufa"]);
            ji.ListViewItemsSource = get_Plan_Data(cname, dt, row, "GongshiSelectionChanged");
        }
        /// <summary>
        /// 方案的删除公式.
        /// </summary>
        public void Jihua_ComboBoxItemDoubleClick(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // e.OldValue carries the name of the formula to delete.
            string gongshi_to_delete = e.OldValue.ToString();
            string cname = PK10Helper.Get_Plan_CName((e.Source as FrameworkElement).Name);
            string path = pk10_plan_dir + "\\" + cname + ".xml";
            DataSet ds = pk10_plans_dataset;
            DataTable dt = ds.Tables[cname];
            //先改配置文件，若删除的公式是当前公式，那么再改内存信息、界面信息
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(path); XmlElement xe = xdoc.DocumentElement;
            // The current formula is read from the file, not from the DataTable, so the choice
            // below follows the saved state.
            string curGongshi = xe.GetAttribute("CurPlan");
            XmlNodeList pPlans = xe.GetElementsByTagName("PlanParameter");
            for (int i = 0; i < pPlans.Count; i++)
            {
                if (((XmlElement)pPlans[i]).GetAttribute("Name") == gongshi_to_delete)
                {
                    #region 改内存，删界面
                    // Deleting a formula that isn't current just removes its element.
                    if (curGongshi != gongshi_to_delete) xe.RemoveChild(pPlans[i]);//如果清除的公式不是当前方案，直接删除就好
                    else
                    {
                        // Deleting the current formula first picks a new current one: the first
                        // formula, or the second if the first is the one being deleted. Example:
                        // with A, B, C and A current, deleting A makes B current, while deleting B
                        // when B is current makes A current.
                        if (((XmlElement)pPlans[0]).GetAttribute("Name") != gongshi_to_delete)
                            curGongshi = ((XmlElement)pPlans[0]).GetAttribute("Name");
                        else
                            curGongshi = ((XmlElement)pPlans[1]).GetAttribute("Name");
                        xe.SetAttribute("CurPlan", curGongshi);
                        dt.ExtendedProperties.Remove("CurPlan");
                        dt.ExtendedProperties.Add("CurPlan", curGongshi);
                        xe.RemoveChild(pPlans[i]);
                    }
                    #endregion
                }
            }
            // Drops the matching rows from the in-memory table so it agrees with the file.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Name"].ToString() == gongshi_to_delete) dt.Rows.Remove(dt.Rows[i]);
            }
            // The file is saved once, after both the element removal and any CurPlan change.
            xdoc.Save(path);

            //---------------------------------  上面改存储，下面改Tab界面

            if (e.NewValue.ToString() != "-1") return;
            //选中tab中方案名称与被清除的cname相同的项，并移除
            int gs_tab_item_to_remove_index = -1; bool successed = false;
            // Finds the open tab whose header is this plan's cname.
            for (int i = 0; i < jiHuaTabControl.Items.Count; i++)
            {
                if ((jiHuaTabControl.Items[i] as Wpf.Controls.TabItem).Header.ToString() == cname)
                {
                    gs_tab_item_to_remove_index = i;
                    successed = true;
                    break;
                }
            }
            if (successed)
            {
                jiHuaTabControl.RemoveTabItem(jiHuaTabControl.Items[gs_tab_item_to_remove_index] as Wpf.Controls.TabItem);
            }
            //-------------------------------  上面删除原来实例化了的tab方案，下面新建一个tab方案
            get_PlanParameter(path, cname);
            // get_PlanParameter is given the saved file, and the table is fetched from the dataset
            // again instead of reusing the old reference.
            dt = ds.Tables[cname];
            // Builds a new tab the same way other plan tabs are filled: header and tooltip are the
            // cname, and the tab opens selected.
            Wpf.Controls.TabItem tabItem = new Wpf.Controls.TabItem();
            tabItem.Header = cname;
            tabItem.ToolTip = cname;
            tabItem.IsSelected = true;
            tabItem.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            JiHuaTabItem jiHuaTabitem = new JiHuaTabItem();
            int row = 0;
            // Collects every formula name for the tab's formula list and finds the row of the
            // current formula.
            string[] gongshiArray = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gongshiArray[i] = Convert.ToString(dt.Rows[i]["Name"]);
                if (Convert.ToString(dt.Rows[i]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"])) row = i;
            }
            //VS
            jiHuaTabitem.Name = PK10Helper.Get_Plan_EName(cname);
            jiHuaTabitem.DMnum = Convert.ToInt32(dt.Rows[row]["DMNum"]);
            jiHuaTabitem.maxDMnum = PK10Helper.Get_Plan_maxDMnum(cname);
            jiHuaTabitem.isDMnumEnabled = PK10Helper.Is_DMnum_Enabled(cname);
            jiHuaTabitem.Plancycle = Convert.ToInt32(dt.Rows[row]["PlanCycle"]);
            jiHuaTabitem.isAutoQufa = Convert.ToBoolean(dt.ExtendedProperties["AutoQufa"]);
            jiHuaTabitem.GongshiArray = gongshiArray;
            jiHuaTabitem.curGongshi = Convert.ToString(dt.ExtendedProperties["CurPlan"]);
            jiHuaTabitem.ListViewItemsSource = get_Plan_Data(cname, dt, row, "Loaded");
            // Connects all six handlers so the rebuilt tab reacts like the others, including
            // further deletes through this handler.
            jiHuaTabitem.DMnumChanged += Jihua_DMnumChanged;
            jiHuaTabitem.PlancycleChanged += Jihua_PlancycleChanged;
            jiHuaTabitem.AutoQufaChecked += Jihua_AutoQufaChecked;
            jiHuaTabitem.AutoQufaUnchecked += Jihua_AutoQufaUnchecked;
            jiHuaTabitem.GongshiSelectionChanged += Jihua_GongshiSelectionChanged;
            jiHuaTabitem.ComboBoxItemDoubleClick += Jihua_ComboBoxItemDoubleClick;
            tabItem.Content = jiHuaTabitem;
            jiHuaTabControl.Items.Add(tabItem);
        }
        /// <summary>
        /// Closing a plan tab discards that plan's in-memory table and its entry in selectedplans.
        /// </summary>
        private void jiHuaTabControl_TabRemoved(object sender, TabItemEventArgs e)
        {
            Wpf.Controls.TabItem tabItem = e.TabItem;
            string header = tabItem.Header.ToString();
            // The "空白" tab has no table, so it is skipped.
            if (header == "空白") return;
            // The header must name a table in the dataset, because DataTableCollection.Remove
            // throws when no such table exists.
            pk10_plans_dataset.Tables.Remove(header);
            selectedplans.Remove(header);
        }
        private void gsSearchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the Formula window as a modal dialog centred on this window and passes it
                // this window. Any exception from it is swallowed.
                Formula gsf = new Formula(this);
                gsf.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                gsf.Owner = this;
                gsf.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void qqsendCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton tog = sender as ToggleButton;
            tog.IsChecked = true;
            // Levels 0 and 2 can't use group sending: the box is unticked and an upgrade message
            // is shown.
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                tog.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox m = new Xceed.Wpf.Toolkit.MessageBox();
                m.Caption = "消息提示";
                m.Text = "您为单用户版客户，升级为多用户版才能使用！";
                m.Width = 300;
                m.Style = (Style)this.Resources["messageBoxStyle"];
                m.ShowDialog();
            }
            else
            {
                // Needs at least one QQ account name. Without one, the box is unticked and the
                // user is told to set accounts up first.
                if (Qun_Conf.QQnames.Count == 0)
                {
                    tog.IsChecked = false;
                    Xceed.Wpf.Toolkit.MessageBox m = new Xceed.Wpf.Toolkit.MessageBox();
                    m.Caption = "消息提示";
                    m.Text = "QQ群发账号未设置，请先设置好QQ群发账号及其他设置！";
                    m.Width = 300;
                    m.Style = (Style)this.Resources["messageBoxStyle"];
                    m.ShowDialog();
                }
                else
                {
                    // Starts sending through the same handler as the QQ send button, with null
                    // sender and arguments.
                    QQsendButton_Click(null, null);
                }
            }
        }

        private void wxsendcheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton tog = sender as ToggleButton;
            tog.IsChecked = true;
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                tog.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox m = new Xceed.Wpf.Toolkit.MessageBox();
                m.Caption = "消息提示";
                m.Text = "您为单用户版客户，升级为多用户版才能使用！";
                m.Width = 300;
                m.Style = (Style)this.Resources["messageBoxStyle"];
                m.ShowDialog();
            }
            else
            {
                // Needs at least one WeChat account marked "Y" in WXnames_checked before sending
                // may start.
                if (!WX_Conf.WXnames_checked.Contains("Y"))
                {
                    tog.IsChecked = false;
                    Xceed.Wpf.Toolkit.MessageBox m = new Xceed.Wpf.Toolkit.MessageBox();
                    m.Caption = "消息提示";
                    m.Text = "微信群发账号未设置，请先设置好微信群发账号及其他设置！";
                    m.Width = 300;
                    m.Style = (Style)this.Resources["messageBoxStyle"];
                    m.ShowDialog();
                }
                else
                {
                    WXsendButton_Click(null, null);
                }
            }
        }

        private void softsendcheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton tog = sender as ToggleButton;
            tog.IsChecked = true;
            if (uinfo.level == 0 || uinfo.level == 2)
            {
                tog.IsChecked = false;
                Xceed.Wpf.Toolkit.MessageBox m = new Xceed.Wpf.Toolkit.MessageBox();
                m.Caption = "消息提示";
                m.Text = "您为单用户版客户，升级为多用户版才能使用！";
                m.Width = 300;
                m.Style = (Style)this.Resources["messageBoxStyle"];
                m.ShowDialog();
            }
            else
            {
                // The own channel needs no account check, only the user level check above.
                SoftsendButton_Click(null, null);
            }
        }

        #endregion
    }
}
