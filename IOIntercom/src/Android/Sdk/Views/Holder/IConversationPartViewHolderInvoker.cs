/*
 * Lets managed code hold and call a Java object that implements ConversationPartViewHolder through
 * the managed IConversationPartViewHolder interface. The constructor checks the handle's Java
 * type, then keeps a global reference to the object's own class. Bind uses that class to look up
 * and cache its method ID, and Dispose releases it. In the other direction, n_Bind turns a Java
 * call on a managed implementer back into a call to its Bind.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Intercom.Android.Sdk.Views.Holder {

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/holder/ConversationPartViewHolder", DoNotGenerateAcw=true)]
	internal class IConversationPartViewHolderInvoker : Java.Lang.Object, global::IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolder {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; zero until the constructor sets
		/// it and again after Dispose.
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

		public static IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolder? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolder> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base initialiser, so a handle of the wrong Java type raises
		/// InvalidCastException before any peer is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                              global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.views.holder.ConversationPartViewHolder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference once and zeroes the field, so a repeated Dispose
			// does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConversationPartViewHolderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives this JNI frame, then freed to keep the local reference table from filling.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}

		static Delegate? cb_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetBind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_ == null)
				cb_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_);
			return cb_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_;
		}

		static void n_Bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Models.Part? p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Part> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup? p1 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Null Java arguments arrive here as null and are passed through unchanged.
			__this.Bind (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the bind method ID, filled on the first Bind call.
		/// </summary>
		IntPtr id_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_;
		public unsafe void Bind (global::IO.Intercom.Android.Sdk.Models.Part p0, global::Android.Views.ViewGroup p1)
		{
			if (id_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "bind", "(Lio/intercom/android/sdk/models/Part;Landroid/view/ViewGroup;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// CallVoidMethod dispatches virtually, so the Java object's own bind implementation
			// runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_bind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_, __args);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/views/holder/ConversationPartViewHolder", typeof (IConversationPartViewHolderInvoker));
	}
}
