// Replacement of the Belrelix REST API: CRM contacts and organisations, their notes, tasks, activity, documents and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class Crm
    {
        static readonly Dictionary<string, string> Alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["TenantTimeZone"] = null, ["filterBy"] = null, ["Sort.FirstName"] = "FirstName", ["Sort.LastName"] = "LastName", ["Sort.Organisation"] = "Organisation.Name", ["$Tags._id"] = "Tags.Name"
        };

        public static string Name(JObject c) => c == null ? null
            : (bool?)c["IsContact"] == false ? (string)c["Organisation"]?["Name"] ?? (string)c["FirstName"] : ((string)c["FirstName"] + " " + (string)c["LastName"]).Trim();

        static JObject View(JObject c, int uid)
        {
            var v = Q.Arrays((JObject)c.DeepClone(), "Emails", "Phones", "Addresses", "Websites", "Tags", "Attributes", "Documents", "Likes");
            v["Like"] = v["Likes"].Any(l => (int?)l["UserId"] == uid);
            return v;
        }

        static JObject Row(JObject c) => new JObject
        {
            ["Id"] = c["Id"], ["FirstName"] = c["FirstName"], ["LastName"] = c["LastName"], ["ProfilePicId"] = c["ProfilePicId"], ["ModifiedDate"] = c["ModifiedAt"], ["TenantId"] = c["TenantId"],
            ["Email"] = (c["Emails"] as JArray ?? new JArray()).OrderByDescending(e => (bool?)e["IsDefault"] == true).Select(e => e["Value"]).FirstOrDefault()
        };

        static IEnumerable<JObject> Filtered(Store s, Req r, List<Q.Group> groups, string query) => s.All("Contacts").Select(c => View(c, r.UserId))
            .Where(v => Q.Search(v, query, "FirstName", "LastName", "Organisation.Name", "Emails.Value", "Phones.Value", "Tags.Name"))
            .Where(v => Q.Match(v, groups, Alias));

        static JObject Template(JObject t) => new JObject
        {
            ["Id"] = Store.Str(t["Id"]), ["Name"] = t["Name"], ["Subject"] = t["Subject"], ["Body"] = t["Body"], ["Text"] = t["Text"] ?? t["Body"], ["IsDefault"] = t["IsDefault"] ?? false,
            ["ShowAdmin"] = true, ["ShowManager"] = true, ["ShowUser"] = true, ["TenantId"] = 1
        };

        static JObject File(JObject doc) => new JObject
        {
            ["Id"] = doc["Id"], ["Name"] = doc["Name"], ["ContentType"] = doc["ContentType"], ["ContentTypeSource"] = doc["ContentTypeSource"],
            ["DownloadUrl"] = "crm/contacts/attachment/download/" + (string)doc["Id"]
        };

        public static void Map(Api a)
        {
            var s = a.S;
            JObject Contact(Req r, string key = "id") => s.Find("Contacts", r.R(key));
            JObject Todo(string id) => s.Find("CrmTodos", id);

            #region Lists and details

            a.Post("crm/contacts/search", r => Q.Page(Q.Sort(Filtered(s, r, Q.Groups(r.F), r.Q("query")).Where(v => r.Q("entity") != "Organisation" || (bool?)v["IsContact"] == false), r.Q("sort"), Alias), r));
            a.Post("crm/contacts/organisation", r => Q.Page(Q.Sort(Filtered(s, r, Q.Groups(r.F), null).Where(v => (bool?)v["IsContact"] != false), r.Q("sort"), Alias), r));
            a.Post("crm/contacts/share", r => Q.Page(Q.Sort(Filtered(s, r, Q.Groups(r.F), r.Q("query")).Where(v => (bool?)v["IsContact"] != false), r.Q("sort"), Alias).Select(Row), r));
            a.Post("crm/contacts/organisation/list", r => new JArray(s.All("Contacts").Where(c => (bool?)c["IsContact"] == false).Take(r.QI("size", 20)).Select(c => Other.Lv(Name(c), c["Id"]))));
            a.Get("crm/contacts/organisation/count", r => s.All("Contacts").Count(c => (bool?)c["IsContact"] == false));
            a.Get("crm/contacts/organisation/{id}/name", r => new Raw(Name(Contact(r))));
            a.Get("crm/contacts/detail/{id}", r => View(Contact(r), r.UserId));
            a.Get("crm/contacts/mycontact/{id}", r => (string)Contact(r)["CreatedBy"] == Store.Str(r.UserId));
            a.Get("crm/customtypes", r => s.Db["CustomTypes"]);
            a.Post("crm/aggregates", r => Q.Buckets(Filtered(s, r, Q.Groups(r.Body["Filters"]), (string)r.Body["Query"]), r.Body["Aggregates"], Alias, (f, v) => v));
            a.Post("crm/contacts/aggregates", r =>
            {
                // Tag buckets carry no DisplayName; attribute buckets are named by the attribute and show its value (as the filter screen reads them).
                var list = Filtered(s, r, Q.Groups(r.Body["Filters"]), (string)r.Body["Query"]).ToList();
                var res = new JObject();
                JObject Counted(IEnumerable<JToken> items, int size, Func<IGrouping<string, JToken>, (string, string, string, int)> bucket)
                {
                    var groups = items.GroupBy(x => Store.Str(x["Value"] ?? x["Name"])).OrderByDescending(g => g.Count()).ToList();
                    return Q.Bucket(groups.Take(size).Select(bucket), groups.Count > size);
                }
                foreach (var ag in r.Body["Aggregates"] as JArray ?? new JArray())
                    res[(string)ag["FieldName"]] = Counted(list.SelectMany(c => c["Tags"]), (int?)ag["Size"] ?? 20, g => (Store.Str(g.First()["Id"]), g.Key, "", g.Count()));
                foreach (var n in r.Body["Nested"]?["NestedFilters"] as JArray ?? new JArray())
                {
                    string type = (string)n["PropertyTerm"];
                    res[type] = Counted(list.SelectMany(c => c["Attributes"].Where(x => (string)x["TypeId"] == type)), (int?)n["Size"] ?? 20, g => (type, (string)g.First()["Name"], g.Key, g.Count()));
                }
                return res;
            });
            a.Get("crm/activityfeed", r => Q.Page(Q.Sort(s.All("ActFeeds").Where(e => (string)e["Target"]["Id"] == r.Q("entityId")),
                "CreatedAt-" + (string.IsNullOrEmpty(r.Q("dir")) ? "desc" : r.Q("dir"))), r));
            a.Get("crm/share/submissions", r =>
            {
                string id = string.IsNullOrEmpty(r.Q("contactId")) ? r.Q("orgId") : r.Q("contactId");
                return Q.Page(Q.Sort(s.All("Submissions").Where(x => x["Contacts"].Any(c => (string)c["Id"] == id) || (string)x["Organization"]?["Id"] == id), "CreatedDate-desc"), r);
            });

            #endregion

            #region Contact changes

            a.Post("crm/contacts", r =>
            {
                var c = (JObject)r.Body.DeepClone();
                c["Id"] = s.NextKey((bool?)c["IsContact"] == false ? "org" : "con");
                c["CreatedBy"] = Store.Str(r.UserId);
                c["CreatedAt"] = c["ModifiedAt"] = Store.Now;
                c["TenantId"] = s.Db["Tenant"]["Id"];
                c["Rating"] = 0;
                c["Likes"] = new JArray();
                var org = c["Organisation"] as JObject;
                if ((bool?)c["IsContact"] == false) c["Organisation"] = new JObject { ["Id"] = c["Id"], ["Name"] = org?["Name"] ?? c["FirstName"] };
                else if (org != null && string.IsNullOrEmpty((string)org["Id"]) && !string.IsNullOrEmpty((string)org["Name"]))
                    org["Id"] = s.All("Contacts").FirstOrDefault(o => (bool?)o["IsContact"] == false && Name(o) == (string)org["Name"])?["Id"];
                s["Contacts"].Add(c);
                s.ContactFeed(r.User, "created", new JObject { ["Type"] = "Contact", ["Id"] = c["Id"], ["Name"] = Name(c) }, c);
                return Row(c);
            });
            a.Put("crm/contacts/{id}/{type}", r =>
            {
                var likes = (JArray)Q.Arrays(Contact(r), "Likes")["Likes"];
                likes.Where(l => (int?)l["UserId"] == r.UserId).ToList().ForEach(l => l.Remove());
                if (r.R("type") == "like") likes.Add(new JObject { ["UserId"] = r.UserId }); else if (r.R("type") != "unlike") throw new NotFound();
                return View(Contact(r), r.UserId);
            });
            a.Put("crm/contacts/{id}/rating/{rating:int}", r => { Contact(r)["Rating"] = r.Id("rating"); return r.Id("rating"); });
            a.Delete("crm/contacts/{id}", r => { Contact(r).Remove(); return null; });
            a.Put("agency/connectto", r =>
            {
                var email = (string)r.Body["Email"];
                ((JObject)s.Db["ContactStatus"])[email ?? ""] = "4";
                return new JObject
                {
                    ["id"] = 1, ["belrelixResultVM"] = new JObject { ["IsToBeValidatedAgain"] = false, ["Message"] = "Connection request sent", ["Success"] = true },
                    ["lookupVM"] = Other.Lv("Pending Approval", "4")
                };
            });
            a.Get("agency/contactstatus", r =>
            {
                var v = (string)s.Db["ContactStatus"][r.Q("email") ?? ""] ?? "1";
                return Other.Lv(v == "5" ? "Connected" : v == "4" ? "Pending Approval" : "Connect", v);
            });

            #endregion

            #region Documents, notes, tasks, messages

            a.Post("crm/contacts/attachment", r =>
            {
                var c = s.Find("Contacts", r.Q("entityId"));
                var file = Documents.Upload(r);
                var id = "doc-" + s.NextDocId();
                s.Files[id] = file.Bytes;
                var doc = new JObject { ["Id"] = id, ["Name"] = file.Name, ["ContentType"] = file.Type, ["ContentTypeSource"] = System.IO.Path.GetExtension(file.Name).TrimStart('.') };
                ((JArray)Q.Arrays(c, "Documents")["Documents"]).Add(doc);
                return File(doc);
            });
            a.Get("crm/contacts/attachment/download/{id}", r =>
                s.Files.TryGetValue(r.R("id"), out var b) ? b : s.All("Contacts").Any(c => c["Documents"]?.Any(d => (string)d["Id"] == r.R("id")) == true) ? Store.BlankPng : throw new NotFound());
            a.Get("crm/contacts/contactpicture", r => s.TryFind("Contacts", r.Q("id")) != null ? Store.BlankPng : throw new NotFound());
            a.Delete("crm/contacts/attachment/delete", r =>
            {
                var doc = s.Find("Contacts", r.Q("entityId"))["Documents"]?.FirstOrDefault(d => (string)d["Id"] == r.Q("docId")) ?? throw new NotFound();
                doc.Remove();
                return File((JObject)doc);
            });
            a.Post("crm/contacts/note", r =>
            {
                var n = (JObject)r.Body.DeepClone();
                var c = s.Find("Contacts", (string)n["EntityId"]);
                n["Id"] = s.NextKey("n");
                n["CreatedBy"] = Store.Str(r.UserId);
                n["CreatedAt"] = n["ModifiedAt"] = Store.Now;
                n["TenantId"] = s.Db["Tenant"]["Id"];
                s["CrmNotes"].Add(n);
                s.ContactFeed(r.User, "createnote", new JObject { ["Type"] = "Note", ["Id"] = n["Id"], ["Name"] = n["Content"] }, c);
                return n;
            });
            a.Post("crm/contacts/todo", r =>
            {
                var t = (JObject)r.Body.DeepClone();
                var c = s.Find("Contacts", (string)t["EntityId"]);
                t["Id"] = s.NextKey("td");
                t["Complete"] = false;
                t["OwnerId"] = Store.Str(r.UserId);
                t["Owner"] = r.UserId;
                s["CrmTodos"].Add(t);
                s.ContactFeed(r.User, "createtodo", new JObject { ["Type"] = "Todo", ["Id"] = t["Id"], ["Name"] = t["Title"] }, c);
                return t;
            });
            a.Put("crm/contacts/todo", r =>
            {
                var t = Todo((string)r.Body["Id"]);
                foreach (var p in ((JObject)r.Body).Properties().Where(p => p.Name != "Id")) t[p.Name] = p.Value.DeepClone();
                return t;
            });
            a.Get("crm/contacts/todo/{id}", r => Todo(r.R("id")));
            a.Delete("crm/contacts/todo/{id}", r => { Todo(r.R("id")).Remove(); return null; });
            a.Put("crm/contacts/complete", r =>
            {
                var t = Todo(r.Q("toDoId"));
                t["Complete"] = true;
                t["CompletedById"] = Store.Str(r.UserId);
                var c = s.TryFind("Contacts", t["EntityId"]);
                if (c != null) s.ContactFeed(r.User, "completedtodo", new JObject { ["Type"] = "Todo", ["Id"] = t["Id"], ["Name"] = t["Title"] }, c);
                return t;
            });
            a.Post("crm/contacts/todoes", r =>
            {
                var groups = Q.Groups(r.F);
                bool pending = groups.SelectMany(g => g.F).FirstOrDefault(f => string.Equals(f.P, "filterBy", StringComparison.OrdinalIgnoreCase))?.V?.ToLower() == "true";
                return Q.Page(Q.Sort(s.All("CrmTodos").Where(t => Q.Match(t, groups, Alias) && !(pending && (bool)t["Complete"])), r.Q("sort")), r);
            });
            a.Post("crm/message/sms", r =>
            {
                var c = s.Find("Contacts", (string)r.Body["ContactId"]);
                s.ContactFeed(r.User, "smsSent", new JObject { ["Type"] = "Sms", ["Id"] = null, ["Name"] = r.Body["Body"] }, c);
                return true;
            });
            a.Post("crm/message/email", r =>
            {
                var c = s.Find("Contacts", (string)r.Body["ContactId"]);
                s.ContactFeed(r.User, "emailSent", new JObject { ["Type"] = "Email", ["Id"] = null, ["Name"] = r.Body["Subject"] }, c);
                return true;
            });
            a.Get("crm/emailtemplates", r => Other.Templates(s, "EmailTemplates", 2));
            a.Get("crm/smstemplates", r => Other.Templates(s, "SmsTemplates", 2));
            a.Get("crm/emailtemplates/{id:int}", r => Template(s.Find("EmailTemplates", r.Id())));
            a.Get("crm/smstemplates/{id:int}", r => Template(s.Find("SmsTemplates", r.Id())));

            #endregion
        }
    }
}
