using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Overlay
{
    [Register("io/intercom/android/sdk/overlay/LauncherOpenBehaviour", DoNotGenerateAcw = true)]
    public class LauncherOpenBehaviour : Java.Lang.Object
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/overlay/LauncherOpenBehaviour", typeof(LauncherOpenBehaviour));

        private static Delegate cb_openMessenger_Landroid_content_Context_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected LauncherOpenBehaviour(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private static Delegate GetOpenMessenger_Landroid_content_Context_Handler()
        {
            if (cb_openMessenger_Landroid_content_Context_ == null)
                cb_openMessenger_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OpenMessenger_Landroid_content_Context_));
            return cb_openMessenger_Landroid_content_Context_;
        }

        private static void n_OpenMessenger_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var behaviour = GetObject<LauncherOpenBehaviour>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
            behaviour.OpenMessenger(context);
        }

        [Register("openMessenger", "(Landroid/content/Context;)V", "GetOpenMessenger_Landroid_content_Context_Handler")]
        public virtual unsafe void OpenMessenger(Context context)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("openMessenger.(Landroid/content/Context;)V", this, args);
            GC.KeepAlive(context);
        }

        [Register("io/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType", DoNotGenerateAcw = true)]
        public sealed class LauncherType : Java.Lang.Enum
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType", typeof(LauncherType));

            [Register("CUSTOM")]
            public static LauncherType Custom
            {
                get
                {
                    JniObjectReference field = _members.StaticFields.GetObjectValue("CUSTOM.Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;");
                    return GetObject<LauncherType>(field.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DEFAULT")]
            public static LauncherType Default
            {
                get
                {
                    JniObjectReference field = _members.StaticFields.GetObjectValue("DEFAULT.Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;");
                    return GetObject<LauncherType>(field.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal LauncherType(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;", "")]
            public static unsafe LauncherType ValueOf(string name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;", args);
                    return GetObject<LauncherType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            [Register("values", "()[Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;", "")]
            public static unsafe LauncherType[] Values()
            {
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;", null);
                return (LauncherType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(LauncherType));
            }
        }
    }
}
