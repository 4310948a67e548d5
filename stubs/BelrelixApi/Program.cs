// Replacement of the Belrelix REST API: start-up (command line or in-process), sign-in check and request plumbing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelrelixApi
{
    public static class BelrelixApiServer
    {
        /// <summary>`dotnet run --project stubs/BelrelixApi [-- --urls URL | URL] [--seed PATH]`.</summary>
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080", seed = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length) url = args[++i];
                else if (args[i].StartsWith("--urls=")) url = args[i].Substring(7);
                else if (args[i] == "--seed" && i + 1 < args.Length) seed = args[++i];
                else if (!args[i].StartsWith("--")) url = args[i];
            }
            var app = Start(url, seed);
            Console.WriteLine("Belrelix API replacement on " + BaseAddress(app));
            app.WaitForShutdown();
        }

        /// <summary>Starts the API on <paramref name="url"/> (port 0 picks a free one) and returns the running app.</summary>
        public static WebApplication Start(string url, string seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var store = new Store(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(store);
            var app = builder.Build();
            app.Use((ctx, next) => Gate(ctx, next, store));
            app.UseRouting();
            var api = new Api { App = app, S = store };
            Other.Map(api);
            Candidates.Map(api);
            Jobs.Map(api);
            Crm.Map(api);
            Interviews.Map(api);
            app.Start();
            return app;
        }

        /// <summary>The in-memory data of a started app; tests set <c>StoreOf(app).SubscriptionActive</c> here.</summary>
        public static Store StoreOf(WebApplication app) => app.Services.GetRequiredService<Store>();

        /// <summary>The bound base address, e.g. http://127.0.0.1:5080/api/.</summary>
        public static string BaseAddress(WebApplication app) => app.Urls.First().TrimEnd('/') + "/api/";

        // Serves the attachment links (".../app/document/...") too, and checks the token.
        static Task Gate(HttpContext ctx, Func<Task> next, Store store)
        {
            var p = ctx.Request.Path.Value ?? "";
            if (p.Length > 1) p = p.TrimEnd('/');
            if (p.StartsWith("/app/")) p = "/api/" + p.Substring(5);
            ctx.Request.Path = p;
            if (p.Equals("/api/accounts/login", StringComparison.OrdinalIgnoreCase)) return next();
            string auth = ctx.Request.Headers.Authorization.ToString(), token = null;
            if (auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) token = auth.Substring(7).Trim();
            if (string.IsNullOrEmpty(token)) token = ctx.Request.Query["bearer"].ToString();
            int status;
            JObject user;
            lock (store) status = store.Check(token, out user);
            ctx.Items["user"] = user;
            if (status == 200) return next();
            ctx.Response.StatusCode = status;
            return Task.CompletedTask;
        }
    }

    /// <summary>One call: the signed-in user, route values, query and form fields (merged in F) and the JSON body.</summary>
    public class Req
    {
        public HttpContext Http;
        public Store S;
        public JObject User;
        public JToken Body;
        public Dictionary<string, string> F = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public IFormFileCollection Files;
        public int UserId => (int)User["Id"];
        public string R(string key) => Http.Request.RouteValues[key]?.ToString();
        public int Id(string key = "id") => int.TryParse(R(key), out var i) ? i : throw new NotFound();
        public string Q(string key) => F.TryGetValue(key, out var v) ? v : null;
        public int QI(string key, int d = 0) => int.TryParse(Q(key), out var i) ? i : d;
        public bool QB(string key) => bool.TryParse(Q(key), out var b) && b;
    }

    /// <summary>A body sent as plain text (the app reads these answers as they come, not as JSON).</summary>
    public record Raw(string Text);

    public class Api
    {
        public WebApplication App;
        public Store S;
        public void Get(string pattern, Func<Req, object> h) => Add("GET", pattern, h);
        public void Post(string pattern, Func<Req, object> h) => Add("POST", pattern, h);
        public void Put(string pattern, Func<Req, object> h) => Add("PUT", pattern, h);
        public void Delete(string pattern, Func<Req, object> h) => Add("DELETE", pattern, h);

        void Add(string verb, string pattern, Func<Req, object> h) =>
            App.MapMethods("/api/" + pattern, new[] { verb }, (HttpContext ctx) => Run(ctx, h));

        async Task Run(HttpContext ctx, Func<Req, object> h)
        {
            var r = new Req { Http = ctx, S = S, User = ctx.Items["user"] as JObject };
            foreach (var q in ctx.Request.Query)
                r.F[q.Key.Trim()] = q.Value.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "";
            if (ctx.Request.HasFormContentType)
            {
                var form = await ctx.Request.ReadFormAsync();
                foreach (var f in form) r.F[f.Key.Trim()] = f.Value.ToString();
                r.Files = form.Files;
            }
            else
            {
                var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                if (!string.IsNullOrWhiteSpace(text))
                {
                    try { r.Body = Store.Parse(text); } catch (JsonException) { }
                    if (r.Body is JArray pairs && pairs.All(p => p is JObject o && o["Key"] != null))
                        foreach (JObject p in pairs) r.F[((string)p["Key"]).Trim()] = (string)p["Value"] ?? "";
                    else if (r.Body is JObject obj)
                        foreach (var p in obj.Properties().Where(p => p.Value is JValue)) r.F[p.Name] = Store.Str(p.Value);
                }
            }
            object result;
            try { lock (S) result = h(r); }
            catch (NotFound) { ctx.Response.StatusCode = 404; return; }
            if (result is byte[] bytes)
            {
                ctx.Response.ContentType = "image/png";
                await ctx.Response.Body.WriteAsync(bytes);
            }
            else if (result is Raw raw)
            {
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                await ctx.Response.WriteAsync(raw.Text ?? "");
            }
            else if (result != null)
            {
                ctx.Response.ContentType = "application/json";
                await ctx.Response.WriteAsync(JsonConvert.SerializeObject(result));
            }
        }
    }
}
