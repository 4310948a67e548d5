// Replacement of the Belrelix REST API: sign-in, look-ups, permissions, intercom, subscriptions, notifications, settings and documents.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class Other
    {
        public static JObject Lv(object text, object value, int count = 0) => new JObject { ["Text"] = JToken.FromObject(text ?? ""), ["Value"] = Store.Str(JToken.FromObject(value)), ["Count"] = count };

        /// <summary>The templates of collection <paramref name="c"/> of one type (1 candidate, 2 contact), as a lookup list.</summary>
        public static JArray Templates(Store s, string c, int type) => new JArray(s.All(c).Where(t => (int?)t["Type"] == type).Select(t => Lv(t["Name"], t["Id"])));
        public static JObject Status(string message) => new JObject { ["Success"] = true, ["Message"] = message };
        static readonly string[] Priorities = { null, "High", "Medium", "Low" };
        public static string PriorityName(JToken p) => (int?)p is int i && i > 0 && i < 4 ? Priorities[i] : null;

        public static JObject TenantUser(Store s, JObject u) => new JObject
        {
            ["Id"] = u["Id"], ["FullName"] = u["FullName"], ["Email"] = u["Email"], ["Role"] = u["Role"],
            ["ModifiedDate"] = Store.Str(u["ModifiedDate"]), ["HasProfilePic"] = u["HasProfilePic"], ["Tenant"] = s.Db["Tenant"]
        };

        public static void Map(Api a)
        {
            var s = a.S;

            a.Post("accounts/login", r => s.SignIn(r.Q("Username"), r.Q("Password"))
                ?? new JObject { ["Success"] = false, ["Token"] = null, ["Message"] = "<b>Sign-in failed.</b> The email or password is incorrect." });

            #region Look-ups

            a.Get("lookups/masterlookups", r =>
            {
                var m = (JObject)s.Db["Masterlookups"].DeepClone();
                var stages = m["SortedPipelineStages"].Concat(m["SortedLeadPipelineStages"]).ToList();
                m["PipelineStages"] = new JObject(stages.Select(x => new JProperty(Store.Str(x["Id"]), x)));
                m["Pipelines"] = new JObject(stages.GroupBy(x => Store.Str(x["PipelineId"])).Select(g => new JProperty(g.Key, new JObject
                {
                    ["PipelineType"] = int.Parse(g.Key), ["Stages"] = new JObject(g.Select(x => new JProperty(Store.Str(x["Id"]), x)))
                })));
                m["CandidateSources"] = new JObject(s.Lookups["CandidateSources"].Select(c => new JProperty(Store.Str(c["Id"]), c)));
                m["CurrentUser"] = TenantUser(s, r.User);
                m["ActiveTenantUsers"] = new JArray(s.All("Users").Select(u => Lv(u["FullName"], u["Id"])));
                m["TenantUsers"] = new JObject(s.All("Users").Select(u => new JProperty((string)u["Email"], u["FullName"])));
                return m;
            });
            foreach (var (path, list) in new[] { ("countries", "Countries"), ("industries", "Industries"), ("locationlist", "Locations"), ("departmentlist", "Departments"),
                ("divisionlist", "Divisions"), ("functionlist", "Functions"), ("jobtype", "JobTypes"), ("videoquestionnaires", "VideoQuestionnaires"),
                ("candidatesources", "CandidateSources"), ("scheduleoptions", "ScheduleOptions") })
                a.Get("lookups/" + path, r => s.Lookups[list]);
            a.Get("lookups/joblist", r => new JArray(s.All("Jobs").Where(j => !(bool)j["Archived"]).Select(j => Lv(j["Name"], j["Id"]))));
            a.Get("lookups/users", r => new JArray(s.All("Users").Select(u => Lv(u["FullName"], u["Id"]))));
            a.Get("lookups/pagedusers", r => new JArray(s.All("Users").Where(u => Q.Search(u, r.Q("q"), "FullName", "Email")).Take(r.QI("size", 20)).Select(u => Lv(u["FullName"], u["Id"]))));
            a.Get("lookups/candidatereasons/{type}", r => new JArray(s.Lookups["CandidateReasons"].Where(x => Store.Str(x["StageType"]) == r.R("type"))));
            a.Get("lookups/venuelist", r =>
            {
                string name = r.Q("name") ?? "";
                var venues = s.Lookups["Venues"].Where(v => Q.Search((JObject)v, name, "Venue", "Address")).ToList();
                if (r.QB("allowCreate") && name.Trim() != "" && !venues.Any(v => string.Equals((string)v["Venue"], name.Trim(), StringComparison.OrdinalIgnoreCase)))
                    venues.Add(new JObject { ["Id"] = 0, ["Venue"] = name.Trim(), ["Address"] = name.Trim(), ["Latitude"] = null, ["Longitude"] = null });
                return new JArray(venues);
            });
            a.Get("lookups/managers", r => new JArray(s.All("Users").Select(u => new JObject
            {
                ["UserId"] = u["Id"], ["ModifiedDate"] = Store.Str(u["ModifiedDate"]), ["Text"] = u["FullName"], ["Value"] = Store.Str(u["Id"]), ["HasProfilePic"] = u["HasProfilePic"],
                ["IsConfirmed"] = true, ["Role"] = u["Role"], ["GroupName"] = u["Role"], ["Availability"] = "Free"
            })));

            #endregion

            #region Permissions, intercom, subscriptions

            a.Get("permissions", r =>
            {
                var denied = new HashSet<int>((r.User["Denied"] as JArray ?? new JArray()).Select(x => (int)x));
                return new JObject(Enumerable.Range(1, 7).Select(m => new JProperty(m.ToString(),
                    new JObject(Enumerable.Range(1, 75).Select(x => new JProperty(x.ToString(), !denied.Contains(x)))))));
            });
            a.Get("permissions/userentities", r => new JObject
            {
                ["userJobs"] = new JArray(s.All("Jobs").Where(j => Jobs.IsManager(j, r.UserId) || (int?)j["UserId"] == r.UserId).Select(j => new JObject
                {
                    ["Id"] = j["Id"], ["Manager"] = Jobs.IsManager(j, r.UserId), ["Owner"] = (int?)j["UserId"] == r.UserId, ["Archived"] = j["Archived"],
                    ["PiplineStages"] = new JArray(s.Stages.Select(x => x["Id"]))
                })),
                ["userInterviews"] = new JArray(s.All("Interviews").Where(i => Interviews.Involves(i, r.UserId)).Select(i => i["Id"]))
            });
            a.Get("intercom/currentuser", r =>
            {
                var t = s.Db["Tenant"];
                var u = r.User;
                return new JObject
                {
                    ["user_id"] = Store.Str(u["Id"]), ["type"] = "user", ["email"] = u["Email"], ["name"] = u["FullName"], ["phone"] = u["Phone"],
                    ["signed_up_at"] = Store.Str(u["CreatedDate"]), ["updated_at"] = Store.Str(u["ModifiedDate"]), ["user_role"] = u["Role"], ["company_admin"] = (string)u["Role"] == "Admin",
                    ["companies"] = new JObject
                    {
                        ["company_id"] = Store.Str(t["Id"]), ["name"] = t["Name"], ["account_confirmed"] = t["IsConfirmed"], ["company_website"] = t["JobsiteUrl"],
                        ["organization_type"] = "Employer", ["plan"] = s.SubscriptionActive ? "Paid" : "Free", ["industry"] = s.LookupText("Industries", t["IndustryId"]),
                        ["careers_portal"] = t["JobsiteUrl"], ["address"] = t["Address"], ["country"] = t["Country"], ["jobs"] = s["Jobs"].Count,
                        ["candidates"] = s.All("Candidates").Count(c => (bool?)c["IsLead"] != true), ["leads"] = s.All("Candidates").Count(c => (bool?)c["IsLead"] == true),
                        ["interviews"] = s["Interviews"].Count, ["contacts"] = s["Contacts"].Count
                    }
                };
            });
            a.Get("subscriptions/active", r => s.SubscriptionActive);
            a.Get("subscriptions/jobs", r => new JObject { ["Success"] = s.SubscriptionActive, ["Message"] = s.SubscriptionActive ? null : "Action Unavailable on Free Plan" });

            #endregion

            #region Notifications

            IEnumerable<JObject> Mine(Req r) => s.All("Notifications").Where(n => (int)n["UserId"] == r.UserId);
            JObject Unread(Req r) => new JObject { ["UnreadAlerts"] = Mine(r).Count(n => !(bool)n["Read"]), ["UnreadAnnouncements"] = 0 };
            a.Get("notifications/alerts", r =>
            {
                if (r.QB("setRead")) foreach (var n in Mine(r)) n["Read"] = true;
                return Q.Page(Q.Sort(Mine(r), string.IsNullOrEmpty(r.Q("sort")) ? "CreatedDate-desc" : r.Q("sort")), r);
            });
            a.Get("notifications/alerts/unread", Unread);
            a.Post("notifications/alerts/{id}/read", r =>
            {
                (Mine(r).FirstOrDefault(n => (int)n["Id"] == r.Id()) ?? throw new NotFound())["Read"] = true;
                return Unread(r);
            });

            #endregion

            #region Settings

            JObject Template(string c, int id) => s.Find(c, id);
            a.Get("settings/mtodoes", r =>
            {
                var groups = Q.Groups(r.F);
                return Q.Page(Q.Sort(s.All("PredefinedTasks").Where(t => Q.Match(t, groups, null)), r.Q("sort")).Select(t =>
                {
                    var v = (JObject)t.DeepClone();
                    v["AssignedTo"] = s.UserName(t["AssignedToId"]);
                    v["PriorityName"] = PriorityName(t["Priority"]);
                    return v;
                }), r);
            });
            a.Get("settings/emailtemplates/{type}/type", r => Templates(s, "EmailTemplates", r.Id("type")));
            a.Get("settings/smstemplates/{type}/type", r => Templates(s, "SmsTemplates", r.Id("type")));
            a.Get("settings/emailtemplates/{id}", r => Template("EmailTemplates", r.Id()));
            a.Get("settings/smstemplates/{id}", r => Template("SmsTemplates", r.Id()));
            a.Get("settings/workflow/email", r => Template("EmailTemplates", r.QI("templateId")));
            a.Get("settings/workflow/sms", r => Template("SmsTemplates", r.QI("templateId")));
            a.Post("settings/departments", r => AddLookup(s, "Departments", (string)r.Body?["Name"]));
            a.Post("settings/locations", r =>
            {
                var b = (JObject)r.Body;
                var name = string.Join(", ", new[] { "Street", "City", "State" }.Select(k => (string)b[k]).Where(x => !string.IsNullOrWhiteSpace(x)));
                b["Id"] = AddLookup(s, "Locations", name)["Id"];
                return b;
            });
            a.Get("settings/checksmscredit", r => s.Db["SmsCredit"]);
            a.Get("settings/workflow/options", r =>
            {
                var st = s.Stages.FirstOrDefault(x => (int?)x["StageTypeId"] == r.QI("stageId")) ?? throw new NotFound();
                int On(string k) => (int?)st[k] > 0 ? 1 : 0;
                return new JObject { ["EmailEnabled"] = On("EmailTemplateId"), ["SmsEnabled"] = On("SmsTemplateId"), ["QuestionnaireEnabled"] = On("QuestionnaireId"), ["VideoScreenEnabled"] = On("VideoScreenId") };
            });

            #endregion

            #region Documents and pictures

            a.Get("document/userpicture", r => s.TryFind("Users", r.Q("id")) != null ? Store.BlankPng : throw new NotFound());
            a.Get("document/candidatepicture", r => s.All("Candidates").Any(c => Store.Str(c["ProfilePictureId"]) == r.Q("id")) ? Store.BlankPng : throw new NotFound());
            a.Get("document/emailbody/{id}", r => new Raw((string)(s.All("Activities").FirstOrDefault(x => (int)x["ActivityType"] == 4 && (int?)x["Target"]["Id"] == r.Id()) ?? throw new NotFound())["Target"]["Body"]));
            a.Get("document/entitydocs", r => Documents.Owner(s, r.QI("type"), r.QI("id"))["Attachments"]);
            foreach (var path in new[] { "candidatedownloadattachment", "viewimage", "viewdocument", "emailattachment" })
                a.Get("document/" + path + "/{id}", r => Documents.Bytes(s, r.Id()));
            a.Delete("document/DeleteAttachment", r => { Documents.Find(s, r.QI("docId")).Remove(); return true; });

            #endregion
        }

        static JObject AddLookup(Store s, string list, string name)
        {
            var arr = (JArray)s.Lookups[list];
            int id = arr.Select(x => int.TryParse((string)x["Value"], out var i) ? i : 0).DefaultIfEmpty().Max() + 1;
            arr.Add(Lv(name, id));
            return new JObject { ["Id"] = id, ["Name"] = name };
        }
    }

    /// <summary>Attachments of candidates and jobs: FileAttribute records in their "Attachments"; uploaded bytes in Store.Files.</summary>
    public static class Documents
    {
        public static IEnumerable<JObject> All(Store s) =>
            s.All("Candidates").Concat(s.All("Jobs")).SelectMany(o => (o["Attachments"] as JArray ?? new JArray()).OfType<JObject>())
                .Concat(s.All("Candidates").SelectMany(c => c.SelectTokens("Questionnaires[*].CandidateQuestions[*].FileAttribute")).OfType<JObject>());
        public static JObject Find(Store s, int id) => All(s).FirstOrDefault(d => (int?)d["Id"] == id) ?? throw new NotFound();
        public static object Bytes(Store s, int id) => s.Files.TryGetValue(id.ToString(), out var b) ? b : Find(s, id) != null ? Store.BlankPng : null;
        public static JObject Owner(Store s, int type, int id) => Q.Arrays(type == 2 ? s.Find("Jobs", id) : s.Find("Candidates", id), "Attachments");

        /// <summary>The uploaded file: a multipart file part, or a JSON body with the bytes in base64 ("file", "files" or "Stream").</summary>
        public static (string Name, string Type, byte[] Bytes) Upload(Req r)
        {
            var f = r.Files?.FirstOrDefault();
            if (f != null)
            {
                var ms = new System.IO.MemoryStream();
                f.CopyTo(ms);
                return (f.FileName, f.ContentType, ms.ToArray());
            }
            var b = r.Body as JObject ?? new JObject();
            string data = (string)(b["file"] ?? b["files"] ?? b["Stream"]) ?? "";
            byte[] bytes;
            try { bytes = Convert.FromBase64String(data); } catch (FormatException) { bytes = System.Text.Encoding.UTF8.GetBytes(data); }
            return ((string)(b["Name"] ?? b["fileName"]) ?? r.Q("Name") ?? r.Q("fileName") ?? "upload", (string)(b["ContentType"] ?? b["contentType"]) ?? r.Q("ContentType"), bytes);
        }

        public static JObject Add(Store s, JArray to, (string Name, string Type, byte[] Bytes) file, bool resume)
        {
            int id = s.NextDocId();
            s.Files[id.ToString()] = file.Bytes;
            var doc = new JObject
            {
                ["Id"] = id, ["Name"] = file.Name, ["ContentType"] = file.Type, ["ContentTypeSource"] = System.IO.Path.GetExtension(file.Name ?? "").TrimStart('.'),
                ["IsResume"] = resume, ["ShowAdmin"] = true, ["ShowManager"] = true, ["ShowUser"] = true, ["ShowExternal"] = false, ["ShowPublic"] = false
            };
            to.Add(doc);
            return doc;
        }
    }
}
