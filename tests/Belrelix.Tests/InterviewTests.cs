using System;
using System.Linq;
using AndroidHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The interviews: the list by day, its filter, an interview's candidates and scheduling one for a candidate.</summary>
    [Collection("api")]
    public class InterviewTests : ScreenTests
    {
        public InterviewTests(ApiFixture api) : base(api) { }

        AndroidDevice Interviews() => Drawer("Interviews");

        [Fact]
        public void TheListGoesByDayForMineOrAllAndLoadsTheNextPage()
        {
            var first = api.Store.TryFind("Interviews", 1);
            for (int i = 1; i <= 10; i++)
            {
                var extra = (JObject)first.DeepClone();
                extra["Id"] = 100 + i; extra["Name"] = "Extra interview " + i; extra["StartDate"] = ((DateTime)first["StartDate"]).AddMinutes(i);
                api.Store["Interviews"].Add(extra);
            }
            using var device = Interviews();
            string today = DateTime.Today.ToString("dd MMM yyyy");
            Assert.Equal(today, device.TextOf("tvSelectedInterviewDate"));
            Assert.Contains("No interviews", device.Screen());
            device.Tap("ivNext");
            Assert.Equal("Technical interview - Alice Johnson", device.TextOf("tvInterviewName", 0));
            Assert.DoesNotContain("Extra interview 10", device.Screen());
            Assert.Contains("Extra interview 10", device.Scroll("rvInterview"));
            device.Tap("ivPrevious");
            Assert.Equal(today, device.TextOf("tvSelectedInterviewDate"));
            for (int i = 0; i < 3; i++) device.Tap("ivNext");
            Assert.Contains("No interviews", device.Screen());
            device.Tap("relAllInterviews");
            Assert.Equal("Design portfolio day", device.TextOf("tvInterviewName", 0));
        }

        [Fact]
        public void TheFilterPicksTypeArchivedAndSortAndResets()
        {
            api.Store.Find("Interviews", 3)["Venue"] = "Call room";
            api.Store.Find("Interviews", 4)["Venue"] = "Video room";
            using var device = Interviews();
            device.Tap("relAllInterviews");
            device.Menu("action_filter");
            Assert.Equal("InterviewFilterActivity", device.Activity);
            device.Check("rbClosed");
            device.Tap("tvInterviewType");
            device.Tap("lvItems", "Phone");
            Assert.Equal("Phone", device.TextOf("tvInterviewType"));
            device.Tap("fabApplyFilter");
            Assert.Equal("Phone screen - Dan Brown", device.TextOf("tvInterviewName", 0));
            Assert.Null(device.TextOf("tvInterviewName", 1));

            device.Menu("action_filter");
            device.Tap("tvInterviewType");
            device.Tap("lvItems", "All");
            device.Check("swArchived");
            device.Check("rbSortVenue");
            device.Check("rbDescending");
            device.Tap("fabApplyFilter");
            Assert.Equal(new[] { "Video screen - Eve Davis", "Phone screen - Dan Brown" }, new[] { device.TextOf("tvInterviewName", 0), device.TextOf("tvInterviewName", 1) });

            device.Menu("action_reset");
            Assert.Equal("Phone screen - Dan Brown", device.TextOf("tvInterviewName", 0));
            Assert.DoesNotContain("Eve Davis", device.Screen());
            device.Tap("relMyInterviews");
            device.Tap("relAllInterviews");
            Assert.DoesNotContain("Eve Davis", device.Screen());
        }

        [Fact]
        public void AnInterviewShowsItsCandidatesChangesASlotAndRemovesACandidate()
        {
            using var device = Interviews();
            device.Tap("ivNext");
            device.Tap("cvSingleInterview", 0);
            Assert.Equal("InterviewDetailsActivity", device.Activity);
            Assert.Equal("Alice Johnson", device.TextOf("tv_cand_name", 0));
            Assert.Equal("Confirmed 1 of 1", device.TextOf("tvCandidateCounts"));
            device.LongTap("lin_item_interview_candidate", 0);
            device.Tap("tvDialogMenuChangeStatus");
            device.Check("radioStatusDeclined");
            Assert.Contains("toast: Success - Status changed.", device.Tap("btnDialogStatusChange"));
            Assert.Equal("Declined", device.TextOf("tv_cand_interview_slot_status", 0).Trim());
            Assert.Equal(4, (int)api.Store.Find("Interviews", 1)["Candidates"][0]["InterviewStatusId"]);

            device.LongTap("lin_item_interview_candidate", 0);
            device.Tap("tvDialogMenuDelete");
            Assert.Contains("toast: Success - Candidate removed.", device.Dialog("positive"));
            Assert.Equal("Confirmed 0 of 0", device.TextOf("tvCandidateCounts"));
            Assert.Empty(api.Store.Find("Interviews", 1)["Candidates"]);
        }

        [Fact]
        public void AnInterviewScheduledForACandidateShowsInTheListAndOnTheCandidate()
        {
            using var device = api.SignedIn();
            device.Tap("lvNavigation", "Candidates");
            device.Tap("rvCandidateList", "Bob Smith");
            device.Tap("fabMenuScheduleInterview");
            Assert.Equal("ScheduleNewInterviewActivity", device.Activity);
            device.Tap("tvInterviewType");
            device.Tap("lvItems", "Video");
            device.Tap("actVenue");
            device.Tap("actVenue", "Berlin Office");
            Assert.Equal("Alexanderplatz 1, Berlin", device.TextOf("actAddress"));
            device.Tap("tvScheduleInterviewDate");
            device.Type("datePicker", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));
            device.Dialog("positive");
            device.Tap("tvInterviewStartTime");
            device.Type("timePicker", "14:30");
            device.Dialog("positive");
            Assert.Equal("03:30 PM", device.TextOf("tvInterviewEndTime"));
            device.Tap("tvAddInterviewers");
            device.Tap("lvInterviewers", "Mark Manager");
            device.Menu("mnuDone");
            Assert.Equal("Mark Manager", device.TextOf("tv_interviwer", 1));
            device.Tap("03:00 PM - 04:00 PM");
            device.Dialog("positive");
            Assert.Equal("04:00 PM", device.TextOf("tvInterviewEndTime").Trim());
            device.Tap("More…");
            Assert.Equal("SuggestedTimesActivity", device.Activity);
            device.Tap("10:00 AM - 11:00 AM");
            device.Dialog("positive");
            Assert.Equal(DateTime.Today.AddDays(2).ToString("ddd, MMM dd yyyy"), device.TextOf("tvScheduleInterviewDate"));
            device.Tap("tvSelectJob");
            device.Tap("lvItems", "Product Designer");
            Assert.Contains("toast: Success - Interview scheduled", device.Menu("mnuDone"));

            var saved = api.Store.All("Interviews").Last();
            Assert.Equal("Bob Smith (Video)", (string)saved["Name"]);
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(10), (DateTime)saved["StartDate"]);
            Assert.Equal("Berlin Office", (string)saved["Venue"]);
            Assert.Equal(2, (int)saved["JobId"]);
            Assert.Equal("CandidateDetailsActivity", device.Activity);
            device.Tab(3);
            Assert.Contains("Bob Smith (Video)", device.Screen());

            device.Back();
            device.Tap("lvNavigation", "Interviews");
            device.Tap("ivNext");
            device.Tap("ivNext");
            Assert.Contains("Bob Smith (Video)", device.Screen());
        }
    }
}
