using System.Collections.Generic;

namespace PK10
{
    /// <summary>
    /// The 219 play types that get_Plan_Data builds, each with an English name (a control Name), the
    /// number of seeds its helper indexes (a ball value, or the product of two or three balls for
    /// 单式), the code count a new plan starts with, the largest code count (one less than the
    /// values its helper draws from; 1 where only the first value is used) and the plan cycle.
    /// </summary>
    public static class PK10Helper
    {
        private class Plan
        {
            public string CName, EName;
            public int Seeds, Manum, MaxDM, Cycle;
        }

        /// <summary>The ten places and the eight groups of places that plan and analysis names start with.</summary>
        internal static readonly string[] Ranks = { "冠军", "亚军", "季军", "第四名", "第五名", "第六名", "第七名", "第八名", "第九名", "第十名" };
        internal static readonly string[] Groups = { "前二", "前三", "前四", "前五", "后二", "后三", "后四", "后五" };

        private static readonly Dictionary<string, Plan> byCName = new Dictionary<string, Plan>();
        private static readonly Dictionary<string, Plan> byEName = new Dictionary<string, Plan>();

        static PK10Helper()
        {
            string[] rank = Ranks, group = Groups;
            string[] groupE = { "Front2", "Front3", "Front4", "Front5", "Back2", "Back3", "Back4", "Back5" };
            string[] zx = { "前二", "前三", "后二", "后三" };
            string[] zxE = { "Front2", "Front3", "Back2", "Back3" };
            // Balls in a group: 2..5 for group[i] and 2 or 3 for zx[i].
            System.Func<int, int> gn = i => i % 4 + 2, zn = i => i % 2 + 2;

            for (int i = 0; i < 10; i++) Add(rank[i] + "定码", "P" + (i + 1) + "_Fixed", 10, 5, 9);
            for (int i = 0; i < 10; i++) Add(rank[i] + "杀码", "P" + (i + 1) + "_Kill", 10, 2, 9);
            for (int i = 0; i < 10; i++) Add(rank[i] + "大小", "P" + (i + 1) + "_BigSmall", 10, 1, 1);
            for (int i = 0; i < 10; i++) Add(rank[i] + "单双", "P" + (i + 1) + "_OddEven", 10, 1, 1);
            for (int i = 0; i < 10; i++) Add(rank[i] + "质合", "P" + (i + 1) + "_PrimeComposite", 10, 1, 1);
            for (int i = 0; i < 4; i++) Add(zx[i] + "直选", zxE[i] + "_Straight", 10, zn(i) + 5, 9);
            for (int i = 0; i < 4; i++) Add(zx[i] + "直选杀码", zxE[i] + "_StraightKill", 10, 1, 9);
            for (int i = 0; i < 8; i++) Add(group[i] + "组选", groupE[i] + "_Group", 10, new[] { 7, 8, 9, 9 }[gn(i) - 2], 9);
            for (int i = 0; i < 4; i++) Add(zx[i] + "单式", zxE[i] + "_Single", zn(i) == 2 ? 90 : 720, zn(i) == 2 ? 45 : 360, zn(i) == 2 ? 89 : 719);
            for (int i = 0; i < 4; i++) Add(zx[i] + "单式杀码", zxE[i] + "_SingleKill", zn(i) == 2 ? 90 : 720, zn(i) == 2 ? 18 : 144, zn(i) == 2 ? 89 : 719);
            for (int i = 0; i < 8; i++) Add(group[i] + "不定位胆码", groupE[i] + "_AnyFixed", 10, new[] { 3, 2, 2, 1 }[gn(i) - 2], 9);
            for (int i = 0; i < 8; i++) Add(group[i] + "不定位杀码", groupE[i] + "_AnyKill", 10, 1, 9);
            // Sums of 2..5 distinct balls span 3-19, 6-27, 10-34 and 15-40.
            int[] sums = { 17, 22, 25, 26 };
            for (int i = 0; i < 8; i++) Add(group[i] + "和值", groupE[i] + "_Sum", 10, (sums[gn(i) - 2] + 1) / 2, sums[gn(i) - 2] - 1);
            for (int i = 0; i < 8; i++) Add(group[i] + "和值杀码", groupE[i] + "_SumKill", 10, sums[gn(i) - 2] / 5, sums[gn(i) - 2] - 1);
            for (int i = 0; i < 8; i++) Add(group[i] + "和尾", groupE[i] + "_SumTail", 10, 5, 9);
            for (int i = 0; i < 8; i++) Add(group[i] + "和尾杀码", groupE[i] + "_SumTailKill", 10, 2, 9);
            for (int i = 0; i < 5; i++) Add(rank[i] + "龙虎", "P" + (i + 1) + "_DragonTiger", 10, 1, 1);
            // Two-ball patterns choose among 4 label pairs, three-ball ones among 8 triples.
            string[] xt = { "冠亚", "后二", "冠亚季", "后三" };
            string[] xtE = { "P12", "Back2", "P123", "Back3" };
            for (int i = 0; i < 4; i++)
            {
                int n = i < 2 ? 4 : 8;
                Add(xt[i] + "大小", xtE[i] + "_BigSmall", 10, n / 2, n - 1);
                Add(xt[i] + "单双", xtE[i] + "_OddEven", 10, n / 2, n - 1);
                Add(xt[i] + "质合", xtE[i] + "_PrimeComposite", 10, n / 2, n - 1);
            }
            for (int i = 0; i < 10; i++) Add(rank[i] + "012路", "P" + (i + 1) + "_Road012", 10, 2, 2);
            for (int i = 0; i < 10; i++) Add(rank[i] + "除4余数", "P" + (i + 1) + "_Mod4", 10, 2, 3);
            for (int i = 0; i < 10; i++) Add(rank[i] + "除5余数", "P" + (i + 1) + "_Mod5", 10, 3, 4);
            for (int i = 0; i < 10; i++) Add(rank[i] + "振幅", "P" + (i + 1) + "_Amplitude", 10, 5, 9);
            for (int i = 1; i <= 10; i++) Add(i.ToString("00") + "号车名次", "Car" + i.ToString("00") + "_Rank", 10, 5, 9);
            // Spans of 2..5 balls are drawn from 1-9, 2-9, 3-9 and 4-9.
            for (int i = 0; i < 8; i++) Add(group[i] + "跨度", groupE[i] + "_Span", 10, (12 - gn(i)) / 2, 10 - gn(i));
            for (int i = 0; i < 8; i++) Add(group[i] + "最大值", groupE[i] + "_Max", 10, 5, 9);
            for (int i = 0; i < 8; i++) Add(group[i] + "最小值", groupE[i] + "_Min", 10, 5, 9);
            Add("冠亚差值", "P12_Diff", 10, 5, 8);
            Add("冠季差值", "P13_Diff", 10, 5, 8);
            Add("亚季差值", "P23_Diff", 10, 5, 8);
            // 普选1..3 pick single numbers, ordered pairs (90) and ordered triples (720).
            Add("普选1", "General1", 10, 5, 9);
            Add("普选2", "General2", 10, 45, 89);
            Add("普选3", "General3", 10, 360, 719);
        }

