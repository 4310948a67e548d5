// Stand-in for Mono.Android's Java.Lang.Object: the root of every Java peer. Each peer owns a
// handle that names its Java object on the JNI stand-in (see Jni/JniHandles.cs).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1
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
        JniPeerMembers JniPeerMembers { get; }
    }
}

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
        IntPtr handle;

        public Object()
        {
            SetHandle(JniHandles.New(), JniHandleOwnership.TransferLocalRef);
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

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
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T>(handle, transfer);

        // The live peer of that handle when there is one; else a new wrapper built through T's
        // (IntPtr, JniHandleOwnership) ctor, or its "…Invoker" where T is abstract or an interface.
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Peer(handle) is T peer)
                return peer;
            var type = typeof(T);
            if (type.IsInterface || type.IsAbstract)
            {
                var name = type.Name + "Invoker";
                type = type.DeclaringType?.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic)
                    ?? type.Assembly.GetType(type.Namespace + "." + name);
            }
            var ctor = type?.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return ctor?.Invoke(new object[] { handle, transfer }) as T;
        }
    }
}
