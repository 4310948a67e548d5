using System;
using System.IO;
using System.Linq;
using AndroidHost;
using BelrelixApi;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The dashboard, the notifications and the résumé import, each against an API replacement of its own
    /// laid from the seed, so the counts and charts are the seed's whatever other tests changed.</summary>
    [Collection("api")]
    public class DashboardTests : IDisposable
    {
        readonly WebApplication app = BelrelixApiServer.Start("http://127.0.0.1:0");
        readonly string[] urls = { Config.BaseUrl, Config.BaseUrl_Attachment, Config.BaseUrl_PAGE };
        readonly string temp = Directory.CreateTempSubdirectory("belrelix-import-").FullName;
        Store Store => BelrelixApiServer.StoreOf(app);

        AndroidDevice SignedIn()
        {
            var device = AndroidDevice.Start(typeof(Belrelix.Droid.Activities.Others.LoginActivity).Assembly, BelrelixApiServer.BaseAddress(app),
                Path.Combine(temp, "device"));
            device.Type("etUsername", "recruiter@belrelix.test");
            device.Type("etPassword", "secret123");
            device.Tap("btnLogin");
            Assert.Equal("BelrelixMainActivity", device.Activity);
            return device;
        }

        static int Rows(AndroidDevice device, string id) { int n = 0; while (device.TextOf(id, n) != null) n++; return n; }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            (Config.BaseUrl, Config.BaseUrl_Attachment, Config.BaseUrl_PAGE) = (urls[0], urls[1], urls[2]);
            Directory.Delete(temp, true);
        }

        [Fact]
        public void TheDashboardShowsCountsChartsTasksAndInterviews()
        {
            using var device = SignedIn();
            Assert.Equal(("1", "3", "1"), (device.TextOf("tvCountNew"), device.TextOf("tvCountActive"), device.TextOf("tvCountHired")));
            Assert.Equal("New: 1, Screening: 1, Interview: 1, Offer: 1, Hired: 1, Rejected: 1", device.TextOf("chartViewStatus"));
            var sources = Store.Lookups["CandidateSources"].Select(src => $"{src["Name"]}: {Store.All("Candidates").Count(c => (int?)c["CandidateSourceId"] == (int)src["Id"])}");
            Assert.Equal(string.Join(", ", sources.Where(x => !x.EndsWith(": 0"))), device.TextOf("chartViewSources"));
            var days = device.TextOf("chartViewSourcingPerformance").Split(", ");
            Assert.Equal(30, days.Length);
            Assert.Equal(4, days.Sum(d => int.Parse(d.Split(": ")[1])));

            Assert.Equal("Call Alice about notice period", device.TextOf("tvTaskTitle"));
            device.Tap("cbCompleteTask", 0);
            Assert.DoesNotContain("Call Alice about notice period", device.Screen());
            Assert.True((bool)Store.All("Todoes").Single(t => (string)t["Title"] == "Call Alice about notice period")["Complete"]);

            device.Tap("cvSingleInterview", 0);
            Assert.Equal("InterviewDetailsActivity", device.Activity);
            Assert.Equal("Technical interview - Alice Johnson", device.TextOf("tvInterviewName"));
        }

        [Fact]
        public void CompletingTheOnlyTaskOnTheLastPageShowsThePageBefore()
        {
            foreach (var id in new[] { 90, 91, 92 })
            {
                var task = (JObject)Store.Find("Todoes", 1).DeepClone();
                task["Id"] = id; task["Title"] = "Extra task " + id;
                Store["Todoes"].Add(task);
            }
            using var device = SignedIn();
            Assert.Equal(5, Rows(device, "tvTaskTitle"));
            device.Tap("ivNextTask");
            Assert.Equal(1, Rows(device, "tvTaskTitle"));
            device.Tap("cbCompleteTask", 0);
            Assert.Equal(5, Rows(device, "tvTaskTitle"));
        }

        [Fact]
        public void NotificationsPageMarkReadAndOpenTheirCandidateOrJob()
        {
            for (int i = 1; i <= 20; i++)
                Store["Notifications"].Add(new JObject { ["Id"] = 200 + i, ["UserId"] = 1, ["EntityType"] = 1, ["EntityId"] = 2, ["Title"] = "Note " + i,
                    ["Message"] = "Filler " + i, ["Read"] = false, ["CreatedDate"] = Store.Now });
            using var device = SignedIn();
            device.Tap("lvNavigation", "Notifications");
            Assert.Equal(20, Rows(device, "tvNotificationMessage"));
            device.Scroll("recycler_view");
            Assert.Equal(24, Rows(device, "tvNotificationMessage"));
            Assert.Contains("Bob Smith applied for Senior Developer.", device.Screen());

            device.Tap("recycler_view", "Mark Manager reviewed Carol White.");
            Assert.Equal("CandidateDetailsActivity", device.Activity);
            Assert.Equal("Carol White", device.TextOf("tvCandidateName"));
            device.Back();
            Assert.DoesNotContain("This record does not exist.", device.Tap("recycler_view", "Sales Manager passed its closing date."));
            Assert.Equal("JobDetailsActivity", device.Activity);
            Assert.Equal("Sales Manager", device.Title);
            device.Back();
            device.Menu("mark_tasks");
            Assert.All(Store.All("Notifications").Where(n => (int)n["UserId"] == 1), n => Assert.True((bool)n["Read"]));
        }

        [Fact]
        public void AResumeFileAndAPhotoImportAsCandidates()
        {
            string pdf = Path.Combine(temp, "Dana_Green.pdf"), photo = Path.Combine(temp, "photo.png");
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            File.WriteAllBytes(photo, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
            int seeded = Store["Candidates"].Count;
            using var device = SignedIn();
            device.Tap("lvNavigation", "Candidates");
            device.Tap("fabAddCandidate");
            device.Tap("btnImport");
            device.Dialog("1");
            Assert.Contains("toast: Success", device.Pick(pdf));
            device.Tap("btnImport");
            device.Dialog("0");
            Assert.Contains("toast: Success", device.Pick(photo));

            var imported = Store.All("Candidates").Skip(seeded).ToList();
            Assert.Equal(2, imported.Count);
            Assert.Equal("Dana_Green.pdf", (string)imported[0]["Attachments"][0]["Name"]);
            var scan = imported[1]["Attachments"][0];
            Assert.Equal("application/pdf", (string)scan["ContentType"]);
            string scanned = System.Text.Encoding.Latin1.GetString(Store.Files[(string)scan["Id"]]);
            Assert.StartsWith("%PDF", scanned);
            Assert.Contains("/Width 1 /Height 1 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode", scanned);

            device.Back();
            Assert.Equal("BelrelixMainActivity", device.Activity);
            Assert.Contains("Dana Green", device.Screen());
        }
    }
}
