using PK10.Main.enty;
using Xunit;

namespace PK10.Tests
{
    public class ConfTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
