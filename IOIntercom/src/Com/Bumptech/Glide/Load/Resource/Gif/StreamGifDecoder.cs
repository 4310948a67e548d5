/*
 * Lets Java and managed code share the StreamGifDecoder handles check, converting between a
 * managed System.IO.Stream and a Java InputStream at each crossing. Managed calls wrap the stream
 * in a Java InputStream for the duration of one call. Java calls come back through a cached
 * delegate to n_Handles, which presents the Java stream as a managed Stream before calling the
 * virtual Handles. No public constructor is shown, so instances come from wrapping existing Java
 * objects.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.IO;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Gif
{
    [Register("io/intercom/com/bumptech/glide/load/resource/gif/StreamGifDecoder", DoNotGenerateAcw = true)]
    public class StreamGifDecoder : Java.Lang.Object
    {
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; ownership follows the transfer argument.
        /// </summary>
        protected StreamGifDecoder(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #region Methods
        #region handles

        static Delegate cb_handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_;
        static Delegate GetHandles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_Handler()
        {
            // Built once and cached for Java to call into the managed handles.
            if (cb_handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_ == null)
                cb_handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_Handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_);
            return cb_handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_;
        }

        static bool n_Handles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_(IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_options)
        {
            StreamGifDecoder __this = Java.Lang.Object.GetObject<StreamGifDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java InputStream is exposed as a managed Stream; the reference stays owned by
            // the Java caller.
            System.IO.Stream? source = InputStreamInvoker.FromJniHandle(native_source, JniHandleOwnership.DoNotTransfer);
            Options? options = Java.Lang.Object.GetObject<Options>(native_options, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch reaches a managed override when one exists.
            bool __ret = __this.Handles(source, options);
            return __ret;
        }

        [Register("handles", "(Ljava/io/InputStream;Lio/intercom/com/bumptech/glide/load/Options;)Z", "GetHandles_Ljava_io_InputStream_Lio_intercom_com_bumptech_glide_load_Options_Handler")]
        public unsafe virtual bool Handles(global::System.IO.Stream? source, Options? options)
        {
            // Wraps the managed stream for Java and returns a local reference that this method
            // owns and must release.
            IntPtr native_source = InputStreamAdapter.ToLocalJniHandle(source);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_source);
                __args[1] = new JniArgumentValue(options == null ? IntPtr.Zero : ((Java.Lang.Object)options).Handle);
                // Virtual Java call; the result is returned from inside try so the cleanup below
                // still runs.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("handles.(Ljava/io/InputStream;Lio/intercom/com/bumptech/glide/load/Options;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Released in finally so the local reference is freed even when the Java call
                // throws; otherwise repeated calls without returning to Java would fill the local
                // reference table.
                JNIEnv.DeleteLocalRef(native_source);
                // Keeps the stream and options wrappers alive until the call is over.
                GC.KeepAlive(source);
                GC.KeepAlive(options);
            }
        }

        #endregion

        internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/com/bumptech/glide/load/resource/gif/StreamGifDecoder", typeof(StreamGifDecoder));
        #endregion
    }
}
