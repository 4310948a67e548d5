using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;

namespace BelrelixAndroid.AndroidHelpers
{
    /// <summary>
    /// Draws the divider under every row except the last.
    /// </summary>
    public class DividerItemDecorator : RecyclerView.ItemDecoration
    {
        readonly Drawable divider;

        public DividerItemDecorator(Drawable divider)
        {
            this.divider = divider;
        }

        public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            int left = parent.PaddingLeft, right = parent.Width - parent.PaddingRight;
            for (int i = 0; i < parent.ChildCount - 1; i++)
            {
                int top = parent.GetChildAt(i).Bottom;
                divider.SetBounds(left, top, right, top + divider.IntrinsicHeight);
                divider.Draw(c);
            }
        }
    }
}
