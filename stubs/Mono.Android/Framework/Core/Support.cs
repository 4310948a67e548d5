// Stand-in for the Android support libraries (v4, v7 AppCompat and RecyclerView, design):
// fragments and their transactions, the pager and tabs, RecyclerView's adapter driver,
// AppCompat's action bar and alert dialog, local broadcasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        internal FragmentActivity activity;
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool Created, Added, Resumed, MenuVisible = true;
        bool hasMenu;
        FragmentManager child;

        public FragmentActivity Activity => activity;
        public Context Context => activity;
        public Bundle Arguments { get; set; }
        public Android.Views.View View { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded => Added && activity != null;
        public bool IsDetached { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;
        public bool HasOptionsMenu { get => hasMenu; set { hasMenu = value; if (IsAdded) activity.InvalidateOptionsMenu(); } }
        public void SetMenuVisibility(bool menuVisible) { MenuVisible = menuVisible; if (IsAdded && hasMenu) activity.InvalidateOptionsMenu(); }
        public FragmentManager FragmentManager => Manager;
        internal FragmentManager ChildManager => child;
        public Android.Content.Res.Resources Resources => activity?.Resources ?? Android.Content.Res.Resources.System;
        public LayoutInflater LayoutInflater => LayoutInflater.From(activity);
        public string GetString(int resId) => Resources.GetString(resId);
        public void StartActivity(Intent intent) => activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Android.App.Host.StartActivity(intent, activity, requestCode, this);

        public virtual void OnAttach(Context context) => OnAttach(context as Android.App.Activity);
        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        internal virtual void OnViewReady() { }
    }

    public partial class DialogFragment : Fragment
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get; set; } = true;
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        internal override void OnViewReady()
        {
            if (!ShowsDialog) return;
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(Cancelable);
            if (View != null) Dialog.SetContentView(View);
            Dialog.Show();
        }
    }

    public partial class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        FragmentManager fragments;
        public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this);
        internal IEnumerable<Fragment> AllFragments => fragments == null ? Enumerable.Empty<Fragment>() : fragments.Tree();
        IEnumerable<Fragment> MenuFragments => AllFragments.Where(f => f.IsAdded && !f.IsDetached && !f.IsHidden && f.HasOptionsMenu && f.MenuVisible).ToList();
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        }

        internal override void BuildMenu()
        {
            var menu = new Menu();
            OnCreateOptionsMenu(menu);
            foreach (var f in MenuFragments) f.OnCreateOptionsMenu(menu, MenuInflater);
            OnPrepareOptionsMenu(menu);
            foreach (var f in MenuFragments) f.OnPrepareOptionsMenu(menu);
            OptionsMenu = menu;
        }

        internal override bool SelectMenuItem(IMenuItem item) => OnOptionsItemSelected(item) || MenuFragments.Any(f => f.OnOptionsItemSelected(item));

        internal override void DeliverResult(Fragment fragment, int requestCode, Result resultCode, Intent data)
        {
            if (fragment != null) fragment.OnActivityResult(requestCode, (int)resultCode, data);
            else base.DeliverResult(null, requestCode, resultCode, data);
        }

        internal override void PerformStart(bool restart)
        {
            base.PerformStart(restart);
            foreach (var f in AllFragments.Where(f => f.View != null).ToList()) f.OnStart();
        }
        internal override void PerformResume()
        {
            base.PerformResume();
            foreach (var f in AllFragments.Where(f => f.View != null && !f.Resumed).ToList()) { f.Resumed = true; f.OnResume(); }
        }
        internal override void PerformPause()
        {
            foreach (var f in AllFragments.Where(f => f.Resumed).ToList()) { f.Resumed = false; f.OnPause(); }
            base.PerformPause();
        }
        internal override void PerformStop()
        {
            foreach (var f in AllFragments.Where(f => f.View != null).ToList()) f.OnStop();
            base.PerformStop();
        }
        internal override void PerformDestroy()
        {
            foreach (var f in AllFragments.ToList()) f.Manager.Remove(f);
            base.PerformDestroy();
        }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly Stack<FragmentTransaction> backStack = new Stack<FragmentTransaction>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        public IList<Fragment> Fragments => added.ToList();
        internal IEnumerable<Fragment> Tree() => added.ToList().SelectMany(f => new[] { f }.Concat(f.ChildManager?.Tree() ?? Enumerable.Empty<Fragment>()));
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);
        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0) return false;
            backStack.Pop().Reverse();
            return true;
        }
        internal void Pushed(FragmentTransaction t) => backStack.Push(t);

        internal void Add(Fragment f, int containerId, string tag)
        {
            f.ContainerId = containerId;
            f.Tag = tag ?? f.Tag;
            f.Manager = this;
            f.Added = true;
            f.IsDetached = false;
            if (!added.Contains(f)) added.Add(f);
            Up(f);
        }

        internal void Remove(Fragment f)
        {
            Down(f);
            if (f.Created) { f.OnDestroy(); f.Created = false; f.OnDetach(); }
            f.Added = false;
            added.Remove(f);
            f.activity = null;
        }

        internal void Detach(Fragment f) { Down(f); f.IsDetached = true; }
        internal void Attach(Fragment f) { f.IsDetached = false; Up(f); }

        internal void SetHidden(Fragment f, bool hidden)
        {
            f.IsHidden = hidden;
            if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            f.OnHiddenChanged(hidden);
            Activity.InvalidateOptionsMenu();
        }

        /// <summary>Brings a fragment up to its activity's state.</summary>
        void Up(Fragment f)
        {
            if (f.IsDetached || f.View != null) return;
            if (f.activity == null) { f.activity = Activity; f.OnAttach(Activity); }
            if (!f.Created) { f.Created = true; f.OnCreate(null); }
            var container = f.ContainerId == 0 ? null : Activity.FindViewById<ViewGroup>(f.ContainerId);
            var view = f.OnCreateView(f.LayoutInflater, container, null);
            f.View = view;
            if (view != null)
            {
                if (f.IsHidden) view.Visibility = ViewStates.Gone;
                container?.AddView(view);
                f.OnViewCreated(view, null);
            }
            f.OnActivityCreated(null);
            f.OnViewReady();
            if (Activity.Created) f.OnStart();
            if (Activity.Resumed) { f.Resumed = true; f.OnResume(); }
            if (f.HasOptionsMenu) Activity.InvalidateOptionsMenu();
        }

        void Down(Fragment f)
        {
            foreach (var c in f.ChildManager?.added.ToList() ?? new List<Fragment>()) f.ChildManager.Remove(c);
            if (f.Resumed) { f.Resumed = false; f.OnPause(); }
            if (f.View == null) return;
            f.OnStop();
            f.OnDestroyView();
            (f.View.Parent as ViewGroup)?.RemoveView(f.View);
            f.View = null;
            if (f.HasOptionsMenu) Activity.InvalidateOptionsMenu();
        }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        enum Op { Add, Remove, Attach, Detach, Show, Hide }
        readonly FragmentManager manager;
        readonly List<(Op op, Fragment f, int container, string tag)> ops = new List<(Op, Fragment, int, string)>();
        readonly List<(Op op, Fragment f, int container, string tag)> done = new List<(Op, Fragment, int, string)>();
        bool toBackStack, committed;
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        FragmentTransaction Do(Op op, Fragment f, int container = 0, string tag = null) { ops.Add((op, f, container, tag)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(Op.Add, fragment, containerViewId, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add((Op.Remove, null, containerViewId, null));
            return Do(Op.Add, fragment, containerViewId, tag);
        }
        public FragmentTransaction Attach(Fragment fragment) => Do(Op.Attach, fragment);
        public FragmentTransaction Detach(Fragment fragment) => Do(Op.Detach, fragment);
        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; return this; }

        public int Commit() { committed = true; Looper.Main.Post(Run); return 0; }
        public void CommitNow() { committed = true; Looper.Main.Invoke(Run); }

        void Run()
        {
            foreach (var (op, f, container, tag) in ops)
                switch (op)
                {
                    case Op.Add: manager.Add(f, container, tag); done.Add((op, f, container, tag)); break;
                    case Op.Remove:
                        foreach (var r in f != null ? new[] { f } : manager.Fragments.Where(x => x.ContainerId == container).ToArray())
                        {
                            done.Add((Op.Remove, r, r.ContainerId, r.Tag));
                            manager.Remove(r);
                        }
                        break;
                    case Op.Attach: manager.Attach(f); done.Add((op, f, 0, null)); break;
                    case Op.Detach: manager.Detach(f); done.Add((op, f, 0, null)); break;
                    case Op.Show: manager.SetHidden(f, false); done.Add((op, f, 0, null)); break;
                    case Op.Hide: manager.SetHidden(f, true); done.Add((op, f, 0, null)); break;
                }
            if (toBackStack) manager.Pushed(this);
        }

        /// <summary>Undoes the transaction, as Back does for one on the back stack.</summary>
        internal void Reverse()
        {
            foreach (var (op, f, container, tag) in Enumerable.Reverse(done))
                switch (op)
                {
                    case Op.Add: manager.Remove(f); break;
                    case Op.Remove: manager.Add(f, container, tag); break;
                    case Op.Attach: manager.Detach(f); break;
                    case Op.Detach: manager.Attach(f); break;
                    case Op.Show: manager.SetHidden(f, true); break;
                    case Op.Hide: manager.SetHidden(f, false); break;
                }
        }
    }

    public abstract partial class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        FragmentTransaction current;
        Fragment primary;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);
        public virtual long GetItemId(int position) => position;
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            current ??= manager.BeginTransaction();
            var name = "android:switcher:" + container.Id + ":" + GetItemId(position);
            var f = manager.FindFragmentByTag(name);
            if (f != null) current.Attach(f);
            else current.Add(container.Id, f = GetItem(position), name);
            if (f != primary) { f.MenuVisible = false; f.UserVisibleHint = false; }
            return f;
        }
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) => (current ??= manager.BeginTransaction()).Detach((Fragment)obj);
        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            var f = obj as Fragment;
            if (f == primary) return;
            if (primary != null) { primary.SetMenuVisibility(false); primary.UserVisibleHint = false; }
            if (f != null) { f.SetMenuVisibility(true); f.UserVisibleHint = true; }
            primary = f;
        }
        public override void FinishUpdate(ViewGroup container)
        {
            current?.CommitNow();
            current = null;
        }
        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj) => ((Fragment)obj).View == view;
    }

}

