// Stand-in for Mono.Android's java.lang core peers (beside Java.Lang.Object in Shared/Object.cs).
// Throwable is a System.Exception, so it carries its own handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class Class : Object
    {
        Class(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class Boolean : Object
    {
        Boolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class String : Object, ICharSequence
    {
        public String(string value) : base(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef) { }
    }

    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }

    public partial interface ICloneable : IJavaObject { }

    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        IntPtr handle;

        public Throwable() { SetHandle(JniHandles.New(), JniHandleOwnership.TransferLocalRef); }
        public Throwable(string message) : base(message) { SetHandle(JniHandles.New(), JniHandleOwnership.TransferLocalRef); }
        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer) { SetHandle(javaReference, transfer); }

        public IntPtr Handle => handle;
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JniHandles.Register(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            JniHandles.Unregister(handle, this);
            handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        protected Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException() { }
        protected RuntimeException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Lang.Annotation
{
    public partial interface IAnnotation : IJavaObject
    {
        Class AnnotationType();
        bool Equals(Object obj);
        int GetHashCode();
        string ToString();
    }
}

namespace Java.Lang.Reflect
{
    public partial interface IType : IJavaObject { }
}
