using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The candidate screens: the list, its filter, and a candidate's details and tabs.</summary>
    [Collection("api")]
    public class CandidateTests : ScreenTests
    {
        public CandidateTests(ApiFixture api) : base(api) { }

        AndroidDevice List()
        {
            var device = Drawer("Candidates");
            device.Tap("relAllCandidates");
            return device;
        }

        AndroidDevice Open(string name)
        {
            var device = List();
            device.Tap("rvCandidateList", name);
            Assert.Equal("CandidateDetailsActivity", device.Activity);
            return device;
        }

        /// <summary>Adds copies of Bob to the store (no jobs if <paramref name="jobs"/> is false).</summary>
        int[] AddCopies(int count, string first, bool jobs = true) => Enumerable.Range(100, count).Select(id =>
        {
            var c = (JObject)api.Store.Find("Candidates", 2).DeepClone();
            c["Id"] = id; c["FirstName"] = first; c["FullName"] = first + " " + id;
            if (!jobs) c["Jobs"] = new JArray();
            api.Store["Candidates"].Add(c);
            return id;
        }).ToArray();

        void Remove(int[] ids) { foreach (var id in ids) api.Store.TryFind("Candidates", id)?.Remove(); }

        [Fact]
        public void TheListShowsItsTabsSearchesLoadsTheNextPageAndRefreshes()
        {
            var ids = AddCopies(10, "Page");
            try
            {
                using var device = api.SignedIn();
                string my = device.Tap("lvNavigation", "Candidates");
                Assert.Contains("Bob Smith", my);
                Assert.DoesNotContain("Carol White", my);
                string fav = device.Tap("relFavCandidates");
                Assert.Contains("Carol White", fav);
                Assert.DoesNotContain("Bob Smith", fav);
                device.Tap("relAllCandidates");
                Assert.Null(device.TextOf("tvCandidateName", 10));
                device.Scroll("rvCandidateList");
                Assert.NotNull(device.TextOf("tvCandidateName", 12));
                Remove(ids);
                Assert.DoesNotContain("Page 1", device.Refresh("swipeRefreshLayout"));
                string found = device.Type("action_search", "alice");
                Assert.Contains("Alice Johnson", found);
                Assert.DoesNotContain("Bob Smith", found);
            }
            finally { Remove(ids); }
        }

        [Fact]
        public void TheFilterNarrowsSortsAndClears()
        {
            using var device = api.SignedIn();
            device.Tap("lvNavigation", "Candidates");
            device.Tap("relAllCandidates");
            device.Menu("action_filter");
            device.Check("swArchived");
            device.Tap("rbAll");
            Assert.Contains("Frank Miller", device.Tap("fabApplyFilter"));
            device.Menu("action_filter");
            device.Check("swArchived");
            device.Tap("rbFirstName");
            device.Tap("rbAsc");
            device.Tap("fabApplyFilter");
            Assert.Equal("Alice Johnson", device.TextOf("tvCandidateName", 0));
            device.Menu("action_filter");
            device.Tap("linFilterJobs");
            device.Check("ckItem", 1);
            device.Back();
            Assert.Equal("1 selected", device.TextOf("tvJobCount"));
            device.Tap("fabApplyFilter");
            Assert.Equal("Product Designer", device.TextOf("tvCandidateJob", 0));
            device.Menu("action_filter");
            device.Tap("linFilterJobs");
            device.Check("ckItem", 0);
            device.Back();
            string twoJobs = device.Tap("fabApplyFilter");
            Assert.Contains("Alice Johnson", twoJobs);
            Assert.Contains("Carol White", twoJobs);
            device.Menu("action_filter");
            device.Menu("action_clearAll");
            string cleared = device.Tap("fabApplyFilter");
            Assert.DoesNotContain("Frank Miller", cleared);
            Assert.Contains("Bob Smith", cleared);
        }

        [Fact]
        public void TheJobFilterPagesOnThroughJobsOfTheSameName()
        {
            var jobs = Enumerable.Range(200, 25).Select(id =>
            {
                var j = (JObject)api.Store.Find("Jobs", 1).DeepClone();
                j["Id"] = id; j["Name"] = "Opening";
                api.Store["Jobs"].Add(j);
                return j;
            }).ToList();
            try
            {
                using var device = List();
                device.Menu("action_filter");
                device.Tap("linFilterJobs");
                int Rows() { int n = 0; while (device.TextOf("ckItem", n) != null) n++; return n; }
                Assert.Equal(10, Rows());
                device.Scroll("rvFilterJobs");
                Assert.Equal(20, Rows());
                device.Scroll("rvFilterJobs");
                Assert.Equal(28, Rows());
            }
            finally { jobs.ForEach(j => j.Remove()); }
        }

        [Fact]
        public void ASearchWithNoMatchShowsTheNoDataView()
        {
            using var device = List();
            device.Type("action_search", "nobody-by-this-name");
            Assert.Equal("No candidates found", device.TextOf("tvNoCandidates"));
            Assert.Null(device.TextOf("tvCandidateName"));
        }

        [Fact]
        public void ACandidateDeletedSinceTheListLoadedIsNotOpened()
        {
            var ids = AddCopies(1, "Gone");
            try
            {
                using var device = List();
                Remove(ids);
                string after = device.Tap("rvCandidateList", "Gone");
                Assert.DoesNotContain("crash:", after);
                Assert.Contains("toast:", after);
                Assert.Equal("BelrelixMainActivity", device.Activity);
            }
            finally { Remove(ids); }
        }

        [Fact]
        public void TheDetailsMenuChangesTheCandidate()
        {
            using var device = Open("Bob");
            Assert.Equal("Bob Smith", device.TextOf("tvCandidateName"));
            Assert.Equal("Screening", device.TextOf("tvSelectPipelineStages"));
            Assert.Contains("toast: Success - Candidate added to favorites", device.Menu("menu_fav"));
            Assert.Contains(1, ((JArray)api.Store.Find("Candidates", 2)["Likes"]).Select(x => (int)x));
            Assert.Contains("toast: Success - Candidate removed from Favorites", device.Menu("menu_unfav"));
            Assert.DoesNotContain(1, ((JArray)api.Store.Find("Candidates", 2)["Likes"]).Select(x => (int)x));
            device.Menu("menu_archive");
            Assert.Contains("toast: Success - Candidate archived", device.Dialog("positive"));
            Assert.Equal("Archived", device.TextOf("tvArchived"));
            Assert.Contains("status is disabled", device.Tap("linStatusChange"));
            device.Dialog("positive");
            device.Menu("menu_restore");
            device.Dialog("positive");
            Assert.Null(device.TextOf("tvArchived"));
            Assert.DoesNotContain("status is disabled", device.Tap("linStatusChange"));
            device.Menu("menu_block");
            Assert.Contains("toast: Success - Candidate blocked", device.Dialog("positive"));
            device.Menu("menu_unblock");
            Assert.Contains("toast: Success - Candidate unblocked", device.Dialog("positive"));
            Assert.Contains("intent: Intent { act=android.intent.action.DIAL dat=tel:", device.Menu("menu_phone"));
            string file = Path.Combine(Path.GetTempPath(), "note.txt");
            File.WriteAllText(file, "notes");
            device.Menu("menu_attachment");
            Assert.Contains("toast: Success - File uploaded", device.Pick(file));
        }

        /// <summary>The job actions sheet (remove job) is attached only when the candidate has exactly one job.</summary>
        [Fact]
        public void TheJobActionsSheetRemovesTheOnlyJob()
        {
            using (var bob = Open("Bob"))
                Assert.DoesNotContain("lin_bottom_sheet_RemoveJob", bob.LongTap("linStatusChange"));
            using var device = Open("Alice");
            Assert.Contains("lin_bottom_sheet_RemoveJob", device.LongTap("linStatusChange"));
            device.Tap("lin_bottom_sheet_RemoveJob");
            Assert.Contains("toast: Success - Job Removed", device.Dialog("positive"));
            Assert.Empty(api.Store.All("Candidates").First(c => (string)c["FirstName"] == "Alice")["Jobs"]);
        }

        [Fact]
        public void DeletingACandidateTakesItOffTheList()
        {
            var ids = AddCopies(1, "Doomed");
            try
            {
                using var device = Open("Doomed");
                device.Menu("menu_delete");
                string after = device.Dialog("positive");
                Assert.Contains("toast:", after);
                Assert.Null(api.Store.TryFind("Candidates", ids[0]));
                Assert.Equal("BelrelixMainActivity", device.Activity);
                Assert.DoesNotContain("Doomed", device.Screen());
            }
            finally { Remove(ids); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WithoutASubscriptionACandidateWithNoJobHasNoActions(bool paid)
        {
            var ids = AddCopies(1, "Zed", jobs: false);
            api.Store.SubscriptionActive = paid;
            try
            {
                using var device = Open("Zed");
                string screen = device.Screen();
                Assert.Equal(!paid, screen.Contains("fabMenuAddComment FloatingActionButton (disabled)"));
                Assert.Equal(paid, screen.Contains("menu_attachment"));
            }
            finally { api.Store.SubscriptionActive = false; Remove(ids); }
        }

        [Fact]
        public void TheProfileTabShowsTheCandidateAndItsAttachments()
        {
            var docs = (JArray)api.Store.Find("Candidates", 1)["Attachments"];
            var references = new JObject { ["Id"] = 90, ["Name"] = "Alice_References", ["ContentType"] = "text/plain", ["ShowUser"] = true };
            docs.Add(references);
            using var device = Open("Alice");
            docs.Remove(references);
            Assert.Contains("Alice_References", device.Screen());
            Assert.Equal("alice.johnson@mail.test", device.TextOf("tv_email"));
            Assert.Equal("4/5", device.TextOf("rbCandidate"));
            string screen = device.Screen();
            foreach (var text in new[] { "remote", "C#", "University of Leeds", "Hooli", "Peter Gibbons", "German", "Notice period", "Backend engineer", "Alice_Portfolio.png" })
                Assert.Contains(text, screen);
            device.Tap("iv_linkedIn");
            Assert.Equal("WebviewActivity", device.Activity);
            Assert.Contains("linkedin.com/in/alice-example", device.TextOf("webView"));
            device.Back();
            string menu = device.Screen().Split('\n').First(l => l.StartsWith("menu: "));
            Assert.NotEqual(menu.Contains("menu_fav "), menu.Contains("menu_unfav "));
            Assert.Contains("lin_view_attachment", device.Tap("rvProfile", "Alice_Johnson_CV.pdf"));
            Assert.Contains("intent: Intent { act=android.intent.action.VIEW dat=content://belrelixdroid/files/1_Alice_Johnson_CV.pdf", device.Dialog("0"));
        }

        [Fact]
        public void AnAttachmentIsDownloadedSetAsResumeAndDeleted()
        {
            using var device = Open("Alice");
            JArray Docs() => (JArray)api.Store.Find("Candidates", 1)["Attachments"];
            device.Tap("rvProfile", "Alice_Portfolio.png");
            Assert.Contains("intent: Intent { act=android.intent.action.VIEW dat=" + api.BaseUrl.Replace("/api/", "/app/document/viewimage/2"), device.Tap("lin_download_attachment"));
            device.Tap("rvProfile", "Alice_Portfolio.png");
            device.Tap("lin_set_as_resume");
            device.Dialog("positive");
            Assert.True((bool)Docs().Single(d => (int)d["Id"] == 2)["IsResume"]);
            Assert.Matches("\"Alice_Portfolio.png\"\\s+tvName TextView \"Primary\"", device.Screen());
            device.Tap("rvProfile", "Alice_Johnson_CV.pdf");
            device.Tap("lin_delete");
            Assert.Contains("toast: Success - Attachment removed", device.Dialog("positive"));
            Assert.DoesNotContain(Docs(), d => (int)d["Id"] == 1);
            Assert.DoesNotContain("Alice_Johnson_CV.pdf", device.Screen());
        }

        [Fact]
        public void ACommentAndAReviewAreEditedAndDeletedFromTheActivityTab()
        {
            using var device = Open("Alice");
            device.Tab(1);
            device.Scroll("activity_rv");
            device.LongTap("activity_rv", 14);
            device.Tap("llEdit_Comment");
            Assert.Equal("AddCommentActivity", device.Activity);
            device.Type("etComment", "Edited words");
            Assert.Contains("toast: Success - Comment Edited", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Contains("Edited words", device.Scroll("activity_rv"));
            device.LongTap("activity_rv", 10);
            device.Tap("llEdit_Comment");
            Assert.Equal("AddReviewActivity", device.Activity);
            device.Tap("rbDefinitelyYes");
            device.Type("etComment", "Superb");
            Assert.Contains("toast: Success - Review Edited", device.Menu("menuDecoratedSaveId"));
            Assert.Equal(1, (int)api.Store.Find("Reviews", 2)["Decision"]);
            device.Tab(1);
            Assert.Contains("Superb", device.Scroll("activity_rv"));
            device.LongTap("activity_rv", 14);
            device.Tap("llDelete_Comment");
            Assert.Contains("toast: Success - Comment deleted", device.Dialog("positive"));
            Assert.Null(api.Store.TryFind("Notes", 1));
            device.LongTap("activity_rv", 10);
            device.Tap("llDelete_Comment");
            Assert.Contains("toast: Success - Review deleted", device.Dialog("positive"));
            Assert.Null(api.Store.TryFind("Reviews", 2));
            Assert.DoesNotContain("Superb", device.Screen());
        }

        [Fact]
        public void TheActivityTabShowsTheTimelineAndItsScheduledActions()
        {
            using var device = Open("Alice");
            string timeline = device.Tab(1);
            foreach (var text in new[] { "Scheduled 1 day", "shared profile with Jane Roe", "created Task", "confirmed In Person interview", "changed Status", "Received Email from Alice Johnson" })
                Assert.Contains(text, timeline);
            Assert.Contains("added Review", device.Scroll("activity_rv"));
        }

        [Fact]
        public void TheTasksTabShowsCompletesFiltersAndDeletesTasks()
        {
            using var device = Open("Alice");
            device.Tab(2);
            Assert.Equal("Prepare interview questions", device.TextOf("tvTaskTitle", 0));
            Assert.Equal("High", device.TextOf("tvTaskPriority", 1));
            Assert.Contains("toast: Success - Task Completed", device.Tap("linStatus", 0));
            Assert.True((bool)api.Store.Find("Todoes", 5)["Complete"]);
            Assert.Equal("Call Alice about notice period", device.TextOf("tvTaskTitle", 0));
            Assert.Null(device.TextOf("tvTaskTitle", 1));
            device.Check("swFilterTask");
            Assert.Equal("Prepare interview questions", device.TextOf("tvTaskTitle", 0));
            device.LongTap("linDetails", 0);
            device.Dialog("positive");
            Assert.Null(api.Store.TryFind("Todoes", 5));
            Assert.Equal("Call Alice about notice period", device.TextOf("tvTaskTitle", 0));
            Assert.Null(device.TextOf("tvTaskTitle", 1));
        }

        [Fact]
        public void TheInterviewsTabShowsTheCandidatesInterviews()
        {
            using var device = Open("Alice");
            device.Tab(3);
            Assert.Equal("Technical interview - Alice Johnson - In Person", device.TextOf("tvInterviewName"));
            Assert.Equal("Confirmed", device.TextOf("tvSlotStatus"));
            device.Tap("linInterviewItem", 0);
            Assert.Equal("InterviewDetailsActivity", device.Activity);
            Assert.Equal("HQ Room 1, 1 King St, London", device.TextOf("tvInterviewVenue"));
            Assert.Equal("Alice Johnson", device.TextOf("tv_cand_name", 0));
        }

        [Fact]
        public void TheQuestionnaireAndVideoTabsShowTheAnswers()
        {
            using var device = Open("Alice");
            device.Tap("rvProfile", "Screening questions");
            Assert.Equal("QuestionnaireListActivity", device.Activity);
            Assert.Equal("£75,000", device.TextOf("tvAnswer", 1));
            Assert.Equal("Alice_Portfolio.pdf", device.TextOf("tvAnswer", 2));
            Assert.Contains("lin_bottom_sheet_ViewAttachment", device.Tap("tvAnswer", 2));
            Assert.Contains("intent: Intent { act=android.intent.action.VIEW dat=content://belrelixdroid/files/9_Alice_Portfolio.pdf", device.Tap("lin_bottom_sheet_ViewAttachment"));
            device.Back();
            device.Tab(4);
            Assert.Equal("Screening questions", device.TextOf("tvQsTitle"));
            device.Tap("explstView_Qs", 0);
            Assert.Equal("£75,000", device.TextOf("tvAnswer", 1));
            device.Tab(5);
            Assert.Equal("Intro video", device.TextOf("tvQsTitle"));
            device.Tap("expListVideoScreening", 0);
            device.Tap("linQsAnswer", 0);
            Assert.Equal("VideoScreeningQsAnswerActivity", device.Activity);
            Assert.Equal("Why Acme?", device.TextOf("tvQuestion", 1));
            device.Tap("linQsAnswer", 0);
            Assert.Equal("VideoViewActivity", device.Activity);
            Assert.Equal("Tell us about yourself", device.TextOf("tvQs"));
            Assert.EndsWith("/answers/1.mp4", device.TextOf("videoView"));
            device.Tap("next");
            Assert.Equal("Why Acme?", device.TextOf("tvQs"));
        }

        [Fact]
        public void TheScoreCardShowsCategorizedScores()
        {
            using var device = Open("Alice");
            device.Tab(6);
            Assert.Equal("All", device.TextOf("tv_select_tenant_user"));
            Assert.Equal("Skills", device.TextOf("tvCategoryName", 0));
            Assert.Equal("Communication: 4\nTeamwork: 3.5", device.TextOf("tvCriteriaScores", 1));
            device.Tap("tv_select_tenant_user");
            Assert.Equal("SelectReviewerActivity", device.Activity);
            device.Tap("ckItem", 1);
            Assert.Equal("Mark Manager", device.TextOf("tv_select_tenant_user"));
            Assert.Equal("Communication: 4\nTeamwork: 4", device.TextOf("tvCriteriaScores", 1));
        }
    }
}
