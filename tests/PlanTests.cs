using PK10.Main;
using PK10.Main.conf;
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class PlanTests
    {
        const string Draw = "3,7,1,9,2,10,5,8,6,4";

        public PlanTests()
        {
            TestEnv.NewDb(true);
            // Hourly from 03-01 09:00 to 03-03 00:00: the program's window (yesterday and today) holds the last 25.
            pk10DB.InserIntoPk10_List(TestEnv.Draws(40, 700001, 60));
        }

        [Fact]
        public void PlanIsBuiltFromAFormulaAndScoredOnTheDraws()
        {
            var plan = new Pk10_YHFAJH("Tree_1_d_1", "3", "5", "7", "12", "0");
            var fc = ProcessZh.Create_Forecast_hm(plan, "0");
            var draws = pk10DB.Getpk10_history(26); // the first forecast is seeded by the draw before the window
            var fa = pk10DB.Getpkdd_Fa("0", "7");
            Assert.Equal(ProcessZh.getintychm("Tree_1_d_1", ProcessZh.getychm(draws[0].Zjhm, fa.GongShi), 5), fc[0].Ychmarr);
            Assert.Equal(700016, fc[0].Startqh);
            Assert.Equal(25, fc.Sum(f => f.Ykqis));
            Assert.False(fc.Last().Isend);
            foreach (var f in fc.Take(fc.Count - 1))
            {
                Assert.Equal(5, f.Ychmarr.Length);
                Assert.Equal(ProcessZh.IS_ZJ("Tree_1_d_1", f.Zjhm, f.Ychmarr), f.Isz);
                Assert.True(f.Isz || f.Ykqis == 3);
            }
            int closed = fc.Count - 1, hits = fc.Count(f => f.Isend && f.Isz);
            var score = ProcessZh.Get_ZXfan_Dan(plan, fa, 100, "0");
            Assert.Equal(hits, score.GongDui);
            Assert.Equal(closed - hits, score.GongCuo);
            Assert.Equal(Math.Round(hits * 100d / closed, 2), score.ZunQueLu);
        }

        [Fact]
        public void HitAndMissRules()
        {
            Assert.True(ProcessZh.IS_ZJ("Tree_1_d_2", Draw, new[] { "2", "7" }));
            Assert.False(ProcessZh.IS_ZJ("Tree_1_d_2", Draw, new[] { "3" }));
            Assert.True(ProcessZh.IS_ZJ("Tree_1_s_2", Draw, new[] { "3" }));
            Assert.Equal(new[] { "3", "4", "6", "7" }, ProcessZh.getintychm("Tree_1_d_9", Draw.Split(','), 4));
        }

        [Fact]
        public void UnknownPlayTagNeverHits()
        {
            Assert.Empty(ProcessZh.getintychm("Tree_99_d_1", Draw.Split(','), 4));
            Assert.False(ProcessZh.IS_ZJ("Tree_99_d_1", Draw, new[] { "3" }));
            var plan = new Pk10_YHFAJH("Tree_99_d_1", "3", "4", "7", "12", "0");
            Assert.All(ProcessZh.Create_Forecast_hm(plan, "0").Where(f => f.Isend), f => Assert.False(f.Isz));
            Assert.Equal(0, ProcessZh.Get_ZXfan_Dan(plan, pk10DB.Getpkdd_Fa("0", "7"), 100, "0").ZunQueLu);
        }

        [Fact]
        public void NoPlanWithoutDrawsOrFormula()
        {
            var plan = new Pk10_YHFAJH("Tree_1_d_1", "3", "5", "7", "12", "0");
            Assert.Null(ProcessZh.Create_Forecast_hm(plan, "2"));
            Assert.Null(ProcessZh.Get_ZXfan_Dan(plan, pk10DB.Getpkdd_Fa("0", "7"), 100, "2"));
            Assert.Null(ProcessZh.Create_Forecast_hm(new Pk10_YHFAJH("Tree_1_d_1", "3", "5", "9999", "12", "0"), "0"));
        }

        [Fact]
        public void SinglePlaysDrawTheirSetsFromTheDigitLists()
        {
            IniFiles.instance_data.IniWritevalue("DATA", "Z3", "");
            TjfxUtil.data_z2_z3_csh(2);
            var z2 = Conf.Gl_cf(Conf.Get_z2(), 2);
            Assert.Equal(90, z2.Length);
            Assert.Contains("05", z2);
            Assert.DoesNotContain("11", z2);
            Assert.Equal(720, Conf.Gl_cf(Conf.Get_z3(), 3).Length);
            var set = ProcessZh.getintychm("Tree_12_d_1", Draw.Split(','), 50);
            Assert.Equal(50, set.Distinct().Count());
            Assert.Equal(set.Contains("03"), ProcessZh.IS_ZJ("Tree_12_d_1", "10,3,1,9,2,7,5,8,6,4", set));
        }
    }
}
