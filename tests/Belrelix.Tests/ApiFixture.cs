using System;
using System.IO;
using Belrelix.Helpers;
using BelrelixApi;
using Microsoft.AspNetCore.Builder;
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

        public void Dispose() => App.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }
}
