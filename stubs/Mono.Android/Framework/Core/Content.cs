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
        public const string ConnectivityService = "connectivity", InputMethodService = "input_method", LayoutInflaterService = "layout_inflater",
            ClipboardService = "clipboard", NotificationService = "notification", AlarmService = "alarm", TelephonyService = "phone";

        public virtual Context ApplicationContext => Host.Application;
        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual string PackageName => Host.PackageName;
        public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager();
        public virtual Android.Content.Res.Resources.Theme Theme => new Android.Content.Res.Resources.Theme();
        public virtual Java.IO.File FilesDir => Host.Dir("files");
        public virtual Java.IO.File CacheDir => Host.Dir("cache");
        public virtual Java.IO.File ExternalCacheDir => Host.Dir("external/cache");
        public virtual Java.IO.File GetExternalFilesDir(string type) => Host.Dir(type == null ? "external/files" : "external/files/" + type);
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => Host.Dir("app_" + name);
        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public Java.Lang.ICharSequence GetText(int resId) => new Java.Lang.String(GetString(resId));
        public virtual void StartActivity(Intent intent) => Host.StartActivity(intent, this as Activity, -1, null);
        public virtual void StartActivity(Intent intent, Bundle options) => StartActivity(intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void SendBroadcast(Intent intent) => Host.Broadcast(intent, false);
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { Host.Register(receiver, filter, false); return null; }
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Host.Unregister(receiver, false);
        public virtual Java.Lang.Object GetSystemService(string name) => Host.SystemService(name);
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
    }

    public enum FileCreationMode { Private = 0, Append = 32768 }

    public sealed partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type) { ClassName = type.FullName; }
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1, GrantWriteUriPermission = 2, NoHistory = 1073741824, SingleTop = 536870912, NewTask = 268435456,
        ClearTop = 67108864, NoAnimation = 65536, ClearTask = 32768, ReorderToFront = 131072, ExcludeFromRecents = 8388608
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionGetContent = "android.intent.action.GET_CONTENT",
            ActionDial = "android.intent.action.DIAL", ActionCall = "android.intent.action.CALL", ActionSend = "android.intent.action.SEND",
            ActionSendto = "android.intent.action.SENDTO", ActionSendMultiple = "android.intent.action.SEND_MULTIPLE",
            ActionPick = "android.intent.action.PICK", ActionMain = "android.intent.action.MAIN", ActionChooser = "android.intent.action.CHOOSER",
            ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT", ActionEdit = "android.intent.action.EDIT",
            CategoryLauncher = "android.intent.category.LAUNCHER", CategoryOpenable = "android.intent.category.OPENABLE",
            CategoryBrowsable = "android.intent.category.BROWSABLE",
            ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE", ExtraText = "android.intent.extra.TEXT",
            ExtraSubject = "android.intent.extra.SUBJECT", ExtraEmail = "android.intent.extra.EMAIL", ExtraStream = "android.intent.extra.STREAM",
            ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE", ExtraMimeTypes = "android.intent.extra.MIME_TYPES",
            ExtraPhoneNumber = "android.intent.extra.PHONE_NUMBER", ExtraLocalOnly = "android.intent.extra.LOCAL_ONLY";

        readonly Bundle extras = new Bundle();
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; ComponentType = o.ComponentType; Flags = o.Flags; ClipData = o.ClipData;
            extras.PutAll(o.extras);
        }

        /// <summary>The activity or receiver class this intent names explicitly.</summary>
        internal Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ClipData ClipData { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public ComponentName Component => ComponentType == null ? null : new ComponentName(null, ComponentType);
        public Bundle Extras => extras.IsEmpty ? null : new Bundle(extras);
        public string DataString => Data?.ToString();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetClass(Context packageContext, Type type) { ComponentType = type; return this; }
        public Intent SetPackage(string packageName) => this;
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).Put(ExtraIntent, target).PutExtra(ExtraTitle, title);
        public static Intent CreateChooser(Intent target, Java.Lang.ICharSequence title) => CreateChooser(target, title?.ToString());

        Intent Put(string name, object value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, float value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, int[] value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Intent PutExtra(string name, Java.IO.ISerializable value) => Put(name, value);
        public Intent PutExtra(string name, Java.Lang.ICharSequence value) => Put(name, value?.ToString());
        public Intent PutExtras(Bundle extras) { this.extras.PutAll(extras); return this; }
        public Intent PutStringArrayListExtra(string name, IList<string> value) => Put(name, value);
        public bool HasExtra(string name) => extras.ContainsKey(name);
        public void RemoveExtra(string name) => extras.Remove(name);
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => extras.GetLong(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras.GetBoolean(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => extras.ContainsKey(name) ? extras.GetDouble(name) : defaultValue;
        public string[] GetStringArrayExtra(string name) => extras.Map.TryGetValue(name, out var v) ? v as string[] : null;
        public IList<string> GetStringArrayListExtra(string name) => extras.GetStringArrayList(name);
        public Bundle GetBundleExtra(string name) => extras.GetBundle(name);
        public Java.Lang.Object GetParcelableExtra(string name) => extras.GetParcelable(name);
        public Java.IO.ISerializable GetSerializableExtra(string name) => extras.GetSerializable(name);
        internal object Extra(string name) => extras.Map.TryGetValue(name, out var v) ? v : null;

        public override string ToString() => "Intent { " + string.Join(" ", new[] { Action == null ? null : "act=" + Action,
            Data == null ? null : "dat=" + Data, Type == null ? null : "typ=" + Type, ComponentType == null ? null : "cmp=" + ComponentType.FullName }.Where(s => s != null)) + " }";
    }

    public partial class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { Actions.Add(action); }
        public void AddAction(string action) => Actions.Add(action);
        public bool HasAction(string action) => Actions.Contains(action);
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
        public bool IsOrderedBroadcast => false;
        public void AbortBroadcast() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataMimeType { get; set; }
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
        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(PathOf(uri));
        public string GetType(Android.Net.Uri uri) => Host.MimeType(PathOf(uri));
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
        public int Delete(Android.Net.Uri uri, string where, string[] selectionArgs) => 0;
        public void TakePersistableUriPermission(Android.Net.Uri uri, ActivityFlags modeFlags) { }
    }

    public partial class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();
        public ClipData(Item item) { items.Add(item); }
        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];
        public void AddItem(Item item) => items.Add(item);
        public static ClipData NewPlainText(string label, string text) => new ClipData(new Item(text));

        public partial class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Item(string text) { Text = text; }
            public Android.Net.Uri Uri { get; }
            public string Text { get; }
        }
    }

    public partial class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
    }

    #region Dialog interfaces

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public partial interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public partial interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public partial interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public partial interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public DialogClickEventArgs(DialogButtonType which) { Which = (int)which; }
        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : EventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) { Which = which; IsChecked = isChecked; }
        public int Which { get; }
        public bool IsChecked { get; }
    }

    #endregion
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, Keyboard = 16, ScreenSize = 1024, ScreenLayout = 256, UiMode = 512, Locale = 4 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, Nosensor = 5, FullSensor = 10, Locked = 14 }
    public enum Permission { Denied = -1, Granted = 0 }
    [Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

    public partial class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo();
        public bool HasSystemFeature(string name) => false;
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; } = "1.0";
        public int VersionCode { get; set; } = 1;
    }
}

namespace Android.Content.Res
{
    public partial class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(null, null);
    }
}
