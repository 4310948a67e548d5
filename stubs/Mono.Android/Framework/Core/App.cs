// Stand-in for Android.App: the activity stack and its lifecycle, results, options menus,
// Application, dialogs (Dialog, AlertDialog and its Builder), and Host, the system side that
// the device console (stubs/AndroidHost) drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ApplicationAttribute : Attribute
    {
    }

    public partial class Application
    {
        public Application() { }
        public virtual void OnCreate() { }
    }

    public partial class Activity
    {
        public Activity() { }
        internal Activity Caller;
        internal SupportFragment CallerFragment;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed, Created, Started;
        internal Menu OptionsMenu;
        bool menuQueued;
        string title;

        FrameLayout decor;
        /// <summary>The window's root; SetContentView fills it.</summary>
        internal FrameLayout Decor => decor ??= new FrameLayout(this) { Id = 16908290 };
        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; internal set; }
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public string Title { get => title ?? Label; set { title = value; OnTitleChanged(value); } }
        public void SetTitle(int titleId) => Title = GetString(titleId);
        internal virtual void OnTitleChanged(string value) { }
        internal string Label => GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
        /// <summary>The title the screen shows: the action bar's, else the activity's.</summary>
        internal virtual string ScreenTitle => Title;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
        }
        public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);
        public View FindViewById(int id) => Decor.FindViewById(id);

        public void RunOnUiThread(Action action) => Looper.Main.RunOnUi(action);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(intent, this, requestCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Looper.Main.Post(() => Host.Destroy(this));
        }
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Looper.Main.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        public virtual void InvalidateOptionsMenu()
        {
            if (menuQueued) return;
            menuQueued = true;
            Looper.Main.Post(() => { menuQueued = false; if (Resumed) BuildMenu(); });
        }

        internal virtual void BuildMenu()
        {
            var menu = new Menu();
            OnCreateOptionsMenu(menu);
            OnPrepareOptionsMenu(menu);
            OptionsMenu = menu;
        }

        internal virtual bool SelectMenuItem(IMenuItem item) => OnOptionsItemSelected(item);

        internal virtual void DeliverResult(SupportFragment fragment, int requestCode, Result resultCode, Intent data) =>
            OnActivityResult(requestCode, resultCode, data);

        internal virtual void PerformCreate()
        {
            OnCreate(null);
            Created = true;
            OnPostCreate(null);
        }
        internal virtual void PerformStart(bool restart) { if (restart) OnRestart(); OnStart(); Started = true; }
        internal virtual void PerformResume() { OnResume(); Resumed = true; OnPostResume(); if (OptionsMenu == null) InvalidateOptionsMenu(); }
        internal virtual void PerformPause() { Resumed = false; OnPause(); }
        internal virtual void PerformStop() { Started = false; OnStop(); }
        internal virtual void PerformDestroy() { OnDestroy(); IsDestroyed = true; }
    }

    public partial class Fragment : Java.Lang.Object { }

    namespace Assist
    {
        public partial class AssistStructure : Java.Lang.Object { }
    }

    #region Dialogs

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; Window = new Window(); }
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        bool created;
        internal bool Cancelable = true;
        internal string Title;
        /// <summary>What the dialog shows: its content view, or the alert's parts.</summary>
        internal View Content;
        internal AlertParams Alert;

        public Context Context { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public virtual void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null, false);
        public virtual void SetContentView(View view) => Content = view;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => Content?.FindViewById(id);
        internal Button AlertButton(int which) => Alert != null && Alert.Views.TryGetValue((DialogButtonType)which, out var b) ? b : null;

        internal virtual void EnsureCreated()
        {
            if (created) return;
            created = true;
            OnCreate(null);
            Alert?.Build(this);
        }

        public virtual void Show()
        {
            EnsureCreated();
            if (IsShowing) return;
            IsShowing = true;
            Host.Dialogs.Add(this);
            OnStart();
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Hide() { IsShowing = false; Host.Dialogs.Remove(this); }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            Hide();
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
        public virtual void OnBackPressed() { if (Cancelable) Cancel(); }
    }

    /// <summary>An AlertDialog's parts, which Build turns into a view tree of plain widgets.</summary>
    internal sealed class AlertParams
    {
        internal string Title, Message;
        internal View CustomTitle, View;
        internal int ViewLayout;
        internal string[] Items;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();
        internal readonly Dictionary<DialogButtonType, Button> Views = new Dictionary<DialogButtonType, Button>();

        internal void Build(Dialog dialog)
        {
            var c = dialog.Context;
            var root = new LinearLayout(c) { Orientation = Orientation.Vertical };
            if (CustomTitle != null) root.AddView(CustomTitle);
            else if (!string.IsNullOrEmpty(Title ?? dialog.Title)) root.AddView(new TextView(c) { Text = Title ?? dialog.Title });
            if (Message != null) root.AddView(new TextView(c) { Text = Message });
            if (View != null) root.AddView(View);
            if (ViewLayout != 0) LayoutInflater.From(c).Inflate(ViewLayout, root, true);
            for (int i = 0; Items != null && i < Items.Length; i++)
            {
                int which = i;
                var row = new TextView(c) { Text = Items[i] };
                row.Click += (s, e) => { ItemsHandler?.Invoke(dialog, new DialogClickEventArgs(which)); dialog.Dismiss(); };
                root.AddView(row);
            }
            foreach (var type in new[] { DialogButtonType.Negative, DialogButtonType.Neutral, DialogButtonType.Positive })
            {
                if (!Buttons.TryGetValue(type, out var b)) continue;
                var button = new Button(c) { Text = b.text };
                button.Click += (s, e) => { b.handler?.Invoke(dialog, new DialogClickEventArgs(type)); dialog.Dismiss(); };
                Views[type] = button;
                root.AddView(button);
            }
            dialog.Content = root;
        }
    }

    public partial class AlertDialog : Dialog
    {
        protected internal AlertDialog(Context context) : base(context) { Alert = new AlertParams(); }
        public Button GetButton(int whichButton) => AlertButton(whichButton);

        public partial class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog New() => new AlertDialog(Context);
        }
    }

    /// <summary>What Android.App's and AppCompat's AlertDialog.Builder share.</summary>
    public abstract partial class AlertBuilder<TBuilder, TDialog> : Java.Lang.Object where TBuilder : AlertBuilder<TBuilder, TDialog> where TDialog : Dialog
    {
        readonly AlertParams p = new AlertParams();
        bool cancelable = true;
        protected AlertBuilder(Context context) { Context = context; }
        public Context Context { get; }
        protected abstract TDialog New();
        TBuilder Set(Action a) { a(); return (TBuilder)this; }
        public TBuilder SetTitle(string title) => Set(() => p.Title = title);
        public TBuilder SetMessage(string message) => Set(() => p.Message = message);
        public TBuilder SetCustomTitle(View view) => Set(() => p.CustomTitle = view);
        public TBuilder SetView(View view) => Set(() => p.View = view);
        public TBuilder SetView(int layoutResId) => Set(() => p.ViewLayout = layoutResId);
        public TBuilder SetCancelable(bool cancelable) => Set(() => this.cancelable = cancelable);
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Set(() => { p.Items = items; p.ItemsHandler = handler; });
        TBuilder Button(DialogButtonType type, string text, EventHandler<DialogClickEventArgs> handler) => Set(() => p.Buttons[type] = (text, handler));
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, handler);
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, handler);
        public TDialog Create()
        {
            var d = New();
            d.Alert = p;
            d.SetCancelable(cancelable);
            return d;
        }
        public TDialog Show() { var d = Create(); d.Show(); return d; }
    }

    #endregion

    /// <summary>The system side of the device: the app, its activity stack, what the screen
    /// shows, and what the app asked of other apps.</summary>
    internal static class Host
    {
        internal static Assembly App;
        internal static Application Application;
        internal static string PackageName = "app", StorageDir = Path.Combine(Path.GetTempPath(), "android-storage");
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly List<string> Toasts = new List<string>(), Outside = new List<string>();
        /// <summary>Content URIs handed out by "pick", and the files they name.</summary>
        internal static readonly Dictionary<string, string> Picked = new Dictionary<string, string>();
        /// <summary>The request for a file that "pick" answers.</summary>
        internal static (Activity activity, SupportFragment fragment, int requestCode)? PendingPick;
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter, bool local)> receivers = new List<(BroadcastReceiver, IntentFilter, bool)>();

        internal static Activity Top => Stack.LastOrDefault();

        internal static void Reset(Assembly app, string storageDir)
        {
            App = app;
            PackageName = app.GetName().Name.ToLowerInvariant();
            StorageDir = storageDir;
            Stack.Clear(); Dialogs.Clear(); Toasts.Clear(); Outside.Clear(); Picked.Clear(); receivers.Clear();
            PendingPick = null;
            Android.Content.Res.ResourceTable.Load(app);
            Android.Content.Res.Inflater.Reset();
        }

        /// <summary>Creates a Java-side class the way the runtime does: the handle constructor, given
        /// the new Java object's handle, where there is one, else the default one.</summary>
        internal static object Create(Type type)
        {
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return ctor != null ? ctor.Invoke(new object[] { Java.Interop.JniHandles.New(), JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(type, true);
        }

        internal static Java.IO.File Dir(string sub)
        {
            var f = new Java.IO.File(Path.Combine(StorageDir, "Android", "data", PackageName, sub));
            f.Mkdirs();
            return f;
        }

        internal static void Toast(string text) { lock (Toasts) Toasts.Add(text); }
        internal static void Print(string line) { lock (Outside) Outside.Add(line); }

        internal static void StartActivity(Intent intent, Activity from, int requestCode, SupportFragment fragment)
        {
            var type = intent.ComponentType;
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                var target = intent.Action == Intent.ActionChooser ? intent.Extra(Intent.ExtraIntent) as Intent ?? intent : intent;
                if (target.Action == Intent.ActionGetContent || target.Action == Intent.ActionOpenDocument || target.Action == Intent.ActionPick)
                {
                    PendingPick = (from ?? Top, fragment, requestCode);
                    Print($"intent: {target} (answer with: pick PATH)");
                }
                else Print($"intent: {target}");
                return;
            }
            Looper.Main.Post(() => Launch(type, intent, from, requestCode, fragment));
        }

        static void Launch(Type type, Intent intent, Activity from, int requestCode, SupportFragment fragment)
        {
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                foreach (var a in Stack.ToList()) Destroy(a, false);
            else if ((intent.Flags & ActivityFlags.ClearTop) != 0 && Stack.Any(a => a.GetType() == type))
                foreach (var a in Stack.Skip(Stack.FindIndex(a => a.GetType() == type)).ToList()) Destroy(a, false);
            var activity = (Activity)Create(type);
            activity.Intent = intent;
            activity.Caller = from;
            activity.CallerFragment = fragment;
            activity.RequestCode = requestCode;
            var previous = Top;
            if (previous?.Resumed == true) previous.PerformPause();
            Stack.Add(activity);
            activity.PerformCreate();
            if (activity.IsFinishing) return;
            activity.PerformStart(false);
            activity.PerformResume();
            if (previous?.Started == true) previous.PerformStop();
        }

        internal static void Destroy(Activity activity) => Destroy(activity, true);

        static void Destroy(Activity activity, bool resumeNext)
        {
            if (!Stack.Contains(activity)) return;
            bool wasTop = activity == Top;
            Stack.Remove(activity);
            Dialogs.RemoveAll(d => d.Context == activity);
            if (activity.Resumed) activity.PerformPause();
            if (activity.Started) activity.PerformStop();
            if (activity.Created) activity.PerformDestroy();
            if (activity.RequestCode >= 0 && activity.Caller != null && Stack.Contains(activity.Caller))
                activity.Caller.DeliverResult(activity.CallerFragment, activity.RequestCode, activity.ResultCode, activity.ResultData);
            if (wasTop && resumeNext && Top != null && !Top.Resumed && !Top.IsFinishing)
            {
                Top.PerformStart(true);
                Top.PerformResume();
            }
        }

        /// <summary>Answers the pending request for a file with <paramref name="path"/>.</summary>
        internal static bool Pick(string path)
        {
            if (PendingPick == null) return false;
            var (activity, fragment, requestCode) = PendingPick.Value;
            PendingPick = null;
            var data = new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(path))) };
            activity.DeliverResult(fragment, requestCode, Result.Ok, data);
            return true;
        }

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter, bool local) => receivers.Add((receiver, filter, local));
        internal static void Unregister(BroadcastReceiver receiver, bool local) => receivers.RemoveAll(r => r.receiver == receiver && r.local == local);

        internal static void Broadcast(Intent intent, bool local)
        {
            var matching = receivers.Where(r => r.local == local && r.filter.HasAction(intent.Action)).ToList();
            foreach (var r in matching) Looper.Main.Post(() => r.receiver.OnReceive(Application, intent));
            if (matching.Count == 0 && !local)
                foreach (var type in App.GetTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                    && t == intent.ComponentType))
                    Looper.Main.Post(() => ((BroadcastReceiver)Create(type)).OnReceive(Application, intent));
        }

        internal static Java.Lang.Object SystemService(string name)
        {
            var type = name switch
            {
                Context.ConnectivityService => typeof(Android.Net.ConnectivityManager),
                _ => null
            };
            return type == null ? null : (Java.Lang.Object)Create(type);
        }

        internal static string MimeType(string path) => Path.GetExtension(path).ToLowerInvariant() switch
        {
            ".pdf" => "application/pdf", ".doc" => "application/msword",
            ".docx" => "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            ".xls" => "application/vnd.ms-excel", ".rtf" => "application/rtf", ".txt" => "text/plain", ".html" or ".htm" => "text/html",
            ".jpg" or ".jpeg" => "image/jpeg", ".png" => "image/png", ".gif" => "image/gif", ".mp4" => "video/mp4",
            _ => "application/octet-stream"
        };
    }
}
