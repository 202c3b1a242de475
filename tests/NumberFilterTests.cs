using PK10.Main;
using System.Linq;
using Xunit;

namespace PK10.Tests
{
    public class NumberFilterTests
    {
        [Fact]
        public void ToolsConditionsFilterAllOrderings()
        {
            // getzhtj's form less the trailing '|': 冠军 in {1,2}, 季军 not 5, 1V10 龙 (first above tenth).
            var ent = ProcessZh.process_zh("1!冠军:0^01,02|3!季军:1^05|13!1V10龙虎:0^龙", null);
            Assert.Equal("", ent.Msg);
            Assert.Equal(40320 - 5040, ent.Datas.Count);
            Assert.All(ent.Datas, d => Assert.Matches("^2,[^,]+,(?!5,)([^,]+,){7}1$", d));

            var kill = ProcessZh.process_zh("1!冠军:0^01|2!亚军:1^01,02,03,04,05,06,07,08,09,10", null);
            Assert.Equal("亚军杀码错误,杀码不能全杀！", kill.Msg);
            Assert.Empty(kill.Datas);
            Assert.Equal("1V10龙虎杀码错误,杀码不能全杀！", ProcessZh.process_zh("13!1V10龙虎:1^龙,虎", null).Msg);
        }
    }
}
