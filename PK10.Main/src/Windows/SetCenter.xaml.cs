/*
 * 设置中心: plan format, draw notice, comprehensive plan, manual draw entry, replay of earlier
 * days and system initialisation. Settings go to PK10.ins [Plan_SET]; the owner (MainWindow) is
 * told through ChangeSetCenterevent what to refresh: 2 favourites, 3 countdown, 4 newest draw,
 * 5 restyle; replays go through JihuaChongboHandlerevet, initialisation through Csh_main_Handerevent.
 */
using pk10UI.Controls;
using PK10.Main.enty;
using PK10.Main.Util;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PK10.Main.Windows
{
    public partial class SetCenter : Pkwindow
    {
        public event ChangeSetCenterHandler ChangeSetCenterevent;
        public event JihuaChongboHandler JihuaChongboHandlerevet;
        public event Csh_main_Hander Csh_main_Handerevent;

        static readonly string[] checks = { "xsqh", "xszjh", "sfxsrq_yetou", "yjaozkjqh", "fjclongxx", "fjshuangmainxx", "kjts" };
        static readonly string[] texts = { "yetou", "yejiao", "gs_zk", "gs_youk", "gs_kjjgf", "gs_xsqz", "gs_zq", "gs_cw", "gs_yik", "gs_ls_kj", "fjkqqs", "zjqsxs_all", "kjts_num", "willopentime", "zhjh_fgf" };
        static readonly string[] combos = { "xsyik_combox_xf", "xsyik_combox_qh", "ziti", "yanshe", "zitidx" };

        public class ZhjhRow
        {
            public string Sc_id { get; set; }
            public string Tree_tag { get; set; }
            public string Tree_name { get; set; }
            public string Zdx_name { get; set; }
            public string Jhqs { get; set; }
            public bool Check { get; set; }
        }

        public SetCenter(int index)
        {
            InitializeComponent();
            cb_ziti.ItemsSource = SelectList.GetFontStyleList();
            cb_yanshe.ItemsSource = SelectList.GetColorList();
            cb_zitidx.ItemsSource = SelectList.GetFontSizeList();
            foreach (string k in checks) ((CheckBox)FindName("ck_" + k)).IsChecked = Read(k) == "1";
            foreach (string k in texts) ((TextBox)FindName("tx_" + k)).Text = Read(k);
            foreach (string k in combos) ((ComboBox)FindName("cb_" + k)).SelectedIndex = ToInt(Read(k));
            cb_kjyy.SelectedIndex = System.Math.Max(0, ToInt(Read("kjyy")) - 1);
            RadioButton rp = FindName("rp_" + System.Math.Abs(ToInt(MainWindow.Replay_Jh))) as RadioButton;
            if (rp != null) rp.IsChecked = true;
            load_zhjh();
            center_tab.SelectedIndex = index;
        }

        static string Read(string key)
        {
            return IniFiles.instance.IniReadvalue("Plan_SET", key);
        }

        static int ToInt(string s)
        {
            int v;
            return int.TryParse(s, out v) ? v : 0;
        }

        void load_zhjh()
        {
            List<ZhjhRow> rows = new List<ZhjhRow>();
            foreach (Pk10_YHFAJH sc in pk10DB.Getpk10_YHFAJH_SC())
            {
                pk10_Tree tree = pk10DB.Get_Pk10_Ttee(sc.Tree_tag);
                rows.Add(new ZhjhRow { Sc_id = sc.Sc_id, Tree_tag = sc.Tree_tag, Tree_name = tree.Tree_name, Zdx_name = tree.Tree_zdx_name, Jhqs = sc.Sc_jhqs, Check = sc.Check == "1" });
            }
            zhjh_grid.ItemsSource = rows;
        }

        void Save(IEnumerable<string> keys)
        {
            foreach (string k in keys)
            {
                if (checks.Contains(k)) IniFiles.instance.IniWritevalue("Plan_SET", k, ((CheckBox)FindName("ck_" + k)).IsChecked == true ? "1" : "0");
                else if (texts.Contains(k)) IniFiles.instance.IniWritevalue("Plan_SET", k, ((TextBox)FindName("tx_" + k)).Text);
                else if (combos.Contains(k)) IniFiles.instance.IniWritevalue("Plan_SET", k, System.Math.Max(0, ((ComboBox)FindName("cb_" + k)).SelectedIndex) + "");
            }
        }

        bool IsNumber(params TextBox[] boxes)
        {
            foreach (TextBox t in boxes)
            {
                int v;
                if (!int.TryParse(t.Text, out v) || v < 0)
                {
                    MessageBoxx.Warning("请输入数字");
                    t.Focus();
                    return false;
                }
            }
            return true;
        }

        void Changed(int what)
        {
            if (ChangeSetCenterevent != null) ChangeSetCenterevent(new List<int> { what });
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            FButton bt = e.OriginalSource as FButton;
            if (bt == null || bt.Tag == null) return;
            switch (bt.Tag.ToString())
            {
                case "planset":
                    planSet ps = new planSet();
                    MainWindow ma = Owner as MainWindow;
                    if (ma != null) ps.PlanSettvent += new PlanSet_Handler(ma.planset);
                    ps.Owner = this;
                    ps.ShowDialog();
                    break;
                case "formatc":
                    formatC fc = new formatC();
                    fc.Owner = this;
                    fc.ShowDialog();
                    break;
                case "save_gs":
                    if (!IsNumber(tx_fjkqqs, tx_zjqsxs_all)) return;
                    Save(new[] { "xsqh", "xszjh", "sfxsrq_yetou", "yjaozkjqh", "fjclongxx", "fjshuangmainxx", "yetou", "yejiao", "gs_zk", "gs_youk", "gs_kjjgf", "gs_xsqz", "gs_zq", "gs_cw", "gs_yik", "gs_ls_kj", "fjkqqs", "zjqsxs_all" }.Concat(combos));
                    Changed(5);
                    MessageBoxx.Info("保存成功", this);
                    break;
                case "save_kj":
                    if (!IsNumber(tx_kjts_num, tx_willopentime)) return;
                    Save(new[] { "kjts", "kjts_num", "willopentime" });
                    IniFiles.instance.IniWritevalue("Plan_SET", "kjyy", (System.Math.Max(0, cb_kjyy.SelectedIndex) + 1) + "");
                    Changed(3);
                    MessageBoxx.Info("保存成功", this);
                    break;
                case "comprehensive":
                    ComprehensiveSet cs = new ComprehensiveSet();
                    cs.Owner = this;
                    cs.ShowDialog();
                    break;
                case "save_zhjh":
                    zhjh_grid.CommitEdit(DataGridEditingUnit.Row, true);
                    save_zhjh();
                    Changed(2);
                    MessageBoxx.Info("保存成功", this);
                    break;
                case "handwill":
                    handWill hw = new handWill();
                    hw.Owner = this;
                    hw.ShowDialog();
                    Changed(4);
                    break;
                case "replay":
                    RadioButton rp = new[] { rp_0, rp_1, rp_2 }.FirstOrDefault(r => r.IsChecked == true);
                    if (rp != null && JihuaChongboHandlerevet != null) JihuaChongboHandlerevet(rp.Tag.ToString());
                    this.Close();
                    break;
                case "csh":
                    if (MessageBox.Show(this, "确定要初始化系统吗？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
                    this.Close();
                    if (Csh_main_Handerevent != null) Csh_main_Handerevent();
                    break;
            }
        }

        void save_zhjh()
        {
            Save(new[] { "zhjh_fgf" });
            foreach (ZhjhRow row in (List<ZhjhRow>)zhjh_grid.ItemsSource)
            {
                pk10DB.update_sc_checed(row.Sc_id, row.Check ? "1" : "0");
                int jhqs;
                if (int.TryParse(row.Jhqs, out jhqs) && jhqs > 0)
                {
                    pk10DB.update_sc_jhqs(row.Sc_id, jhqs + "");
                }
                pk10DB.Update_Pk10_Ttee_Zdx(new pk10_Tree(row.Tree_tag, row.Tree_name, row.Zdx_name == row.Tree_name ? "" : row.Zdx_name ?? ""));
            }
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
