using System;
using System.Linq;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Helpers;
using Belrelix.Services;
using Belrelix.Utility;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>Sign-in through 002's services, as LoginActivity makes it.</summary>
    [Collection("api")]
    public class SignInTests
    {
        readonly ApiFixture api;
        public SignInTests(ApiFixture api) { this.api = api; }

        static async Task<string> SignIn(string user, string password)
        {
            var result = await AccountsService.Instance.Login(new LoginParams(user, password));
            Assert.True(result.Success, result.Message);
            XamEssentialsPreference.BearerToken = result.Token;
            return result.Token;
        }

        [Fact]
        public async Task SignInThenTheFiveLoadsHoldTheSeed()
        {
            await SignIn("recruiter@belrelix.test", "secret123");

            new SaveMasterlookups().SaveMasterLookupResponse(await LookupService.Instance.GetMasterlookups());
            FeaturePermission.Permissions = await PermissionService.Instance.GetPermissions();
            FeaturePermission.UserEntities = await PermissionService.Instance.GetUserEntities();
            CurrentUserData.currentUser = await IntercomService.Instance.GetCurrentUser();
            LookupsData.ContactFilter = await CrmService.Instance.GetContactFilterAggregates();

            Assert.Equal("Rita Recruiter", LookupsData.CurrentUser.FullName);
            Assert.Equal("Acme Talent", LookupsData.CurrentUser.Tenant.Name);
            Assert.NotEmpty(LookupsData.SortedPipelineStages);
            Assert.True(FeaturePermission.Permissions.Count > 0);
            Assert.NotEmpty(FeaturePermission.UserEntities.userJobs);
            Assert.Equal("recruiter@belrelix.test", CurrentUserData.currentUser.email);
            Assert.Contains(LookupsData.ContactFilter.filterablefields, f => f.Name == "Industry");
        }

        [Fact]
        public async Task WrongPasswordGivesTheServersMessage()
        {
            var result = await AccountsService.Instance.Login(new LoginParams("recruiter@belrelix.test", "wrong-password"));
            Assert.False(result.Success);
            Assert.Contains("incorrect", result.Message);
        }

        [Fact]
        public async Task ANewerSignInEndsTheOlderToken()
        {
            string first = await SignIn("manager@belrelix.test", "secret456");
            await SignIn("manager@belrelix.test", "secret456");
            XamEssentialsPreference.BearerToken = first;
            var e = await Assert.ThrowsAnyAsync<Exception>(() => PermissionService.Instance.GetPermissions());
            Assert.Equal("429", e.Message);
        }
    }
}
