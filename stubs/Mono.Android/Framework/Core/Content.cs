// Stand-in for Android.Content (+ .PM, .Res): Context, Intent and its extras, broadcasts,
// ContentResolver over local files, dialog interfaces and the manifest enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public partial class Context
    {
        public const string ConnectivityService = "connectivity";

        public virtual Context ApplicationContext => Host.Application;
        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual string PackageName => Host.PackageName;
        public virtual Java.IO.File GetExternalFilesDir(string type) => Host.Dir(type == null ? "external/files" : "external/files/" + type);
        public string GetString(int resId) => Resources.GetString(resId);
        public virtual void StartActivity(Intent intent) => Host.StartActivity(intent, this as Activity, -1, null);
        public virtual Java.Lang.Object GetSystemService(string name) => Host.SystemService(name);
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1, NewTask = 268435456,
        ClearTop = 67108864, NoAnimation = 65536, ClearTask = 32768
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionGetContent = "android.intent.action.GET_CONTENT",
            ActionDial = "android.intent.action.DIAL", ActionPick = "android.intent.action.PICK", ActionMain = "android.intent.action.MAIN", ActionChooser = "android.intent.action.CHOOSER",
            ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT", CategoryLauncher = "android.intent.category.LAUNCHER", ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE", ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE";

        readonly Bundle extras = new Bundle();
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        /// <summary>The activity or receiver class this intent names explicitly.</summary>
        internal Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ClipData ClipData { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public Bundle Extras => extras.IsEmpty ? null : new Bundle(extras);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).Put(ExtraIntent, target).PutExtra(ExtraTitle, title);

        Intent Put(string name, object value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras.GetInt(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras.GetBoolean(name, defaultValue);
        internal object Extra(string name) => extras.Map.TryGetValue(name, out var v) ? v : null;

        public override string ToString() => "Intent { " + string.Join(" ", new[] { Action == null ? null : "act=" + Action,
            Data == null ? null : "dat=" + Data, Type == null ? null : "typ=" + Type, ComponentType == null ? null : "cmp=" + ComponentType.FullName }.Where(s => s != null)) + " }";
    }

    public partial class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter(string action) { Actions.Add(action); }
        public bool HasAction(string action) => Actions.Contains(action);
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    /// <summary>Reads the files that content and file URIs name on this machine.</summary>
    public partial class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        internal static string PathOf(Android.Net.Uri uri)
        {
            var s = uri?.ToString() ?? "";
            return s.StartsWith("file://") ? new System.Uri(s).LocalPath : Host.Picked.TryGetValue(s, out var p) ? p : uri?.Path ?? s;
        }
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(PathOf(uri));
        public string GetType(Android.Net.Uri uri) => Host.MimeType(PathOf(uri));
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
    }

    public partial class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();
        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];

        public partial class Item : Java.Lang.Object
        {
            public Android.Net.Uri Uri { get; }
        }
    }

    public partial class ActivityNotFoundException : Java.Lang.RuntimeException
    {
    }

    #region Dialog interfaces

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public partial interface IDialogInterface : IJavaObject
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public DialogClickEventArgs(DialogButtonType which) { Which = (int)which; }
        public int Which { get; }
    }

    #endregion
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024 }
    public enum LaunchMode { SingleInstance = 3 }
    public enum ScreenOrientation { Portrait = 1 }
    public enum Permission { Granted = 0 }
}

namespace Android.Content.Res
{
}
