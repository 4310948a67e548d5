using System;
using System.IO;
using System.Linq;
using Java.Interop;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The app's start on the device: sign-in, the main screen and sign-out.</summary>
    [Collection("api")]
    public class AppStartTests
    {
        readonly ApiFixture api;
        public AppStartTests(ApiFixture api) { this.api = api; }

        [Fact]
        public void SignInLandsOnTheMainScreenWithTheDrawer()
        {
            using var device = api.Device();
            Assert.Equal("LoginActivity", device.Activity);
            lock (JniRuntimeLog.Calls)
                Assert.IsType<Belrelix.Droid.BelrelixApplication>(JniRuntimeLog.Calls.Last(c => c.Method == "initialize").Args[0]);
            device.Type("etUsername", "recruiter@belrelix.test");
            device.Type("etPassword", "secret123");
            string after = device.Tap("btnLogin");
            Assert.Contains("toast: Successfully logged in", after);
            Assert.Equal("BelrelixMainActivity", device.Activity);
            string screen = device.Screen();
            foreach (var item in new[] { "Dashboard", "Jobs", "Candidates", "Interviews", "Notifications", "Logout" })
                Assert.Contains(item, screen);
        }

        [Theory]
        [InlineData("", "secret123", "Please enter username")]
        [InlineData("not-an-email", "secret123", "Please enter valid username")]
        [InlineData("recruiter@belrelix.test", "abc", "minimum 6 characters")]
        public void TheFormRefusesBadInputWithoutAsking(string user, string password, string toast)
        {
            using var device = api.Device();
            device.Type("etUsername", user);
            device.Type("etPassword", password);
            string after = device.Tap("btnLogin");
            Assert.Contains(toast, after);
            Assert.DoesNotContain("Sign-in failed", after);
            Assert.Equal("LoginActivity", device.Activity);
        }

        [Fact]
        public void AWrongPasswordShowsTheServersMessageAndStaysOnTheForm()
        {
            using var device = api.Device();
            device.Type("etUsername", "recruiter@belrelix.test");
            device.Type("etPassword", "wrong-password");
            string after = device.Tap("btnLogin");
            Assert.Contains("toast: Sign-in failed. The email or password is incorrect.", after);
            Assert.Equal("LoginActivity", device.Activity);
        }

        [Fact]
        public void ARestartAfterSignInSkipsTheForm()
        {
            string data = Path.Combine(Path.GetTempPath(), "belrelix-device-" + Guid.NewGuid().ToString("N"));
            api.SignedIn(dataDir: data).Dispose();
            using var again = api.Device(data);
            Assert.Equal("BelrelixMainActivity", again.Activity);
        }

        [Fact]
        public void LogoutReturnsToTheFormAndANewStartShowsIt()
        {
            string data = Path.Combine(Path.GetTempPath(), "belrelix-device-" + Guid.NewGuid().ToString("N"));
            using (var device = api.SignedIn(dataDir: data))
            {
                device.Tap("lvNavigation", "Logout");
                Assert.Equal("LoginActivity", device.Activity);
                device.Back();
                Assert.Null(device.Activity);
            }
            using var again = api.Device(data);
            Assert.Equal("LoginActivity", again.Activity);
        }

        [Fact]
        public void RegisterAndForgotPasswordOpenTheirPages()
        {
            using var device = api.Device();
            device.Tap("tvRegister");
            Assert.Equal("Register_ForgotPasswordActivity", device.Activity);
            Assert.EndsWith("/Register?device=android", device.TextOf("webView"));
            device.Back();
            device.Tap("tvForgotPassword");
            Assert.EndsWith("/ForgotPassword?device=android", device.TextOf("webView"));
        }
    }
}
