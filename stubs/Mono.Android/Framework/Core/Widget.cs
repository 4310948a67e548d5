// Stand-in for Android.Widget: text, buttons and checked state, layouts, adapter-backed lists
// (their bound rows are real child views), pickers and Toast.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0 }
    public enum ChoiceMode { Single = 1 }

    public partial interface ICheckable : IJavaObject
    {
        bool Checked { get; set; }
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        string text = "";
        public override string ScreenText => Text;
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged;

        public virtual string Text
        {
            get => text;
            set
            {
                value ??= "";
                var old = text;
                BeforeTextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(old, 0, old.Length, value.Length));
                text = value;
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(value, 0, old.Length, value.Length));
            }
        }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public void SetText(string value, BufferType type) => Text = value;
        public void SetText(Java.Lang.ICharSequence value, BufferType type) => TextFormatted = value;
        public int LineCount => Text.Split('\n').Length;
        public GravityFlags Gravity { get; set; }
        public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public float TextSize { get; set; } = 14;
        public int MaxLines { get; private set; } = int.MaxValue;
        public void SetTextColor(Color color) { }
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetMaxEms(int maxEms) { }
        public void SetSingleLine(bool singleLine) { }
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        public enum BufferType { Spannable = 1 }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int SelectionStart { get; private set; }
        public void SetSelection(int index) => SelectionStart = index;
    }

    public partial class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get; set; }
        public int Threshold { get; set; } = 2;
        /// <summary>Once Threshold characters are typed, the adapter's filter keeps only the rows that begin with them.</summary>
        public override string Text
        {
            get => base.Text;
            set { base.Text = value; if (Text.Length >= Threshold) (Adapter as BaseAdapter)?.Filter(Text); }
        }
        public bool IsPopupShowing { get; private set; }
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public void ShowDropDown() => IsPopupShowing = true;
        internal override IEnumerable<View> Children => IsPopupShowing && Adapter != null
            ? Enumerable.Range(0, Adapter.Count).Select(i => (View)new TextView(Context) { Text = Adapter.GetItem(i)?.ToString() }) : base.Children;

        /// <summary>Picks row <paramref name="position"/> of the drop-down, as a finger would; its text filters nothing.</summary>
        internal void Pick(int position)
        {
            base.Text = Adapter.GetItem(position)?.ToString();
            IsPopupShowing = false;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, this, position, position));
        }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public partial class ImageView
    {
        public void SetImageBitmap(Bitmap bm) { }
        public void SetImageDrawable(Drawable drawable) { }
        public void SetImageResource(int resId) { }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class CompoundButton : Button, ICheckable
    {
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        bool isChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                (Parent as RadioGroup)?.OnChildChecked(this);
            }
        }
        public virtual void Toggle() => Checked = !Checked;
        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public partial class LinearLayout
    {
        public Orientation Orientation { get; set; }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public partial class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(b => b.Checked)?.Id ?? -1;
        public void Check(int id) { if (FindViewById(id) is RadioButton b) b.Checked = true; }
        internal void OnChildChecked(CompoundButton button)
        {
            if (!button.Checked) return;
            foreach (var b in Children.OfType<RadioButton>().Where(b => b != button)) b.Checked = false;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class FrameLayout
    {
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class RatingBar : ProgressBar
    {
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public float Rating { get; set; }
        public int NumStars { get; set; } = 5;
        public override string ScreenText => $"{Rating:0.#}/{NumStars}";
    }

    #region Adapters and lists

    public partial interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public partial interface IListAdapter : IAdapter { }
    public partial interface ISpinnerAdapter : IAdapter { }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        internal virtual void Filter(string prefix) { }
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] switch { Java.Lang.Object o => o, null => null, var x => new Java.Lang.String(x.ToString()) };
    }

    public partial class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly List<T> all;
        List<T> items;
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context; resource = textViewResourceId; items = all = objects as List<T> ?? objects.ToList();
        }
        public override int Count => items.Count;
        public override T this[int position] => items[position];
        public new T GetItem(int position) => items[position];
        /// <summary>ArrayAdapter's filter: the rows whose text, or a word of it, starts with the prefix.</summary>
        internal override void Filter(string prefix)
        {
            var p = prefix.ToLowerInvariant();
            items = all.Where(i => (i?.ToString() ?? "").ToLowerInvariant() is var s && (s.StartsWith(p) || s.Split(' ').Any(w => w.StartsWith(p)))).ToList();
            NotifyDataSetChanged();
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? (Android.Content.Res.ResourceTable.Name(resource) != null ? LayoutInflater.From(context).Inflate(resource, parent, false) : new TextView(context));
            var tv = view as TextView ?? view.Descendants().OfType<TextView>().FirstOrDefault();
            if (tv != null) tv.Text = items[position]?.ToString();
            return view;
        }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; protected set; } = -1;
        internal abstract IAdapter RawAdapter { get; }
        internal void Rebind()
        {
            RemoveAllViews();
            var a = RawAdapter;
            for (int i = 0; a != null && i < a.Count; i++) AddView(a.GetView(i, null, this));
        }
        /// <summary>A finger on row <paramref name="position"/>.</summary>
        internal virtual void TapRow(int position, bool longTap)
        {
            var row = GetChildAt(position);
            if (longTap) ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, row, position, position));
            else
            {
                SelectedItemPosition = position;
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, position));
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, row, position, position));
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        T adapter;
        internal override IAdapter RawAdapter => adapter;
        public virtual T Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= Rebind;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += Rebind;
                Rebind();
            }
        }
    }

    public abstract partial class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ChoiceMode ChoiceMode { get; set; }
        public void SetItemChecked(int position, bool value) { }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public partial interface IExpandableListAdapter : IJavaObject
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
    }

    public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal event Action Changed;
        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
    }

    public partial class ExpandableListView : ListView
    {
        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ExpandableListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        IExpandableListAdapter adapter;
        readonly HashSet<int> expanded = new HashSet<int>();
        readonly List<(int group, int child)> rows = new List<(int, int)>();
        public event EventHandler<ChildClickEventArgs> ChildClick;
        public event EventHandler<GroupClickEventArgs> GroupClick;
        public event EventHandler<GroupExpandEventArgs> GroupExpand;
        public event EventHandler<GroupCollapseEventArgs> GroupCollapse;

        public void SetAdapter(IExpandableListAdapter value)
        {
            if (adapter is BaseExpandableListAdapter old) old.Changed -= Bind;
            adapter = value;
            expanded.Clear();
            if (adapter is BaseExpandableListAdapter b) b.Changed += Bind;
            Bind();
        }

        void Bind()
        {
            RemoveAllViews();
            rows.Clear();
            for (int g = 0; adapter != null && g < adapter.GroupCount; g++)
            {
                bool open = expanded.Contains(g);
                rows.Add((g, -1));
                AddView(adapter.GetGroupView(g, open, null, this));
                int n = open ? adapter.GetChildrenCount(g) : 0;
                for (int c = 0; c < n; c++)
                {
                    rows.Add((g, c));
                    AddView(adapter.GetChildView(g, c, c == n - 1, null, this));
                }
            }
        }
        public bool ExpandGroup(int groupPosition)
        {
            if (!expanded.Add(groupPosition)) return false;
            Bind();
            GroupExpand?.Invoke(this, new GroupExpandEventArgs(groupPosition));
            return true;
        }
        public bool CollapseGroup(int groupPosition)
        {
            if (!expanded.Remove(groupPosition)) return false;
            Bind();
            GroupCollapse?.Invoke(this, new GroupCollapseEventArgs(groupPosition));
            return true;
        }

        internal override void TapRow(int position, bool longTap)
        {
            if (position < 0 || position >= rows.Count) return;
            var (group, child) = rows[position];
            var view = GetChildAt(position);
            if (child < 0)
            {
                var e = new GroupClickEventArgs(false, this, view, group, group);
                GroupClick?.Invoke(this, e);
                if (!e.Handled) { if (!CollapseGroup(group)) ExpandGroup(group); }
            }
            else ChildClick?.Invoke(this, new ChildClickEventArgs(false, this, view, group, child, child));
        }

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(bool handled, ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            { Handled = handled; Parent = parent; ClickedView = clickedView; GroupPosition = groupPosition; ChildPosition = childPosition; Id = id; }
            public bool Handled { get; set; }
            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
        }
        public class GroupClickEventArgs : EventArgs
        {
            public GroupClickEventArgs(bool handled, ExpandableListView parent, View clickedView, int groupPosition, long id)
            { Handled = handled; Parent = parent; ClickedView = clickedView; GroupPosition = groupPosition; Id = id; }
            public bool Handled { get; set; }
            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public long Id { get; }
        }
        public class GroupExpandEventArgs : EventArgs
        {
            public GroupExpandEventArgs(int groupPosition) { GroupPosition = groupPosition; }
            public int GroupPosition { get; }
        }
        public class GroupCollapseEventArgs : EventArgs
        {
            public GroupCollapseEventArgs(int groupPosition) { GroupPosition = groupPosition; }
            public int GroupPosition { get; }
        }
    }

    #endregion

    #region Pickers, media, toast

    public partial class DatePicker : FrameLayout
    {
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        DateTime date = DateTime.Today;
        IOnDateChangedListener listener;
        public int Year => date.Year;
        public int Month => date.Month - 1;
        public int DayOfMonth => date.Day;
        long minDate = new DateTimeOffset(new DateTime(1900, 1, 1)).ToUnixTimeMilliseconds(), maxDate = new DateTimeOffset(new DateTime(2100, 12, 31)).ToUnixTimeMilliseconds();
        /// <summary>The first and last day that can be set (Java millis, 1900 to 2100 unless set); the date is kept within them.</summary>
        public long MinDate { get => minDate; set { minDate = value; date = Clamp(date); } }
        DateTime Clamp(DateTime d) => d < Day(minDate) ? Day(minDate) : d > Day(maxDate) ? Day(maxDate) : d;
        static DateTime Day(long millis) => DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime.Date;
        public DateTime DateTime { get => date; set => UpdateDate(value.Year, value.Month - 1, value.Day); }
        public override string ScreenText => date.ToString("yyyy-MM-dd");
        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            date = Clamp(new DateTime(year, monthOfYear + 1, dayOfMonth));
            listener = onDateChangedListener;
        }
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            date = Clamp(new DateTime(year, month + 1, dayOfMonth));
            listener?.OnDateChanged(this, Year, Month, DayOfMonth);
        }
        public partial interface IOnDateChangedListener : IJavaObject { void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth); }
    }

    public partial class TimePicker : FrameLayout
    {
        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        int hour, minute;
        public int Hour { get => hour; set { hour = value; TimeChanged?.Invoke(this, new TimeChangedEventArgs(hour, minute)); } }
        public int Minute { get => minute; set { minute = value; TimeChanged?.Invoke(this, new TimeChangedEventArgs(hour, minute)); } }
        public event EventHandler<TimeChangedEventArgs> TimeChanged;
        public override string ScreenText => $"{Hour:00}:{Minute:00}";
        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    public partial class VideoView : View
    {
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        MediaController controller;
        public event EventHandler Completion;
        public event EventHandler Error;
        public event EventHandler Prepared;
        public bool IsPlaying { get; private set; }
        public Android.Net.Uri Uri { get; private set; }
        public override string ScreenText => Uri?.ToString();
        public void SetMediaController(MediaController controller) { this.controller = controller; controller.SetAnchorView(Parent as View ?? this); }
        /// <summary>The stand-in decodes no frames: a set URI is prepared on the next turn of the UI
        /// thread (a playing one then shows the controls), and a started one is at its end at once.</summary>
        public void SetVideoURI(Android.Net.Uri uri)
        {
            Uri = uri;
            Post(() => { Prepared?.Invoke(this, EventArgs.Empty); if (IsPlaying) controller?.Show(); });
        }
        public void Start()
        {
            IsPlaying = true;
            Post(() => { if (IsPlaying) { IsPlaying = false; Completion?.Invoke(this, EventArgs.Empty); } });
        }
    }

    public partial class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }
        View anchor;
        public event EventHandler NextClick;
        public event EventHandler PreviousClick;
        /// <summary>Builds the controls as the framework's media_controller layout holds them (AppCompat
        /// inflates its ImageButtons as AppCompatImageButton): prev, rew, pause, ffwd, next.</summary>
        public virtual void SetAnchorView(View view)
        {
            anchor = view;
            RemoveAllViews();
            var buttons = new LinearLayout(Context);
            foreach (var (name, id) in new[] { ("prev", 0x010203c6), ("rew", 0x010203ea), ("pause", 0x010203a2), ("ffwd", 0x01020270), ("next", 0x01020358) })
                buttons.AddView(new Android.Support.V7.Widget.AppCompatImageButton(Context) { Id = Android.Content.Res.ResourceTable.Framework(name, id) });
            buttons.GetChildAt(0).Click += (s, e) => PreviousClick?.Invoke(this, e);
            buttons.GetChildAt(4).Click += (s, e) => NextClick?.Invoke(this, e);
            var root = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            root.AddView(buttons);
            AddView(root);
        }
        /// <summary>Shows the controls in the anchor's window until Hide.</summary>
        public virtual void Show() { if (Parent == null) (anchor?.RootView as ViewGroup)?.AddView(this); }
    }

    public partial class Toast : Java.Lang.Object
    {
        public Toast(Context context) { }
        public View View { get; set; }
        public ToastLength Duration { get; set; }
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { text = text, Duration = duration };
        public virtual void Show() => Android.App.Host.Toast(text ?? string.Join(" ", View?.Descendants().Select(v => v.ScreenText).Where(t => !string.IsNullOrEmpty(t)) ?? new string[0]));
    }

    #endregion
}
