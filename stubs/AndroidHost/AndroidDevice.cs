// The device that stands in for an Android phone: it starts the app on the Android stand-in,
// lets a person (the console) or a test tap, type and go back, waits until the app is idle after
// each step, and shows the screen as text.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed class AndroidDevice : IDisposable
    {
        readonly Looper looper;
        string lastScreen;

        AndroidDevice(Looper looper) { this.looper = looper; }

        /// <summary>Starts <paramref name="app"/> (default: the BelrelixDroid assembly) as the
        /// launcher would: its [Application] class, then its MainLauncher activity.</summary>
        /// <param name="api">The REST API's base URL (Belrelix.Config.BaseUrl).</param>
        /// <param name="dataDir">Where preferences and files live, so a sign-in survives a restart.</param>
        public static AndroidDevice Start(Assembly app = null, string api = null, string dataDir = null)
        {
            app ??= Assembly.Load("BelrelixDroid");
            if (api != null)
            {
                Belrelix.Config.BaseUrl = api;
                var root = api.EndsWith("api/") ? api.Substring(0, api.Length - 4) : api;
                Belrelix.Config.BaseUrl_Attachment = root + "app/";
                Belrelix.Config.BaseUrl_PAGE = root;
            }
            dataDir ??= Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) is { Length: > 0 } home ? home : Path.GetTempPath(), ".belrelix-device");
            Xamarin.Essentials.Preferences.Folder = dataDir;
            var device = new AndroidDevice(Looper.Start());
            device.looper.Invoke(() =>
            {
                Host.Reset(app, Path.Combine(dataDir, "storage"));
                var appType = app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
                Host.Application = appType == null ? new Application() : (Application)Host.Create(appType);
                Host.Application.OnCreate();
                var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw Fail("no activity has MainLauncher = true");
                var intent = new Intent(Host.Application, launcher).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                Host.Application.StartActivity(intent);
            });
            device.WaitIdle();
            return device;
        }

        public void Dispose() => looper.Quit();

        /// <summary>Runs the UI queue until nothing is queued or running, no background work of
        /// the app is left, no HTTP request or its body is under way, and nothing is due within
        /// 3 s; then 30 ms more of quiet.</summary>
        public void WaitIdle()
        {
            var clock = Stopwatch.StartNew();
            for (int quiet = 0; quiet < 6 && clock.ElapsedMilliseconds < 30000; System.Threading.Thread.Sleep(5))
                quiet = looper.IsIdle(3000) ? quiet + 1 : 0;
        }

        T OnUi<T>(Func<T> f)
        {
            T result = default;
            looper.Invoke(() => result = f());
            return result;
        }

        /// <summary>Does <paramref name="action"/> on the UI thread, waits for the app to settle and
        /// returns what changed: the screen if it did, and new toasts, outside intents and crashes.</summary>
        string Act(Action action)
        {
            looper.Invoke(() =>
            {
                try { action(); }
                catch (Exception e) when (e is not DeviceCommandException) { lock (looper.Crashes) looper.Crashes.Add(e); }
            });
            WaitIdle();
            return OnUi(() =>
            {
                var screen = Render();
                var sb = new StringBuilder();
                if (screen != lastScreen) sb.Append(screen);
                lastScreen = screen;
                sb.Append(News());
                return sb.ToString();
            });
        }

        #region Commands

        /// <summary>The whole screen: activity (or dialog), menu, views, and what happened since the last command.</summary>
        public string Screen() => OnUi(() => (lastScreen = Render()) + News());
        public string Activity => OnUi(() => Host.Top?.GetType().Name);
        public string Title => OnUi(() => Host.Top?.ScreenTitle);
        /// <summary>The text of the <paramref name="n"/>th shown view with that id, or null.</summary>
        public string TextOf(string id, int n = 0) => OnUi(() => Find(id, n, false)?.ScreenText);

        public string Tap(string id, int n = 0) => Act(() => TapView(id, n, null, false));
        public string Tap(string id, string rowText) => Act(() => TapView(id, 0, rowText, false));
        public string LongTap(string id, int n = 0) => Act(() => TapView(id, n, null, true));
        public string Type(string id, string text) => Act(() => TypeText(id, text));
        public string Check(string id, int n = 0) => Act(() =>
        {
            if (Find(id, n) is not CompoundButton b) throw Fail(id + " is not a check box, switch or radio button");
            b.PerformClick();
        });
        public string Menu(string itemId) => Act(() => SelectMenu(itemId));
        public string Back() => Act(() =>
        {
            if (TopDialog is Dialog d) d.OnBackPressed(); else Top.OnBackPressed();
        });
        public string Tab(int n) => Act(() => (Shown(Root).OfType<TabLayout>().FirstOrDefault()?.GetTabAt(n)
            ?? throw Fail("no tab " + n)).Select());
        public string Scroll(string id) => Act(() => ((Find(id) as RecyclerView) ?? throw Fail(id + " is not a RecyclerView")).ScrollToEnd());
        public string Refresh(string id) => Act(() =>
        {
            var v = Find(id);
            while (v != null && v is not SwipeRefreshLayout) v = v.Parent as View;
            ((SwipeRefreshLayout)v ?? throw Fail(id + " is not in a SwipeRefreshLayout")).Pull();
        });
        /// <summary>Presses a button of the shown dialog (positive, negative, neutral) or its Nth item.</summary>
        public string Dialog(string which) => Act(() =>
        {
            var d = TopDialog ?? throw Fail("no dialog is shown");
            var button = which switch
            {
                "positive" => d.AlertButton((int)DialogButtonType.Positive),
                "negative" => d.AlertButton((int)DialogButtonType.Negative),
                "neutral" => d.AlertButton((int)DialogButtonType.Neutral),
                _ => (View)d.Content?.Descendants().Where(v => v.HasOnClickListeners && v is not Button).ElementAtOrDefault(int.Parse(which))
            };
            (button ?? throw Fail("the dialog has no " + which)).PerformClick();
        });
        /// <summary>Answers the file picker the app opened with the file at <paramref name="path"/>.</summary>
        public string Pick(string path) => Act(() =>
        {
            if (!File.Exists(path)) throw Fail("no file " + path);
            if (!Host.Pick(path)) throw Fail("the app is not asking for a file");
        });

        /// <summary>Runs one console command line and returns what it prints.</summary>
        public string Run(string line)
        {
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            string Arg(int i) => parts.Length > i ? parts[i] : throw Fail(Usage);
            string Rest(int i) => string.Join(" ", parts.Skip(i));
            int N(int i) => parts.Length > i ? int.Parse(parts[i]) : 0;
            try
            {
                return parts[0] switch
                {
                    "screen" => Screen(),
                    "tap" when ResourceTable.Id("Id", Arg(1)) == 0 => Tap(Rest(1).Trim('"')),
                    "tap" => parts.Length > 2 && !int.TryParse(parts[2], out _) ? Tap(Arg(1), Rest(2)) : Tap(Arg(1), N(2)),
                    "longtap" => LongTap(Arg(1), N(2)),
                    "type" => Type(Arg(1), Rest(2)),
                    "check" => Check(Arg(1), N(2)),
                    "menu" => Menu(Arg(1)),
                    "back" => Back(),
                    "tab" => Tab(int.Parse(Arg(1))),
                    "scroll" => Scroll(Arg(1)),
                    "refresh" => Refresh(Arg(1)),
                    "dialog" => Dialog(Arg(1)),
                    "pick" => Pick(Rest(1)),
                    _ => "unknown command; " + Usage + "\n"
                };
            }
            catch (Exception e) when (e is DeviceCommandException or FormatException)
            {
                return "error: " + e.Message + "\n";
            }
        }

        public const string Usage = "commands: screen | tap ID [N|TEXT] | tap TEXT | longtap ID [N] | type ID TEXT | check ID [N] | menu ITEM_ID | back | tab N | scroll ID | refresh ID | dialog positive|negative|N | pick PATH | quit";

        static DeviceCommandException Fail(string message) => new DeviceCommandException(message);

        #endregion

        #region Finding views

        static Activity Top => Host.Top ?? throw Fail("no activity is running: the app has closed");
        static Dialog TopDialog => Host.Dialogs.LastOrDefault(d => d.IsShowing && (d.Context == Host.Top || d.Context is not Android.App.Activity));
        static View Root => TopDialog?.Content ?? Top.Decor;

        static IEnumerable<View> Shown(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            foreach (var c in v.VisibleChildren)
                foreach (var d in Shown(c)) yield return d;
        }

        static View Find(string id, int n = 0, bool required = true)
        {
            int resId = ResourceTable.Id("Id", id);
            var view = resId == 0 ? null : Shown(Root).Where(v => v.Id == resId).ElementAtOrDefault(n);
            if (view == null && required) throw Fail($"no view {id}" + (n > 0 ? $" #{n}" : "") + " is shown");
            return view;
        }

        static void TapView(string id, int n, string rowText, bool longTap)
        {
            var list = Find(id, 0, false);
            if (list is AdapterView or RecyclerView or AutoCompleteTextView { IsPopupShowing: true })
            {
                var rows = list.VisibleChildren.ToList();
                int row = rowText == null ? n : rows.FindIndex(r => Shown(r).Any(v => v.ScreenText?.Contains(rowText) == true));
                if (row < 0 || row >= rows.Count) throw Fail($"{id} has no row {rowText ?? n.ToString()}");
                if (list is AdapterView av) av.TapRow(row, longTap);
                else if (list is AutoCompleteTextView ac) ac.Pick(row);
                else Touch(Shown(rows[row]).FirstOrDefault(v => longTap ? v.HasLongClickListeners : Handles(v)) ?? rows[row], longTap);
                return;
            }
            var view = rowText == null ? Find(id, n, false) ?? Shown(Root).Where(v => v.ScreenText == id).ElementAtOrDefault(n) ?? Find(id, n) : Shown(Root).FirstOrDefault(v => v.Id == ResourceTable.Id("Id", id) && v.ScreenText?.Contains(rowText) == true)
                ?? throw Fail($"no view {id} shows \"{rowText}\"");
            if (view is Android.Support.V7.Widget.Toolbar t && !longTap && t.Navigate()) return;
            // A finger lands on the innermost view that handles it.
            for (var v = view; v != null; v = v.Parent as View)
                if (longTap ? v.HasLongClickListeners : Handles(v)) { Touch(v, longTap); return; }
            Touch(view, longTap);
        }

        static bool Handles(View v) => v.HasOnClickListeners && v.Clickable || v.HasTouchListeners || v is CompoundButton;
        static void Touch(View v, bool longTap) { if (longTap) v.PerformLongClick(); else v.Tap(); }

        static void TypeText(string id, string text)
        {
            var item = Top.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == ResourceTable.Id("Id", id) && i.ActionView != null);
            var view = item?.ActionView ?? Find(id);
            switch (view)
            {
                case Android.Support.V7.Widget.SearchView s: s.SetQuery(text, true); break;
                case TextView tv: tv.Text = text; break;
                case DatePicker dp when DateTime.TryParse(text, out var date): dp.DateTime = date; break;
                case TimePicker tp when TimeSpan.TryParse(text, out var time): tp.Hour = time.Hours; tp.Minute = time.Minutes; break;
                case RatingBar rb when float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var r): rb.Rating = r; break;
                default: throw Fail(id + " takes no text");
            }
        }

        static void SelectMenu(string itemId)
        {
            var top = Top;
            if (itemId == "home")
            {
                var toolbar = (top as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar?.Toolbar;
                if (toolbar?.Navigate() == true) return;
                top.SelectMenuItem(new MenuItem(16908332, "home"));
                return;
            }
            var item = top.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == ResourceTable.Id("Id", itemId) && i.IsVisible)
                ?? throw Fail($"the menu has no item {itemId}");
            if (!item.IsEnabled) throw Fail($"menu item {itemId} is disabled");
            top.SelectMenuItem(item);
        }

        #endregion

        #region Rendering

        /// <summary>The screen as text: a header with the activity and its title, the menu, then
        /// each shown view with an id or a text, indented by depth, list rows numbered.</summary>
        static string Render()
        {
            var top = Host.Top;
            if (top == null) return "(no activity: the app has closed)\n";
            var sb = new StringBuilder($"== {top.GetType().Name} \"{top.ScreenTitle}\" ==\n");
            var items = top.OptionsMenu?.Items.Where(i => i.IsVisible).Select(i => (ResourceTable.Name(i.ItemId) ?? "?") + (string.IsNullOrEmpty(i.TitleFormatted) ? "" : $" \"{i.TitleFormatted}\""));
            if (items?.Any() == true) sb.Append("menu: ").Append(string.Join(", ", items)).Append('\n');
            var dialog = TopDialog;
            if (dialog != null) sb.Append($"dialog: {dialog.GetType().Name}" + (dialog.Title == null ? "" : $" \"{dialog.Title}\"") + "\n");
            if (dialog?.Content != null || dialog == null) Write(sb, dialog?.Content ?? top.Decor, 0, null);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, View v, int depth, string row)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var name = v.Id > 0 ? ResourceTable.Name(v.Id) : null;
            var text = v.ScreenText;
            bool show = row != null || name != null || !string.IsNullOrEmpty(text) || v is AdapterView || v is RecyclerView;
            if (show)
            {
                sb.Append(' ', depth * 2);
                if (row != null) sb.Append(row).Append(' ');
                sb.Append(name ?? "-").Append(' ').Append(v.GetType().Name);
                if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                if (v is TextView { Hint: { Length: > 0 } hint } && string.IsNullOrEmpty(text)) sb.Append(" (hint: ").Append(hint).Append(')');
                if (v is CompoundButton c) sb.Append(c.Checked ? " [x]" : " [ ]");
                if (!v.Enabled) sb.Append(" (disabled)");
                sb.Append('\n');
                depth++;
            }
            bool list = v is AdapterView || v is RecyclerView;
            int i = 0;
            foreach (var c in v.VisibleChildren) Write(sb, c, depth, list ? $"#{i++}" : null);
        }

        static string News()
        {
            var sb = new StringBuilder();
            lock (Host.Toasts) { foreach (var t in Host.Toasts) sb.Append("toast: ").Append(t).Append('\n'); Host.Toasts.Clear(); }
            lock (Host.Outside) { foreach (var o in Host.Outside) sb.Append(o).Append('\n'); Host.Outside.Clear(); }
            lock (Looper.Main.Crashes)
            {
                foreach (var e in Looper.Main.Crashes)
                    sb.Append($"crash: {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()}\n");
                Looper.Main.Crashes.Clear();
            }
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>A command the device can't carry out (no such view, no dialog, …).</summary>
    public sealed class DeviceCommandException : Exception
    {
        public DeviceCommandException(string message) : base(message) { }
    }
}