namespace Android.Support.V4.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }

    public partial class LocalBroadcastManager : Java.Lang.Object
    {
        static readonly LocalBroadcastManager instance = new LocalBroadcastManager();
        public static LocalBroadcastManager GetInstance(Context context) => instance;
        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Android.App.Host.Register(receiver, filter, true);
        public void UnregisterReceiver(BroadcastReceiver receiver) => Android.App.Host.Unregister(receiver, true);
        public bool SendBroadcast(Intent intent) { Android.App.Host.Broadcast(intent, true); return true; }
    }

    public partial class FileProvider : ContentProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var uri = "content://" + authority + "/files/" + file.Name;
            Android.App.Host.Picked[uri] = file.AbsolutePath;
            return Android.Net.Uri.Parse(uri);
        }
    }
}

namespace Android.Content
{
    public abstract partial class ContentProvider : Java.Lang.Object { }
}

namespace Android.Support.V4.View
{
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();
    }

    public partial class ViewPager : ViewGroup
    {
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        PagerAdapter adapter;
        int current;
        bool queued;
        readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Changed -= DataChanged;
                    adapter.StartUpdate(this);
                    foreach (var kv in items) adapter.DestroyItem(this, kv.Key, kv.Value);
                    adapter.FinishUpdate(this);
                    items.Clear();
                }
                adapter = value;
                current = 0;
                if (adapter != null) adapter.Changed += DataChanged;
                Queue();
                AdapterChanged?.Invoke();
            }
        }
        internal event Action AdapterChanged;
        void DataChanged() { Queue(); AdapterChanged?.Invoke(); }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || item < 0 || item >= adapter.Count || item == current) return;
            current = item;
            Queue();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            foreach (var l in listeners.ToList()) l.OnPageSelected(item);
        }

        void Queue()
        {
            if (queued) return;
            queued = true;
            Looper.Main.Post(Populate);
        }

        /// <summary>Instantiates the current page and its neighbours, as a layout pass would.</summary>
        void Populate()
        {
            queued = false;
            if (adapter == null) return;
            adapter.StartUpdate(this);
            foreach (var p in items.Keys.ToList())
                if (p >= adapter.Count || Math.Abs(p - current) > OffscreenPageLimit) { adapter.DestroyItem(this, p, items[p]); items.Remove(p); }
            for (int p = Math.Max(0, current - OffscreenPageLimit); p <= Math.Min(adapter.Count - 1, current + OffscreenPageLimit); p++)
                if (!items.ContainsKey(p)) items[p] = adapter.InstantiateItem(this, p);
            if (items.TryGetValue(current, out var primary)) adapter.SetPrimaryItem(this, current, primary);
            adapter.FinishUpdate(this);
        }

        internal override IEnumerable<Android.Views.View> VisibleChildren =>
            adapter != null && items.TryGetValue(current, out var o) ? Children.Where(v => adapter.IsViewFromObject(v, o)) : Enumerable.Empty<Android.Views.View>();

        public partial interface IOnPageChangeListener : IJavaObject
        {
            void OnPageSelected(int position);
        }
        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public partial class ViewCompat : Java.Lang.Object
    {
        public static void SetNestedScrollingEnabled(Android.Views.View view, bool enabled) { }
    }
}

