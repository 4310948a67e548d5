/*
 * Binds a Java reaction listener. Managed code can create one from a reaction location, part and
 * conversation IDs, an API client and a metric tracker. Java calls reach managed code through
 * n_OnReactionSelected, which the runtime finds through the handler named in the Register
 * attribute; managed calls go the other way through InvokeVirtualVoidMethod.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Activities {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/ConversationReactionListener", DoNotGenerateAcw=true)]
	public class ConversationReactionListener : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Conversation.IReactionListener {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/ConversationReactionListener", typeof (ConversationReactionListener));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether to take over the
		/// reference.
		/// </summary>
		protected ConversationReactionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native callback delegate on first request and keeps it in a static field, so
		/// it stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate GetOnReactionSelected_Lio_intercom_android_sdk_models_Reaction_Handler ()
		{
			if (cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ == null)
				cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReactionSelected_Lio_intercom_android_sdk_models_Reaction_);
			return cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_;
		}

		static void n_OnReactionSelected_Lio_intercom_android_sdk_models_Reaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reaction)
		{
			// DoNotTransfer is used because the references belong to the Java caller for the
			// length of the call.
			global::IO.Intercom.Android.Sdk.Activities.ConversationReactionListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.ConversationReactionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Models.Reaction? reaction = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Reaction> (native_reaction, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual method lets a managed subclass's override handle the
			// selection.
			__this.OnReactionSelected (reaction);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/metrics/MetricTracker$ReactionLocation;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/api/Api;Lio/intercom/android/sdk/metrics/MetricTracker;)V", "")]
		public unsafe ConversationReactionListener (global::IO.Intercom.Android.Sdk.Metrics.MetricTracker.ReactionLocation? location, string? partId, string? conversationId, global::IO.Intercom.Android.Sdk.Api.Api? api, global::IO.Intercom.Android.Sdk.Metrics.MetricTracker? metricTracker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, as when Java constructs a
			// managed subclass and activates its peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null managed argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (((object) location) == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [1] = new JniArgumentValue (native_partId);
				__args [2] = new JniArgumentValue (native_conversationId);
				__args [3] = new JniArgumentValue (((object) api) == null ? IntPtr.Zero : ((global::Java.Lang.Object) api).Handle);
				__args [4] = new JniArgumentValue (((object) metricTracker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) metricTracker).Handle);
				// Passing this.GetType() lets a managed subclass be created as its matching Java
				// class rather than the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/metrics/MetricTracker$ReactionLocation;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/api/Api;Lio/intercom/android/sdk/metrics/MetricTracker;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Both steps must get the same constructor signature and arguments, since together
				// they make up one Java construction.
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/metrics/MetricTracker$ReactionLocation;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/api/Api;Lio/intercom/android/sdk/metrics/MetricTracker;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				// KeepAlive stops these wrappers from being collected, and their Java references
				// released, before the JNI call that used their handles has finished.
				GC.KeepAlive (location);
				GC.KeepAlive (api);
				GC.KeepAlive (metricTracker);
			}
		}

		[global::Android.Runtime.Register ("onReactionSelected", "(Lio/intercom/android/sdk/models/Reaction;)V", "GetOnReactionSelected_Lio_intercom_android_sdk_models_Reaction_Handler")]
		public virtual unsafe void OnReactionSelected (global::IO.Intercom.Android.Sdk.Models.Reaction? reaction)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((object) reaction) == null ? IntPtr.Zero : ((global::Java.Lang.Object) reaction).Handle);
			// Calls the Java implementation; a managed override that calls base.OnReactionSelected
			// ends up here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onReactionSelected.(Lio/intercom/android/sdk/models/Reaction;)V", this, __args);
			GC.KeepAlive (reaction);
		}

	}
}
