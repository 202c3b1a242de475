using PK10.Main.conf;
using PK10.Main.Util;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class SeedTests
    {
        public SeedTests() { TestEnv.NewDb(false); }

        [Fact]
        public void FirstStartSeedsTheDatabaseFromTheShippedLists()
        {
            Assert.False(pk10DB.Is_Csh());
            pk10DB.Csh_Db();
            Assert.True(pk10DB.Is_Csh());
            Assert.Equal(200, pk10DB.Getpkdd_Fa("0").Count);
            Assert.Equal(10000, pk10DB.Getpkdd_Fa("1").Count);
            Assert.Equal(17, pk10DB.Getpkdd_Fa("0", "200").GongShi.Length);
            var hm = pk10DB.Getpk10_FAHM();
            Assert.Equal(52656, hm.Count);
            Assert.Equal("1,2,3,4,5,6,7,8,9,10", string.Join(",", hm[52655].Split(',').Select(int.Parse).OrderBy(x => x)));
            Assert.Equal(Conf.Pk10_Tree_ini.Count, pk10DB.Get_pk10_Tree_All().Count);
            pk10DB.Csh_Tree_add();
            pk10DB.Csh_Tree_add();
            Assert.Equal(Conf.Pk10_Tree_ini.Count + 4, pk10DB.Get_pk10_Tree_All().Count);
            Assert.Equal("冠军定位", pk10DB.Get_Pk10_Ttee("Tree_1_d_1").Tree_zdx_name);
            var sc = pk10DB.Getpk10_YHFAJH_SC();
            Assert.Equal(Conf.sc_csh.Select(p => p.Tree_tag).Reverse(), sc.Select(p => p.Tree_tag));
            Assert.All(sc, p => Assert.Equal("1", p.Check));
        }
    }
}
