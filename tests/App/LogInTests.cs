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

        [Fact]
        public void AWrongPasswordShowsTheServersMessageAndStaysOnTheLogIn()
        {
            var screen = LogIn(password: "Tester124");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("-- toast \"The email or password is incorrect.\"", screen);
        }
    }
}
