// Stand-in for Com.Bumptech.Glide (image loading): the chain is kept, nothing is fetched.
using Android.Content;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string model) => new RequestBuilder();
        public void Clear(Android.Views.View view) { }
    }

    public class RequestBuilder : Java.Lang.Object
    {
        public RequestBuilder Apply(Request.RequestOptions options) => this;
        public Request.Target.ViewTarget Into(ImageView view) => new Request.Target.ViewTarget(view);
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public RequestOptions FitCenter() => this;
        public RequestOptions Placeholder(int resourceId) => this;
        public RequestOptions DontAnimate() => this;
    }
}

namespace Com.Bumptech.Glide.Request.Target
{
    public class ViewTarget : Java.Lang.Object
    {
        public ViewTarget(Android.Views.View view) { View = view; }
        public Android.Views.View View { get; }
    }
}