namespace Android.Support.V4.Widget
{
    public partial class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        public void SetColorSchemeResources(params int[] colorResIds) { }
        /// <summary>A finger's pull-down.</summary>
        internal void Pull()
        {
            if (!Enabled) return;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        bool open;
        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;
        public bool IsDrawerOpen(int gravity) => open;
        public void OpenDrawer(int gravity) => SetOpen(true);
        public void CloseDrawers() => SetOpen(false);
        void SetOpen(bool value)
        {
            if (open == value) return;
            open = value;
            if (open) DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(null)); else DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(null));
        }
        public class DrawerOpenedEventArgs : EventArgs
        {
            public DrawerOpenedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }
            public Android.Views.View DrawerView { get; }
        }
        public class DrawerClosedEventArgs : EventArgs
        {
            public DrawerClosedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }
            public Android.Views.View DrawerView { get; }
        }
    }
}

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity : FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && toolbar.Title == null) toolbar.Title = Title;
        }
        internal override void OnTitleChanged(string value) { if (SupportActionBar != null) SupportActionBar.Title = value; }
        internal override string ScreenTitle => SupportActionBar?.Title ?? Title;
    }

    public partial class ActionBar : Java.Lang.Object
    {
        internal readonly Android.Support.V7.Widget.Toolbar Toolbar;
        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { Toolbar = toolbar; }
        public string Title { get => Toolbar.Title; set => Toolbar.Title = value; }
    }

    public partial class ActionBarDrawerToggle : Java.Lang.Object
    {
        readonly Android.Support.V4.Widget.DrawerLayout drawer;
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            drawer = drawerLayout;
            toolbar?.NavigationClickInternal(() => { if (drawer.IsDrawerOpen(0)) drawer.CloseDrawers(); else drawer.OpenDrawer(0); });
        }
        public void SyncState() { }
    }

    public partial class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
    }

    public partial class AlertDialog : AppCompatDialog
    {
        protected internal AlertDialog(Context context) : base(context) { Alert = new AlertParams(); }
        public Button GetButton(int whichButton) => AlertButton(whichButton);

        public partial class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog New() => new AlertDialog(Context);
        }
    }
}

