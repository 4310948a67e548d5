/*
 * Wraps a Java class as a managed peer so C# code can call its boolean handles(Object, Options)
 * check, and so Java calls to that method on a managed subclass reach the C# override. Outgoing
 * calls go through Handles, which turns the arguments into JNI values and invokes the Java method
 * through the shared _members table. Incoming calls go through the Register attribute on Handles,
 * which names GetHandles...Handler; that handler supplies a delegate to n_Handles..., which wraps
 * the raw handles and calls Handles. The class declares no public constructor, so instances come
 * only from the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap {
    [Register ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapDrawableDecoder", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"DataType"})]
    public class BitmapDrawableDecoder : global::Java.Lang.Object {
        // Holds the native-callable delegate for handles; it is built on the first request and the
        // same instance is returned after that.
        static Delegate? cb_handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_;

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Wraps an existing Java object; transfer decides whether this wrapper takes over the
        // passed reference or leaves it with the caller.
        protected BitmapDrawableDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static Delegate GetHandles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_Handler ()
        {
            if (cb_handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_ == null)
                cb_handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_);
            return cb_handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_;
        }

        static bool n_Handles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_options)
        {
            // DoNotTransfer is used because these references belong to the incoming JNI call, so
            // the wrappers must not release them.
            var __this = global::Java.Lang.Object.GetObject<BitmapDrawableDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var source = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_source, JniHandleOwnership.DoNotTransfer)!;
            var options = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.Options> (native_options, JniHandleOwnership.DoNotTransfer)!;
            // A virtual call, so a managed subclass override runs when Java invokes handles.
            bool __ret = __this.Handles (source, options);
            return __ret;
        }

        [Register ("handles", "(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/load/Options;)Z", "GetHandles_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_load_Options_Handler")]
        public virtual unsafe bool Handles (global::Java.Lang.Object? source, global::IO.Intercom.Com.Bumptech.Glide.Load.Options? options)
        {
            const string __id = "handles.(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/load/Options;)Z";
            // Source is typed as Java.Lang.Object, so a new local JNI reference is made for it
            // here, and the finally block must delete it.
            var native_source = JNIEnv.ToLocalJniHandle (source);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_source);
                // A null options becomes a null JNI reference.
                __args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
            // Deleting the local reference keeps repeated calls from filling the JNI local
            // reference table.
            JNIEnv.DeleteLocalRef (native_source);
            // Keeps the managed wrappers reachable until the Java call has returned.
            global::System.GC.KeepAlive (source);
            global::System.GC.KeepAlive (options);
            }
        }

        // Ties the Java class name to this type; every member lookup by signature string and every
        // class handle above reads from it.
        internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapDrawableDecoder", typeof (BitmapDrawableDecoder));
    }
}
