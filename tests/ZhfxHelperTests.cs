using Xunit;

namespace PK10.Tests
{
    public class ZhfxHelperTests
    {
        [Fact]
        public void CompositeAnalysisFiguresOfKnownDraws()
        {
            int[] a = { 3, 8, 5, 1, 10, 2, 7, 4, 9, 6 }, b = { 1, 3, 2, 4, 5, 6, 7, 8, 9, 10 }, c = { 8, 1, 3, 2, 4, 5, 6, 7, 9, 10 };

            // one number: 7 big, odd, prime, route 1, remainders 3 and 2; 4 small, even, composite
            var t = ZhfxHelper.Tezheng(7);
            Assert.Equal(new object[] { true, true, true, 1, 3, 2 }, new object[] { t.Da, t.Dan, t.Zhi, t.Lu, t.Yu4, t.Yu5 });
            t = ZhfxHelper.Tezheng(4);
            Assert.Equal(new object[] { false, false, false, 1, 0, 4 }, new object[] { t.Da, t.Dan, t.Zhi, t.Lu, t.Yu4, t.Yu5 });

            // 前五 of a: 3 8 5 1 10; 后三: 4 9 6
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, ZhfxHelper.Weizhi("前五综合分析"));
            Assert.Equal(new[] { 8, 9, 10 }, ZhfxHelper.Weizhi("后三综合分析"));
            Assert.Equal(new[] { 4 }, ZhfxHelper.Weizhi("第四名综合分析"));
            Assert.Equal(new[] { 6, 7, 8, 9, 10 }, ZhfxHelper.Weizhi("后五名分位走势图"));
            Assert.Null(ZhfxHelper.Weizhi("冠军"));
            var h = ZhfxHelper.Hezhi(a, ZhfxHelper.Weizhi("前五综合分析"));
            Assert.Equal(new[] { 27, 7, 10, 1, 9 }, new[] { h.Sum, h.Wei, h.Max, h.Min, h.Span });
            h = ZhfxHelper.Hezhi(a, ZhfxHelper.Weizhi("后三综合分析"));
            Assert.Equal(new[] { 19, 9, 9, 4, 5 }, new[] { h.Sum, h.Wei, h.Max, h.Min, h.Span });

            // distribution at 冠军 over a, b, c: the drawn number shows itself, the others their misses
            int[][] f = ZhfxHelper.Fenbu(new[] { a, b, c }, new[] { 1 });
            Assert.Equal(new[] { 1, 1, 3, 1, 1, 1, 1, 1, 1, 1 }, f[0]);
            Assert.Equal(new[] { 1, 2, 1, 2, 2, 2, 2, 2, 2, 2 }, f[1]);
            Assert.Equal(new[] { 1, 3, 2, 3, 3, 3, 3, 8, 3, 3 }, f[2]);
            // 前二 over a, b: a holds 3 and 8, b holds 1 and 3
            f = ZhfxHelper.Fenbu(new[] { a, b }, new[] { 1, 2 });
            Assert.Equal(new[] { 1, 2, 3, 2, 2, 2, 2, 1, 2, 2 }, f[1]);
        }
    }
}
