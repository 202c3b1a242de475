using PK10.Main;
using PK10.Main.enty;
using PK10.Main.Util;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class ScreeningTests
    {
        public ScreeningTests()
        {
            TestEnv.NewDb(true);
            pk10DB.InserIntoPk10_List(TestEnv.Draws(40));
            IniFiles.instance.IniWritevalue("Plan_SET", "zjqsxs_all", "15");
        }

        [Fact]
        public void AllSystemPlansAreScreened()
        {
            var plan = new Pk10_YHFAJH("Tree_1_d_1", "3", "5", "1", "1", "0");
            var all = ProcessZh.Get_Xtfan_ALL(plan, "0");
            Assert.Equal(Enumerable.Range(1, 200), all.Select(f => f.FaBh).OrderBy(x => x));
            var one = all.Single(f => f.FaBh == 7);
            var dan = ProcessZh.Get_ZXfan_Dan(plan, pk10DB.Getpkdd_Fa("0", "7"), 14, "0");
            Assert.Equal(new[] { dan.GongDui, dan.GongCuo, dan.DaDui, dan.YiKai }, new[] { one.GongDui, one.GongCuo, one.DaDui, one.YiKai });
        }

        [Fact]
        public void ComprehensivePlanCoversEveryFavourite()
        {
            var sc = pk10DB.Getpk10_YHFAJH_SC();
            var lists = ProcessZh.Get_FA_ZHJH(sc, "0");
            Assert.Equal(sc.Count, lists.Count);
            Assert.All(lists, l => Assert.False(l.Last().Isend));
            Assert.Equal(ProcessZh.Create_Forecast_hm(sc[3], "0").Select(f => f.Ychm), lists[3].Select(f => f.Ychm));
        }
    }
}
