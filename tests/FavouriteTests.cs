using PK10.Main;
using PK10.Main.enty;
using PK10.Main.Util;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class FavouriteTests
    {
        public FavouriteTests() { TestEnv.NewDb(true); }

        [Fact]
        public void PlanIsSavedThenUpdated()
        {
            Assert.Null(pk10DB.Getpk10_YHFAJH_Dq("Tree_2_d_3"));
            var p = new Pk10_YHFAJH("Tree_2_d_3", "4", "1", "5", "20", "0");
            Assert.True(pk10DB.Save_Pk10_YHFAJH(p));
            pk10DB.Save_TreeTag_ZXfa(new Pk10_TreeTag_ZXfa { Tree_tag = "Tree_2_d_3", Zxfa_id = "20" });
            p.Qis = "6";
            Assert.True(pk10DB.Save_Pk10_YHFAJH(p));
            var got = pk10DB.Getpk10_YHFAJH_Dq("Tree_2_d_3");
            Assert.Equal(new[] { "6", "1", "5", "20" }, new[] { got.Qis, got.Mas, got.Xtfa_id, got.Zxfa_id });

            // a play whose formula was linked before its plan was saved
            pk10DB.Save_TreeTag_ZXfa(new Pk10_TreeTag_ZXfa { Tree_tag = "Tree_2_d_4", Zxfa_id = "20" });
            Assert.True(pk10DB.Save_Pk10_YHFAJH(new Pk10_YHFAJH("Tree_2_d_4", "4", "1", "5", "20", "0")));
            Assert.NotNull(pk10DB.Getpk10_YHFAJH_Dq("Tree_2_d_4"));
        }

        [Fact]
        public void FavouriteGoesOnTopAndTheLowestUncheckedIsDropped()
        {
            var before = pk10DB.Getpk10_YHFAJH_SC();
            pk10DB.update_sc_checed(before[3].Sc_id, "0");
            pk10DB.Save_Pk10_YHFAJH_SC_NEW(new Pk10_YHFAJH("Tree_2_d_5", "5", "3", "7", "8", "0"));
            var after = pk10DB.Getpk10_YHFAJH_SC();
            Assert.Equal("Tree_2_d_5", after[0].Tree_tag);
            Assert.Equal(before.Take(3).Concat(before.Skip(4)).Select(p => p.Sc_id), after.Skip(1).Select(p => p.Sc_id));

            // the same play, periods and codes again: moved to the top with its new formula
            var again = before[5];
            again.Xtfa_id = "99";
            pk10DB.Save_Pk10_YHFAJH_SC_NEW(again);
            var last = pk10DB.Getpk10_YHFAJH_SC();
            Assert.Equal(after.Count, last.Count);
            Assert.Equal(new[] { again.Sc_id, "99" }, new[] { last[0].Sc_id, last[0].Xtfa_id });
        }

        [Fact]
        public void CustomFormulaIsAddedLinkedAndUnlinked()
        {
            var f = pk10DB.GetZX_Fa("1", "a1-b2-c3-d4-e5-f6");
            Assert.Equal(new object[] { 10001, "A1-B2-C3-D4-E5-F6" }, new object[] { f.FaBh, f.GongShi });
            Assert.Equal(10001, pk10DB.GetZX_Fa("1", "A1-B2-C3-D4-E5-F6").FaBh);
            Assert.Equal(10001, pk10DB.Getpkdd_Fa("1").Count);
            pk10DB.InserInto_Pk10_FA_one(new List<string> { "A1-B2-C3-D4-E5-F7" }, 10099, "1");
            Assert.Equal(10002, pk10DB.Getpkdd_Fa("1").Count);

            var tz = new Pk10_TreeTag_ZXfa { Tree_tag = "Tree_1_d_3", Zxfa_id = "10001" };
            Assert.True(pk10DB.Save_TreeTag_ZXfa(tz));
            Assert.True(pk10DB.Save_TreeTag_ZXfa(tz));
            var links = pk10DB.Getpk10_TreeTag_ZXfa("Tree_1_d_3");
            Assert.Equal("A1-B2-C3-D4-E5-F6", links.Single().Fa_gs);
            pk10DB.Del_TreeTag_ZXfa(links[0].Sjkid);
            Assert.Empty(pk10DB.Getpk10_TreeTag_ZXfa("Tree_1_d_3"));

            pk10DB.InserIntoPk10_List(TestEnv.Draws(10));
            Assert.NotEmpty(ProcessZh.Create_Forecast_hm(new Pk10_YHFAJH("Tree_1_d_3", "3", "5", "1", "10001", "1"), "1"));
        }
    }
}
