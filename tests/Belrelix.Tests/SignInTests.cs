using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Helpers;
using Belrelix.Services;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>A sign-in of the same user elsewhere ends the device's sign-in.</summary>
    [Collection("api")]
    public class SignInTests
    {
        readonly ApiFixture api;
        public SignInTests(ApiFixture api) { this.api = api; }

        [Fact]
        public async Task ASignInElsewhereSendsTheNextScreenBackToTheFormAndForgetsTheSignIn()
        {
            using var device = api.SignedIn();
            Assert.True((await AccountsService.Instance.Login(new LoginParams("recruiter@belrelix.test", "secret123"))).Success);
            device.Tap("lvNavigation", "Candidates");
            Assert.Equal("LoginActivity", device.Activity);
            Assert.Empty(XamEssentialsPreference.BearerToken);
        }
    }
}
