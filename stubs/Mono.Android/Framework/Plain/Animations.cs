// Stand-in for Android.Views.Animations: animations load but never play.
namespace Android.Views.Animations
{
    public partial class Animation
    {
        public Animation() { }
    }

    public static partial class AnimationUtils
    {
        public static Animation LoadAnimation(Android.Content.Context context, int id) => new Animation();
    }
}
