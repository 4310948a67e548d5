// Stand-in for the Android and Java peer classes that both the chat binding (IOIntercom) and the app
// (BelrelixDroid) name. The classes are partial: the JNI side and the framework side each add members in
// their own files. Each keeps the (IntPtr, JniHandleOwnership) constructor that bindings chain.
using System;
using Android.Runtime;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views
{
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { Context = context; }
        public View(Android.Content.Context context, Android.Util.IAttributeSet attrs) : this(context) { }
        public View(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context) { }
        public ViewGroup(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Window : Java.Lang.Object
    {
        protected Window(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views.Animations
{
    public partial class Animation : Java.Lang.Object
    {
        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.App
{
    public partial class Activity : Android.Views.ContextThemeWrapper
    {
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Application : Android.Content.ContextWrapper
    {
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Widget
{
    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Android.Content.Context context) : base(context) { }
        public LinearLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Android.Content.Context context) : base(context) { }
        public FrameLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context) { }
        public ImageView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Webkit
{
    public partial class WebView : Android.Views.ViewGroup
    {
        public WebView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Util
{
    public partial interface IAttributeSet : IJavaObject
    {
    }
}

namespace Java.Lang
{
    public partial interface ICharSequence : IJavaObject
    {
    }
}

namespace Android.Text
{
    public partial interface ISpanned : Java.Lang.ICharSequence
    {
    }
}

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
