using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='ByteBufferBitmapDecoder']"
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/load/resource/bitmap/ByteBufferBitmapDecoder", DoNotGenerateAcw=true)]
	public class ByteBufferBitmapDecoder : global::Java.Lang.Object {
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

		protected ByteBufferBitmapDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='ByteBufferBitmapDecoder']/constructor[@name='ByteBufferBitmapDecoder' and count(parameter)=1 and parameter[1][@type='io.intercom.com.bumptech.glide.load.resource.bitmap.Downsampler']]"
		[Register (".ctor", "(Lio/intercom/com/bumptech/glide/load/resource/bitmap/Downsampler;)V", "")]
		public unsafe ByteBufferBitmapDecoder (global::IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap.Downsampler downsampler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((downsampler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downsampler).Handle);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/com/bumptech/glide/load/resource/bitmap/Downsampler;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/com/bumptech/glide/load/resource/bitmap/Downsampler;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java constructor returns;
				// otherwise a collection could release the Java reference whose handle was just
				// passed.
				global::System.GC.KeepAlive (downsampler);
			}
		}

		/// <summary>
		/// Cached so the delegate handed to the JNI runtime stays reachable for as long as Java may
		/// call through it.
		/// </summary>
		static Delegate cb_handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Handles; the runtime calls it when a managed subclass
		/// registers its override as a Java native method.
		/// </summary>
		static Delegate GetHandles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_Handler ()
		{
			if (cb_handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_ == null)
				cb_handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_);
			return cb_handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_;
		}

		/// <summary>
		/// Entry point for Java calls to handles on a managed subclass. References are borrowed
		/// from the Java call, hence DoNotTransfer, and the call goes through the virtual Handles
		/// so an override runs.
		/// </summary>
		static bool n_Handles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_options)
		{
			global::IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap.ByteBufferBitmapDecoder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap.ByteBufferBitmapDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer source = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_source, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Com.Bumptech.Glide.Load.Options options = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.Options> (native_options, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Handles (source, options);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='ByteBufferBitmapDecoder']/method[@name='handles' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='io.intercom.com.bumptech.glide.load.Options']]"
		[Register ("handles", "(Ljava/nio/ByteBuffer;Lio/intercom/com/bumptech/glide/load/Options;)Z", "GetHandles_Ljava_nio_ByteBuffer_Lio_intercom_com_bumptech_glide_load_Options_Handler")]
		public virtual unsafe bool Handles (global::Java.Nio.ByteBuffer source, global::IO.Intercom.Com.Bumptech.Glide.Load.Options options)
		{
			// Must match the Java name and JNI signature exactly; a mismatch fails the method
			// lookup at runtime.
			const string __id = "handles.(Ljava/nio/ByteBuffer;Lio/intercom/com/bumptech/glide/load/Options;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// When a managed subclass calls base.Handles, this dispatches non-virtually to the
				// Java method so it does not loop back into the override.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Source and options stay reachable until the Java call returns, because only
				// their raw handles were passed.
				global::System.GC.KeepAlive (source);
				global::System.GC.KeepAlive (options);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/load/resource/bitmap/ByteBufferBitmapDecoder", typeof (ByteBufferBitmapDecoder));
	}
}
