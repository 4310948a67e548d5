/*
 * Wraps a Java class as a managed peer that can be created from C#, and whose boolean
 * handles(Drawable, Options) check can be called in either direction. The public constructor first
 * allocates a Java object, then takes ownership of its handle, and then finishes construction.
 * Outgoing Handles calls pass both arguments as their existing handles through the shared _members
 * table. Incoming Java calls reach n_Handles... through the delegate that GetHandles...Handler
 * caches. n_Handles... then dispatches virtually, so a C# override is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Drawable {
    [Register ("io/intercom/com/bumptech/glide/load/resource/drawable/UnitDrawableDecoder", DoNotGenerateAcw=true)]
    public class UnitDrawableDecoder : global::Java.Lang.Object {
        /// <summary>
        /// Holds the delegate for incoming handles calls; it is built lazily on the first request
        /// and reused after that.
        /// </summary>
        static Delegate? cb_handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_;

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

        /// <summary>
        /// Used when a Java object already exists; transfer decides whether this wrapper owns the
        /// reference it is given.
        /// </summary>
        protected UnitDrawableDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe UnitDrawableDecoder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already attached, for example when Java
            // created this peer, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so that a managed subclass gets an instance of its own Java
            // class rather than this base class.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef lets the wrapper take ownership of the local reference that was
            // just returned.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // This must follow SetHandle, because completing the "()V" construction needs the
            // handle stored on this.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        static Delegate GetHandles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_Handler ()
        {
            if (cb_handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_ == null)
                cb_handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_);
            return cb_handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_;
        }

        static bool n_Handles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_options)
        {
            // The references belong to the incoming JNI call, hence DoNotTransfer; the `!` does
            // not stop a Java null from arriving as null.
            var __this = global::Java.Lang.Object.GetObject<UnitDrawableDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var source = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_source, JniHandleOwnership.DoNotTransfer)!;
            var options = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.Options> (native_options, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Handles (source, options);
            return __ret;
        }

        [Register ("handles", "(Landroid/graphics/drawable/Drawable;Lio/intercom/com/bumptech/glide/load/Options;)Z", "GetHandles_Landroid_graphics_drawable_Drawable_Lio_intercom_com_bumptech_glide_load_Options_Handler")]
        public virtual unsafe bool Handles (global::Android.Graphics.Drawables.Drawable? source, global::IO.Intercom.Com.Bumptech.Glide.Load.Options? options)
        {
            const string __id = "handles.(Landroid/graphics/drawable/Drawable;Lio/intercom/com/bumptech/glide/load/Options;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Both arguments are already Java object wrappers, so their handles are passed
                // directly and no local reference needs deleting afterwards.
                __args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
                __args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                // A virtual invocation, so an override in a Java subclass is honoured.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps source and options reachable until the Java call returns, so their handles
                // stay valid during the call.
                global::System.GC.KeepAlive (source);
                global::System.GC.KeepAlive (options);
            }
        }

        /// <summary>
        /// Binds the Java class name to this type; the constructor, the Handles call and the class
        /// handle properties all resolve through it.
        /// </summary>
        internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/com/bumptech/glide/load/resource/drawable/UnitDrawableDecoder", typeof (UnitDrawableDecoder));
    }
}
