/*
 * Loads a bundled view animation resource and starts it on the splash screen image view.
 */
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class MyAnimation
    {

        /// <summary>
        /// Set the splashscreen animation.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="imageView">Image view.</param>
        public static void SplashscreenAnimation(Context context, ImageView imageView)
        {
            // LoadAnimation parses the resource on each call, and StartAnimation replaces any
            // animation already running on the view.
            Animation animation = AnimationUtils.LoadAnimation(context, Resource.Animation.multiple_swing_multiple_jump);

            imageView.StartAnimation(animation);
        }



    }
}
