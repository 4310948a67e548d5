/*
 * Exposes a Java FrameLayout subclass to managed code as a peer object that also implements
 * IUploadProgressListener. The constructors create the Java instance through _members.
 * UploadNotice, UploadStarted and UploadStopped each forward to the Java method with the JNI name
 * and signature in their __id. In the other direction, each Register attribute names a
 * Get...Handler method whose cached delegate lets a Java call reach the matching n_ method, which
 * finds the managed peer and calls the virtual method, so a managed subclass override runs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw makes the runtime use that
	/// existing Java class instead of making a wrapper class for this type.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/ProgressFrameLayout", DoNotGenerateAcw=true)]
	public class ProgressFrameLayout : global::Android.Widget.FrameLayout, global::IO.Intercom.Android.Sdk.Conversation.IUploadProgressListener {
		static Delegate cb_uploadNotice_B;
		static Delegate cb_uploadStarted;
		static Delegate cb_uploadStopped;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

#pragma warning disable 0809

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ProgressFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ProgressFrameLayout (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object was already bound to this peer before the body
			// ran, so the body returns rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Creation takes two steps. StartCreateInstance uses the runtime type of this, so a
			// managed subclass gets its own Java class. FinishCreateInstance then completes
			// construction with the same signature and arguments, after SetHandle has bound the
			// new object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps context reachable until the Java call has finished using its handle.
			GC.KeepAlive (context);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ProgressFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		static Delegate GetUploadNotice_BHandler ()
		{
			// The first call wraps n_UploadNotice_B with JNINativeWrapper.CreateDelegate and
			// stores it in the static field, and later calls return the stored delegate.
			if (cb_uploadNotice_B == null)
				cb_uploadNotice_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_UploadNotice_B);
			return cb_uploadNotice_B;
		}

		/// <summary>
		/// Entry point for a Java call to uploadNotice. It finds the managed peer for native__this
		/// without taking ownership of that reference, then calls the virtual UploadNotice, so an
		/// override in a managed subclass receives the value.
		/// </summary>
		static void n_UploadNotice_B (IntPtr jnienv, IntPtr native__this, sbyte percentUploaded)
		{
			global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadNotice (percentUploaded);
		}

		/// <summary>
		/// sbyte maps to the signed Java byte in signature (B)V, so values run from -128 to 127; a
		/// percentage of 100 fits, but 200 could not be passed.
		/// </summary>
		[Register ("uploadNotice", "(B)V", "GetUploadNotice_BHandler")]
		public virtual unsafe void UploadNotice (sbyte percentUploaded)
		{
			const string __id = "uploadNotice.(B)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (percentUploaded);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUploadStartedHandler ()
		{
			if (cb_uploadStarted == null)
				cb_uploadStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UploadStarted);
			return cb_uploadStarted;
		}

		static void n_UploadStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadStarted ();
		}

		[Register ("uploadStarted", "()V", "GetUploadStartedHandler")]
		public virtual unsafe void UploadStarted ()
		{
			const string __id = "uploadStarted.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetUploadStoppedHandler ()
		{
			if (cb_uploadStopped == null)
				cb_uploadStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UploadStopped);
			return cb_uploadStopped;
		}

		static void n_UploadStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadStopped ();
		}

		[Register ("uploadStopped", "()V", "GetUploadStoppedHandler")]
		public virtual unsafe void UploadStopped ()
		{
			const string __id = "uploadStopped.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Per-class lookup table for the Java class; class_ref, both constructors and all three
		/// method calls resolve through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/ProgressFrameLayout", typeof (ProgressFrameLayout));
	}
}
