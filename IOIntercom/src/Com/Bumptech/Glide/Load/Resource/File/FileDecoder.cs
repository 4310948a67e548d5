/*
 * Lets managed code create and call two Java classes, FileDecoder and FileResource.
 * Managed-to-Java calls go through each class's static _members table, keyed by method name and
 * JNI signature. Java-to-managed calls for handles go the other way: the registered handler name
 * points Java at a cached delegate to n_Handles, which turns raw handles into wrappers and calls
 * the virtual Handles, so a managed override is reached. Public constructors create the Java
 * object only when no handle is attached yet.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.IO;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.File
{
    [Register("io/intercom/com/bumptech/glide/load/resource/file/FileDecoder", DoNotGenerateAcw = true)]
    public class FileDecoder : Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class object, taken from _members; `new` hides the base class's
        /// value.
        /// </summary>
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
        /// Used when the runtime wraps an existing Java object instead of creating one.
        /// </summary>
        protected FileDecoder(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe FileDecoder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, this wrapper is already bound to a Java object, so
            // creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() makes a managed subclass get an instance of its own Java class;
            // the handle is attached between the start and finish steps so the wrapper owns the
            // local reference before construction completes.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        #region Methods
        #region handles

        static Delegate cb_handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_;
        static Delegate GetHandles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_Handler()
        {
            // The delegate is built once and cached; the JNINativeWrapper wrapper adapts it for
            // calls that arrive from native code.
            if (cb_handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_ == null)
                cb_handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_Handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_);
            return cb_handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_;
        }

        /// <summary>
        /// Entered from Java, with the receiver, file and options as raw handles owned by the
        /// caller, hence DoNotTransfer; a zero handle yields a null argument.
        /// </summary>
        static bool n_Handles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_(IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_options)
        {
            FileDecoder __this = Java.Lang.Object.GetObject<FileDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.IO.File? source = Java.Lang.Object.GetObject<Java.IO.File>(native_source, JniHandleOwnership.DoNotTransfer);
            Options? options = Java.Lang.Object.GetObject<Options>(native_options, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch, so a managed subclass's override of Handles produces the answer
            // returned to Java.
            bool __ret = __this.Handles(source, options);
            return __ret;
        }

        [Register("handles", "(Ljava/io/File;Lio/intercom/com/bumptech/glide/load/Options;)Z", "GetHandles_Ljava_io_File_Lio_intercom_com_bumptech_glide_load_Options_Handler")]
        public unsafe virtual bool Handles(Java.IO.File? source, Options? options)
        {
            // Two argument slots on the stack, one per Java parameter; a null argument is sent as
            // a zero handle, which Java sees as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(source == null ? IntPtr.Zero : ((Java.Lang.Object)source).Handle);
            __args[1] = new JniArgumentValue(options == null ? IntPtr.Zero : ((Java.Lang.Object)options).Handle);
            // A virtual call, so an overriding Java subclass's handles runs.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("handles.(Ljava/io/File;Lio/intercom/com/bumptech/glide/load/Options;)Z", this, __args);
            // Keeps the wrappers alive until the Java call has finished using their handles.
            GC.KeepAlive(source);
            GC.KeepAlive(options);
            return __rm;
        }

        #endregion

        internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/com/bumptech/glide/load/resource/file/FileDecoder", typeof(FileDecoder));
        #endregion
    }

    /// <summary>
    /// Wraps the Java FileResource class, a SimpleResource holding a file; `new` on the peer
    /// members and class_ref makes lookups use this class, not the base's.
    /// </summary>
    [Register("io/intercom/com/bumptech/glide/load/resource/file/FileResource", DoNotGenerateAcw = true)]
    public class FileResource : SimpleResource
    {
        internal static readonly new JniPeerMembers _members = new XAPeerMembers("io/intercom/com/bumptech/glide/load/resource/file/FileResource", typeof(FileResource));

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        protected FileResource(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Same creation sequence as FileDecoder's constructor, with the file passed as the only
        /// constructor argument.
        /// </summary>
        [Register(".ctor", "(Ljava/io/File;)V", "")]
        public unsafe FileResource(Java.IO.File? file) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null file is passed to Java as null.
            __args[0] = new JniArgumentValue(file == null ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/io/File;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Ljava/io/File;)V", this, __args);
            // Keeps the file wrapper alive until the Java constructor has run.
            GC.KeepAlive(file);
        }
    }
}
