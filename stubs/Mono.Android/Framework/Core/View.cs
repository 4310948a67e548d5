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
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
    [Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7 }
    [Flags] public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
    [Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }
    [Flags] public enum WindowManagerFlags { Secure = 8192, Fullscreen = 1024, KeepScreenOn = 128 }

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
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public bool IsShown => Visibility == ViewStates.Visible && (Parent as View)?.IsShown != false;
        public float Alpha { get; set; } = 1;
        public float Elevation { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public int Width => LayoutParameters?.Width ?? 0;
        public int Height => LayoutParameters?.Height ?? 0;
        public int Left => 0;
        public int Top => 0;
        public int Right => Width;
        public int Bottom => Height;
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public Java.Lang.Object Tag { get; set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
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
        public View FindViewWithTag(Java.Lang.Object tag) => Descendants().FirstOrDefault(v => Equals(v.Tag, tag));

        public bool Post(Action action) { Looper.Main.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable action) => Post(action.Run);
        public bool PostDelayed(Action action, long delayMillis) { Looper.Main.Post(action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => PostDelayed(action.Run, delayMillis);
        public bool RemoveCallbacks(Action action) { Looper.Main.Remove(action); return true; }

        public bool RequestFocus() { IsFocused = true; FocusChange?.Invoke(this, new FocusChangeEventArgs(true, true)); return true; }
        public virtual void ClearFocus() => IsFocused = false;
        public void SetOnClickListener(IOnClickListener l) { if (l != null) Click += (s, e) => l.OnClick(this); }
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);
        public void SetMinimumHeight(int h) { }
        public void SetMinimumWidth(int w) { }
        public void StartAnimation(Android.Views.Animations.Animation animation) { }
        public void ClearAnimation() { }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator();
        public void Invalidate() { }
        public void RequestLayout() { }
        public void BringToFront() { }
        public void SetOnTouchListener(IOnTouchListener l) { }
        public bool PerformHapticFeedback(FeedbackConstants c) => true;
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnFinishInflate() { }
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int spec) => spec & 0x3FFFFFFF;
            public static MeasureSpecMode GetMode(int spec) => (MeasureSpecMode)(spec & unchecked((int)0xC0000000));
        }

        public partial interface IOnTouchListener : Android.Runtime.IJavaObject { bool OnTouch(View v, MotionEvent e); }
        public partial interface IOnLongClickListener : Android.Runtime.IJavaObject { bool OnLongClick(View v); }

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
            public HoverEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }
    }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    public enum FeedbackConstants { LongPress = 0, VirtualKey = 1 }
    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => Action;
        public float GetX() => 0;
        public float GetY() => 0;
        public float RawX => 0;
        public float RawY => 0;
    }

    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        public ViewPropertyAnimator Alpha(float v) => this;
        public ViewPropertyAnimator TranslationY(float v) => this;
        public ViewPropertyAnimator TranslationX(float v) => this;
        public ViewPropertyAnimator SetDuration(long d) => this;
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener l) => this;
        public void Start() { }
    }

    public partial class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        public bool IsAlive => true;
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener l) { }
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener l) { }
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener l) { }
        public partial interface IOnGlobalLayoutListener : Android.Runtime.IJavaObject { void OnGlobalLayout(); }
    }

    public partial interface IViewParent : Android.Runtime.IJavaObject { }

    public partial class ViewGroup : IViewParent
    {
        readonly List<View> children = new List<View>();
        internal override IEnumerable<View> Children => children.ToArray();
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            (child.Parent as ViewGroup)?.RemoveView(child);
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }
        public virtual void AddView(View child, int index, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, index); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public virtual void RemoveView(View child) { if (children.Remove(child)) child.Parent = null; }
        public void RemoveViewAt(int index) => RemoveView(GetChildAt(index));
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
        public void RemoveAllViewsInLayout() => RemoveAllViews();
        public bool ClipToPadding { get; set; }
        public DescendantFocusability DescendantFocusability { get; set; }
        public void SetClipToPadding(bool clip) { }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public partial class LayoutInflater
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public Context Context => context;
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) =>
            Android.Content.Res.Inflater.Inflate(context, resource, root, attachToRoot);
    }

    public partial class Window
    {
        public Window() { }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public View DecorView { get; internal set; }
        public void SetGravity(GravityFlags gravity) { }
        public void SetLayout(int width, int height) { }
        public void SetSoftInputMode(SoftInput mode) { }
        public void SetBackgroundDrawable(Drawable d) { }
        public void SetBackgroundDrawableResource(int resid) { }
        public void SetStatusBarColor(Color color) { }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
    }


    public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
    }

    #region Menus

    public partial interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
        bool HasVisibleItems { get; }
    }

    public partial interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        View ActionView { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool isChecked);
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetShowAsAction(ShowAsAction action);
        IMenuItem SetActionView(View view);
        bool ExpandActionView();
        bool CollapseActionView();
    }

    /// <summary>The options menu of the current screen, as MenuInflater fills it from res/menu.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, title); Items.Add(i); return i; }
        public IMenuItem GetItem(int index) => Items[index];
        public int Size() => Items.Count;
        public void Clear() => Items.Clear();
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public bool HasVisibleItems => Items.Any(i => i.IsVisible);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public int GroupId => 0;
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public View ActionView { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool isChecked) { IsChecked = isChecked; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetTitle(int title) => SetTitle(Android.Content.Res.ResourceTable.String(title));
        public IMenuItem SetIcon(Drawable icon) => this;
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetShowAsAction(ShowAsAction action) => this;
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public bool ExpandActionView() => true;
        public bool CollapseActionView() => true;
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