        private static void Add(string cname, string ename, int seeds, int manum, int maxdm)
        {
            Plan p = new Plan { CName = cname, EName = ename, Seeds = seeds, Manum = manum, MaxDM = maxdm, Cycle = 3 };
            byCName.Add(cname, p);
            byEName.Add(ename, p);
        }

        /// <summary>
        /// 质 as the draws count it: 1 and the primes, so 1,2,3,5,7 are 质 and 4,6,8,9,10 合,
        /// five each like 大小 and 单双.
        /// </summary>
        public static bool isPrime(int n)
        {
            if (n < 1) return false;
            for (int d = 2; d * d <= n; d++)
                if (n % d == 0) return false;
            return true;
        }

        /// <summary>The 219 plan names in table order.</summary>
        public static IEnumerable<string> Get_Plan_Names() { return byCName.Keys; }

        public static int Get_Plan_Seedsnum(string cname) { return byCName[cname].Seeds; }

        public static string Get_Plan_CName(string ename) { return byEName[ename].CName; }

        public static string Get_Plan_EName(string cname) { return byCName[cname].EName; }

        public static int Get_Plan_maxDMnum(string cname) { return byCName[cname].MaxDM; }

        /// <summary>False where the helper uses only the first drawn value, so the count can't matter.</summary>
        public static bool Is_DMnum_Enabled(string cname) { return byCName[cname].MaxDM > 1; }

        public static int Get_Plan_Manum(string cname) { return byCName[cname].Manum; }

        public static int Get_Plan_Cycle(string cname) { return byCName[cname].Cycle; }
    }
}
