using System;
using System.Linq;
using AndroidHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The jobs: the list and its tabs, the filter, creating a job, its candidates, its info and its job boards.</summary>
    [Collection("api")]
    public class JobTests : ScreenTests
    {
        public JobTests(ApiFixture api) : base(api) { }

        AndroidDevice Jobs() => Drawer("Jobs");

        JObject Job(string name) => api.Store.All("Jobs").FirstOrDefault(j => (string)j["Name"] == name);

        [Fact]
        public void TheListShowsEachTabSearchesLoadsTheNextPageAndLikesArchivesAndDeletes()
        {
            var jobs = api.Store["Jobs"];
            for (int i = 1; i <= 9; i++)
            {
                var extra = (JObject)Job("Sales Manager").DeepClone();
                extra["Id"] = 100 + i; extra["Name"] = "Extra job " + i; extra["PostedDate"] = new DateTime(2020, 1, 10 - i);
                jobs.Add(extra);
            }
            using var device = Jobs();
            Assert.Equal("Senior Developer", device.TextOf("tvJobName", 0));
            Assert.Contains("Extra job 8", device.Screen());
            Assert.DoesNotContain("Extra job 9", device.Screen());
            Assert.Contains("Extra job 9", device.Scroll("rvJobs"));

            device.Tap("relAllJobs");
            Assert.Equal("Product Designer", device.TextOf("tvJobName", 0));
            device.Type("action_search", "Developer");
            Assert.Equal("Senior Developer", device.TextOf("tvJobName", 0));
            Assert.Null(device.TextOf("tvJobName", 1));
            device.Type("action_search", "");
            Assert.Equal("Product Designer", device.TextOf("tvJobName", 0));

            device.Tap("ivJobLike", 0);
            device.Tap("relFavJobs");
            string fav = device.Screen();
            Assert.Contains("Product Designer", fav);
            Assert.Contains("Senior Developer", fav);
            Assert.DoesNotContain("Sales Manager", fav);

            device.Tap("relAllJobs");
            device.Tap("ivJobArchive", 0);
            Assert.Contains("toast: Job archived", device.Dialog("positive"));
            Assert.True((bool)Job("Product Designer")["Archived"]);
            device.Tap("ivJobArchive", 0);
            Assert.Contains("toast: Job restored", device.Dialog("positive"));
            Assert.False((bool)Job("Product Designer")["Archived"]);

            device.Tap("ivJobDelete", 0);
            Assert.Contains("toast: Job deleted", device.Dialog("positive"));
            Assert.Null(Job("Product Designer"));
            Assert.DoesNotContain("Product Designer", device.Screen());
        }

        [Fact]
        public void TheFilterNarrowsByOrganisationArchivedAndSortAndClearsAgain()
        {
            using var device = Jobs();
            device.Tap("relAllJobs");
            device.Menu("action_filter");
            device.Tap("tvJobsOrganization");
            Assert.Equal("Select_OrganizationActivity", device.Activity);
            device.Tap("linOrganization", 0);
            Assert.Equal("Organisation: Globex Corp", device.TextOf("tvJobsOrganization"));
            device.Tap("btnApplyJobsFilter");
            Assert.Equal("Senior Developer", device.TextOf("tvJobName", 0));
            Assert.Null(device.TextOf("tvJobName", 1));

            device.Menu("action_reset");
            device.Menu("action_filter");
            device.Check("swArchivedJobs");
            device.Check("rbSortJobName");
            device.Check("rbSortAsc");
            device.Tap("btnApplyJobsFilter");
            Assert.Equal(new[] { "Data Analyst", "Product Designer", "Sales Manager", "Senior Developer" },
                Enumerable.Range(0, 4).Select(i => device.TextOf("tvJobName", i)));

            device.Menu("action_filter");
            device.Menu("action_clearAll");
            device.Tap("btnApplyJobsFilter");
            Assert.Equal("Product Designer", device.TextOf("tvJobName", 0));
            Assert.DoesNotContain("Data Analyst", device.Screen());
        }

        [Fact]
        public void ANewJobWithAnOrganisationIsSavedAndListed()
        {
            using var device = Jobs();
            device.Tap("fabCreateJob");
            Assert.Equal("CreateJobActivity", device.Activity);
            device.Type("etJobTitle", "QA Engineer");
            device.Tap("tvJobOrganization");
            Assert.Equal("SelectOrganizationActivity", device.Activity);
            device.Tap("linOrganization", 0);
            Assert.Equal("Globex Corp", device.TextOf("tvJobOrganization"));
            Assert.Contains("menu: action_clear", device.Tap("tvJobOrganization"));
            device.Back();
            Assert.Equal("Globex Corp", device.TextOf("tvJobOrganization"));
            Assert.Contains("toast: Job created", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("QA Engineer", device.TextOf("tvJobName", 0));
            Assert.Equal("org-1", (string)Job("QA Engineer")["CompanyId"]);
        }

        [Fact]
        public void AJobShowsItsCandidatesByStageAndOpensOne()
        {
            using var device = Jobs();
            device.Tap("linJobItem", 0);
            Assert.Equal("JobDetailsActivity", device.Activity);
            Assert.Equal("Senior Developer", device.Title);
            Assert.Contains("All (3)", device.Screen());
            device.Tab(2);
            Assert.Equal("Bob Smith", device.TextOf("tvCandidateName", 0));
            Assert.Null(device.TextOf("tvCandidateName", 1));
            device.Tap("linCandidateItem", 0);
            Assert.Equal("CandidateDetailsActivity", device.Activity);
            Assert.Equal("Bob Smith", device.TextOf("tvCandidateName"));
        }

        [Fact]
        public void JobInfoShowsTheDescriptionFactsAndAttachments()
        {
            using var device = Jobs();
            device.Tap("linJobItem", 0);
            device.Menu("action_job_info");
            Assert.Equal("JobInfoActivity", device.Activity);
            Assert.Equal("Build and run our backend services.", device.TextOf("webViewDescription"));
            Assert.Equal("Organisation:  Globex Corp", device.TextOf("tvJI_Organisation"));
            Assert.Equal("Salary:  £ 60000 - 85000", device.TextOf("tvSalary"));
            Assert.StartsWith("Closing date:", device.TextOf("tvJI_closedOn"));
            Assert.Contains("Senior_Developer_JD.pdf", device.Screen());
        }

        [Fact]
        public void JobBoardsPublishAndUnpublishOneAndAll()
        {
            using var device = Jobs();
            device.Tap("linJobItem", 0);
            device.Menu("action_job_publish");
            Assert.Equal("JobPublishActivity", device.Activity);
            string Status(int portal) => (string)Job("Senior Developer")["Publish"].First(p => (int)p["JobPortalId"] == portal)["JobPublishStatus"];
            Assert.Contains("toast: Job published on Indeed", device.Check("swPortal", 1));
            Assert.Equal("Published", Status(2));
            Assert.Contains("toast: Job unpublished from all job boards", device.Tap("btnUnPublishAll"));
            Assert.Equal("Unpublished", Status(1));
            Assert.Equal("Unpublished", Status(2));
            device.Tap("btnPublishAll");
            Assert.Equal("Published", Status(1));
            Assert.Equal("Published", Status(2));
        }
    }
}
