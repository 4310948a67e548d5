using System;
using System.IO;
using AndroidHost;
using BelrelixApi;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belrelix.Tests
{
    /// <summary>The API replacement, started in the test process on a free loopback port.</summary>
    public sealed class ApiFixture : IDisposable
    {
        public WebApplication App { get; }
        public string BaseUrl { get; }
        public Store Store => BelrelixApiServer.StoreOf(App);

        public ApiFixture()
        {
            App = BelrelixApiServer.Start("http://127.0.0.1:0");
            BaseUrl = BelrelixApiServer.BaseAddress(App);
            Config.BaseUrl = BaseUrl;
            Xamarin.Essentials.Preferences.Folder = Path.Combine(Path.GetTempPath(), "belrelix-tests-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>Starts the app on the device as the launcher does; a new data folder is a fresh install.</summary>
        public AndroidDevice Device(string dataDir = null) =>
            AndroidDevice.Start(typeof(Belrelix.Droid.Activities.Others.LoginActivity).Assembly, BaseUrl,
                dataDir ?? Path.Combine(Path.GetTempPath(), "belrelix-device-" + Guid.NewGuid().ToString("N")));

        /// <summary>A fresh install, signed in through the login form.</summary>
        public AndroidDevice SignedIn(string user = "recruiter@belrelix.test", string password = "secret123", string dataDir = null)
        {
            var device = Device(dataDir);
            device.Type("etUsername", user);
            device.Type("etPassword", password);
            device.Tap("btnLogin");
            Assert.Equal("BelrelixMainActivity", device.Activity);
            return device;
        }

        public void Dispose() => App.StopAsync().GetAwaiter().GetResult();
    }

    /// <summary>Screen tests: each starts from the API's data as it is and puts it back afterwards.</summary>
    public abstract class ScreenTests : IDisposable
    {
        protected readonly ApiFixture api;
        readonly JObject seed;
        protected ScreenTests(ApiFixture api) { this.api = api; seed = (JObject)api.Store.Db.DeepClone(); }
        public void Dispose() => api.Store.Db = seed;

        /// <summary>Signs in and opens a screen of the drawer.</summary>
        protected AndroidDevice Drawer(string item)
        {
            var device = api.SignedIn();
            device.Tap("lvNavigation", item);
            return device;
        }
    }

    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }
}
