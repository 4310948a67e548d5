/*
 * Wraps a Java object that implements the ButtonBlock interface so managed code can call its
 * addButton method, and lets Java calls of that method reach a managed IButtonBlock. The
 * constructor checks the handle and keeps a global reference to the object's runtime class.
 * AddButton uses that reference to look up its JNI method ID once per instance, and Dispose frees
 * it. Outgoing calls turn both strings into Java strings, pack six JValues in signature order,
 * call through JNI and wrap the returned reference as a View.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock", DoNotGenerateAcw=true)]
	internal class IButtonBlockInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock {
		/// <summary>
		/// Peer metadata keyed by the Java interface name; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("io/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock", typeof (IButtonBlockInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, set in the
		/// constructor and cleared in Dispose; zero means none is held.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's class handle, used by Validate for the instance check, unlike class_ref,
		/// which is the object's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static new global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle whose object does not implement the
		/// interface throws InvalidCastException, naming the real Java class, before any wrapper
		/// state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.blocks.blockInterfaces.ButtonBlock"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroed after deletion so a repeated Dispose skips DeleteGlobalRef.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IButtonBlockInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			// local one is freed at once so it does not take up a slot in the local reference
			// table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_;
		/// <summary>
		/// Builds the delegate over n_AddButton... on first request and caches it in the static
		/// field; the Func type lists the env pointer, the receiver, the six arguments and the
		/// returned handle.
		/// </summary>
		static Delegate GetAddButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler ()
		{
			if (cb_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_ == null)
				cb_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, bool, IntPtr, IntPtr>) n_AddButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_);
			return cb_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_;
		}

		static IntPtr n_AddButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3, bool p4, IntPtr native_p5)
		{
			// Every incoming reference is borrowed from the Java caller, hence DoNotTransfer: the
			// wrappers must not delete them.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p2 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p5 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p5, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The View from the managed implementation goes back to Java as a new local reference.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddButton (p0, p1, p2, p3, p4, p5));
			return __ret;
		}

		/// <summary>
		/// Per-instance cache of the addButton method ID, resolved on the first AddButton call;
		/// zero means not yet looked up.
		/// </summary>
		IntPtr id_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_;
		public unsafe global::Android.Views.View AddButton (string p0, string p1, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p2, bool p3, bool p4, global::Android.Views.ViewGroup p5)
		{
			// The descriptor's ZZ are the two Java booleans p3 and p4, and its return type is
			// android.view.View.
			if (id_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_ == IntPtr.Zero)
				id_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "addButton", "(Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;");
			// NewString creates local references that the Java method only borrows; they are
			// deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [6];
			__args [0] = new global::Android.Runtime.JValue (native_p0);
			__args [1] = new global::Android.Runtime.JValue (native_p1);
			// A null managed object is passed as a zero handle, which Java receives as null.
			__args [2] = new global::Android.Runtime.JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new global::Android.Runtime.JValue (p3);
			__args [4] = new global::Android.Runtime.JValue (p4);
			__args [5] = new global::Android.Runtime.JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			// TransferLocalRef lets the View wrapper take over the local reference JNI returned,
			// so it is not deleted here.
			global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_addButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
