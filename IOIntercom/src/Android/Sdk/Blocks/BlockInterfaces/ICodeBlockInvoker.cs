/*
 * Wraps a Java object implementing the CodeBlock interface so managed code can call addCode on it,
 * and routes Java calls of that method to a managed ICodeBlock through n_AddCode.... The
 * constructor validates the handle and holds a global reference to the object's class, from which
 * AddCode resolves and caches its method ID; Dispose releases it. AddCode passes a Spanned text,
 * two booleans and a parent ViewGroup, and wraps the returned View.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/blockInterfaces/CodeBlock", DoNotGenerateAcw=true)]
	internal class ICodeBlockInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock {
		/// <summary>
		/// Describes the Java interface type; java_class_ref, JniPeerMembers and ThresholdType are
		/// all read from here.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("io/intercom/android/sdk/blocks/blockInterfaces/CodeBlock", typeof (ICodeBlockInvoker));

		/// <summary>
		/// Holds a global reference, not a local one, because it must outlive the JNI frame of the
		/// constructor; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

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

		public static new global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base constructor's argument, so a mismatched handle throws
		/// InvalidCastException before the base constructor runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.blocks.blockInterfaces.CodeBlock"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Reset so a second Dispose does not delete the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICodeBlockInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps the class of the actual object, not the interface, because AddCode calls
			// GetMethodID on it.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_;
		/// <summary>
		/// Lazily creates and caches the delegate that Java-side calls of addCode reach; the Func
		/// signature is env, receiver, Spanned, two bools, ViewGroup and the returned handle.
		/// </summary>
		static Delegate GetAddCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_Handler ()
		{
			if (cb_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_ == null)
				cb_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, IntPtr, IntPtr>) n_AddCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_);
			return cb_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_;
		}

		static IntPtr n_AddCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, IntPtr native_p3)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Spanned and ViewGroup handles are borrowed from the Java caller, so
			// DoNotTransfer keeps the wrappers from deleting them.
			global::Android.Text.ISpanned p0 = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p3 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddCode (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Method ID cache, filled on the first AddCode call for this instance.
		/// </summary>
		IntPtr id_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_;
		public unsafe global::Android.Views.View AddCode (global::Android.Text.ISpanned p0, bool p1, bool p2, global::Android.Views.ViewGroup p3)
		{
			if (id_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_ == IntPtr.Zero)
				id_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "addCode", "(Landroid/text/Spanned;ZZLandroid/view/ViewGroup;)Landroid/view/View;");
			// Four slots in descriptor order: the Spanned, the two booleans (ZZ), then the
			// ViewGroup.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [4];
			__args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Android.Runtime.JValue (p1);
			__args [2] = new global::Android.Runtime.JValue (p2);
			__args [3] = new global::Android.Runtime.JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// No local references are created for the arguments here, so nothing needs freeing
			// after the call; TransferLocalRef hands the result reference to the View wrapper.
			global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_addCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
