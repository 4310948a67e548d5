using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belrelix.Tests
{
    /// <summary>The contacts: the list and its filter, a contact's details, tabs, tasks and messages.</summary>
    [Collection("api")]
    public class ContactTests : ScreenTests
    {
        public ContactTests(ApiFixture api) : base(api) { }

        AndroidDevice Contacts() => Drawer("Contacts");

        AndroidDevice Contact(string name)
        {
            var device = Contacts();
            device.Tap("contacts_all_tab_rel");
            device.Tap("contacts_list_details_rv", name);
            Assert.Equal("ContactDetailsActivity", device.Activity);
            return device;
        }

        static JObject Person(string id, string first, string createdBy) => new JObject
        {
            ["Id"] = id, ["FirstName"] = first, ["LastName"] = "Temp", ["IsContact"] = true, ["CreatedBy"] = createdBy, ["TenantId"] = 1,
            ["CreatedAt"] = BelrelixApi.Store.Now, ["ModifiedAt"] = BelrelixApi.Store.Now, ["Likes"] = new JArray(), ["Rating"] = 0,
            ["Emails"] = new JArray(new JObject { ["Id"] = 1, ["Type"] = "Work", ["Value"] = id + "@temp.test", ["IsDefault"] = true })
        };

        static int Rows(AndroidDevice device, string id) { int n = 0; while (device.TextOf(id, n) != null) n++; return n; }
        static int Row(AndroidDevice device, string id, string text) { int n = 0; while (device.TextOf(id, n) is string t && t != text) n++; return n; }

        [Fact]
        public void TheListShowsFavouriteMyAndAllContactsSearchesAndPages()
        {
            var extra = Enumerable.Range(1, 20).Select(i => Person("con-page-" + i, "Page" + i, "2")).ToList();
            extra.ForEach(api.Store["Contacts"].Add);
            try
            {
                using var device = Contacts();
                Assert.Equal(new[] { "Mary Major", "Jane Roe" }, new[] { device.TextOf("tvContactName", 0), device.TextOf("tvContactName", 1) });
                Assert.Equal(2, Rows(device, "tvContactName"));
                device.Tap("contacts_fav_tab_rel");
                Assert.Equal("Jane Roe", device.TextOf("tvContactName"));
                Assert.Equal(1, Rows(device, "tvContactName"));
                device.Tap("contacts_all_tab_rel");
                Assert.Equal(20, Rows(device, "tvContactName"));
                device.Scroll("contacts_list_details_rv");
                Assert.Equal(23, Rows(device, "tvContactName"));
                Assert.Contains("John Doe", device.Screen());
                device.Type("action_search", "Jane");
                Assert.Equal("Jane Roe", device.TextOf("tvContactName"));
                Assert.Equal(1, Rows(device, "tvContactName"));
            }
            finally { extra.ForEach(c => c.Remove()); }
        }

        [Fact]
        public void TheFilterNarrowsByTagsAndAttributesAndResets()
        {
            var tags = (JArray)api.Store.Find("Contacts", "con-1")["Tags"];
            for (int i = 1; i <= 40; i++) tags.Add(new JObject { ["Id"] = "x" + i, ["Name"] = $"tag-{i:00}", ["EntityType"] = "Person" });
            using var device = Contacts();
            device.Tap("contacts_all_tab_rel");
            device.Menu("action_filter");
            Assert.Equal("ContactListFilterActivity", device.Activity);
            device.Tap("rvFilterCategories", 0);
            for (int page = 0; page < 3; page++) device.Scroll("rv_contact_filter");
            Assert.Equal(43, Rows(device, "ckFilter"));
            device.Tap("ckFilter", Row(device, "ckFilter", "prospect"));
            device.Tap("fab_contact_Filter");
            Assert.Equal("BelrelixMainActivity", device.Activity);
            Assert.Equal("Mary Major", device.TextOf("tvContactName"));
            Assert.Equal(1, Rows(device, "tvContactName"));

            device.Menu("action_reset");
            Assert.Equal(3, Rows(device, "tvContactName"));
            device.Menu("action_filter");
            device.Tap("rvFilterCategories", 1);
            Assert.Equal("Industry", device.Title);
            device.Tap("ckFilter", Row(device, "ckFilter", "Finance"));
            device.Menu("action_clearAll");
            Assert.DoesNotContain("[x]", device.Screen());
            device.Tap("ckFilter", Row(device, "ckFilter", "Technology"));
            device.Tap("fab_contact_Filter");
            Assert.Equal(new[] { "John Doe", "Jane Roe" }, new[] { device.TextOf("tvContactName", 0), device.TextOf("tvContactName", 1) });
            Assert.Equal(2, Rows(device, "tvContactName"));

            device.Menu("action_reset");
            Assert.Equal(3, Rows(device, "tvContactName"));
        }

        [Fact]
        public void DetailsRateFavouriteConnectUploadAndDelete()
        {
            var tess = Person("con-tess", "Tess", "1");
            api.Store["Contacts"].Add(tess);
            string file = Path.Combine(Path.GetTempPath(), "belrelix-brief-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, "%PDF-1.4\n%%EOF\n");
            try
            {
                using var device = Contact("Tess Temp");
                device.Tap("linRating");
                device.Type("ratingBar", "3");
                Assert.Contains("toast: Ratings Added", device.Tap("tvAdd"));
                Assert.Equal("3/5", device.TextOf("ratingBarContact"));
                Assert.Equal(3, (int)tess["Rating"]);

                Assert.Contains("toast: Success - Contact added to favorites", device.Menu("contact_fav"));
                Assert.Contains("contact_unFav", device.Screen());

                device.Menu("contact_connect");
                device.Dialog("positive");
                Assert.Equal("Pending Approval", device.TextOf("tvContactStatus"));

                device.Menu("contact_attachment");
                Assert.Contains("toast: Success - File uploaded", device.Pick(file));
                Assert.Single(tess["Documents"]);
                Assert.Contains((string)tess["Documents"][0]["Name"], device.Screen());

                device.Menu("contact_delete");
                Assert.Contains("toast: Success - Contact Deleted", device.Dialog("positive"));
                Assert.Equal("BelrelixMainActivity", device.Activity);
                Assert.Null(api.Store.TryFind("Contacts", "con-tess"));
                Assert.DoesNotContain("Tess Temp", device.Screen());
            }
            finally { if (tess.Parent != null) tess.Remove(); File.Delete(file); }
        }

        [Fact]
        public void TheTabsShowProfileFeedSharedCandidatesJobsAndTheOrganisationsContacts()
        {
            var feed = JObject.Parse("{'Id':'af-doc','CreatedBy':'1','TenantId':1,'Actor':{'Type':'User','Id':'1','Name':'Rita Recruiter'},'Verb':'emailSent',"
                + "'Object':{'Type':'Email','Name':'Terms attached','Detail':{'Id':'con-1','Documents':[{'Id':'doc-c2','Name':'Signed_Terms.pdf'}]}},"
                + "'Target':{'Type':'Contact','Id':'con-1','Name':'Jane Roe'}}");
            feed["CreatedAt"] = BelrelixApi.Store.Now;
            api.Store["ActFeeds"].Add(feed);
            // A verb the app has no layout for, and HTML with a tag after a line break.
            var merged = JObject.Parse("{'Id':'af-merged','CreatedBy':'1','TenantId':1,'Actor':{'Type':'User','Id':'1','Name':'Rita Recruiter'},'Verb':'merged',"
                + "'Object':{'Type':'Contact','Name':'Merged from\\n<b>J. Roe</b>'},'Target':{'Type':'Contact','Id':'con-1','Name':'Jane Roe'}}");
            merged["CreatedAt"] = BelrelixApi.Store.Now.AddMinutes(-1);
            api.Store["ActFeeds"].Add(merged);
            try
            {
                using var device = Contact("Jane Roe");
                string profile = device.Screen();
                foreach (var text in new[] { "100 Main St Springfield", "+44 7700900200", "jane@mail.test", "https://www.linkedin.com/in/jane-roe-example",
                    "Globex Corp", "client, hiring-manager", "Industry", "Technology", "Jane_Roe_Brief.docx" })
                    Assert.Contains(text, profile);
                Assert.Contains("lin_bottom_sheet_DownloadAttachment", device.Tap("recyclerview_layout1", "Jane_Roe_Brief.docx"));
                Assert.Contains("intent: Intent { act=android.intent.action.VIEW dat=content://belrelixdroid/files/doc-c2_Jane_Roe_Brief.docx", device.Tap("lin_bottom_sheet_DownloadAttachment"));
                device.Tab(1);
                Assert.Contains("Rita Recruiter sent an email", device.TextOf("tvFeedTitle"));
                Assert.Equal("Terms attached", device.TextOf("tvFeedContent"));
                Assert.Contains("Signed_Terms.pdf", device.Screen());
                Assert.Equal("Merged from\nJ. Roe", device.TextOf("tvFeedContent", 1));
                device.Tab(3);
                Assert.Equal("Alice Johnson", device.TextOf("tvSharedCandName"));
                device.Back();

                device.Menu("action_filter");
                device.Tap("rbTypeOrganization");
                device.Tap("fabApplyFilter");
                device.Tap("contacts_list_details_rv", "Globex Corp");
                Assert.Contains("Jobs Posted", device.Screen());
                device.Tab(3);
                Assert.Equal("Senior Developer", device.TextOf("tvPostedJobName"));
                device.Tab(4);
                Assert.Equal(new[] { "Jane Roe", "John Doe" }, new[] { device.TextOf("tvContactName", 0), device.TextOf("tvContactName", 1) });
            }
            finally { feed.Remove(); merged.Remove(); }
        }

        [Fact]
        public void TasksAreListedAddedEditedCompletedAndDeleted()
        {
            using var device = Contact("Jane Roe");
            device.Tab(2);
            Assert.Equal("Follow up on the hiring plan", device.TextOf("tvTaskName"));
            Assert.Equal(1, Rows(device, "tvTaskName"));
            device.Check("swFilterTask");
            Assert.Contains("Send the engineering shortlist", device.Screen());

            device.Tap("fabMenu");
            device.Tap("add_task");
            device.Type("actTaskContent", "Book the panel");
            device.Tap("tvAssignTo");
            device.Tap("recyclerview", 1);
            device.Tap("swSetReminder");
            device.Tap("tvAlertTime");
            device.Tap("recyclerview", 2);
            var due = DateTime.Today.AddDays(7);
            device.Tap("tvDueDate");
            device.Type("datePicker", due.ToString("yyyy-MM-dd"));
            device.Dialog("positive");
            device.Tap("tvTime");
            device.Type("timePicker", "14:30");
            device.Dialog("positive");
            device.Tap("rbHigh");
            Assert.Contains("toast: Success - Task Added", device.Menu("menuDecoratedSaveId"));
            var task = api.Store.All("CrmTodos").Single(t => (string)t["Title"] == "Book the panel");
            Assert.Equal((2, "con-1"), ((int)task["AssignedToId"], (string)task["EntityId"]));

            device.Tab(2);
            device.Tap("ivEditTask", Row(device, "tvTaskName", "Book the panel"));
            Assert.Equal("Edit Task", device.Title);
            Assert.Equal(("Mark Manager", "1 hour before", "02:30 PM"), (device.TextOf("tvAssignTo"), device.TextOf("tvAlertTime"), device.TextOf("tvTime")));
            Assert.Equal(due.ToString("ddd, MMM dd yyyy"), device.TextOf("tvDueDate"));
            Assert.Contains("rbHigh RadioButton \"High\" [x]", device.Screen());
            device.Type("actTaskContent", "Book the interview panel");
            Assert.Contains("toast: Success - Task Edited", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("Book the interview panel", (string)task["Title"]);

            device.Tab(2);
            Assert.Contains("toast: Success - Task Completed", device.Tap("chkTask", Row(device, "tvTaskName", "Book the interview panel")));
            Assert.True((bool)task["Complete"]);
            device.LongTap("ivEditTask", Row(device, "tvTaskName", "Book the interview panel"));
            device.Dialog("positive");
            Assert.DoesNotContain("Book the interview panel", device.Screen());
            Assert.Null(task.Parent);
        }

        [Fact]
        public void ATaskWithoutATitleIsNotSent()
        {
            using var device = Contact("Jane Roe");
            int tasks = api.Store["CrmTodos"].Count;
            device.Tap("fabMenu");
            device.Tap("add_task");
            Assert.Contains("toast: Please add title", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("AddTaskActivity", device.Activity);
            Assert.Equal(tasks, api.Store["CrmTodos"].Count);
        }

        [Fact]
        public void CommentEmailAndSmsReachTheContactsFeed()
        {
            using var device = Contact("Jane Roe");
            JObject Feed(string verb) => api.Store.All("ActFeeds").LastOrDefault(f => (string)f["Verb"] == verb && (string)f["Target"]["Id"] == "con-1");

            device.Tap("fabMenu");
            device.Tap("add_comment");
            device.Type("etComment", "Called about the panel");
            Assert.Contains("toast: Success - Comment Added", device.Menu("menuDecoratedSaveId"));
            Assert.Contains("Called about the panel", (string)Feed("createnote")["Object"]["Name"]);

            device.Tap("fabMenu");
            device.Tap("send_email");
            device.Tap("tvMessageTo");
            device.Dialog("1");
            Assert.Equal("jane@mail.test", device.TextOf("tvMessageTo"));
            device.Type("etMessageSubject", "Panel dates");
            device.Type("etMessageBody", "Can you do Tuesday?");
            Assert.Contains("toast: Success - Email Sent", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("Panel dates", (string)Feed("emailSent")["Object"]["Name"]);

            device.Tap("fabMenu");
            device.Tap("send_sms");
            device.Tap("tvMessageTo");
            device.Tap("rv_list", 1);
            Assert.Equal("+1 5550101", device.TextOf("tvMessageTo"));
            device.Type("etMessageBody", "See you Tuesday");
            Assert.Contains("toast: Success - SMS Sent", device.Menu("menuDecoratedSaveId"));
            Assert.Equal("See you Tuesday", (string)Feed("smsSent")["Object"]["Name"]);
        }
    }
}
