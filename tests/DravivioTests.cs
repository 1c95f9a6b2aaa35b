using dravivio;
using Xunit;

namespace suite.tests
{
    public class DravivioTests
    {
        [Fact]
        public void ParseOfBadTextGivesZero()
        {
            Assert.Equal(0, DRAVIVIO.parse2int("x12"));
            Assert.Equal(42, DRAVIVIO.parse2int("42"));
        }
    }
}
