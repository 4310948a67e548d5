// Replacement of the Belrelix REST API: interviews, their candidates and interviewers, and suggested times.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class Interviews
    {
        static readonly Dictionary<string, string> Alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Interviewers.Id"] = "InterviewerIds", ["Date"] = "Day", ["Status"] = "InterviewStatusId"
        };

        public static bool Involves(JObject i, int uid) => (int?)i["UserId"] == uid || i["InterviewerIds"].Any(x => (int)x == uid);
        static IEnumerable<JObject> Slots(JObject i) => (i["Candidates"] as JArray ?? new JArray()).Cast<JObject>();

        static JObject Interviewer(Store s, JToken uid)
        {
            var u = s.Find("Users", uid);
            return new JObject
            {
                ["UserId"] = u["Id"], ["Id"] = u["Id"], ["Text"] = u["FullName"], ["Value"] = Store.Str(u["Id"]), ["Name"] = u["FullName"], ["HasProfilePic"] = u["HasProfilePic"],
                ["IsConfirmed"] = true, ["GroupName"] = u["Role"], ["ModifiedDate"] = Store.Str(u["ModifiedDate"]), ["ProfilePicId"] = (bool?)u["HasProfilePic"] == true ? u["Id"] : null
            };
        }

        /// <summary>The stored interview plus what InterviewDetails and InterviewList compute.</summary>
        public static JObject View(Store s, JObject i)
        {
            var v = Q.Arrays((JObject)i.DeepClone(), "Candidates", "InterviewerIds");
            var slots = Slots(v).ToList();
            int Count(int status) => slots.Count(x => (int)x["InterviewStatusId"] == status);
            v["Interviewers"] = new JArray(v["InterviewerIds"].Select(x => Interviewer(s, x)));
            v["Total"] = slots.Count;
            v["Pending"] = Count(1);
            v["Invited"] = Count(2);
            v["Confirmed"] = Count(3);
            v["Declined"] = Count(4);
            v["Date"] = v["StartDate"];
            v["Day"] = Q.Date(v["StartDate"])?.ToString("yyyy-MM-dd");
            v["InterviewTypeDisplayName"] = v["InterviewType"];
            v["CreatedBy"] = s.UserName(i["CreatedById"]);
            var creator = s.TryFind("Users", i["CreatedById"]);
            v["CreatorHasProfilePic"] = (bool?)creator?["HasProfilePic"] == true;
            v["CreatorModifiedDate"] = creator?["ModifiedDate"];
            v["JobName"] = s.TryFind("Jobs", i["JobId"])?["Name"];
            v["InterviewStatus"] = (bool)i["Archived"] ? "Archived" : Q.Date(i["EndDate"]) < Store.Now ? "Closed" : "Active";
            var first = slots.FirstOrDefault();
            var c = first == null ? null : s.TryFind("Candidates", first["CandidateId"]);
            v["InterviewCandidate"] = c == null ? null : new JObject
            {
                ["Id"] = c["Id"], ["Name"] = c["FullName"], ["ProfilePicId"] = c["ProfilePictureId"], ["ProfilePicDate"] = Store.Str(c["ProfilePictureDate"]), ["Status"] = Candidates.StatusName(first["InterviewStatusId"])
            };
            return v;
        }

        static JObject SlotView(Store s, JObject i, JObject slot, int uid)
        {
            var c = Candidates.View(s, s.Find("Candidates", slot["CandidateId"]), uid, (int?)i["JobId"] > 0 ? new[] { Store.Str(i["JobId"]) } : null);
            foreach (var k in new[] { "Id", "StartTime", "EndTime", "InterviewStatusId" }) c[k] = slot[k];
            c["SlotId"] = slot["Id"];
            c["CandidateId"] = slot["CandidateId"];
            c["SlotStatus"] = c["StatusName"] = Candidates.StatusName(slot["InterviewStatusId"]);
            c["SlotStatusId"] = slot["InterviewStatusId"];
            c["DisableActions"] = c["Archived"];
            c["ProfilePictureDate"] = Store.Str(c["ProfilePictureDate"]);
            return c;
        }

        /// <summary>The candidate's interviews (InterviewData), newest first.</summary>
        public static IEnumerable<JObject> OfCandidate(Store s, int cid) => s.All("Interviews")
            .SelectMany(i => Slots(i).Where(x => (int)x["CandidateId"] == cid).Select(slot => (i, slot)))
            .OrderByDescending(x => Q.Date(x.slot["StartTime"]))
            .Select(x =>
            {
                var v = View(s, x.i);
                return new JObject
                {
                    ["Id"] = v["Id"], ["Name"] = v["Name"], ["Date"] = x.slot["StartTime"], ["InterviewType"] = v["InterviewType"], ["Venue"] = v["Venue"], ["Address"] = v["Address"],
                    ["Archived"] = v["Archived"], ["SlotStatus"] = Candidates.StatusName(x.slot["InterviewStatusId"]), ["SlotStartTime"] = x.slot["StartTime"], ["TimeZone"] = v["TimeZone"],
                    ["TimeZoneName"] = v["TimeZoneName"], ["IsSameTimeZone"] = v["IsSameTimeZone"], ["Interviewers"] = v["Interviewers"], ["Total"] = v["Total"], ["Category"] = v["Category"]
                };
            });

        static bool Busy(Store s, int uid, DateTime from, DateTime to, int exceptId = 0) => s.All("Interviews").Any(i => (int)i["Id"] != exceptId && !(bool)i["Archived"]
            && i["InterviewerIds"].Any(x => (int)x == uid) && Q.Date(i["StartDate"]) < to && Q.Date(i["EndDate"]) > from);

        public static void Map(Api a)
        {
            var s = a.S;
            JObject Interview(Req r) => s.Find("Interviews", r.Id());
            JObject Slot(int id) => s.All("Interviews").SelectMany(Slots).FirstOrDefault(x => (int)x["Id"] == id) ?? throw new NotFound();

            a.Post("interviews/list/mobile", r =>
            {
                var groups = Q.Groups(r.F);
                foreach (var c in groups.SelectMany(g => g.F).Where(c => c.P == "Date"))
                {
                    var d = Q.Date(c.V);
                    if (d == null) c.P = null; else c.V = d.Value.ToString("yyyy-MM-dd");
                }
                string cat = r.Q("category"), list = r.Q("List");
                return Q.Page(Q.Sort(s.All("Interviews").Select(i => View(s, i))
                    .Where(v => string.IsNullOrEmpty(cat) || cat == "0" || Store.Str(v["InterviewTypeId"]) == cat)
                    .Where(v => list is "Active" or "Upcoming" ? Q.Date(v["EndDate"]) >= Store.Now : list is "Closed" or "Past" ? Q.Date(v["EndDate"]) < Store.Now : true)
                    .Where(v => Q.Search(v, r.Q("query"), "Name", "Venue"))
                    .Where(v => Q.Match(v, groups, Alias)), string.IsNullOrEmpty(r.Q("sort")) ? "StartDate-asc" : r.Q("sort")), r);
            });
            a.Get("interviews/categories", r => s.Db["Masterlookups"]["InterviewTypes"]["create"]);
            a.Get("interviews/{id:int}/detail", r => View(s, Interview(r)));
            a.Get("interviews/{id:int}/interviewcandidatelist", r =>
            {
                var i = Interview(r);
                var groups = Q.Groups(r.F);
                return Q.Page(Q.Sort(Slots(i).Select(x => SlotView(s, i, x, r.UserId))
                    .Where(v => Q.Match(v, groups, Alias)), string.IsNullOrEmpty(r.Q("sort")) ? "Id-asc" : r.Q("sort"), Alias), r);
            });
            a.Get("interviews/{id:int}/candidatedetail", r =>
            {
                var slot = s.All("Interviews").SelectMany(Slots).FirstOrDefault(x => (int)x["Id"] == r.Id()) ?? Slots(Interview(r)).FirstOrDefault() ?? throw new NotFound();
                return Candidates.View(s, s.Find("Candidates", slot["CandidateId"]), r.UserId);
            });
            a.Put("interviews/{id:int}/{type}", r =>
            {
                if (r.R("type") != "archive" && r.R("type") != "restore") throw new NotFound();
                Interview(r)["Archived"] = r.R("type") == "archive";
                return Other.Status(r.R("type") == "archive" ? "Interview archived" : "Interview restored");
            });
            a.Delete("interviews/{id:int}", r => { Interview(r).Remove(); return Other.Status("Interview deleted"); });
            a.Put("interviews/candidate/status", r =>
            {
                var slot = Slot((int)r.Body["Id"]);
                slot["InterviewStatusId"] = int.Parse((string)r.Body["Status"]);
                var i = (JObject)slot.Parent.Parent.Parent;
                s.Feed((int)slot["CandidateId"], 8, Candidates.StatusName(slot["InterviewStatusId"]), r.UserId, new JObject
                {
                    ["InterviewId"] = i["Id"], ["InterviewTypeName"] = i["InterviewType"], ["InterviewDate"] = slot["StartTime"], ["Venue"] = i["Venue"]
                }, (int?)i["JobId"]);
                return null;
            });
            a.Delete("interviews/candidates/{id:int}", r => { Slot(r.Id()).Remove(); return null; });
            a.Post("interviews", r =>
            {
                var b = (JObject)r.Body;
                var start = Q.Date(b["StartDate"]) ?? Q.Date((string)b["SDate"] + " " + (string)b["STime"]) ?? Store.Now.Date.AddDays(1).AddHours(9);
                int slotMinutes = int.TryParse((string)b["SlotDuration"], out var m) && m > 0 ? m : 60;
                var ids = (b["CandidateIds"] ?? new JArray()).Select(x => (int)x).ToList();
                var end = Q.Date(b["EndDate"]) ?? Q.Date((string)b["EDate"] + " " + (string)b["ETime"]) ?? start.AddMinutes(slotMinutes * Math.Max(1, ids.Count));
                var type = s.Db["Masterlookups"]["InterviewTypes"]["create"].FirstOrDefault(t => (string)t["Value"] == (string)b["InterviewTypeId"]);
                var i = (int?)b["Id"] > 0 ? s.Find("Interviews", b["Id"]) : new JObject { ["Id"] = s.NextId("Interviews"), ["CreatedById"] = r.UserId, ["UserId"] = r.UserId, ["Archived"] = false, ["Candidates"] = new JArray() };
                i["Name"] = b["Name"];
                i["Category"] = string.IsNullOrEmpty((string)b["Category"]) ? (ids.Count > 1 ? "Batch" : "Single") : b["Category"];
                i["InterviewTypeId"] = int.TryParse((string)b["InterviewTypeId"], out var t) ? t : 1;
                i["InterviewType"] = type?["Text"];
                i["StartDate"] = start;
                i["EndDate"] = end;
                i["SlotDuration"] = slotMinutes;
                i["TimeZone"] = b["TimeZone"] ?? s.Db["Tenant"]["TimeZone"];
                i["TimeZoneName"] = i["TimeZone"];
                i["IsSameTimeZone"] = true;
                foreach (var k in new[] { "Venue", "Address", "Latitude", "Longitude" }) i[k] = b[k];
                i["JobId"] = int.TryParse((string)b["JobId"], out var jid) ? jid : (int?)null;
                i["InterviewerIds"] = new JArray((b["Interviewers"] ?? new JArray()).Select(x => int.Parse((string)x)).Where(x => s.TryFind("Users", x) != null));
                var slots = (JArray)i["Candidates"];
                foreach (var cid in ids.Where(x => !slots.Any(y => (int)y["CandidateId"] == x)))
                {
                    s.Find("Candidates", cid);
                    var from = start.AddMinutes(i["Category"].ToString() == "Batch" ? slotMinutes * slots.Count : 0);
                    slots.Add(new JObject
                    {
                        ["Id"] = s.All("Interviews").Append(i).SelectMany(Slots).Select(x => (int)x["Id"]).DefaultIfEmpty().Max() + 1, ["CandidateId"] = cid, ["InterviewStatusId"] = 2,
                        ["StartTime"] = from, ["EndTime"] = i["Category"].ToString() == "Batch" ? from.AddMinutes(slotMinutes) : end
                    });
                    s.Feed(cid, 1, "Scheduled", r.UserId, new JObject { ["InterviewId"] = i["Id"], ["InterviewTypeName"] = i["InterviewType"], ["InterviewDate"] = from, ["Venue"] = i["Venue"] }, (int?)i["JobId"]);
                }
                if (i.Parent == null) s["Interviews"].Add(i);
                b["Id"] = i["Id"];
                return b;
            });

            a.Post("social/suggestedtimes", r =>
            {
                var (from, to, users) = Window(r);
                var length = to - from;
                return new JArray(Enumerable.Range(0, 3).Select(d => from.Date.AddDays(d)).Select(day => new JObject
                {
                    ["SuggestedDate"] = day.ToString("dd MMMM yyyy", CultureInfo.InvariantCulture),
                    ["SuggestedTimes"] = new JArray(Enumerable.Range(0, (int)(TimeSpan.FromHours(8) / length)).Select(k => day.AddHours(9) + k * length)
                        .Where(t => t >= from && !users.Any(u => Busy(s, u, t, t + length, (int?)r.Body["InterviewId"] ?? 0)))
                        .Select(t => new JObject { ["StartTime"] = t.ToString("s"), ["SuggestedTimeText"] = t.ToString("hh:mm tt", CultureInfo.InvariantCulture) + " - " + (t + length).ToString("hh:mm tt", CultureInfo.InvariantCulture) }))
                }).Where(x => x["SuggestedTimes"].Any()));
            });
            a.Post("social/intervieweravailable", r =>
            {
                var (from, to, users) = Window(r);
                return new JArray(users.Select(u => new JObject { ["Id"] = u, ["Availability"] = Busy(s, u, from, to, (int?)r.Body["InterviewId"] ?? 0) ? "Busy" : "Free" }));
            });

            (DateTime, DateTime, List<int>) Window(Req r)
            {
                var from = Q.Date(r.Body["StartTime"]) ?? Store.Now;
                var to = Q.Date(r.Body["EndTime"]) ?? from.AddHours(1);
                if (to <= from) to = from.AddHours(1);
                var users = (r.Body["InterviewerIds"] ?? new JArray()).Concat(r.Body["Interviewers"] ?? new JArray()).Select(x => (int)x).Distinct().ToList();
                return (from, to, users.Count > 0 ? users : s.All("Users").Select(u => (int)u["Id"]).ToList());
            }
        }
    }
}
