using System;
using System.Collections.Generic;
using System.Linq;

namespace PK10
{
    /// <summary>
    /// The figures of the composite analysis (综合分析) for draws given as ten balls each
    /// (balls[0] = 冠军): the positions an analysis covers, the number distribution with its misses,
    /// the marks of one number and the sum figures of a group of positions.
    /// </summary>
    public static class ZhfxHelper
    {
        private static readonly string[] rank = PK10Helper.Ranks, group = PK10Helper.Groups;

        /// <summary>Big (6..10), odd, prime (PK10Helper.isPrime), 012 route and the remainders by 4 and 5 of one number.</summary>
        public class HaoTezheng
        {
            public bool Da, Dan, Zhi;
            public int Lu, Yu4, Yu5;
        }

        /// <summary>Sum, its last digit, largest, smallest and span of a group of positions.</summary>
        public class HezhiTezheng
        {
            public int Sum, Wei, Max, Min, Span;
        }

        /// <summary>
        /// The 1-based positions an analysis covers: one for 冠军综合分析..第十名综合分析, the first or
        /// last two to five for 前二..后五综合分析, five for 前五名/后五名分位走势图; null for other names.
        /// </summary>
        public static int[] Weizhi(string name)
        {
            if (name == "前五名分位走势图") return Enumerable.Range(1, 5).ToArray();
            if (name == "后五名分位走势图") return Enumerable.Range(6, 5).ToArray();
            if (!name.EndsWith("综合分析")) return null;
            string head = name.Substring(0, name.Length - 4);
            int r = Array.IndexOf(rank, head), g = Array.IndexOf(group, head);
            if (r >= 0) return new[] { r + 1 };
            if (g < 0) return null;
            int n = g % 4 + 2;
            return Enumerable.Range(g < 4 ? 1 : 11 - n, n).ToArray();
        }

        /// <summary>
        /// For each draw (oldest first) and each number 1..10: the number when it fell at one of the
        /// positions, else the draws since it last did (counted from the first draw given).
        /// </summary>
        public static int[][] Fenbu(IList<int[]> draws, int[] positions)
        {
            int[] miss = new int[11];
            int[][] result = new int[draws.Count][];
            for (int d = 0; d < draws.Count; d++)
            {
                result[d] = new int[10];
                for (int n = 1; n <= 10; n++)
                {
                    bool hit = positions.Any(p => draws[d][p - 1] == n);
                    miss[n] = hit ? 0 : miss[n] + 1;
                    result[d][n - 1] = hit ? n : miss[n];
                }
            }
            return result;
        }

        public static HaoTezheng Tezheng(int n)
        {
            return new HaoTezheng { Da = n > 5, Dan = n % 2 == 1, Zhi = PK10Helper.isPrime(n), Lu = n % 3, Yu4 = n % 4, Yu5 = n % 5 };
        }

        public static HezhiTezheng Hezhi(int[] balls, int[] positions)
        {
            int[] v = positions.Select(p => balls[p - 1]).ToArray();
            return new HezhiTezheng { Sum = v.Sum(), Wei = v.Sum() % 10, Max = v.Max(), Min = v.Min(), Span = v.Max() - v.Min() };
        }
    }
}
