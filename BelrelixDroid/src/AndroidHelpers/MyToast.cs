using Android.Content;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class MyToast
    {
        public static void ToastShort(Context context, string message)
        {
            Toast.MakeText(context, message, ToastLength.Short).Show();
        }

        /// <summary>
        /// resId is the drawable, mipmap or colour resource drawn behind the message.
        /// </summary>
        public static void CustomToastShort(Context context, string message, int resId)
        {
            Toast toast = Toast.MakeText(context, message, ToastLength.Short);
            toast.View?.SetBackgroundResource(resId);
            toast.Show();
        }
    }
}
