using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PK10.Tests
{
    public class PK10HelperTests
    {
        // The play types get_Plan_Data switches on, read from its source.
        private static string[] SwitchedPlans()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string rel = Path.Combine("PK10", "src", "MainWindow.PlanRows.cs");
            while (!File.Exists(Path.Combine(dir.FullName, rel))) dir = dir.Parent;
            string src = File.ReadAllText(Path.Combine(dir.FullName, rel));
            return Regex.Matches(src, "case \"([^\"]+)\":").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void PlanTableHoldsEveryPlanOfGetPlanData()
        {
            string[] plans = SwitchedPlans();
            Assert.Equal(219, plans.Distinct().Count());
            Assert.Equal(219, plans.Select(PK10Helper.Get_Plan_EName).Distinct().Count());
            foreach (string plan in plans)
            {
                string ename = PK10Helper.Get_Plan_EName(plan);
                Assert.Matches("^[A-Za-z_][A-Za-z0-9_]*$", ename);
                Assert.Equal(plan, PK10Helper.Get_Plan_CName(ename));
                // The helpers' chase needs a cycle of at least 1; the spinners allow 1..10.
                Assert.InRange(PK10Helper.Get_Plan_Cycle(plan), 1, 10);
                Assert.InRange(PK10Helper.Get_Plan_Manum(plan), 1, PK10Helper.Get_Plan_maxDMnum(plan));
                // New seeds are drawn distinct from 0..255, for the three-ball 单式 plans from 720 values.
                bool triples = plan == "前三单式" || plan == "后三单式" || plan == "前三单式杀码" || plan == "后三单式杀码";
                Assert.InRange(PK10Helper.Get_Plan_Seedsnum(plan), 10, triples ? 720 : 256);
            }
            Assert.Equal(720, PK10Helper.Get_Plan_Seedsnum("前三单式"));
            Assert.Equal(90, PK10Helper.Get_Plan_Seedsnum("后二单式杀码"));
            Assert.False(PK10Helper.Is_DMnum_Enabled("冠军大小"));
            Assert.True(PK10Helper.Is_DMnum_Enabled("冠亚大小"));
        }

        [Fact]
        public void IsPrimeSplitsTheBallsFiveToFive()
        {
            int[] zhi = Enumerable.Range(1, 10).Where(PK10Helper.isPrime).ToArray();
            Assert.Equal(new[] { 1, 2, 3, 5, 7 }, zhi);
        }

        [Fact]
        public void SettingsHoldersStartAsMainWindowWritesThemWithoutAFile()
        {
            QF_Conf qf = new QF_Conf();
            Assert.Equal((5, true, "#FF4682B4"), (qf.shownum, qf.appendkjdata, qf.picfontcolor));
            WX_Config wx = new WX_Config();
            Assert.Equal(("文字", 5, "北京PK10", 200, 700), (wx.format, wx.delay, wx.header, wx.x, wx.y));
            Assert.DoesNotContain("Y", wx.WXnames_checked);
            Assert.Empty(wx.WXnames);
            Assert.Empty(new Qun_Config().QQnames);
        }
    }
}