namespace Android.Support.V7.Widget
{
    public partial class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        Action navigation;
        public string Title { get; set; }
        public override string ScreenText => Title;
        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public void SetNavigationIcon(int resId) { }
        internal void NavigationClickInternal(Action action) => navigation = action;
        /// <summary>A finger on the navigation (up or drawer) button.</summary>
        internal bool Navigate()
        {
            if (NavigationClick == null && navigation == null) return false;
            NavigationClick?.Invoke(this, new NavigationClickEventArgs(this));
            navigation?.Invoke();
            return true;
        }
        public class NavigationClickEventArgs : EventArgs
        {
            public NavigationClickEventArgs(Android.Views.View view) { View = view; }
            public Android.Views.View View { get; }
        }
    }

    public partial class AppCompatImageButton : ImageButton
    {
        public AppCompatImageButton(Context context) : base(context) { }
        public AppCompatImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class SearchView : LinearLayoutCompat
    {
        public SearchView(Context context) : base(context) { Build(); }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { Build(); }
        IOnQueryTextListener listener;
        string query = "";
        public string QueryHint { get; set; }
        public bool Iconified { get; set; } = true;
        public override string ScreenText => query.Length > 0 ? query : QueryHint == null ? null : "(" + QueryHint + ")";
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        // AppCompat's own parts, which the app looks up by their ids.
        void Build()
        {
            foreach (var name in new[] { "search_button", "search_mag_icon", "search_close_btn" })
                AddView(new ImageView(Context) { Id = Android.Content.Res.ResourceTable.Id("Id", name) });
        }
        internal override IEnumerable<Android.Views.View> VisibleChildren => Enumerable.Empty<Android.Views.View>();

        public void SetOnQueryTextListener(IOnQueryTextListener listener) => this.listener = listener;
        public void SetQuery(string query, bool submit)
        {
            this.query = query ?? "";
            var change = new QueryTextChangeEventArgs(false, this.query);
            QueryTextChange?.Invoke(this, change);
            if (!change.Handled) listener?.OnQueryTextChange(this.query);
            if (!submit) return;
            var e = new QueryTextSubmitEventArgs(false, this.query);
            QueryTextSubmit?.Invoke(this, e);
            if (!e.Handled) listener?.OnQueryTextSubmit(this.query);
        }
        public virtual void OnActionViewExpanded() => Iconified = false;
        public virtual void OnActionViewCollapsed() { query = ""; Iconified = true; }

        public partial interface IOnQueryTextListener : IJavaObject
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }
        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }
        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
    }

    public partial class LinearLayoutCompat : ViewGroup
    {
        public LinearLayoutCompat(Context context) : base(context) { }
        public LinearLayoutCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0, ScrollStateDragging = 1, NoPosition = -1;
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        Adapter adapter;
        LayoutManager layout;
        bool queued;
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        public int ScrollState { get; private set; }
        public event EventHandler<ScrollEventArgs> ScrollChange;
        public virtual void SetAdapter(Adapter value)
        {
            adapter?.Attached.Remove(this);
            adapter = value;
            adapter?.Attached.Add(this);
            if (layout != null) layout.First = 0;
            Queue();
        }
        public void SetLayoutManager(LayoutManager value) { layout = value; if (value != null) value.Recycler = this; }
        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public int GetChildAdapterPosition(Android.Views.View child) => child.Holder?.AdapterPosition ?? NoPosition;

        internal void Queue()
        {
            if (queued) return;
            queued = true;
            Looper.Main.Post(Bind);
        }

        /// <summary>The layout pass: a holder created and bound for every row.</summary>
        void Bind()
        {
            queued = false;
            RemoveAllViews();
            for (int i = 0; adapter != null && i < adapter.ItemCount; i++)
            {
                int type = adapter.GetItemViewType(i);
                var holder = adapter.OnCreateViewHolder(this, type);
                holder.Position = i;
                holder.ItemViewType = type;
                holder.ItemView.Holder = holder;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        /// <summary>A finger's fling to the end of the list.</summary>
        internal void ScrollToEnd()
        {
            if (layout != null) layout.First = Math.Max(0, (adapter?.ItemCount ?? 0) - layout.ChildCount);
            foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, ScrollState = ScrollStateDragging);
            foreach (var l in scrollListeners.ToList()) l.OnScrolled(this, 0, 100);
            ScrollChange?.Invoke(this, new ScrollEventArgs(0, 100));
            foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, ScrollState = ScrollStateIdle);
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(int dx, int dy) { Dx = dx; Dy = dy; }
            public int Dx { get; }
            public int Dy { get; }
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            internal readonly List<RecyclerView> Attached = new List<RecyclerView>();
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            void Changed() { foreach (var r in Attached.ToList()) r.Queue(); }
            public void NotifyDataSetChanged() => Changed();
            public void NotifyItemChanged(int position) => Changed();
            public void NotifyItemInserted(int position) => Changed();
            public void NotifyItemRemoved(int position) => Changed();
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            internal int Position = -1;
            public Android.Views.View ItemView { get; }
            public int LayoutPosition => Position;
            public int AdapterPosition => Position;
            public int ItemViewType { get; internal set; }
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Recycler;
            int first;
            /// <summary>The first row on screen; ten rows fit.</summary>
            internal int First { get => Math.Min(first, ItemCount - ChildCount); set => first = value; }
            public int ItemCount => Recycler?.adapter?.ItemCount ?? 0;
            public int ChildCount => Math.Min(10, ItemCount);
        }

        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
        }

        public abstract partial class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }

        public partial class State : Java.Lang.Object
        {
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
        public int FindFirstVisibleItemPosition() => ItemCount == 0 ? RecyclerView.NoPosition : First;
    }
}

