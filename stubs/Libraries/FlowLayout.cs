// Stand-in for Apmem.FlowLayout (a ViewGroup that wraps its children onto lines).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Apmem
{
    public class FlowLayout : ViewGroup
    {
        public FlowLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}
