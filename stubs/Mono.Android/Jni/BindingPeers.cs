// Stand-in for the Java and Android peer types that only the chat binding (IOIntercom) names: each
// wraps a handle; the interfaces carry the members IOIntercom implements.
using System;
using Android.Runtime;

namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        protected IOException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Nio
{
    public partial class ByteBuffer : Java.Lang.Object
    {
        protected ByteBuffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Net
{
    public partial class Socket : Java.Lang.Object
    {
        protected Socket(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class InetAddress : Java.Lang.Object
    {
        protected InetAddress(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Security
{
    public partial class MessageDigest : Java.Lang.Object
    {
        protected MessageDigest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Security.Cert
{
    public partial class X509Certificate : Java.Lang.Object
    {
        protected X509Certificate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Concurrent
{
    public partial class TimeUnit : Java.Lang.Enum
    {
        protected TimeUnit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.App
{
    public partial class TaskStackBuilder : Java.Lang.Object
    {
        protected TaskStackBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views
{
    public partial class View
    {
        public partial interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }
    }
}

namespace Android.OS
{
    [Flags]
    public enum ParcelableWriteFlags
    {
    }

    public sealed partial class Parcel : Java.Lang.Object
    {
        Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public partial interface IParcelableCreator : IJavaObject { }
}

namespace Android.Graphics
{
    public partial class Point : Java.Lang.Object
    {
        protected Point(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Animation
{
    public partial class Animator : Java.Lang.Object
    {
        protected Animator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public partial interface IAnimatorListener : IJavaObject { }
    }
}
