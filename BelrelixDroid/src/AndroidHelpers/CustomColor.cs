/*
 * Turns a color resource id into an Android Color by wrapping the ARGB int that ContextCompat
 * resolves for the context.
 */
using Android.Graphics;
using Android.Content;
using Android.Support.V4.Content;

namespace Belrelix.Droid.AndroidHelpers
{
    public class CustomColor
    {
        public static Color GetColor(Context context, int resourceId)
        {
            int col = ContextCompat.GetColor(context, resourceId);
            Color actualColor = new Color(col);
            return actualColor;
        }
    }
}
