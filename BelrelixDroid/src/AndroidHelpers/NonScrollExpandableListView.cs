/*
 * An ExpandableListView that measures itself tall enough to show every row, so it sits inside a
 * scrolling parent instead of scrolling on its own.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    public class NonScrollExpandableListView : ExpandableListView
    {
        public NonScrollExpandableListView(Context context) : base(context)
        {
        }

        public NonScrollExpandableListView(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
        }

        public NonScrollExpandableListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // A MeasureSpec keeps its size in the low 30 bits, so MaxValue >> 2 is the largest
            // size allowed; AtMost with that bound lets the list report its full content height.
            int expandSpec = MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
