// Replacement of the Belrelix REST API: the in-memory data (seeded from seed.json), sign-ins, and the generic list helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public class NotFound : Exception { }

    /// <summary>The data: one JSON document whose collections hold records in the shape the app's models read.</summary>
    public class Store
    {
        public static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAQAAAC1HAwCAAAAC0lEQVR42mNkYAAAAAYAAjCB0C8AAAAASUVORK5CYII=");
        public JObject Db;
        /// <summary>What `subscriptions/active` answers. False (unpaid) unless a test sets it in-process.</summary>
        public bool SubscriptionActive;
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        readonly Dictionary<string, (int User, bool Stale)> tokens = new Dictionary<string, (int, bool)>();

        public Store(string seedPath)
        {
            Db = (JObject)Parse(File.ReadAllText(seedPath));
            // The seed's dates are relative to its SeedDate; they move so that SeedDate is today.
            var shift = DateTime.Today - (DateTime)Db["SeedDate"];
            foreach (var v in Db.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.Date).ToList())
                v.Value = ((DateTime)v.Value).Add(shift);
        }

        public static DateTime Now => DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
        public static JToken Parse(string json) =>
            JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.DateTime, DateTimeZoneHandling = DateTimeZoneHandling.Unspecified });
        public static string Str(JToken v) => v == null || v.Type == JTokenType.Null ? null
            : v is JObject o ? Str(o.GetValue("Id", StringComparison.OrdinalIgnoreCase))
            : v.Type == JTokenType.Date ? ((DateTime)v).ToString("s") : v.Type == JTokenType.Boolean ? ((bool)v ? "true" : "false") : Convert.ToString(((JValue)v).Value, CultureInfo.InvariantCulture);

        public JArray this[string collection] => (JArray)(Db[collection] ?? (Db[collection] = new JArray()));
        public JObject Lookups => (JObject)Db["Lookups"];
        public IEnumerable<JObject> All(string c) => this[c].Cast<JObject>();
        public JObject Find(string c, object id) => TryFind(c, id) ?? throw new NotFound();
        public JObject TryFind(string c, object id) => All(c).FirstOrDefault(o => Str(o["Id"]) == Convert.ToString(id, CultureInfo.InvariantCulture));
        public int NextId(string c) => this[c].Select(o => (int?)o["Id"] ?? 0).DefaultIfEmpty().Max() + 1;
        public string NextKey(string prefix) => prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public int NextDocId() => (int)(Db["NextDocId"] = (int)Db["NextDocId"] + 1);
        public JObject Remove(string c, object id) { var o = Find(c, id); o.Remove(); return o; }

        #region Sign-in

        public JObject SignIn(string email, string password)
        {
            var user = All("Users").FirstOrDefault(u => string.Equals((string)u["Email"], email?.Trim(), StringComparison.OrdinalIgnoreCase) && (string)u["Password"] == password);
            if (user == null) return null;
            int id = (int)user["Id"];
            foreach (var k in tokens.Where(t => t.Value.User == id).Select(t => t.Key).ToList()) tokens[k] = (id, true);
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            tokens[token] = (id, false);
            return new JObject { ["Success"] = true, ["Token"] = token, ["Message"] = null };
        }

        /// <summary>200 for a live token, 429 for one that a newer sign-in of its user replaced, 401 otherwise.</summary>
        public int Check(string token, out JObject user)
        {
            user = null;
            if (string.IsNullOrEmpty(token) || !tokens.TryGetValue(token, out var t)) return 401;
            if (t.Stale) return 429;
            user = Find("Users", t.User);
            return 200;
        }

        #endregion

        #region Shared look-ups

        public string UserName(object id) => (string)TryFind("Users", id)?["FullName"];
        public IEnumerable<JObject> Stages => ((JArray)Db["Masterlookups"]["SortedPipelineStages"]).Cast<JObject>();
        public JObject Stage(object id) => Stages.FirstOrDefault(s => Str(s["Id"]) == Convert.ToString(id));
        public int StageType(object id) => (int?)Stage(id)?["StageTypeId"] ?? 0;
        public string LookupText(string list, object value) => (string)((JArray)Lookups[list]).FirstOrDefault(l => (string)l["Value"] == Convert.ToString(value))?["Text"];

        /// <summary>Adds an entry to an entity's activity feed (ActivityFeed shape; names are filled in when read).</summary>
        public JObject Feed(int entityId, int type, string verb, int? userId, JObject target, int? jobId = null, int entityType = 1)
        {
            var e = new JObject
            {
                ["Id"] = NextId("Activities"), ["EntityId"] = entityId, ["EntityType"] = entityType, ["ActivityType"] = type, ["Verb"] = verb,
                ["UserId"] = userId, ["JobId"] = jobId, ["TimeStamp"] = Now, ["CreatedDate"] = Now, ["Target"] = target ?? new JObject()
            };
            this["Activities"].Add(e);
            return e;
        }

        public JObject ContactFeed(JObject user, string verb, JObject obj, JObject contact)
        {
            var e = new JObject
            {
                ["Id"] = NextKey("af"), ["CreatedBy"] = Str(user["Id"]), ["CreatedAt"] = Now, ["TenantId"] = Db["Tenant"]["Id"],
                ["Actor"] = new JObject { ["Type"] = "User", ["Id"] = Str(user["Id"]), ["Name"] = user["FullName"] }, ["Verb"] = verb, ["Object"] = obj,
                ["Target"] = new JObject { ["Type"] = (bool?)contact["IsContact"] == false ? "Organisation" : "Contact", ["Id"] = contact["Id"], ["Name"] = Crm.Name(contact) }
            };
            this["ActFeeds"].Add(e);
            return e;
        }

        #endregion
    }

    /// <summary>Filtering, search, sorting, paging and bucket counts over JSON records.</summary>
    public static class Q
    {
        public class Cond { public string P, O, V; }
        public class Group { public string L = "and"; public List<Cond> F = new List<Cond>(); }

        /// <summary>All values at a dotted path, case-insensitive, flattening arrays on the way.</summary>
        public static IEnumerable<JToken> Values(JToken t, string path)
        {
            IEnumerable<JToken> cur = new[] { t };
            foreach (var seg in path.Split('.'))
                cur = Flat(cur).OfType<JObject>().Select(o => o.GetValue(seg, StringComparison.OrdinalIgnoreCase)).Where(x => x != null);
            return Flat(cur).Where(x => x.Type != JTokenType.Null);
        }
        static IEnumerable<JToken> Flat(IEnumerable<JToken> ts) => ts.SelectMany(x => x is JArray a ? a : (IEnumerable<JToken>)new[] { x });

        /// <summary>Groups from the form keys f[i][L] and f[i][F][j][P|O|V].</summary>
        public static List<Group> Groups(IDictionary<string, string> f)
        {
            var groups = new SortedDictionary<int, Group>();
            var conds = new SortedDictionary<(int, int), Cond>();
            foreach (var kv in f)
            {
                var m = Regex.Match(kv.Key, @"^f\[(\d+)\]\[(L|F)\](?:\[(\d+)\]\[(P|O|V)\])?$");
                if (!m.Success) continue;
                int i = int.Parse(m.Groups[1].Value);
                if (!groups.TryGetValue(i, out var g)) groups[i] = g = new Group();
                if (m.Groups[2].Value == "L") { g.L = kv.Value; continue; }
                var key = (i, int.Parse(m.Groups[3].Value));
                if (!conds.TryGetValue(key, out var c)) { conds[key] = c = new Cond(); g.F.Add(c); }
                if (m.Groups[4].Value == "P") c.P = kv.Value; else if (m.Groups[4].Value == "O") c.O = kv.Value; else c.V = kv.Value;
            }
            return groups.Values.ToList();
        }

        /// <summary>Groups from an AggregateParams/AggregateFilter body: Filters [{Logic, Filters [{Property, Operator, Value}]}].</summary>
        public static List<Group> Groups(JToken filters) =>
            (filters as JArray ?? new JArray()).Select(g => new Group
            {
                L = (string)g["Logic"] ?? "and",
                F = (g["Filters"] as JArray ?? new JArray()).Select(c => new Cond { P = (string)c["Property"], O = (string)c["Operator"], V = Store.Str(c["Value"]) }).ToList()
            }).ToList();

        /// <summary>Groups are and-ed; a group's conditions are joined by its L. An alias mapped to null drops the condition.</summary>
        public static bool Match(JObject o, List<Group> groups, IDictionary<string, string> alias)
        {
            foreach (var g in groups)
            {
                var r = g.F.Where(c => c.P != null && Path(c.P, alias) != null).Select(c => Test(o, c, alias)).ToList();
                if (r.Count > 0 && !(g.L?.ToLower() == "or" ? r.Any(x => x) : r.All(x => x))) return false;
            }
            return true;
        }

        static bool Test(JObject o, Cond c, IDictionary<string, string> alias)
        {
            // "contains" is a substring test on text and membership for ids and other values.
            bool contains = c.O?.ToLower() == "contains";
            return Values(o, Path(c.P, alias)).Any(t => contains && t.Type == JTokenType.String
                ? Store.Str(t).Contains(c.V ?? "", StringComparison.OrdinalIgnoreCase)
                : string.Equals(Store.Str(t), c.V, StringComparison.OrdinalIgnoreCase));
        }

        public static string Path(string p, IDictionary<string, string> alias) => alias != null && alias.TryGetValue(p, out var a) ? a : p;

        public static bool Search(JObject o, string q, params string[] paths) =>
            string.IsNullOrWhiteSpace(q) || paths.SelectMany(p => Values(o, p)).Any(v => Store.Str(v)?.Contains(q.Trim(), StringComparison.OrdinalIgnoreCase) == true);

        /// <summary>Sort "Field-asc~Other-desc".</summary>
        public static IEnumerable<JObject> Sort(IEnumerable<JObject> items, string sort, IDictionary<string, string> alias = null)
        {
            IOrderedEnumerable<JObject> r = null;
            foreach (var part in (sort ?? "").Split('~', StringSplitOptions.RemoveEmptyEntries))
            {
                int i = part.LastIndexOf('-');
                var field = i > 0 ? part.Substring(0, i) : part;
                bool desc = i > 0 && part.Substring(i + 1).Equals("desc", StringComparison.OrdinalIgnoreCase);
                var path = Path(field, alias);
                if (path == null) continue;
                Func<JObject, JToken> key = o => Values(o, path).FirstOrDefault();
                r = r == null ? (desc ? items.OrderByDescending(key, Cmp.I) : items.OrderBy(key, Cmp.I)) : (desc ? r.ThenByDescending(key, Cmp.I) : r.ThenBy(key, Cmp.I));
            }
            return r ?? items;
        }

        class Cmp : IComparer<JToken>
        {
            public static readonly Cmp I = new Cmp();
            public int Compare(JToken a, JToken b)
            {
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                if (a.Type == JTokenType.Date && b.Type == JTokenType.Date) return ((DateTime)a).CompareTo((DateTime)b);
                if ((a.Type == JTokenType.Integer || a.Type == JTokenType.Float) && (b.Type == JTokenType.Integer || b.Type == JTokenType.Float)) return ((double)a).CompareTo((double)b);
                return string.Compare(Store.Str(a), Store.Str(b), StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>DataRequest JSON {"Data":[...],"Total":n} for page (1-based) and pageSize.</summary>
        public static JObject Page(IEnumerable<JToken> items, Req r)
        {
            var list = items.ToList();
            int page = Math.Max(1, r.QI("page", 1)), size = r.QI("pageSize");
            return new JObject { ["Data"] = new JArray(size > 0 ? list.Skip((page - 1) * size).Take(size) : list), ["Total"] = list.Count };
        }

        /// <summary>Dictionary&lt;string,BucketData&gt;: for each asked field, its values counted over the records.</summary>
        public static JObject Buckets(IEnumerable<JObject> items, JToken aggregates, IDictionary<string, string> alias, Func<string, string, string> name)
        {
            var res = new JObject();
            var list = items.ToList();
            foreach (var a in aggregates as JArray ?? new JArray())
            {
                string field = (string)a["FieldName"], term = (string)a["SearchTerm"];
                int size = (int?)a["Size"] ?? 20;
                var path = Path(field, alias);
                if (size == 0 || path == null) continue;
                var buckets = list.SelectMany(o => Values(o, path).Select(Store.Str).Where(v => v != null).Distinct())
                    .GroupBy(v => v).Select(g => new { Id = g.Key, Name = name(field, g.Key) ?? g.Key, Count = g.Count() })
                    .Where(b => string.IsNullOrEmpty(term) || b.Name.Contains(term, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(b => b.Count).ThenBy(b => b.Name).ToList();
                // A ".keyword" bucket carries the raw key (e.g. the organisation id) in Name and its label in DisplayName.
                res[field] = Bucket(buckets.Take(size).Select(b => (b.Id, field.EndsWith(".keyword") ? b.Id : b.Name, b.Name, b.Count)), buckets.Count > size);
            }
            return res;
        }

        public static JObject Bucket(IEnumerable<(string Id, string Name, string Display, int Count)> buckets, bool more)
        {
            var arr = new JArray(buckets.Select(b => new JObject { ["Id"] = b.Id, ["Name"] = b.Name, ["DisplayName"] = b.Display, ["Count"] = b.Count, ["Selected"] = false }));
            return new JObject { ["HasMorePages"] = more, ["Bucket"] = arr, ["isSelected"] = false, ["Count"] = arr.Count };
        }

        /// <summary>Makes sure the listed properties are arrays (the seed leaves empty ones out).</summary>
        public static JObject Arrays(JObject o, params string[] names)
        {
            foreach (var n in names) if (!(o[n] is JArray)) o[n] = new JArray();
            return o;
        }

        public static DateTime? Date(JToken t) => t == null || t.Type == JTokenType.Null ? null
            : t.Type == JTokenType.Date ? (DateTime)t : DateTime.TryParse((string)t, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;
    }
}
