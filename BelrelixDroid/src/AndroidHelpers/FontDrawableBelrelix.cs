using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Draws one icon-font glyph as a square of sizeDp. The bounds are set here, so the drawable
    /// also shows where SetCompoundDrawables uses the bounds as they are.
    /// </summary>
    public class FontDrawableBelrelix : Drawable
    {
        readonly string glyph;
        readonly Paint paint;
        readonly int size;

        public FontDrawableBelrelix(Context context, string glyph, Color color, int sizeDp)
        {
            this.glyph = glyph;
            size = (int)AppHelper.dpToPx(context, sizeDp);
            paint = new Paint(PaintFlags.AntiAlias) { Color = color, TextSize = size, TextAlign = Paint.Align.Center };
            SetBounds(0, 0, size, size);
        }

        public override int IntrinsicWidth => size;
        public override int IntrinsicHeight => size;
        public override int Opacity => (int)Format.Translucent;

        public override void Draw(Canvas canvas)
        {
            canvas.DrawText(glyph, size / 2f, size * 5 / 6f, paint);
        }

        public override void SetAlpha(int alpha)
        {
            paint.Color = new Color(paint.Color.R, paint.Color.G, paint.Color.B, alpha);
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }
}
