using System;
using System.Linq;
using AndroidHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>A candidate's actions: comment, task, email, SMS, review, stage changes and its jobs.</summary>
    [Collection("api")]
    public class CandidateActionTests : ScreenTests
    {
        public CandidateActionTests(ApiFixture api) : base(api) { }

        AndroidDevice Bob()
        {
            var device = Drawer("Candidates");
            device.Tap("relAllCandidates");
            device.Tap("rvCandidateList", "Bob Smith");
            Assert.Equal("CandidateDetailsActivity", device.Activity);
            return device;
        }

        JObject Bobs => api.Store.Find("Candidates", 2);
        JObject Last(string coll, Func<JObject, bool> where) => api.Store.All(coll).Last(where);
        JObject Feed(int type) => Last("Activities", a => (int)a["EntityId"] == 2 && (int)a["ActivityType"] == type);
        string StageOf(int job) => (string)api.Store.Stage(Bobs["Jobs"].First(j => (int)j["Job"]["Id"] == job)["Status"]["Id"])["Name"];

        [Fact]
        public void ACommentIsAddedWithItsPrivacyAndEditedFromTheTimeline()
        {
            using var device = Bob();
            device.Tap("fabMenuAddComment");
            device.Type("etComment", "Keen on remote work");
            device.Check("swPrivacy");
            device.Check("ckManager");
            Assert.Contains("toast: Success - Comment Added", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Equal("Keen on remote work", device.TextOf("wvATContent", 0));
            device.LongTap("activity_rv", 0);
            device.Tap("llEdit_Comment");
            Assert.Equal("Edit Comment", device.Title);
            device.Type("etComment", "Keen on hybrid work");
            Assert.Contains("toast: Success - Comment Edited", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Equal("Keen on hybrid work", device.TextOf("wvATContent", 0));
            var note = Last("Notes", n => (int)n["EntityId"] == 2);
            Assert.Equal("Keen on hybrid work", (string)note["Body"]);
            Assert.False((bool)note["Privacy"]["ShowManager"]);
            Assert.True((bool)note["Privacy"]["ShowAdmin"]);
        }

        [Fact]
        public void ATaskIsAddedWithAssigneePriorityAndDueDateAndEditedFromTheTasksTab()
        {
            using var device = Bob();
            device.Tap("fabMenuAddTask");
            device.Type("actTaskContent", "Call Bob back");
            device.Tap("tvAssignTo");
            device.Tap("recyclerview", 1);
            device.Check("rbHigh");
            device.Tap("tvDueDate");
            device.Type("datePicker", "2026-12-20");
            device.Dialog("positive");
            device.Tap("tvTime");
            device.Type("timePicker", "14:30");
            device.Dialog("positive");
            Assert.Contains("toast: Success - Task Added", device.Menu("menuDecoratedSaveId"));
            device.Tab(2);
            Assert.Equal("Call Bob back", device.TextOf("tvTaskTitle", 0));
            Assert.Equal("20 Dec 2026 02:30 PM", device.TextOf("tvTaskDue", 0));
            Assert.Equal("High", device.TextOf("tvTaskPriority", 0));
            Assert.Equal("Mark Manager", device.TextOf("tvTaskOwner", 0));
            device.Tap("linDetails", 0);
            Assert.Equal("Edit Task", device.Title);
            device.Type("actTaskContent", "Call Bob on Monday");
            Assert.Contains("toast: Success - Task Edited", device.Menu("menuDecoratedSaveId"));
            device.Tab(2);
            Assert.Equal("Call Bob on Monday", device.TextOf("tvTaskTitle", 0));
            var task = Last("Todoes", t => (int)t["EntityId"] == 2);
            Assert.Equal("Call Bob on Monday", (string)task["Title"]);
            Assert.Equal(new DateTime(2026, 12, 20, 14, 30, 0), (DateTime)task["Due"]);
        }

        [Fact]
        public void AnEmailIsSentAndShowsOnTheTimeline()
        {
            using var device = Bob();
            device.Tap("fabMenuSendMail");
            device.Type("etSubject", "Your application");
            device.Type("etBody", "Please call us back.");
            Assert.Contains("toast: Success - Email sent", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Equal("Rita Recruiter sent email", device.TextOf("tvATTitleMail", 0));
            Assert.Equal("Your application", device.TextOf("tvATContentMail", 0));
            Assert.Contains("Please call us back.", (string)Feed(4)["Target"]["Body"]);
        }

        [Fact]
        public void AnSmsIsSentAndShowsOnTheTimeline()
        {
            using var device = Bob();
            device.Tap("fabMenuSendSMS");
            device.Type("etMessage", "See you at ten");
            Assert.Contains("toast: Success - SMS sent", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Equal("Rita Recruiter sent Sms", device.TextOf("tvATTitle", 0));
            Assert.Equal("See you at ten", device.TextOf("tvATContent", 0));
            Assert.Equal("See you at ten", (string)Feed(11)["Target"]["Message"]);
        }

        [Fact]
        public void AReviewIsAddedWithItsScoresAndEditedFromTheTimeline()
        {
            using var device = Bob();
            device.Tap("fabMenuAddReview");
            device.Tap("ivStar4", 0);
            device.Tap("ivStar3", 1);
            device.Check("rbYes");
            device.Type("etComment", "Solid");
            Assert.Contains("toast: Success - Review Added", device.Menu("menuDecoratedSaveId"));
            device.Tab(1);
            Assert.Equal("Solid", device.TextOf("tvReviewComment", 0));
            Assert.Equal("Technical skills: 4", device.TextOf("tvCriteriaScores", 0));
            device.LongTap("activity_rv", 0);
            device.Tap("llEdit_Comment");
            Assert.Equal("Edit Review", device.Title);
            Assert.Equal("4/5", device.TextOf("rbCriteriaScore", 0));
            device.Tap("ivStar5", 2);
            device.Type("etComment", "Solid, good team player");
            device.Check("swPrivacy");
            device.Check("ckManager");
            Assert.Contains("toast: Success - Review Edited", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("4/5", device.TextOf("rbCandidate"));
            var review = Last("Reviews", r => (int)r["CandidateId"] == 2);
            Assert.Equal("Solid, good team player", (string)review["Comment"]);
            Assert.Equal(new[] { 4, 3, 5 }, review["Criteria"].Select(c => (int)c["Score"]));
            Assert.False((bool)review["ShowManager"]);
        }

        [Fact]
        public void TheNextStageMovesTheCandidateOn()
        {
            using var device = Bob();
            device.Tap("ivNext");
            Assert.Equal("Interview", device.TextOf("tvNewStage"));
            Assert.Contains("toast: Success - Moved to Interview", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("Interview", device.TextOf("tvSelectPipelineStages"));
            Assert.Equal("Interview", StageOf(1));
            device.Tab(1);
            Assert.Equal("Interview", device.TextOf("tvATContent", 0));
        }

        [Fact]
        public void ARejectionWithAReasonSchedulesItsEmailAtAChosenTime()
        {
            using var device = Bob();
            device.Tap("ivClose");
            device.Tap("tvRejectReason");
            device.Tap("recyclerview", 1);
            device.Check("swSendEmail");
            device.Tap("tvScheduleOption");
            device.Tap("recyclerview", "At a specific time");
            device.Type("datePicker", "2026-12-24");
            device.Dialog("positive");
            device.Type("time_picker", "10:15");
            device.Dialog("positive");
            Assert.Equal("24 Dec 2026 10:15:00", device.TextOf("tvScheduleOption"));
            device.Type("etComment", "Not this time");
            Assert.Contains("toast: Success - Moved to Rejected", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("Rejected", device.TextOf("tvSelectPipelineStages"));
            Assert.Equal("Rejected", StageOf(1));
            Assert.Equal("Salary expectations too high", (string)Feed(3)["Target"]["Reason"]);
            var mail = Feed(4)["Target"];
            Assert.True((bool)mail["SendLater"]);
            Assert.Equal(new DateTime(2026, 12, 24, 10, 15, 0), (DateTime)mail["ScheduledTime"]);
            device.Tab(1);
            Assert.Contains("Scheduled", device.TextOf("tvActScheduled", 0));
            device.LongTap("activity_rv", 4);
            Assert.Contains("toast: Success - Questionnaire Sent", device.Tap("llCancelAction"));
            Assert.NotNull((string)api.Store.Find("Activities", 40)["Target"]["SentAt"]);
        }

        [Fact]
        public void APickedPipelineStageIsConfirmedAndShown()
        {
            using var device = Bob();
            device.Tap("tvSelectPipelineStages");
            Assert.Equal("Screening (current)", device.TextOf("tvPipelineStageName", 1));
            device.Tap("lvPipelineStages", "Offer");
            Assert.Equal("ChangeCandidateJobStatusActivity", device.Activity);
            Assert.Equal("Offer", device.TextOf("tvNewStage"));
            Assert.Contains("toast: Success - Moved to Offer", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("Offer", device.TextOf("tvSelectPipelineStages"));
            Assert.Equal("Offer", StageOf(1));
        }

        [Fact]
        public void AllJobsSetsThePrimaryJobAndRemovesOne()
        {
            using var device = Bob();
            device.Tap("tvShowAll");
            Assert.Equal("CandidateJobListActivity", device.Activity);
            Assert.Equal("Product Designer", device.TextOf("tvCandidateJob", 1));
            device.LongTap("recyclerview", 1);
            Assert.Contains("toast: Success - Primary job set", device.Tap("lin_bottom_sheet_SetAsPrimary"));
            Assert.True((bool)Bobs["Jobs"].First(j => (int)j["Job"]["Id"] == 2)["IsPrimary"]);
            device.LongTap("recyclerview", 0);
            device.Tap("lin_bottom_sheet_RemoveJob");
            Assert.Contains("toast: Success - Job Removed", device.Dialog("positive"));
            Assert.Equal("Product Designer", device.TextOf("tvCandidateJob", 0));
            Assert.Null(device.TextOf("tvCandidateJob", 1));
            Assert.Equal(new[] { 2 }, Bobs["Jobs"].Select(j => (int)j["Job"]["Id"]));
            device.Back();
            Assert.Equal("Product Designer", device.TextOf("tvCandidateJob"));
            Assert.Null(device.TextOf("tvShowAll"));
        }

        [Theory]
        [InlineData("fabMenuAddComment", "Please add comment")]
        [InlineData("fabMenuAddTask", "Please add title")]
        [InlineData("fabMenuSendMail", "Please add subject")]
        [InlineData("fabMenuSendSMS", "Please add message")]
        [InlineData("fabMenuAddReview", "Please select a decision")]
        [InlineData("ivClose", "Please select a reason")]
        public void AFormWithItsRequiredFieldEmptySendsNothing(string open, string toast)
        {
            using var device = Bob();
            string before = api.Store.Db.ToString();
            string form = device.Activity;
            device.Tap(open);
            Assert.Contains("toast: " + toast, device.Menu("menuDecoratedSaveId"));
            Assert.NotEqual(form, device.Activity);
            Assert.Equal(before, api.Store.Db.ToString());
        }
    }
}
