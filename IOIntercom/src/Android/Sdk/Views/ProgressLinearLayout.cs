/*
 * Exposes a Java LinearLayout subclass to managed code as a peer that implements
 * IUploadProgressListener and also accepts an attachment ImageView and an UploadProgressBar
 * through two setters. Managed constructors create the Java instance via _members, and every
 * public method forwards its arguments to the Java method named in its __id. Calls made from Java
 * go the other way: the runtime asks the Get...Handler method named in the Register attribute for
 * a delegate, that delegate runs the n_ method, and the n_ method resolves the managed peers and
 * calls the virtual method. The setters keep their arguments alive until the Java call returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	/// <summary>
	/// Ties this type to the existing Java class named here rather than to a wrapper class made for
	/// this type.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/ProgressLinearLayout", DoNotGenerateAcw=true)]
	public class ProgressLinearLayout : global::Android.Widget.LinearLayout, global::IO.Intercom.Android.Sdk.Conversation.IUploadProgressListener {
		/// <summary>
		/// One delegate cache for each of the five Java-callable methods; each stays null until its
		/// Get...Handler method first runs, then holds the delegate for reuse.
		/// </summary>
		static Delegate cb_setAttachmentIcon_Landroid_widget_ImageView_;
		static Delegate cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_;
		static Delegate cb_uploadNotice_B;
		static Delegate cb_uploadStarted;
		static Delegate cb_uploadStopped;

		/// <summary>
		/// JNI handle of the Java class, taken from _members, so every instance shares one class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

#pragma warning disable 0809

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this type
		/// covers. Both read _members, so they always agree with JniPeerMembers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this peer takes
		/// ownership of javaReference.
		/// </summary>
		protected ProgressLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ProgressLinearLayout (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, the constructor stops here, so only
			// one Java object exists per peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StartCreateInstance is given the runtime type of this, so a managed subclass is
			// created as its own Java class. SetHandle binds the result before
			// FinishCreateInstance runs the constructor with the same signature and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ProgressLinearLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// A null attrs, like a null context, reaches the Java constructor as a null reference.
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			// Both arguments stay reachable until the Java constructor has used their handles.
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Returns the cached delegate, creating it on the first call; the Register attribute on
		/// SetAttachmentIcon names this method so the runtime can find it.
		/// </summary>
		static Delegate GetSetAttachmentIcon_Landroid_widget_ImageView_Handler ()
		{
			if (cb_setAttachmentIcon_Landroid_widget_ImageView_ == null)
				cb_setAttachmentIcon_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAttachmentIcon_Landroid_widget_ImageView_);
			return cb_setAttachmentIcon_Landroid_widget_ImageView_;
		}

		static void n_SetAttachmentIcon_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attachmentIcon)
		{
			// Both this and the argument are looked up as managed peers without taking ownership,
			// because the Java caller still owns those references.
			global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView attachmentIcon = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_attachmentIcon, JniHandleOwnership.DoNotTransfer);
			__this.SetAttachmentIcon (attachmentIcon);
		}

		[Register ("setAttachmentIcon", "(Landroid/widget/ImageView;)V", "GetSetAttachmentIcon_Landroid_widget_ImageView_Handler")]
		public virtual unsafe void SetAttachmentIcon (global::Android.Widget.ImageView attachmentIcon)
		{
			const string __id = "setAttachmentIcon.(Landroid/widget/ImageView;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null attachmentIcon is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((attachmentIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attachmentIcon).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds attachmentIcon until the Java call returns, so its handle stays valid during
			// the call.
			GC.KeepAlive (attachmentIcon);
		}

		static Delegate GetSetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_Handler ()
		{
			if (cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_ == null)
				cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_);
			return cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_;
		}

		static void n_SetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uploadProgressBar)
		{
			global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming handle is wrapped as the UploadProgressBar peer type before the virtual
			// setter is called, so a managed override receives a typed object.
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar uploadProgressBar = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (native_uploadProgressBar, JniHandleOwnership.DoNotTransfer);
			__this.SetUploadProgressBar (uploadProgressBar);
		}

		[Register ("setUploadProgressBar", "(Lio/intercom/android/sdk/views/UploadProgressBar;)V", "GetSetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_Handler")]
		public virtual unsafe void SetUploadProgressBar (global::IO.Intercom.Android.Sdk.Views.UploadProgressBar uploadProgressBar)
		{
			const string __id = "setUploadProgressBar.(Lio/intercom/android/sdk/views/UploadProgressBar;)V";
			var __args = stackalloc JniArgumentValue [1];
			// Converts the bar to its Java handle, or to a null reference when uploadProgressBar
			// is null.
			__args [0] = new JniArgumentValue ((uploadProgressBar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uploadProgressBar).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (uploadProgressBar);
		}

		static Delegate GetUploadNotice_BHandler ()
		{
			if (cb_uploadNotice_B == null)
				cb_uploadNotice_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_UploadNotice_B);
			return cb_uploadNotice_B;
		}

		/// <summary>
		/// Java calls to uploadNotice arrive here with the byte already converted to sbyte; the
		/// call is then dispatched to the virtual UploadNotice.
		/// </summary>
		static void n_UploadNotice_B (IntPtr jnienv, IntPtr native__this, sbyte percentUploaded)
		{
			global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadNotice (percentUploaded);
		}

		[Register ("uploadNotice", "(B)V", "GetUploadNotice_BHandler")]
		public virtual unsafe void UploadNotice (sbyte percentUploaded)
		{
			const string __id = "uploadNotice.(B)V";
			var __args = stackalloc JniArgumentValue [1];
			// The Java byte in signature (B)V is signed, so the range is -128 to 127; 100 percent
			// fits.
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
			global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadStarted ();
		}

		[Register ("uploadStarted", "()V", "GetUploadStartedHandler")]
		public virtual unsafe void UploadStarted ()
		{
			const string __id = "uploadStarted.()V";
			// These methods take no parameters, so null is passed instead of an argument array.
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
			global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ProgressLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The peer lookup uses DoNotTransfer, so this call does not take ownership of the
			// reference that Java passed in.
			__this.UploadStopped ();
		}

		[Register ("uploadStopped", "()V", "GetUploadStoppedHandler")]
		public virtual unsafe void UploadStopped ()
		{
			const string __id = "uploadStopped.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Per-class lookup table that every constructor, method call and class handle in this type
		/// resolves through.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/ProgressLinearLayout", typeof (ProgressLinearLayout));
	}
}
