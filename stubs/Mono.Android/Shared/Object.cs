// Stand-in for Mono.Android's Java.Lang.Object: the root of every Java peer. Each peer owns a
// handle that names its Java object on the JNI stand-in.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }
}

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public Object()
        {
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
        }

        public IntPtr Handle => handle;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
