/*
 * Opens a lottery plan as a tab when its tree item is chosen, and loads the plan's settings from a
 * per-plan XML file. draw_jihua builds the file path, calls create_DefaultPlanParameter if the
 * file is absent, then calls get_PlanParameter. That call adds a table named after the plan to the
 * shared pk10_plans_dataset, and draw_jihua reads that table back to fill a JiHuaTabItem. The file
 * must exist before it is loaded, and the table must be in the dataset before the tab is built.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Data;
using System.IO;
using System.Xml;
using Wpf.Controls;
using System.Windows.Resources;
using Xceed.Wpf.Toolkit;
using WPF.DazzleUI2.Controls;
using DotNet.Utilities;
using PK10;
namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class MainWindow : DazzleWindow
    {
        //下面的是计划内容的响应方法
        private void draw_jihua(object sender)
        {
            try
            {
                TreeViewItem tvitem = sender as TreeViewItem;
                // Tabs are matched by header text, so an already open plan is only brought to the
                // front and no second tab is made.
                foreach (Wpf.Controls.TabItem t1 in jiHuaTabControl.Items)
                {
                    if ((string)t1.Header == (string)tvitem.Header)
                    {
                        t1.IsSelected = true;

                        return;
                    }
                }
                // This check comes after the search for an open tab, so a plan that is already
                // open can still be selected when ten tabs are open.
                int count = jiHuaTabControl.Items.Count;
                if (count >= 10)
                {
                    System.Windows.MessageBox.Show("最多只能同时打开10个计划内容，若要打开其他计划，请先关闭一些计划！");
                    return;
                }

                string planpathname = pk10_plan_dir + @"\" + tvitem.Header.ToString() + ".xml";
                // dset refers to the same dataset that get_PlanParameter fills, which is how the
                // table named after the plan becomes available when the tab is built.
                DataSet dset = pk10_plans_dataset;
                //如果发现计划包含工程所要打开的计划名字的xml文件不存在，则重新创建之
                if (!File.Exists(planpathname))
                    create_DefaultPlanParameter(planpathname, tvitem.Header.ToString());
                //查询xml，将其放到dset中，xml文件的组内容为 计划名 然后是种子号 然后是杀码 然后是计划周期
                get_PlanParameter(planpathname, tvitem.Header.ToString());
                Wpf.Controls.TabItem myTabItem = new Wpf.Controls.TabItem();
                myTabItem.Header = tvitem.Header;
                myTabItem.ToolTip = tvitem.Header;
                myTabItem.IsSelected = true;
                myTabItem.Foreground = new SolidColorBrush(Colors.Black);

                JiHuaTabItem uc = new JiHuaTabItem();
                DataTable dt = dset.Tables[tvitem.Header.ToString()];
                // The row whose Name equals the CurPlan property is chosen. If no row matches, row
                // 0 is used. If several rows match, the last one wins.
                int itemsource = 0;
                string[] g = new string[dt.Rows.Count];
                for (int he = 0; he < dt.Rows.Count; he++)
                {
                    g[he] = Convert.ToString(dt.Rows[he]["Name"]);
                    if (Convert.ToString(dt.Rows[he]["Name"]) == Convert.ToString(dt.ExtendedProperties["CurPlan"]))
                        itemsource = he;
                }

                uc.Name = PK10Helper.Get_Plan_EName(tvitem.Header.ToString());

                uc.Planname = tvitem.Header.ToString();
                uc.DMnum = Convert.ToInt32(dt.Rows[itemsource]["DMNum"]);
                uc.maxDMnum = PK10Helper.Get_Plan_maxDMnum(tvitem.Header.ToString());
                uc.isDMnumEnabled = PK10Helper.Is_DMnum_Enabled(tvitem.Header.ToString());
                uc.Plancycle = Convert.ToInt32(dt.Rows[itemsource]["PlanCycle"]);
                uc.isAutoQufa = Convert.ToBoolean(dt.ExtendedProperties["AutoQufa"]);
                uc.GongshiArray = g;
                uc.curGongshi = Convert.ToString(dt.ExtendedProperties["CurPlan"]);
                // The list rows come from get_Plan_Data, which gets the chosen row index and the
                // "Loaded" argument.
                uc.ListViewItemsSource = get_Plan_Data(tvitem.Header.ToString(), dt, itemsource, "Loaded");
                // Users at level 2 get the tab with its check box hidden.
                if (uinfo.level == 2)
                    uc.isCheckBoxVisible = false;
                // Each setting change made in the tab is routed to the window's Jihua_ handlers.
                uc.DMnumChanged += new RoutedPropertyChangedEventHandler<object>(Jihua_DMnumChanged);
                uc.PlancycleChanged += new RoutedPropertyChangedEventHandler<object>(Jihua_PlancycleChanged);
                uc.AutoQufaChecked += new RoutedPropertyChangedEventHandler<object>(Jihua_AutoQufaChecked);
                uc.AutoQufaUnchecked += new RoutedPropertyChangedEventHandler<object>(Jihua_AutoQufaUnchecked);
                uc.GongshiSelectionChanged += new RoutedPropertyChangedEventHandler<object>(Jihua_GongshiSelectionChanged);
                uc.ComboBoxItemDoubleClick += new RoutedPropertyChangedEventHandler<object>(Jihua_ComboBoxItemDoubleClick);

                myTabItem.Content = uc;
                jiHuaTabControl.Items.Add(myTabItem);
                // selectedplans keeps each opened plan name only once.
                if(!selectedplans.Contains(tvitem.Header.ToString()))
                selectedplans.Add(tvitem.Header.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// dir is the full file path. The file gets a Config root holding the CurPlan and AutoQufa
        /// attributes and a single PlanParameter entry named 默认, whose seeds, DMNum and PlanCycle
        /// come from PK10Helper for this plan.
        /// </summary>
        public void create_DefaultPlanParameter(string dir, string plan)
        {
            XmlDocument plans = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = plans.CreateXmlDeclaration("1.0", "UTF-8", null);
            plans.AppendChild(xmldecl);
            XmlElement root = plans.CreateElement("Config");
            root.SetAttribute("CurPlan", "默认");
            root.SetAttribute("AutoQufa", "true");
            plans.AppendChild(root);
            XmlElement e1 = plans.CreateElement("PlanParameter");
            e1.SetAttribute("Name", "默认");
            string s;
            RandomHelper ra = new RandomHelper();
            int[] rr;
            if (plan != "前三单式" && plan != "前三单式杀码" && plan != "后三单式" && plan != "后三单式杀码")
                rr = ra.GetRandomArray(PK10Helper.Get_Plan_Seedsnum(plan), 0, 255);
            else
            {
                // For the four 前三/后三 plans, 720 values are drawn and each is reduced modulo 256 so
                // it falls in 0..255. For example, 700 becomes 188.
                rr = ra.GetRandomArray(720, 0, 1000);
                for (int h = 0; h < 720; h++)
                    rr[h] = rr[h] % 256;
            }
            // The seeds are stored as one comma-separated attribute, such as "12,200,7".
            s = rr[0].ToString();
            for (int i = 1; i < PK10Helper.Get_Plan_Seedsnum(plan); i++)
            {

                s = s + "," + rr[i];
            }
            e1.SetAttribute("Seeds", s);
            e1.SetAttribute("DMNum", PK10Helper.Get_Plan_Manum(plan).ToString());
            e1.SetAttribute("PlanCycle", PK10Helper.Get_Plan_Cycle(plan).ToString());
            root.AppendChild(e1);
            plans.Save(dir);
        }

        /// <summary>
        /// Each PlanParameter element becomes one string row. The root's CurPlan and AutoQufa
        /// attributes are kept as strings in ExtendedProperties, and draw_jihua converts them when
        /// it reads them.
        /// </summary>
        public void get_PlanParameter(string dir, string plan)
        {
            XmlDocument plans = new XmlDocument();
            plans.Load(dir);
            XmlElement root = plans.DocumentElement;
            string curPlan = root.GetAttribute("CurPlan");
            string qufa = root.GetAttribute("AutoQufa");
            XmlNodeList aNodes = root.GetElementsByTagName("PlanParameter");
            //PK10 result 方案参数表
            DataTable dt1 = new DataTable(plan);
            dt1.Columns.Add("Name", typeof(string));
            dt1.Columns.Add("Seeds", typeof(string));
            dt1.Columns.Add("DMNum", typeof(string));
            dt1.Columns.Add("PlanCycle", typeof(string));
            dt1.Columns.Add("LastTerm", typeof(string));
            DataTable pk10 = this.pk10_datatable;
            string temp;
            // Every row gets the same LastTerm, taken from the qishu column. With 100 rows this
            // reads row 59, which is 41 rows from the end. With fewer than 41 rows it reads row 0.
            if (pk10.Rows.Count < 41)
                temp = Convert.ToString(pk10.Rows[0]["qishu"]);
            else
                temp = Convert.ToString(pk10.Rows[pk10.Rows.Count - 41]["qishu"]);
            foreach (XmlNode aNode in aNodes)
            {
                string name = ((XmlElement)aNode).GetAttribute("Name");
                string seeds = ((XmlElement)aNode).GetAttribute("Seeds");
                string dmnum = ((XmlElement)aNode).GetAttribute("DMNum");
                string cycle = ((XmlElement)aNode).GetAttribute("PlanCycle");
                dt1.Rows.Add(new object[] { name, seeds, dmnum, cycle, temp});

            }
            dt1.ExtendedProperties.Add("CurPlan", curPlan);
            dt1.ExtendedProperties.Add("AutoQufa", qufa);
            pk10_plans_dataset.Tables.Add(dt1);
        }
    }
}
