using Xunit;

namespace Gateway.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void TestRunnerRuns()
        {
            Assert.True(true);
        }
    }
}
