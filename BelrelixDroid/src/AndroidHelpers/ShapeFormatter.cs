using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Belrelix.Helpers;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Gives views a rounded background. Int colours named ...Res are colour resource ids, the
    /// others are ARGB values.
    /// </summary>
    public static class ShapeFormatter
    {
        static GradientDrawable RoundedShape(int bgColor, int borderColor)
        {
            GradientDrawable shape = new GradientDrawable();
            shape.SetShape(ShapeType.Rectangle);
            shape.SetCornerRadius(8);
            shape.SetColor(bgColor);
            shape.SetStroke(2, borderColor);
            return shape;
        }

        public static void SetViewBgColorWithBorder(Context context, View view, int bgColorRes, int borderColorRes)
        {
            view.Background = RoundedShape(CustomColor.GetColor(context, bgColorRes), CustomColor.GetColor(context, borderColorRes));
        }

        public static void SetBg_BorderColor(Context context, TextView textView, int bgColorRes, int borderColorRes)
        {
            SetViewBgColorWithBorder(context, textView, bgColorRes, borderColorRes);
        }

        public static void SetViewBorderColor(Context context, LinearLayout layout, int borderColorRes)
        {
            layout.Background = RoundedShape(Color.Transparent, CustomColor.GetColor(context, borderColorRes));
        }

        /// <summary>
        /// Outlines the text as a pill: border and text take the hex colour.
        /// </summary>
        public static void SetBorderColor(TextView textView, string hexColor, Context context)
        {
            Color color = Color.ParseColor(StringFormatters.ConvertHex3ToHex6(hexColor));
            textView.SetTextColor(color);
            textView.Background = RoundedShape(Color.Transparent, color);
        }

        public static void SetTextViewBackground(TextView textView, int color)
        {
            textView.Background = RoundedShape(color, color);
        }

        public static void SetTextViewBackgroundColor(Context context, TextView textView, int bgColorRes, int textColorRes)
        {
            SetViewBgColorWithBorder(context, textView, bgColorRes, bgColorRes);
            textView.SetTextColor(CustomColor.GetColor(context, textColorRes));
        }

        public static void SetBackgroundShapeColor(TextView textView, int color)
        {
            SetTextViewBackground(textView, color);
        }
    }
}
