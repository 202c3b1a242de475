using PK10.Main.conf;
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class DrawTests
    {
        public DrawTests() { TestEnv.NewDb(false); }

        static string[] Qhs(int n) { return pk10DB.Getpk10_history(n).Select(p => p.Qh).ToArray(); }

        [Fact]
        public void DrawsAreStoredAndTheNewestReadBack()
        {
            var d = TestEnv.Draws(5);
            foreach (var p in d.Take(3)) Assert.Equal(1, pk10DB.InserIntoPk10(p));
            Assert.Equal(1, pk10DB.InserIntoPk10(d[1]));
            Assert.Equal(new[] { "700002", "700003" }, Qhs(2));
            Assert.Equal(d[2].Zjhm, pk10DB.Getpk10_history(1).FindFirst().Zjhm);
            Assert.Equal(d[2].Time, pk10DB.GetNew_Time());
            Assert.Equal(d[0].Zjhm, pk10DB.Getstart_ZJhm(700001));

            // the login's list replaces the whole history; malformed entries are skipped
            var list = d.Skip(2).Concat(new[] { new Pk10_Enty { Qh = "700009", Time = d[0].Time, Zjhm = "1,2,3" }, new Pk10_Enty { Qh = "", Time = "", Zjhm = d[0].Zjhm } }).ToList();
            pk10DB.InserIntoPk10_List(list);
            Assert.Equal(new[] { "700003", "700004", "700005" }, Qhs(10));
            pk10DB.InserIntoPk10_List(list.Skip(3).ToList());
            Assert.Equal(new[] { "700003", "700004", "700005" }, Qhs(10));
        }

        [Fact]
        public void HandEnteredDrawsAreCheckedAndRemovable()
        {
            var d = TestEnv.Draws(3);
            pk10DB.InserIntoPk10(d[0]);
            Assert.Equal(1, pk10DB.InserIntoPk10_new(d[1], true));
            Assert.Equal(-9, pk10DB.InserIntoPk10_new(d[1]));
            Assert.Equal(1, pk10DB.InserIntoPk10_new(d[2]));
            pk10DB.DeltePk10_Zdy();
            Assert.Equal(new[] { "700001", "700003" }, Qhs(10));
        }

        [Theory]
        [InlineData("1,2,3,4,5,6,7,8,9,10", true)]
        [InlineData("01,02,03,04,05,06,07,08,09,10", true)]
        [InlineData("1,2,3,4,5,6,7,8,9", false)]
        [InlineData("1,2,3,4,5,6,7,8,9,10,", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void DrawStringRule(string zjhm, bool ok)
        {
            Assert.Equal(ok, Conf.IS_Right_zjh(zjhm));
        }

        [Fact]
        public void BadDrawStringsAreNotStored()
        {
            Assert.Equal(0, pk10DB.InserIntoPk10(new Pk10_Enty { Qh = "1", Time = "2024-03-01 09:00:00", Zjhm = "1,2,3,4,5,6,7,8,9" }));
            Assert.Equal(0, pk10DB.InserIntoPk10_new(new Pk10_Enty { Qh = "2", Time = "2024-03-01 09:00:00", Zjhm = "1,2,3,4,5,6,7,8,9,10,11" }));
            Assert.Throws<FormatException>(() => pk10DB.InserIntoPk10(new Pk10_Enty { Qh = "3", Time = "", Zjhm = "a,2,3,4,5,6,7,8,9,10" }));
            Assert.Empty(pk10DB.Getpk10_history());
        }

        [Fact]
        public void EmptyHistoryReadsAsNothing()
        {
            Assert.Empty(pk10DB.Getpk10_history());
            Assert.Null(pk10DB.Getpk10_history(1).FindFirst());
            Assert.Equal("", pk10DB.GetNew_Time());
            Assert.Equal("", pk10DB.Getstart_ZJhm(700001));
        }
    }
}
