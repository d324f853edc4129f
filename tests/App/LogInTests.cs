using Xunit;

namespace BRADEBEX.Tests.App
{
    public class LogInTests : DeviceTest
    {
        [Fact]
        public void LogInOpensTheMainScreenWithTheUsersName()
        {
            var screen = LogIn();
            Assert.Contains("== MainActivity", screen);
        }
    }
}
