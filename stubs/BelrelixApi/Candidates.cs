// Replacement of the Belrelix REST API: candidates, their activity feed, notes, reviews, tasks and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class Candidates
    {
        static readonly Dictionary<string, string> Alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["jobApplications.jobId"] = "Applications.Job.Id", ["jobApplications.statusId"] = "Applications.Status.Id", ["tags.name"] = "Tags.Name",
            ["scores.reviewScore"] = "ReviewScore", ["userId"] = "OwnerId", ["qualifications.name"] = "Qualifications.Name", ["skills.name"] = "Skills.Skill",
            ["languages.name"] = "Languages.Language", ["interviews"] = "InterviewCount", ["lastConnected"] = null
        };
        static readonly string[] Lists = { "Jobs", "Likes", "Tags", "Attachments", "WorkExperiences", "Qualifications", "Languages", "References", "Skills" };
        static readonly string[] StatusNames = { null, "Pending", "Invited", "Confirmed", "Declined", "InProgress", "Completed" };
        public static string StatusName(JToken id) => (int?)id is int i && i > 0 && i < StatusNames.Length ? StatusNames[i] : null;

        public static IEnumerable<JObject> Reviews(Store s, int cid) => s.All("Reviews").Where(x => (int)x["CandidateId"] == cid);
        public static double Score(JObject review) =>
            review["Criteria"] is JArray c && c.Any(x => (double?)x["Score"] > 0) ? Math.Round(c.Where(x => (double?)x["Score"] > 0).Average(x => (double)x["Score"]), 2) : 0;

        /// <summary>The stored candidate plus everything the list row and the detail screen compute (CandidateListItem and CandidateDetails).</summary>
        public static JObject View(Store s, JObject c, int uid, ICollection<string> jobIds = null)
        {
            var v = Q.Arrays((JObject)c.DeepClone(), Lists);
            if (!(v["Attributes"] is JObject)) v["Attributes"] = new JObject();
            int id = (int)v["Id"];
            foreach (JObject a in v["Jobs"])
            {
                var j = s.TryFind("Jobs", a["Job"]["Id"]);
                a["Job"]["Name"] = j?["Name"];
                a["Job"]["Archived"] = (bool?)j?["Archived"] == true;
                a["Status"]["PipelineId"] = s.Stage(a["Status"]["Id"])?["PipelineId"];
            }
            var apps = v["Jobs"].Where(a => jobIds == null || jobIds.Count == 0 || jobIds.Contains(Store.Str(a["Job"]["Id"]))).ToList();
            v["Applications"] = new JArray(apps);
            var app = apps.FirstOrDefault(a => (bool?)a["IsPrimary"] == true) ?? apps.FirstOrDefault();
            var stage = app == null ? null : s.Stage(app["Status"]["Id"]);
            var job = app == null ? null : s.TryFind("Jobs", app["Job"]["Id"]);
            var reviews = Reviews(s, id).ToList();
            double avg = reviews.Count > 0 ? Math.Round(reviews.Average(Score), 2) : 0;
            v["IsLike"] = v["Likes"].Any(x => (int)x == uid);
            v["MyCandidate"] = (int?)v["OwnerId"] == uid || v["Jobs"].Any(a => Jobs.IsManager(s.TryFind("Jobs", a["Job"]["Id"]), uid));
            v["Job"] = app == null ? null : new JObject
            {
                ["Id"] = app["Job"]["Id"], ["Name"] = job?["Name"], ["Designation"] = job?["Designation"], ["PostedDate"] = Store.Str(job?["PostedDate"]), ["Archived"] = app["Job"]["Archived"],
                ["IsPrimary"] = (bool?)app["IsPrimary"] == true, ["Status"] = stage?["Name"], ["PipelineColor"] = stage?["Color"], ["PipelineId"] = stage?["PipelineId"], ["PipelineStageId"] = app["Status"]["Id"]
            };
            v["PipelineId"] = stage?["PipelineId"];
            v["PipelineStageId"] = app?["Status"]["Id"];
            v["PrimaryJob"] = job?["Name"];
            v["JobCount"] = v["Jobs"].Count();
            v["InterviewCount"] = s.All("Interviews").Count(i => i["Candidates"].Any(x => (int)x["CandidateId"] == id));
            v["ReviewCount"] = reviews.Count;
            v["ReviewScore"] = (long)Math.Round(avg);
            v["Score"] = v["CandidateScore"] = v["AverageReviewScore"] = avg;
            v["UpVotes"] = reviews.Count(x => (int?)x["Decision"] is 1 or 2);
            v["DownVotes"] = reviews.Count(x => (int?)x["Decision"] is 3 or 4);
            v["LastApplied"] = v["Jobs"].Select(a => Q.Date(a["AppliedDate"])).Max() ?? Q.Date(v["CreatedDate"]);
            v["WorkExperience"] = v["WorkExperiences"].FirstOrDefault();
            v["WorkExperienceCount"] = v["WorkExperiences"].Count();
            v["QualificationCount"] = v["Qualifications"].Count();
            v["CandidateSource"] = s.Lookups["CandidateSources"].FirstOrDefault(x => Store.Str(x["Id"]) == Store.Str(v["CandidateSourceId"]))?["Name"];
            return v;
        }

        static IEnumerable<JObject> Filtered(Store s, Req r, List<Q.Group> groups, string mode, string list, string query)
        {
            var jobIds = groups.SelectMany(g => g.F).Where(f => f.P == "jobApplications.jobId").Select(f => f.V).ToList();
            return s.All("Candidates").Select(c => View(s, c, r.UserId, jobIds))
                .Where(v => mode == "my" ? (bool)v["MyCandidate"] : mode == "fav" ? (bool)v["IsLike"] : true)
                .Where(v => list == "Active" ? s.StageType(v["PipelineStageId"]) < 5 : list == "Closed" ? s.StageType(v["PipelineStageId"]) >= 5 : true)
                .Where(v => Q.Search(v, query, "FullName", "Email", "Phone", "City", "Tags.Name", "Jobs.Job.Name", "Skills.Skill"))
                .Where(v => Q.Match(v, groups, Alias));
        }

        public static JObject FeedView(Store s, JObject e)
        {
            var v = (JObject)e.DeepClone();
            v["User"] = s.UserName(e["UserId"]);
            v["CandidateName"] = s.TryFind("Candidates", e["EntityId"])?["FullName"];
            v["JobName"] = s.TryFind("Jobs", e["JobId"])?["Name"];
            if ((int)e["ActivityType"] == 2 && s.TryFind("Notes", e["Target"]["NoteId"]) is JObject n) v["Target"] = Note(n);
            if ((int)e["ActivityType"] == 5 && s.TryFind("Reviews", e["Target"]["ReviewId"]) is JObject rv) v["Target"] = ReviewTarget(rv);
            return v;
        }

        static int NextTargetId(Store s) => s.All("Activities").Select(x => (int?)x["Target"]["Id"] ?? 0).DefaultIfEmpty().Max() + 1;

        /// <summary>An e-mail (4), SMS (11), questionnaire (16) or video screening (18) sent now or scheduled.</summary>
        public static JObject Message(Store s, int cid, int type, int uid, JObject target, bool later, DateTime? at, int? jobId = null)
        {
            target["Id"] = NextTargetId(s);
            target["SendLater"] = later;
            target["SentAt"] = later ? null : Store.Str(Store.Now);
            target["ScheduledTime"] = later && at != null ? Store.Str(at) : null;
            var e = s.Feed(cid, type, "Sent", uid, target, jobId);
            if (later && at != null) e["TimeStamp"] = at;
            return e;
        }

        static JObject Note(JObject n) => new JObject
        {
            ["NoteId"] = n["Id"], ["Body"] = n["Body"], ["ContactName"] = null,
            ["NotePrivacy"] = n["Privacy"]?.DeepClone() ?? new JObject { ["ShowAdmin"] = true, ["ShowManager"] = true, ["ShowUser"] = true, ["ShowExternal"] = false, ["ShowPublic"] = false }
        };

        /// <summary>Keeps who may see a note, as the comment form sends it.</summary>
        static JObject KeepPrivacy(JObject n, JToken body)
        {
            if (body["ShowAdmin"] != null)
                n["Privacy"] = new JObject(new[] { "ShowAdmin", "ShowManager", "ShowUser", "ShowExternal", "ShowPublic" }.Select(k => new JProperty(k, (bool?)body[k] ?? false)));
            return n;
        }

        static JObject ReviewTarget(JObject rv) => new JObject
        {
            ["ReviewId"] = rv["Id"], ["Comment"] = rv["Comment"], ["AverageScore"] = Score(rv), ["Decision"] = (int?)rv["Decision"] ?? 0, ["Scores"] = Categorized(rv["Criteria"]),
            ["ReviewPrivacy"] = new JObject(new[] { "ShowAdmin", "ShowManager", "ShowUser", "ShowExternal", "ShowPublic" }.Select(k => new JProperty(k, (bool?)rv[k] ?? false)))
        };

        static JArray Categorized(JToken criteria) => new JArray((criteria as JArray ?? new JArray()).GroupBy(c => (string)c["ReviewCategory"] ?? "General").Select(g => new JObject
        {
            ["CategoryName"] = g.Key, ["Category"] = g.Key, ["CategoryScore"] = Math.Round(g.Average(x => (double?)x["Score"] ?? 0), 2),
            ["PerCriteriaScore"] = new JArray(g), ["ReviewScores"] = new JArray(g)
        }));

        static JObject TaskView(Store s, JObject t)
        {
            var v = (JObject)t.DeepClone();
            var c = (int?)t["EntityType"] == 1 ? s.TryFind("Candidates", t["EntityId"]) : null;
            v["PriorityName"] = Other.PriorityName(t["Priority"]);
            v["Owner"] = s.UserName(t["AssignedToId"]);
            v["Entity"] = v["CandidateName"] = c?["FullName"];
            v["CandidateId"] = c?["Id"];
            v["IsLead"] = (bool?)c?["IsLead"] == true;
            v["ProfilePictureId"] = c?["ProfilePictureId"];
            v["ProfilePictureDate"] = c?["ProfilePictureDate"];
            Q.Arrays(v, "Reminders");
            return v;
        }

        static IEnumerable<JObject> Tasks(Store s, Req r) => s.All("Todoes")
            .Where(t => r.QI("entityId") == 0 ? (int?)t["AssignedToId"] == r.UserId : Store.Str(t["EntityId"]) == r.Q("entityId") && Store.Str(t["EntityType"]) == (r.Q("entityType") ?? "1"))
            .Where(t => !r.QB("filterBy") || !(bool)t["Complete"]);

        public static void Map(Api a)
        {
            var s = a.S;
            JObject Cand(Req r, string key = "id") => s.Find("Candidates", r.Id(key));

            #region Lists and details

            a.Post("candidates/list", r => Q.Page(Q.Sort(Filtered(s, r, Q.Groups(r.F), r.Q("mode"), r.Q("List"), r.Q("query")), r.Q("sort"), Alias), r));
            a.Post("candidates/aggregates", r =>
            {
                var b = r.Body;
                var list = Filtered(s, r, Q.Groups(b["Filters"]), (string)b["Mode"], (string)b["List"], (string)b["Query"]);
                return Q.Buckets(list, b["Aggregates"], Alias, (field, v) => field switch
                {
                    "jobApplications.statusId" => (string)s.Stage(v)?["Name"],
                    "jobApplications.jobId" => (string)s.TryFind("Jobs", v)?["Name"],
                    "candidateSourceId" => (string)s.Lookups["CandidateSources"].FirstOrDefault(x => Store.Str(x["Id"]) == v)?["Name"],
                    "userId" or "likes" => s.UserName(v),
                    _ => v
                });
            });
            a.Get("candidates/mobile/{id}/detail", r => View(s, Cand(r), r.UserId));
            a.Get("candidates/{id:int}/tags", r => Q.Arrays(Cand(r), "Tags")["Tags"]);
            a.Get("candidates/{id:int}/interviews", r => Q.Page(Interviews.OfCandidate(s, r.Id()), r));
            a.Get("candidates/{id:int}/overduetask", r => Q.Page(Q.Sort(s.All("Todoes").Where(t => (int?)t["EntityType"] == 1 && (int?)t["EntityId"] == r.Id()
                && !(bool)t["Complete"] && Q.Date(t["Due"]) < Store.Now).Select(t => TaskView(s, t)), r.Q("sort")), r));
            a.Get("candidates/{id:int}/checkidentical", r =>
            {
                var c = Cand(r);
                return s.All("Candidates").Any(o => o != c && (string.Equals((string)o["Email"], (string)c["Email"], StringComparison.OrdinalIgnoreCase) || (string)o["FullName"] == (string)c["FullName"]));
            });
            a.Get("candidates/candidateblockstatus", r => s.All("Candidates").Any(c => string.Equals((string)c["Email"], r.Q("email"), StringComparison.OrdinalIgnoreCase) && (bool?)c["Blocked"] == true));
            a.Post("candidates/blockunblockcandidate", r => (bool)(s.Find("Candidates", r.Body["Id"])["Blocked"] = !(bool)r.Body["CandidateBlocked"]));
            a.Post("candidates/shared", r => new JArray(r.Body.Select(id => View(s, s.Find("Candidates", (string)id), r.UserId)).Select(v => new JObject
            {
                ["Id"] = v["Id"], ["FullName"] = v["FullName"], ["PrimaryJobName"] = v["PrimaryJob"], ["Rating"] = v["Score"], ["PipelineId"] = (int?)v["PipelineId"] ?? 0,
                ["PipelineStageId"] = (int?)v["PipelineStageId"] ?? 0, ["ProfilePictureId"] = Store.Str(v["ProfilePictureId"]), ["DateModified"] = Store.Str(v["ProfilePictureDate"]),
                ["Archived"] = v["Archived"], ["IsLike"] = v["IsLike"]
            })));
            a.Get("candidates/activityfeed", r => Q.Page(Q.Sort(s.All("Activities")
                .Where(x => Store.Str(x["EntityId"]) == r.Q("entityId") && (string.IsNullOrEmpty(r.Q("entityType")) || Store.Str(x["EntityType"]) == r.Q("entityType")))
                .Select(x => FeedView(s, x)), string.IsNullOrEmpty(r.Q("sort")) ? "TimeStamp-desc" : r.Q("sort")), r));

            #endregion

            #region Changes

            a.Post("candidates/{id:int}/{type}", r =>
            {
                var likes = Q.Arrays(Cand(r), "Likes")["Likes"];
                likes.Where(x => (int)x == r.UserId).ToList().ForEach(x => x.Remove());
                if (r.R("type") == "like") ((JArray)likes).Add(r.UserId); else if (r.R("type") != "unlike") throw new NotFound();
                return r.R("type") == "like";
            });
            a.Put("candidates/{id:int}/{type}", r =>
            {
                var c = Cand(r);
                if (r.R("type") != "archive" && r.R("type") != "restore") throw new NotFound();
                c["Archived"] = r.R("type") == "archive";
                return Other.Status(r.R("type") == "archive" ? "Candidate archived" : "Candidate restored");
            });
            a.Delete("candidates/{id:int}", r =>
            {
                var c = Cand(r);
                int id = (int)c["Id"];
                c.Remove();
                foreach (var coll in new[] { "Reviews", "Notes" }) s.All(coll).Where(x => (int?)x["CandidateId"] == id || ((int?)x["EntityId"] == id && (int?)x["EntityType"] == 1)).ToList().ForEach(x => x.Remove());
                s.All("Todoes").Concat(s.All("Activities")).Where(x => (int?)x["EntityId"] == id && (int?)x["EntityType"] == 1).ToList().ForEach(x => x.Remove());
                foreach (var i in s.All("Interviews")) i["Candidates"].Where(x => (int)x["CandidateId"] == id).ToList().ForEach(x => x.Remove());
                return true;
            });
            a.Post("candidates", r =>
            {
                var b = (JObject)r.Body;
                var c = (JObject)b.DeepClone();
                int id = s.NextId("Candidates"), jobId = (int?)b["JobId"] ?? 0;
                c["Id"] = b["Id"] = id;
                c["FullName"] = ((string)b["FirstName"] + " " + (string)b["LastName"]).Trim();
                c["OwnerId"] = (int?)b["UserId"] ?? r.UserId;
                c["TenantId"] = s.Db["Tenant"]["Id"];
                c["Archived"] = false;
                c["CreatedDate"] = c["ModifiedDate"] = c["ApplicationDate"] = Store.Now;
                // Nested items need ids (CandidateDetails reads some as int); attributes move into the detail's category dictionary.
                foreach (var list in new[] { "WorkExperiences", "Qualifications", "Languages", "References", "Attributes" })
                    foreach (var (x, i) in Q.Arrays(c, list)[list].OfType<JObject>().Select((x, i) => (x, i)))
                    {
                        x["Id"] = (int?)x["Id"] ?? i + 1;
                        if (list == "Attributes") { x["Size"] = (int?)x["Size"] ?? 0; x["SequenceNumber"] = (int?)x["SequenceNumber"] ?? i + 1; }
                    }
                c["Attributes"] = new JObject { ["Other"] = c["Attributes"] };
                c["Tags"] = new JArray((b["Tags"] as JArray ?? new JArray()).Select((t, i) => new JObject { ["Id"] = i + 1, ["Name"] = t is JObject o ? o["Name"] : t, ["EntityType"] = 1 }));
                c["Attachments"] = new JArray();
                c["Jobs"] = jobId > 0 ? new JArray(App(s, jobId, null, true)) : new JArray();
                c.Remove("JobId");
                s["Candidates"].Add(c);
                var source = s.Lookups["CandidateSources"].FirstOrDefault(x => Store.Str(x["Id"]) == Store.Str(b["CandidateSourceId"]));
                s.Feed(id, 13, "Sourced", r.UserId, new JObject { ["Source"] = source?["Name"], ["Name"] = s.TryFind("Jobs", jobId)?["Name"] }, jobId > 0 ? jobId : null);
                return b;
            });
            a.Put("candidates/pipelinestage/update", r =>
            {
                var b = r.Body;
                DateTime? at = Q.Date(b["ScheduledTime"]);
                bool later = (bool?)b["SendLater"] == true;
                foreach (var x in b["Candidates"] ?? new JArray())
                {
                    var c = s.Find("Candidates", (string)x["CandidateId"]);
                    int cid = (int)c["Id"], jobId = (int)x["JobId"], stageId = (int)x["PipelineStageId"];
                    var st = s.Stage(stageId) ?? throw new NotFound();
                    var app = Q.Arrays(c, "Jobs")["Jobs"].FirstOrDefault(j => (int)j["Job"]["Id"] == jobId);
                    if (app == null) ((JArray)c["Jobs"]).Add(App(s, jobId, stageId, !c["Jobs"].Any()));
                    else app["Status"]["Id"] = stageId;
                    c["ModifiedDate"] = Store.Now;
                    var reason = (string)b["ReasonText"] ?? (string)s.Lookups["CandidateReasons"].FirstOrDefault(y => Store.Str(y["Id"]) == Store.Str(b["ReasonId"]))?["Reason"];
                    s.Feed(cid, 3, "Changed", r.UserId, new JObject { ["Name"] = st["Name"], ["Color"] = st["Color"], ["StageId"] = stageId, ["Reason"] = reason }, jobId);
                    if ((bool?)b["SendEmail"] == true)
                    {
                        var mail = b["CustomEmail"] is JObject ce && ce["Subject"] != null ? ce : b["Email"] as JObject;
                        var tpl = s.TryFind("EmailTemplates", b["EmailTemplateId"]);
                        Message(s, cid, 4, r.UserId, new JObject
                        {
                            ["EmailTypeName"] = "Sent", ["Subject"] = mail?["Subject"] ?? tpl?["Subject"], ["Body"] = mail?["Body"] ?? tpl?["Body"], ["CampaignId"] = null, ["Attachments"] = new JArray()
                        }, later, at, jobId);
                    }
                    if ((bool?)b["SendSms"] == true)
                        Message(s, cid, 11, r.UserId, new JObject { ["Message"] = (b["CustomSms"] as JObject)?["Text"] ?? (b["Sms"] as JObject)?["Text"] ?? s.TryFind("SmsTemplates", b["SmsTemplateId"])?["Text"] }, later, at, jobId);
                    if ((bool?)b["SendQuestionnaire"] == true)
                        Message(s, cid, 16, r.UserId, new JObject { ["QuestionnaireName"] = s.LookupText("Questionnaires", b["QuestionnaireId"]) }, later, at, jobId);
                    if ((bool?)b["SendVideoScreen"] == true)
                        Message(s, cid, 18, r.UserId, new JObject { ["QuestionnaireName"] = s.LookupText("VideoQuestionnaires", b["VideoScreenId"]) }, later, at, jobId);
                    var text = (string)(b["Note"] as JObject)?["Html"] ?? (string)(b["Note"] as JObject)?["Body"];
                    if (!string.IsNullOrWhiteSpace(text)) AddNote(s, cid, text, r.UserId);
                }
                return Other.Status("Status updated");
            });
            a.Delete("candidates/{id:int}/jobs/{jobId:int}", r =>
            {
                var c = Cand(r);
                var app = Q.Arrays(c, "Jobs")["Jobs"].FirstOrDefault(j => (int)j["Job"]["Id"] == r.Id("jobId")) ?? throw new NotFound();
                app.Remove();
                if (c["Jobs"].Any() && !c["Jobs"].Any(j => (bool?)j["IsPrimary"] == true)) c["Jobs"][0]["IsPrimary"] = true;
                s.Feed((int)c["Id"], 10, "Removed", r.UserId, new JObject { ["Name"] = s.TryFind("Jobs", r.Id("jobId"))?["Name"] });
                return "";
            });
            a.Put("candidates/{id:int}/jobs/{jobId:int}/primary", r =>
            {
                var jobs = Q.Arrays(Cand(r), "Jobs")["Jobs"];
                if (!jobs.Any(j => (int)j["Job"]["Id"] == r.Id("jobId"))) throw new NotFound();
                foreach (var j in jobs) j["IsPrimary"] = (int)j["Job"]["Id"] == r.Id("jobId");
                return "Primary job set";
            });

            #endregion

            #region Documents, questionnaires, scheduled messages

            a.Post("candidates/attachment", r =>
            {
                var c = new[] { "candidateId", "entityId", "id" }.Select(k => s.TryFind("Candidates", r.Q(k))).FirstOrDefault(x => x != null) ?? throw new NotFound();
                return Documents.Add(s, (JArray)Q.Arrays(c, "Attachments")["Attachments"], Documents.Upload(r), (bool?)r.Body?["IsResume"] == true);
            });
            a.Post("candidates/import/upload/resume", r =>
            {
                var file = Documents.Upload(r);
                int jobId = (int?)r.Body?["jobId"] ?? r.QI("jobId"), sourceId = (int?)r.Body?["candidateSourceId"] ?? r.QI("candidateSourceId");
                var names = System.IO.Path.GetFileNameWithoutExtension(file.Name).Replace('_', ' ').Replace('-', ' ').Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int id = s.NextId("Candidates");
                var c = new JObject
                {
                    ["Id"] = id, ["FirstName"] = names.FirstOrDefault() ?? "Imported", ["LastName"] = string.Join(" ", names.Skip(1)), ["CandidateSourceId"] = sourceId, ["OwnerId"] = r.UserId,
                    ["TenantId"] = s.Db["Tenant"]["Id"], ["Archived"] = false, ["IsLead"] = false, ["CreatedDate"] = Store.Now, ["ModifiedDate"] = Store.Now,
                    ["Jobs"] = jobId > 0 ? new JArray(App(s, jobId, null, true)) : new JArray(), ["Attachments"] = new JArray()
                };
                c["FullName"] = ((string)c["FirstName"] + " " + (string)c["LastName"]).Trim();
                var doc = Documents.Add(s, (JArray)c["Attachments"], file, true);
                s["Candidates"].Add(c);
                var source = s.Lookups["CandidateSources"].FirstOrDefault(x => (int?)x["Id"] == sourceId);
                s.Feed(id, 13, "Sourced", r.UserId, new JObject { ["Source"] = source?["Name"], ["Name"] = s.TryFind("Jobs", jobId)?["Name"] }, jobId > 0 ? jobId : null);
                var imp = new JObject
                {
                    ["Id"] = s.NextId("Imports"), ["Email"] = null, ["ImportStatus"] = 2, ["ImportStatusName"] = "Completed", ["ImportFileType"] = 1, ["ImportFileTypeName"] = "Resume",
                    ["Source"] = source?["Name"], ["Documents"] = new JArray(doc), ["CandidateId"] = id, ["CreatedDate"] = Store.Now, ["JobId"] = jobId > 0 ? jobId : null,
                    ["JobName"] = s.TryFind("Jobs", jobId)?["Name"]
                };
                s["Imports"].Add(imp);
                return imp;
            });
            a.Post("candidates/{id:int}/resume/{docId:int}", r =>
            {
                var docs = Q.Arrays(Cand(r), "Attachments")["Attachments"];
                if (!docs.Any(d => (int)d["Id"] == r.Id("docId"))) throw new NotFound();
                foreach (var d in docs) d["IsResume"] = (int)d["Id"] == r.Id("docId");
                return docs;
            });
            a.Delete("candidates/attachment/{id:int}", r => { Documents.Find(s, r.Id()).Remove(); return null; });
            a.Get("candidates/candidatequestionnaire/{id:int}", r => Q.Arrays(Cand(r), "Questionnaires")["Questionnaires"]);
            a.Get("candidates/candidatevideoquestionnaire/{id:int}", r => Q.Arrays(Cand(r), "VideoQuestionnaires")["VideoQuestionnaires"]);
            a.Get("candidates/{ivue}/videoquestionnaires/answers", r => (s.All("Candidates").FirstOrDefault(c =>
                (c["VideoQuestionnaires"] as JArray ?? new JArray()).Any(q => (string)q["IVuePersonId"] == r.R("ivue"))) ?? throw new NotFound())["VideoAnswers"] ?? new JArray());
            a.Get("candidates/questionnaire/{id:int}", r => s.Lookups["QuestionnaireTemplates"][r.R("id")] ?? throw new NotFound());
            a.Get("candidates/videoquestionnaire/{id:int}", r => s.Lookups["VideoQuestionnaireTemplates"][r.R("id")] ?? throw new NotFound());
            foreach (var (path, types, key) in new[] { ("email", new[] { 4, 16, 18 }, "emailId"), ("sms", new[] { 11 }, "smsId"), ("videoquestionnaire", new[] { 18 }, "emailId") })
            {
                JObject Scheduled(int id) => s.All("Activities").FirstOrDefault(x => types.Contains((int)x["ActivityType"]) && (int?)x["Target"]["Id"] == id) ?? throw new NotFound();
                a.Delete("candidates/" + path + "/{id:int}", r => { Scheduled(r.Id()).Remove(); return null; });
                a.Get("candidates/reject/" + path, r =>
                {
                    var e = Scheduled(r.QI(key));
                    e["Target"]["SendLater"] = false;
                    e["Target"]["SentAt"] = Store.Str(Store.Now);
                    e["TimeStamp"] = Store.Now;
                    return null;
                });
            }

            #endregion

            #region Notes, reviews, privacy

            a.Post("note/web", r => NoteOut(KeepPrivacy(AddNote(s, (int?)r.Body["EntityId"] ?? 0, (string)r.Body["Html"] ?? (string)r.Body["Body"] ?? (string)r.Body["Text"], r.UserId), r.Body)));
            a.Put("note/web", r =>
            {
                var n = s.Find("Notes", r.Body["Id"]);
                n["Body"] = (string)r.Body["Html"] ?? (string)r.Body["Body"] ?? (string)r.Body["Text"];
                return NoteOut(KeepPrivacy(n, r.Body));
            });
            a.Delete("note/{id:int}", r =>
            {
                s.Remove("Notes", r.Id());
                s.All("Activities").Where(x => (int)x["ActivityType"] == 2 && (int?)x["Target"]["NoteId"] == r.Id()).ToList().ForEach(x => x.Remove());
                return true;
            });
            a.Post("privacy/note", r =>
            {
                var n = s.TryFind("Notes", r.Body["NoteId"]) ?? s.TryFind("Reviews", r.Body["ReviewId"]) ?? Documents.All(s).FirstOrDefault(d => Store.Str(d["Id"]) == Store.Str(r.Body["DocumentId"]));
                if (n == null) throw new NotFound();
                ((JArray)Q.Arrays(n, "SharedWithContacts")["SharedWithContacts"]).Add(r.Body["ContactId"]);
                return true;
            });
            a.Post("reviews/web", r =>
            {
                var rv = (JObject)r.Body.DeepClone();
                var c = s.Find("Candidates", rv["CandidateId"]);
                rv["Id"] = s.NextId("Reviews");
                rv["UserId"] = r.UserId;
                rv["CreatedDate"] = Store.Now;
                if (!(rv["Criteria"] is JArray cr) || cr.Count == 0) rv["Criteria"] = new JArray((rv["CategorizedCriteria"] as JObject)?.Properties().SelectMany(p => p.Value) ?? new JArray());
                s["Reviews"].Add(rv);
                s.Feed((int)c["Id"], 5, "Created", r.UserId, new JObject { ["ReviewId"] = rv["Id"] });
                return rv;
            });
            a.Put("reviews/web", r =>
            {
                var rv = s.Find("Reviews", r.Body["Id"]);
                foreach (var k in new[] { "Comment", "Decision", "Criteria", "CategorizedCriteria", "Summary", "Attachments", "ShowAdmin", "ShowManager", "ShowUser", "ShowExternal", "ShowPublic" }) if (r.Body[k] != null) rv[k] = r.Body[k].DeepClone();
                return rv;
            });
            a.Delete("reviews/{id:int}", r =>
            {
                s.Remove("Reviews", r.Id());
                s.All("Activities").Where(x => (int)x["ActivityType"] == 5 && (int?)x["Target"]["ReviewId"] == r.Id()).ToList().ForEach(x => x.Remove());
                return true;
            });
            a.Get("reviews/{id:int}/review", r =>
            {
                var rv = (JObject)s.Find("Reviews", r.Id()).DeepClone();
                rv["CategorizedCriteria"] = new JObject(rv["Criteria"].GroupBy(x => (string)x["ReviewCategory"] ?? "General").Select(g => new JProperty(g.Key, new JArray(g))));
                return rv;
            });
            a.Get("reviews/{id:int}/criteria/false", r =>
            {
                var crit = new JArray(s.Db["Masterlookups"]["ReviewCriteria"].Select(x => { var c = (JObject)x.DeepClone(); c["Score"] = 0; return c; }));
                return new JObject
                {
                    ["Id"] = null, ["CandidateId"] = Cand(r)["Id"], ["Comment"] = null, ["Decision"] = 0, ["Criteria"] = crit,
                    ["CategorizedCriteria"] = new JObject(crit.GroupBy(x => (string)x["ReviewCategory"]).Select(g => new JProperty(g.Key, new JArray(g))))
                };
            });
            a.Get("candidates/{id:int}/reviewscorecard", r =>
            {
                var reviews = Reviews(s, (int)Cand(r)["Id"]).ToList();
                var perCriteria = new JArray(reviews.SelectMany(x => x["Criteria"]).GroupBy(x => Store.Str(x["Id"])).Select(g =>
                {
                    var c = (JObject)g.First().DeepClone();
                    c["Score"] = Math.Round(g.Average(x => (double?)x["Score"] ?? 0), 2);
                    return c;
                }));
                return new JObject
                {
                    ["ReviewCount"] = reviews.Count, ["UpVotes"] = reviews.Count(x => (int?)x["Decision"] is 1 or 2), ["DownVotes"] = reviews.Count(x => (int?)x["Decision"] is 3 or 4),
                    ["ReviewScore"] = reviews.Count > 0 ? Math.Round(reviews.Average(Score), 2) : 0, ["CategorizedReviewScores"] = Categorized(perCriteria),
                    ["UserReviews"] = new JArray(reviews.GroupBy(x => (int)x["UserId"]).Select(g =>
                    {
                        var u = s.Find("Users", g.Key);
                        return new JObject
                        {
                            ["ReviewerId"] = g.Key, ["ReviewerName"] = u["FullName"], ["ReviewerModifiedDate"] = Store.Str(u["ModifiedDate"]), ["HasProfilePic"] = u["HasProfilePic"],
                            ["OverallReviewerScore"] = (int)Math.Round(g.Average(Score)), ["CategorizedReviewScores"] = Categorized(g.Last()["Criteria"]),
                            ["UsersReviews"] = new JArray(g.Select(x => new JObject
                            {
                                ["Id"] = x["Id"], ["FullName"] = u["FullName"], ["Comment"] = x["Comment"], ["Decision"] = x["Decision"], ["ReviewDate"] = x["CreatedDate"], ["ReviewScores"] = x["Criteria"]
                            }))
                        };
                    }))
                };
            });

            #endregion

            #region Tasks and messages

            a.Get("todoes", r => Q.Page(Q.Sort(Tasks(s, r).Select(t => TaskView(s, t)), r.Q("sort")), r));
            a.Get("todoes/{id:int}", r => s.Find("Todoes", r.Id()));
            a.Delete("todoes/{id:int}", r => { s.Remove("Todoes", r.Id()); return null; });
            foreach (var path in new[] { "todoes", "todoes/web" })
                a.Post(path, r =>
                {
                    var t = (JObject)r.Body.DeepClone();
                    t["Id"] = s.NextId("Todoes");
                    t["Complete"] = false;
                    t["EntityType"] = (int?)t["EntityType"] ?? 1;
                    t["AssignedToId"] = (int?)t["AssignedToId"] ?? r.UserId;
                    s["Todoes"].Add(t);
                    if ((int)t["EntityType"] == 1 && s.TryFind("Candidates", t["EntityId"]) != null)
                        s.Feed((int)t["EntityId"], 6, "Created", r.UserId, new JObject { ["Id"] = t["Id"], ["Title"] = t["Title"] });
                    return t;
                });
            a.Put("todoes/web", r =>
            {
                var t = s.Find("Todoes", r.Body["Id"]);
                foreach (var p in ((JObject)r.Body).Properties().Where(p => p.Name != "Id")) t[p.Name] = p.Value.DeepClone();
                return t;
            });
            a.Put("todoes/{id:int}/complete", r =>
            {
                var t = s.Find("Todoes", r.Id());
                t["Complete"] = !(bool)t["Complete"];
                if ((bool)t["Complete"] && (int?)t["EntityType"] == 1 && s.TryFind("Candidates", t["EntityId"]) != null)
                    s.Feed((int)t["EntityId"], 6, "Completed", r.UserId, new JObject { ["Id"] = t["Id"], ["Title"] = t["Title"] });
                return TaskView(s, t);
            });
            a.Post("messages/email", r =>
            {
                foreach (var id in r.Body["Ids"] ?? new JArray())
                    if (s.TryFind("Candidates", id) != null)
                        Message(s, (int)id, 4, r.UserId, new JObject { ["EmailTypeName"] = "Sent", ["Subject"] = r.Body["Subject"], ["Body"] = r.Body["Body"], ["CampaignId"] = null, ["Attachments"] = r.Body["Attachments"] ?? new JArray() }, false, null);
                return null;
            });
            a.Post("messages/sms", r =>
            {
                foreach (var id in r.Body["Ids"] ?? new JArray())
                    if (s.TryFind("Candidates", id) != null) Message(s, (int)id, 11, r.UserId, new JObject { ["Message"] = r.Body["Message"] }, false, null);
                return null;
            });
            a.Post("messages/share/candidate", r =>
            {
                foreach (var x in r.Body["Contacts"] ?? new JArray())
                {
                    var c = s.Find("Candidates", x["CandidateId"]);
                    var contact = s.Find("Contacts", (string)x["ContactId"]);
                    var org = contact["Organisation"];
                    s["Submissions"].Add(new JObject
                    {
                        ["SubmissionId"] = s.NextKey("s"), ["Object"] = new JObject { ["Id"] = Store.Str(c["Id"]), ["Name"] = c["FullName"] }, ["CreatedDate"] = Store.Now,
                        ["CreatedBy"] = Store.Str(r.UserId), ["Contacts"] = new JArray(new JObject { ["Id"] = contact["Id"], ["Name"] = Crm.Name(contact) }),
                        ["Organization"] = org == null ? null : new JObject { ["Id"] = org["Id"], ["Name"] = org["Name"] }
                    });
                    s.Feed((int)c["Id"], 9, "Shared", r.UserId, new JObject { ["ContactName"] = Crm.Name(contact), ["ContactId"] = contact["Id"] });
                    s.ContactFeed(r.User, "candidateshared", new JObject { ["Type"] = "Candidate", ["Id"] = Store.Str(c["Id"]), ["Name"] = c["FullName"] }, contact);
                }
                return true;
            });

            #endregion
        }

        static JObject App(Store s, int jobId, int? stageId, bool primary)
        {
            if (s.TryFind("Jobs", jobId) == null) throw new NotFound();
            var st = stageId == null ? s.Stages.First(x => (int?)x["StageTypeId"] == 1) : s.Stage(stageId);
            return new JObject { ["Job"] = new JObject { ["Id"] = jobId }, ["Status"] = new JObject { ["Id"] = st["Id"], ["PipelineId"] = st["PipelineId"] }, ["IsPrimary"] = primary, ["AppliedDate"] = Store.Now };
        }

        static JObject AddNote(Store s, int cid, string body, int uid)
        {
            s.Find("Candidates", cid);
            var n = new JObject { ["Id"] = s.NextId("Notes"), ["EntityId"] = cid, ["EntityType"] = 1, ["Body"] = body, ["UserId"] = uid, ["CreatedDate"] = Store.Now };
            s["Notes"].Add(n);
            s.Feed(cid, 2, "Created", uid, new JObject { ["NoteId"] = n["Id"] });
            return n;
        }

        static JObject NoteOut(JObject n) => new JObject
        {
            ["Id"] = n["Id"], ["EntityId"] = n["EntityId"], ["EntityType"] = n["EntityType"], ["Body"] = n["Body"], ["ContactId"] = null, ["ContactName"] = null, ["CreatedDate"] = n["CreatedDate"]
        };
    }
}
