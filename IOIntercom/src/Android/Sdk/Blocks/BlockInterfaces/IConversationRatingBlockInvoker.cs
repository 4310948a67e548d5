/*
 * Wraps a Java object implementing the ConversationRatingBlock interface so managed code can call
 * addConversationRatingBlock, and forwards Java calls of that method to a managed
 * IConversationRatingBlock. The constructor validates the handle and stores a global reference to
 * the object's class. AddConversationRatingBlock uses that reference to resolve its method ID once
 * per instance, and Dispose frees it. Outgoing calls pass a ConversationRating model, two booleans
 * and a parent ViewGroup as JValues and wrap the returned View. Incoming calls through
 * n_AddConversationRatingBlock... wrap the raw handles and call the managed method.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock", DoNotGenerateAcw=true)]
	internal class IConversationRatingBlockInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock {
		/// <summary>
		/// Keyed by the Java interface name; the static class handle and ThresholdType come from
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("io/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock", typeof (IConversationRatingBlockInvoker));

		IntPtr class_ref;

		/// <summary>
		/// The interface class handle, which Validate checks instances against.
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

		public static new global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock> (handle, transfer);
		}

		/// <summary>
		/// Rejects, with an InvalidCastException naming the object's real Java class, any handle
		/// whose object is not an instance of the interface; runs before the base constructor takes
		/// the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.blocks.blockInterfaces.ConversationRatingBlock"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before calling base.Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConversationRatingBlockInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is promoted to global and then freed, so
			// only the global one is held.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_;
		/// <summary>
		/// The first call builds and caches the delegate over n_AddConversationRatingBlock...;
		/// later calls return the cached one.
		/// </summary>
		static Delegate GetAddConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_Handler ()
		{
			if (cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_ == null)
				cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, IntPtr, IntPtr>) n_AddConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_);
			return cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_;
		}

		static IntPtr n_AddConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, IntPtr native_p3)
		{
			// Handles arrive borrowed from Java, so each wrapper is made with DoNotTransfer and
			// leaves the reference alive for the caller.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Models.ConversationRating p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Models.ConversationRating> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p3 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The resulting View is returned to Java as a fresh local reference.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddConversationRatingBlock (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Zero until the first call looks up the method on class_ref.
		/// </summary>
		IntPtr id_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_;
		public unsafe global::Android.Views.View AddConversationRatingBlock (global::IO.Intercom.Android.Sdk.Blocks.Models.ConversationRating p0, bool p1, bool p2, global::Android.Views.ViewGroup p3)
		{
			// The descriptor's ZZ are p1 and p2, matching the bools in slots 1 and 2.
			if (id_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_ == IntPtr.Zero)
				id_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "addConversationRatingBlock", "(Lio/intercom/android/sdk/blocks/models/ConversationRating;ZZLandroid/view/ViewGroup;)Landroid/view/View;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [4];
			// A null model or parent is sent as a zero handle, which Java sees as null.
			__args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new global::Android.Runtime.JValue (p1);
			__args [2] = new global::Android.Runtime.JValue (p2);
			__args [3] = new global::Android.Runtime.JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// TransferLocalRef makes the View wrapper own the returned local reference; there are
			// no argument references to delete afterwards.
			global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