namespace Android.Support.V7.Widget.Helper
{
    public partial class ItemTouchHelper : RecyclerView.ItemDecoration { }
}

namespace Android.Support.Design.Widget
{
    public partial class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int TotalScrollRange => 0;
        public event EventHandler<OffsetChangedEventArgs> OffsetChanged;
        public class OffsetChangedEventArgs : EventArgs
        {
            public int VerticalOffset { get; }
        }
    }

    public partial class CollapsingToolbarLayout : FrameLayout
    {
        public CollapsingToolbarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Title { get; set; }
        public override string ScreenText => Title;
    }

    public partial class TabLayout : HorizontalScrollView
    {
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        readonly List<Tab> tabs = new List<Tab>();
        Android.Support.V4.View.ViewPager pager;
        Tab selected;
        public int SelectedTabPosition => selected?.Position ?? -1;
        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            pager = viewPager;
            viewPager.PageSelected += (s, e) => { if (e.Position != SelectedTabPosition) GetTabAt(e.Position)?.Select(); };
            viewPager.AdapterChanged += Fill;
            Fill();
        }

        void Fill()
        {
            tabs.Clear();
            selected = null;
            var adapter = pager.Adapter;
            for (int i = 0; adapter != null && i < adapter.Count; i++) tabs.Add(new Tab(this) { Text = adapter.GetPageTitle(i) });
            selected = GetTabAt(pager.CurrentItem);
            Show();
        }

        // The tabs as the screen shows them: one text per tab, the selected one marked.
        void Show()
        {
            RemoveAllViews();
            foreach (var t in tabs) AddView(new TextView(Context) { Text = (t == selected ? "[" + t.Text + "]" : t.Text) ?? "" });
        }

        internal void Select(Tab tab)
        {
            if (tab == selected) { TabReselected?.Invoke(this, new TabReselectedEventArgs(tab)); return; }
            var old = selected;
            selected = tab;
            Show();
            if (old != null) TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
            if (pager != null) pager.CurrentItem = tab.Position;
        }

        public sealed partial class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent) { this.parent = parent; }
            public string Text { get; set; }
            public int Position => parent.tabs.IndexOf(this);
            public void Select() => parent.Select(this);
        }
        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
        public class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
        public class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
    }

    public partial class BottomSheetDialog : Android.Support.V7.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
    }
}
