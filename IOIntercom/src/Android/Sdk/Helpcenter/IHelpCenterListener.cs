/*
 * Provides two managed sides of the Java HelpCenterListener interface, whose callback is
 * onWebViewFinishedLoad. The invoker wraps a Java object that implements the interface. It
 * forwards OnWebViewFinishedLoad using a method ID looked up on first use against that object's
 * own runtime class. The implementor is a Java-visible object whose callback raises a managed
 * EventHandler, passing the sender given at construction. __IsEmpty reports whether no handler is
 * attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter
{
    [global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/HelpCenterListener", DoNotGenerateAcw=true)]
	internal class IHelpCenterListenerInvoker : global::Java.Lang.Object, IHelpCenterListener {
		/// <summary>
		/// A global reference to the wrapped object's runtime class. It is set in the constructor
		/// and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IHelpCenterListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHelpCenterListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that is not a HelpCenterListener fails
		/// with InvalidCastException before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.helpcenter.HelpCenterListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference and then zeroes it, so a second Dispose does not delete
			// the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHelpCenterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame; the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onWebViewFinishedLoad;
#pragma warning disable 0169
		static Delegate GetOnWebViewFinishedLoadHandler ()
		{
			if (cb_onWebViewFinishedLoad == null)
				cb_onWebViewFinishedLoad = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebViewFinishedLoad);
			return cb_onWebViewFinishedLoad;
		}

		/// <summary>
		/// Java-to-managed path that resolves whatever managed object implements the interface and
		/// calls its OnWebViewFinishedLoad.
		/// </summary>
		static void n_OnWebViewFinishedLoad (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Helpcenter.IHelpCenterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWebViewFinishedLoad ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; IntPtr.Zero means the method has not yet been looked up on
		/// class_ref.
		/// </summary>
		IntPtr id_onWebViewFinishedLoad;
		public void OnWebViewFinishedLoad ()
		{
			if (id_onWebViewFinishedLoad == IntPtr.Zero)
				id_onWebViewFinishedLoad = JNIEnv.GetMethodID (class_ref, "onWebViewFinishedLoad", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onWebViewFinishedLoad);
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Uses the object's actual class rather than the interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/helpcenter/HelpCenterListener", typeof (IHelpCenterListenerInvoker));
	}

	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/helpcenter/HelpCenterListenerImplementor")]
	internal sealed class IHelpCenterListenerImplementor : global::Java.Lang.Object, IHelpCenterListener {

		/// <summary>
		/// Passed as the sender argument each time Handler is invoked.
		/// </summary>
		object sender;

		public EventHandler? Handler;

		/// <summary>
		/// Starts creating the Java peer class before the body runs; FinishCreateInstance then runs
		/// its no-argument constructor.
		/// </summary>
		public IHelpCenterListenerImplementor (object sender): base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/helpcenter/HelpCenterListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnWebViewFinishedLoad ()
		{
			// Copying to a local first means that a handler removed between the null check and the
			// call does not cause a NullReferenceException.
			EventHandler? handler = Handler;
			if (handler != null)
				handler (this.sender, new EventArgs ());
		}
		
		/// <summary>
		/// True when no handler remains attached, which lets callers tell an implementor that has
		/// no subscribers.
		/// </summary>
		internal static bool __IsEmpty (IHelpCenterListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
