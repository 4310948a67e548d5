/*
 * Bridges the Java upload-progress listener, with its three callbacks for a signed byte notice, a
 * start and a stop, between Java and C#. The invoker wraps a Java object that implements the
 * listener, checking its type, keeping a global reference to its class and calling each method
 * through JNI with a method ID looked up on first use. Calls from Java come in through three
 * static callbacks, each of which resolves the managed peer and forwards one call. The implementor
 * raises a separate EventHandler field per callback with a sender fixed at construction, and
 * __IsEmpty is true only when all three fields are null.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Conversation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='UploadProgressListener']"
	/// <summary>
	/// Binds the Java upload-progress listener. Each of its three callbacks registers its own
	/// handler.
	/// </summary>
	[Register ("io/intercom/android/sdk/conversation/UploadProgressListener", "", "IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker")]
	public interface IUploadProgressListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='UploadProgressListener']/method[@name='uploadNotice' and count(parameter)=1 and parameter[1][@type='byte']]"
		/// <summary>
		/// The B in the signature is a Java byte, which is signed, so it maps to sbyte. Values run
		/// from -128 to 127.
		/// </summary>
		[Register ("uploadNotice", "(B)V", "GetUploadNotice_BHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
		void UploadNotice (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='UploadProgressListener']/method[@name='uploadStarted' and count(parameter)=0]"
		/// <summary>
		/// No arguments and no return value. Java calls it by the name uploadStarted.
		/// </summary>
		[Register ("uploadStarted", "()V", "GetUploadStartedHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
		void UploadStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='UploadProgressListener']/method[@name='uploadStopped' and count(parameter)=0]"
		/// <summary>
		/// No arguments and no return value. Java calls it by the name uploadStopped.
		/// </summary>
		[Register ("uploadStopped", "()V", "GetUploadStoppedHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
		void UploadStopped ();

	}

	/// <summary>
	/// Wraps a Java object that already implements UploadProgressListener; DoNotGenerateAcw means
	/// no Java callable wrapper is made for this class.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/UploadProgressListener", DoNotGenerateAcw=true)]
	internal class IUploadProgressListenerInvoker : global::Java.Lang.Object, IUploadProgressListener
	{
		/// <summary>
		/// JNI peer data for the interface type, shared by all instances; Validate's type test uses
		/// its class handle.
		/// </summary>
		static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/conversation/UploadProgressListener", typeof (IUploadProgressListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class; all three method-ID lookups
		/// are made against it.
		/// </summary>
		IntPtr class_ref;

		public static IUploadProgressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUploadProgressListener> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor arguments, so a handle to an object that is not an
		/// UploadProgressListener throws InvalidCastException before any wrapping happens.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.conversation.UploadProgressListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference and zeroes it before base disposal, so the reference is
		/// deleted at most once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUploadProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only in the current JNI frame, so it is copied to
			// a global reference and the local one is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on first request and then reused by all instances; the interface's Register
		/// attribute names GetUploadNotice_BHandler as its source.
		/// </summary>
		static Delegate? cb_uploadNotice_B;
#pragma warning disable 0169
		static Delegate GetUploadNotice_BHandler ()
		{
			if (cb_uploadNotice_B == null)
				cb_uploadNotice_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_UploadNotice_B);
			return cb_uploadNotice_B;
		}

		/// <summary>
		/// The Java byte arrives with its sign intact, so a Java -1 reaches UploadNotice as sbyte
		/// -1, not 255.
		/// </summary>
		static void n_UploadNotice_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			IUploadProgressListener __this = global::Java.Lang.Object.GetObject<IUploadProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UploadNotice (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first UploadNotice call looks up the method ID; later calls reuse it.
		/// </summary>
		IntPtr id_uploadNotice_B;
		public unsafe void UploadNotice (sbyte p0)
		{
			if (id_uploadNotice_B == IntPtr.Zero)
				id_uploadNotice_B = JNIEnv.GetMethodID (class_ref, "uploadNotice", "(B)V");
			// The sbyte fills a single stack-allocated JValue, matching the one byte parameter in
			// the (B)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_uploadNotice_B, __args);
		}

		/// <summary>
		/// Cached the same way as the notice callback, but its delegate takes only the JNI
		/// environment and the Java this, since uploadStarted has no parameters.
		/// </summary>
		static Delegate? cb_uploadStarted;
#pragma warning disable 0169
		static Delegate GetUploadStartedHandler ()
		{
			if (cb_uploadStarted == null)
				cb_uploadStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UploadStarted);
			return cb_uploadStarted;
		}

		/// <summary>
		/// Looks up the managed peer without taking ownership of the handle, then forwards the call
		/// with no data.
		/// </summary>
		static void n_UploadStarted (IntPtr jnienv, IntPtr native__this)
		{
			IUploadProgressListener __this = global::Java.Lang.Object.GetObject<IUploadProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UploadStarted ();
		}
#pragma warning restore 0169

		IntPtr id_uploadStarted;
		public void UploadStarted ()
		{
			if (id_uploadStarted == IntPtr.Zero)
				id_uploadStarted = JNIEnv.GetMethodID (class_ref, "uploadStarted", "()V");
			// With no parameters, the call passes no argument array.
			JNIEnv.CallVoidMethod (Handle, id_uploadStarted);
		}

		/// <summary>
		/// Cached delegate for uploadStopped, built on first request like the other two.
		/// </summary>
		static Delegate? cb_uploadStopped;
#pragma warning disable 0169
		static Delegate GetUploadStoppedHandler ()
		{
			if (cb_uploadStopped == null)
				cb_uploadStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UploadStopped);
			return cb_uploadStopped;
		}

		static void n_UploadStopped (IntPtr jnienv, IntPtr native__this)
		{
			IUploadProgressListener __this = global::Java.Lang.Object.GetObject<IUploadProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UploadStopped ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first UploadStopped call; each of the three methods caches its own ID
		/// separately.
		/// </summary>
		IntPtr id_uploadStopped;
		public void UploadStopped ()
		{
			if (id_uploadStopped == IntPtr.Zero)
				id_uploadStopped = JNIEnv.GetMethodID (class_ref, "uploadStopped", "()V");
			JNIEnv.CallVoidMethod (Handle, id_uploadStopped);
		}

	}

	/// <summary>
	/// Holds the byte from one uploadNotice callback; P0 keeps the sign, so it ranges from -128 to
	/// 127.
	/// </summary>
	public class UploadNoticeEventArgs : global::System.EventArgs {

		public UploadNoticeEventArgs (sbyte p0)
		{
			this.p0 = p0;
		}

		sbyte p0;
		public sbyte P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-visible class under the mono/ package that lets C# handlers act as an
	/// UploadProgressListener on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/conversation/UploadProgressListenerImplementor")]
	sealed class IUploadProgressListenerImplementor : global::Java.Lang.Object, IUploadProgressListener {

		object sender;

		/// <summary>
		/// The Java object is created first and its local reference handed to the base;
		/// FinishCreateInstance then runs the no-argument constructor once the peer is bound.
		/// </summary>
		public IUploadProgressListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/conversation/UploadProgressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Each callback has its own handler field, so a subscriber can attach to just one; an
		/// unset field means that callback is silently dropped.
		/// </summary>
		public global::System.EventHandler<UploadNoticeEventArgs>? UploadNoticeHandler;
		public void UploadNotice (sbyte p0)
		{
			// A single read of the field keeps a concurrent removal from turning the null test and
			// the call into a NullReferenceException.
			global::System.EventHandler<UploadNoticeEventArgs>? __h = UploadNoticeHandler;
			if (__h != null)
				__h (sender, new UploadNoticeEventArgs (p0));
		}

		public global::System.EventHandler? UploadStartedHandler;
		public void UploadStarted ()
		{
			global::System.EventHandler? __h = UploadStartedHandler;
			// Started and stopped carry no data, so handlers receive a new empty EventArgs.
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public global::System.EventHandler? UploadStoppedHandler;
		public void UploadStopped ()
		{
			global::System.EventHandler? __h = UploadStoppedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (IUploadProgressListenerImplementor value)
		{
			// True only when all three handler fields are null; one attached handler on any
			// callback makes it false.
			return value.UploadNoticeHandler == null && value.UploadStartedHandler == null && value.UploadStoppedHandler == null;
		}
	}
}
