// Replacement of the Belrelix REST API: jobs, their publishing, and the dashboard statistics computed from candidates, jobs and stages.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class Jobs
    {
        static readonly Dictionary<string, string> Alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["department.id"] = "DepartmentId", ["locations.id"] = "LocationId", ["divisions.id"] = "Divisions.Id", ["function.id"] = "JobFunctionId",
            ["companyId.keyword"] = "CompanyId", ["jobManagers"] = "JobManagers.TenantUserId", ["Department.Name"] = "DepartmentName", ["JobLocation.Name"] = "Location",
            ["Function.Name"] = "JobFunctionName", ["Industry.Name"] = "IndustryName", ["JobType.Name"] = "JobType"
        };

        public static bool IsManager(JObject job, int uid) => job?["JobManagers"] is JArray m && m.Any(x => (int?)x["TenantUserId"] == uid);

        /// <summary>Applications of candidates that are not archived: (candidate, job id, stage type).</summary>
        public static IEnumerable<(JObject C, int JobId, int StageType)> Apps(Store s) =>
            s.All("Candidates").Where(c => (bool?)c["Archived"] != true)
                .SelectMany(c => (c["Jobs"] as JArray ?? new JArray()).Select(a => (c, (int)a["Job"]["Id"], s.StageType(a["Status"]["Id"]))));

        /// <summary>The stored job plus what JobList and JobDetails compute.</summary>
        public static JObject View(Store s, JObject j, int uid)
        {
            var v = Q.Arrays((JObject)j.DeepClone(), "JobManagers", "Publish", "Attachments", "Likes", "Divisions", "Attributes", "JobReviewCriterias", "Skills");
            var apps = Apps(s).Where(a => a.JobId == (int)j["Id"]).ToList();
            v["CandidateCount"] = apps.Count;
            v["CandidateNewCount"] = apps.Count(a => a.StageType == 1);
            v["CandidateActiveCount"] = apps.Count(a => a.StageType >= 2 && a.StageType <= 4);
            v["CandidateHiredCount"] = apps.Count(a => a.StageType == 5);
            v["IsLike"] = v["Likes"].Any(x => (int)x == uid);
            v["FunctionId"] = v["JobFunctionId"];
            v["FunctionName"] = v["JobFunctionName"];
            v["ViewCount"] = v["ViewsCount"];
            v["CreatedBy"] = s.UserName(j["UserId"]);
            v["CreatedById"] = j["UserId"];
            var creator = s.TryFind("Users", j["UserId"]);
            v["CreatorModifiedDate"] = creator?["ModifiedDate"];
            v["CreatorHasProfilePic"] = (bool?)creator?["HasProfilePic"] == true;
            v["JobStatus"] = (bool)j["Archived"] ? "Archived" : Q.Date(j["ClosingDate"]) < Store.Now ? "Closed" : "Active";
            foreach (var m in v["JobManagers"])
            {
                var u = s.TryFind("Users", m["TenantUserId"]);
                m["JobId"] = j["Id"];
                m["FullName"] = u?["FullName"];
                m["ModifiedDate"] = Store.Str(u?["ModifiedDate"]);
                m["HasProfilePic"] = (bool?)u?["HasProfilePic"] == true;
                m["StageName"] = s.Stage(m["PipelineStageId"])?["Name"];
                m["StageColor"] = s.Stage(m["PipelineStageId"])?["Color"];
            }
            foreach (var p in v["Publish"]) { p["JobId"] = j["Id"]; p["JobName"] = j["Name"]; p["TenantName"] = s.Db["Tenant"]["Name"]; }
            return v;
        }

        static IEnumerable<JObject> ForMode(Store s, Req r, string mode) => s.All("Jobs").Select(j => View(s, j, r.UserId)).Where(v => mode == "my"
            ? IsManager(v, r.UserId) || (int?)v["UserId"] == r.UserId : mode == "fav" ? (bool)v["IsLike"] : true);

        static IEnumerable<JObject> Filtered(Store s, Req r, List<Q.Group> groups, string mode, string list, string query) =>
            ForMode(s, r, mode)
                .Where(v => list switch
                {
                    "Active" => (string)v["JobStatus"] == "Active", "Closed" => (string)v["JobStatus"] != "Active",
                    "Published" => (bool)v["Published"], "Internal" => !(bool)v["Published"], _ => true
                })
                .Where(v => Q.Search(v, query, "Name", "Designation", "JobCode", "Location", "DepartmentName", "Description"))
                .Where(v => Q.Match(v, groups, Alias));

        public static void Map(Api a)
        {
            var s = a.S;
            JObject Job(Req r) => s.Find("Jobs", r.Id());
            string Name(string field, string v) => field switch
            {
                "department.id" => s.LookupText("Departments", v), "locations.id" => s.LookupText("Locations", v), "function.id" => s.LookupText("Functions", v),
                "divisions.id" => s.LookupText("Divisions", v), "companyId.keyword" => Crm.Name(s.TryFind("Contacts", v)),
                "userId" or "jobManagers" or "likes" => s.UserName(v), _ => v
            };

            #region Lists and details

            a.Post("jobs/list", r => Q.Page(Q.Sort(Filtered(s, r, Q.Groups(r.F), r.Q("mode"), r.Q("List"), r.Q("query")), r.Q("sort"), Alias), r));
            a.Post("jobs/aggregates", r => Q.Buckets(Filtered(s, r, Q.Groups(r.Body["Filters"]), (string)r.Body["Mode"], (string)r.Body["List"], (string)r.Body["Query"]), r.Body["Aggregates"], Alias, Name));
            a.Get("jobs/list/aggregates", r => new JArray(ForMode(s, r, r.Q("mode")).Where(v => !(bool)v["Archived"] && Q.Search(v, r.Q("searchTerm"), "Name"))
                .Take(r.QI("pageSize", 20)).Select(v => Other.Lv(v["Name"], v["Id"], (int)v["CandidateCount"]))));
            a.Get("jobs/list/aggregatescount", r => ForMode(s, r, r.Q("mode")).Count(v => !(bool)v["Archived"]));
            a.Get("jobs/{id:int}/detail", r => View(s, Job(r), r.UserId));
            a.Get("jobs/{id:int}/jobpublishes", r => View(s, Job(r), r.UserId)["Publish"]);
            a.Get("jobs/activejobs", r => new JArray(s.All("Jobs").Where(j => !(bool)j["Archived"]).Select(j => new JObject
            {
                ["JobId"] = j["Id"], ["JobName"] = j["Name"], ["DeptName"] = j["DepartmentName"], ["Archived"] = j["Archived"]
            })));
            a.Post("jobs/organisation", r =>
            {
                var id = r.Q("query");
                var org = Store.Str(s.TryFind("Contacts", id)?["Organisation"]?["Id"]);
                return Q.Page(Q.Sort(s.All("Jobs").Where(j => (string)j["CompanyId"] == id || (org != null && (string)j["CompanyId"] == org)), r.Q("sort")).Select(j => new JObject
                {
                    ["JobId"] = j["Id"], ["JobName"] = j["Name"], ["DeptName"] = j["DepartmentName"], ["Archived"] = j["Archived"]
                }), r);
            });

            #endregion

            #region Changes

            a.Post("jobs/{id:int}/{type}", r =>
            {
                var likes = (JArray)Q.Arrays(Job(r), "Likes")["Likes"];
                likes.Where(x => (int)x == r.UserId).ToList().ForEach(x => x.Remove());
                if (r.R("type") == "like") likes.Add(r.UserId); else if (r.R("type") != "unlike") throw new NotFound();
                return true;
            });
            a.Put("jobs/{id:int}/{type}", r => Change(s, r, null));
            a.Put("jobs/{id:int}/{type}/{portalId:int}", r => Change(s, r, r.Id("portalId")));
            a.Delete("jobs/{id:int}", r =>
            {
                var j = Job(r);
                j.Remove();
                foreach (var c in s.All("Candidates"))
                    (c["Jobs"] as JArray ?? new JArray()).Where(x => (int)x["Job"]["Id"] == r.Id()).ToList().ForEach(x => x.Remove());
                return Other.Status("Job deleted");
            });
            a.Post("jobs", r =>
            {
                var b = r.Body;
                int id = s.NextId("Jobs");
                int? Int(string k) => int.TryParse(Store.Str(b[k]), out var i) ? i : null;
                var desc = b["JobDescriptions"]?.FirstOrDefault();
                var j = new JObject
                {
                    ["Id"] = id, ["Name"] = (string)b["Name"] ?? (string)desc?["Name"], ["Description"] = (string)b["Description"] ?? (string)desc?["Description"], ["JobCode"] = b["JobCode"],
                    ["Designation"] = b["Designation"], ["Positions"] = b["Positions"], ["IndustryId"] = Int("IndustryId"), ["IndustryName"] = s.LookupText("Industries", Int("IndustryId")),
                    ["DepartmentId"] = Int("DepartmentId"), ["DepartmentName"] = s.LookupText("Departments", Int("DepartmentId")), ["JobFunctionId"] = Int("FunctionId"),
                    ["JobFunctionName"] = s.LookupText("Functions", Int("FunctionId")), ["JobTypeId"] = Int("JobTypeId"), ["JobType"] = s.LookupText("JobTypes", Int("JobTypeId")),
                    ["LocationId"] = Int("JobLocationId"), ["Location"] = s.LookupText("Locations", Int("JobLocationId")), ["MinExperience"] = b["MinExperience"], ["MaxExperience"] = b["MaxExperience"],
                    ["MinSalary"] = b["MinSalary"], ["MaxSalary"] = b["MaxSalary"], ["PostedDate"] = Q.Date(b["PostedDate"]) ?? Store.Now, ["ClosingDate"] = Q.Date(b["ClosingDate"]),
                    ["Published"] = (bool?)b["Published"] == true, ["Archived"] = false, ["UserId"] = r.UserId, ["CompanyId"] = b["CompanyId"], ["ManagerToggle"] = b["ManagerToggle"],
                    ["RedirectAfterApply"] = b["RedirectAfterApply"], ["RedirectUrl"] = b["RedirectUrl"], ["QuestionnaireId"] = b["QuestionnaireId"],
                    ["EnableApplicantQuestionnaire"] = b["EnableApplicantQuestionnaire"], ["ViewsCount"] = 0, ["TenantId"] = s.Db["Tenant"]["Id"],
                    ["Divisions"] = new JArray((b["Divisions"] ?? new JArray()).Select(d => new JObject { ["Id"] = Store.Str(d), ["Name"] = s.LookupText("Divisions", Store.Str(d)) })),
                    ["JobManagers"] = new JArray((b["JobManagers"] ?? new JArray()).Select((m, i) => new JObject { ["Id"] = i + 1, ["TenantUserId"] = m["TenantUserId"], ["PipelineStageId"] = m["PipelineStageId"] })),
                    ["JobReviewCriterias"] = b["JobReviewCriterias"] ?? new JArray(), ["Publish"] = new JArray(), ["Likes"] = new JArray(), ["Attachments"] = new JArray()
                };
                s["Jobs"].Add(j);
                return new JObject
                {
                    ["Id"] = id, ["PiplineStages"] = new JArray(s.Stages.Select(x => x["Id"])), ["Manager"] = IsManager(j, r.UserId), ["Owner"] = true, ["Archived"] = false
                };
            });

            #endregion

            #region Statistics

            a.Get("statistics/candidatebystatus/{jobId:int}/{showAll}/{showTotal}", r =>
            {
                var apps = Apps(s).Where(x => r.Id("jobId") == 0 || x.JobId == r.Id("jobId")).Select(x => x.C["Jobs"].First(j => (int)j["Job"]["Id"] == x.JobId)["Status"]["Id"]).Select(x => (int)x).ToList();
                var rows = s.Stages.Select(st => new JObject
                {
                    ["Count"] = apps.Count(x => x == (int)st["Id"]), ["StageId"] = st["Id"], ["StageName"] = st["Name"], ["StageType"] = st["StageTypeId"],
                    ["StageColor"] = st["Color"], ["TextColor"] = st["TextColor"], ["IsDisabled"] = false, ["isSelected"] = false
                }).Where(x => bool.Parse(r.R("showAll")) || (int)x["Count"] > 0).ToList();
                if (bool.Parse(r.R("showTotal")))
                    rows.Insert(0, new JObject { ["Count"] = apps.Count, ["StageId"] = 0, ["StageName"] = "All", ["StageType"] = 0, ["StageColor"] = "#607D8B", ["TextColor"] = "#FFFFFF", ["isSelected"] = true });
                return new JArray(rows);
            });
            a.Get("statistics/statistics", r =>
            {
                int dept = r.QI("deptId");
                var apps = Apps(s).Where(x => s.TryFind("Jobs", x.JobId) is JObject j && !(bool)j["Archived"] && (dept == 0 || (int?)j["DepartmentId"] == dept)).ToList();
                return new JObject
                {
                    ["NewCandidates"] = apps.Count(x => x.StageType == 1), ["ActiveCandidates"] = apps.Count(x => x.StageType >= 2 && x.StageType <= 4),
                    ["HiredCandidates"] = apps.Count(x => x.StageType == 5)
                };
            });
            a.Get("statistics/candidatestatuschart", r =>
            {
                var apps = Apps(s).Select(x => x.StageType).ToList();
                return new JObject
                {
                    ["SampleData"] = false,
                    ["data"] = new JArray(s.Stages.Select(st => new JObject
                    {
                        ["name"] = st["Name"], ["color"] = st["Color"], ["y"] = apps.Count(x => x == (int)st["StageTypeId"]), ["visible"] = apps.Any(x => x == (int)st["StageTypeId"])
                    }))
                };
            });
            a.Get("statistics/candidatesourcechart", r => new JObject
            {
                ["SampleData"] = false,
                ["data"] = new JArray(s.Lookups["CandidateSources"].Select(src => new JObject
                {
                    ["name"] = src["Name"], ["color"] = src["Color"], ["y"] = s.All("Candidates").Count(c => Store.Str(c["CandidateSourceId"]) == Store.Str(src["Id"])), ["visible"] = true
                }).Where(x => (int)x["y"] > 0))
            });
            a.Get("statistics/pageviews/conversions/mobile", r => new JObject
            {
                ["SampleData"] = false,
                ["Data"] = new JArray(Enumerable.Range(0, 30).Select(d => DateTime.Today.AddDays(d - 29)).Select(day => new JObject
                {
                    ["x"] = new DateTimeOffset(DateTime.SpecifyKind(day, DateTimeKind.Utc)).ToUnixTimeMilliseconds(),
                    ["y"] = Apps(s).Count(x => Q.Date(x.C["Jobs"].First(j => (int)j["Job"]["Id"] == x.JobId)["AppliedDate"])?.Date == day)
                }))
            });

            #endregion
        }

        static object Change(Store s, Req r, int? portalId)
        {
            var j = s.Find("Jobs", r.Id());
            var type = r.R("type");
            if (type == "archive" || type == "restore")
            {
                j["Archived"] = type == "archive";
                return Other.Status(type == "archive" ? "Job archived" : "Job restored");
            }
            if (type != "publish" && type != "unpublish") throw new NotFound();
            bool on = type == "publish";
            var pubs = (JArray)Q.Arrays(j, "Publish")["Publish"];
            // Without a board id the call acts on every active free and web board.
            var portals = s.Db["Masterlookups"]["Portals"].Values().SelectMany(x => x)
                .Where(x => portalId == null ? (string)x["Type"] != "paid" && (bool)x["IsActive"] : (int?)x["PortalId"] == portalId).ToList();
            if (portals.Count == 0 && portalId != null) throw new NotFound();
            foreach (var portal in portals)
            {
                var p = pubs.FirstOrDefault(x => (int?)x["JobPortalId"] == (int)portal["PortalId"]);
                if (p == null)
                    pubs.Add(p = new JObject
                    {
                        ["Id"] = pubs.Select(x => (int)x["Id"]).DefaultIfEmpty().Max() + 1, ["JobPortalId"] = portal["PortalId"], ["JobPortalName"] = portal["PortalName"],
                        ["JobPortalTitle"] = portal["Title"], ["JobPortalLogo"] = portal["Logo"], ["JobPortalType"] = portal["Type"]
                    });
                p["Status"] = on ? 1 : 0;
                p["JobPublishStatus"] = on ? "Published" : "Unpublished";
                p["PublishDate"] = on ? Store.Now : p["PublishDate"];
                p["ClosingDate"] = j["ClosingDate"];
            }
            if (portalId == null || on) j["Published"] = on;
            if (!on) j["JobUnpublishCounter"] = ((int?)j["JobUnpublishCounter"] ?? 0) + 1;
            return View(s, j, r.UserId)["Publish"];
        }
    }
}
