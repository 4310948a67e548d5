// Stand-in for Android.Views: the view tree (state and events kept in fields, so the host can
// print and drive it), LayoutInflater over res/layout, options menus over res/menu.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum MeasureSpecMode { AtMost = -2147483648 }
    [Flags] public enum GravityFlags { Bottom = 80, CenterVertical = 16, Center = 17 }
    [Flags] public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 16, AdjustPan = 32 }
    public enum MotionEventActions { Down = 0, Up = 1 }

    public partial class View
    {
        public Context Context { get; }
        /// <summary>What the host's screen dump shows for this view (null: nothing).</summary>
        public virtual string ScreenText => null;
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();
        /// <summary>The children the screen shows (a pager shows only its current page).</summary>
        internal virtual IEnumerable<View> VisibleChildren => Children;
        /// <summary>The RecyclerView row this view is the item view of.</summary>
        internal Android.Support.V7.Widget.RecyclerView.ViewHolder Holder;

        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public View RootView => Parent is View p ? p.RootView : this;
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public float Alpha { get; set; } = 1;
        public float Elevation { get; set; }
        public int Width => LayoutParameters?.Width ?? 0;
        public int Height => LayoutParameters?.Height ?? 0;
        public int Bottom => Height;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public bool HasOnClickListeners => click != null;
        internal bool HasTouchListeners => Touch != null;
        internal bool HasLongClickListeners => LongClick != null;
        public bool IsFocused { get; private set; }

        EventHandler click;
        /// <summary>As SetOnClickListener, a listener makes the view clickable.</summary>
        public event EventHandler Click { add { click += value; Clickable = true; } remove => click -= value; }
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<HoverEventArgs> Hover;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public virtual bool PerformLongClick()
        {
            if (!Enabled || LongClick == null) return false;
            var e = new LongClickEventArgs(true);
            LongClick(this, e);
            return e.Handled;
        }

        /// <summary>A finger's tap: touch listeners first (handled stops there), then the click if the view is clickable.</summary>
        internal bool Tap()
        {
            if (Touch != null)
            {
                bool handled = false;
                foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Up })
                {
                    var e = new TouchEventArgs(true, new MotionEvent(action));
                    Touch(this, e);
                    handled |= e.Handled;
                }
                if (handled) return true;
            }
            return Clickable && PerformClick();
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => Descendants().FirstOrDefault(v => v.Id == id);
        internal IEnumerable<View> Descendants()
        {
            yield return this;
            foreach (var c in Children)
                foreach (var d in c.Descendants()) yield return d;
        }

        public bool Post(Action action) { Looper.Main.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable action) => Post(action.Run);
        public bool PostDelayed(Action action, long delayMillis) { Looper.Main.Post(action, delayMillis); return true; }

        public bool RequestFocus() { IsFocused = true; FocusChange?.Invoke(this, new FocusChangeEventArgs(true, true)); return true; }
        public virtual void ClearFocus() => IsFocused = false;
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void StartAnimation(Android.Views.Animations.Animation animation) { }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
        public class HoverEventArgs : EventArgs
        {
        }
        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }
    }
    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
    }

    public partial class ViewTreeObserver : Java.Lang.Object
    {
    }

    public partial interface IViewParent : Android.Runtime.IJavaObject { }

    public partial class ViewGroup : IViewParent
    {
        readonly List<View> children = new List<View>();
        internal override IEnumerable<View> Children => children.ToArray();
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            (child.Parent as ViewGroup)?.RemoveView(child);
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }
        public virtual void RemoveView(View child) { if (children.Remove(child)) child.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public partial class LayoutInflater
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) =>
            Android.Content.Res.Inflater.Inflate(context, resource, root, attachToRoot);
    }

    public partial class Window
    {
        public Window() { }
        public void SetGravity(GravityFlags gravity) { }
    }

    #region Menus

    public partial interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public partial interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        View ActionView { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetIcon(int iconRes);
    }

    /// <summary>The options menu of the current screen, as MenuInflater fills it from res/menu.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, title); Items.Add(i); return i; }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public View ActionView { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetTitle(int title) => SetTitle(Android.Content.Res.ResourceTable.String(title));
        public IMenuItem SetIcon(Drawable icon) => this;
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var xml = Android.Content.Res.ResourceTable.File("menu", menuRes);
            if (xml == null) return;
            System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (var e in xml.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string A(string name) => (string)e.Attribute(android + name) ?? (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
                var item = (MenuItem)menu.Add(0, Android.Content.Res.ResourceTable.IdRef(A("id")), 0, Android.Content.Res.ResourceTable.Text(A("title")) ?? "");
                if (A("visible") == "false") item.SetVisible(false);
                if (A("enabled") == "false") item.SetEnabled(false);
                var actionView = A("actionViewClass");
                if (actionView != null)
                    item.SetActionView((View)Activator.CreateInstance(AppDomain.CurrentDomain.GetAssemblies()
                        .Select(a => a.GetType(actionView, false, true)).First(t => t != null), context));
            }
        }
    }

    #endregion
}
