// Stand-in for Clans.Fab (FloatingActionMenu and its FloatingActionButtons): a tap on the menu
// opens or closes it and tells the toggle listener; a tap on a button is a plain view click.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Clans.Fab
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void SetLabelColors(int colorNormal, int colorPressed, int colorRipple) { }
    }

    public class FloatingActionMenu : ViewGroup
    {
        IOnMenuToggleListener listener;
        public FloatingActionMenu(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public FloatingActionMenu(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Click += (s, e) => Toggle(true); }
        public bool IsOpened { get; private set; }
        public void SetOnMenuToggleListener(IOnMenuToggleListener listener) => this.listener = listener;
        public void Close(bool animate) { if (IsOpened) Toggle(animate); }
        public void Toggle(bool animate) { IsOpened = !IsOpened; listener?.OnMenuToggle(IsOpened); }
        public override string ScreenText => IsOpened ? "(open)" : "(closed)";

        public interface IOnMenuToggleListener : IJavaObject
        {
            void OnMenuToggle(bool opened);
        }
    }
}
