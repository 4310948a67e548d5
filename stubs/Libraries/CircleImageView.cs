// Stand-in for Refractored.Controls.CircleImageView (the round image view): an ImageView.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Refractored.Controls
{
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
