/*
 * Lets managed code call a Java OverlayState object whose concrete class has no managed binding.
 * Each overridden accessor forwards through JNI to the abstract Java method of the same name and
 * wraps the returned reference as a managed value. All calls go through the shared static _members
 * table, which finds each method by name and JNI signature on
 * io/intercom/android/sdk/state/OverlayState. The runtime builds instances around an existing Java
 * handle through the constructor, so no new Java object is created here.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.State {
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/state/OverlayState", DoNotGenerateAcw=true)]
	internal class OverlayStateInvoker : global::IO.Intercom.Android.Sdk.State.OverlayState {

		/// <summary>
		/// Wraps an existing Java object, and transfer tells the base class whether this wrapper
		/// takes ownership of the handle and must release it.
		/// </summary>
		public OverlayStateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, which is this invoker, matching what
		/// JniPeerMembers exposes.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.RegisterAttribute ("bottomPadding", "()I", "GetBottomPaddingHandler")]
		public unsafe override int BottomPadding ()
		{
			// InvokeAbstractInt32Method dispatches virtually, so the concrete Java subclass's
			// bottomPadding runs. The key joins the method name and its JNI signature, here no
			// arguments and a Java int result.
			int __result = _members.InstanceMethods.InvokeAbstractInt32Method ("bottomPadding.()I", this, null);
			return __result;
		}

		[global::Android.Runtime.RegisterAttribute ("conversations", "()Ljava/util/List;", "GetConversationsHandler")]
		public unsafe override global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Models.Conversation> Conversations ()
		{
			// The returned local reference is handed to JavaList with TransferLocalRef, so the
			// wrapper takes ownership of it and the caller must not delete it separately.
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Models.Conversation>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("conversations.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("dismissedPartIds", "()Ljava/util/Set;", "GetDismissedPartIdsHandler")]
		public unsafe override global::System.Collections.Generic.ICollection<string> DismissedPartIds ()
		{
			// Same pattern as Conversations, but JavaSet wraps the Java Set and exposes its
			// elements as strings.
			return global::Android.Runtime.JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("dismissedPartIds.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("launcherVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetLauncherVisibilityHandler")]
		public unsafe override global::IO.Intercom.Android.Sdk.Intercom.Visibility LauncherVisibility ()
		{
			// GetObject reuses the managed wrapper already tied to the returned Java Visibility
			// instance, or creates one, and takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (_members.InstanceMethods.InvokeAbstractObjectMethod ("launcherVisibility.()Lio/intercom/android/sdk/Intercom$Visibility;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("notificationVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetNotificationVisibilityHandler")]
		public unsafe override global::IO.Intercom.Android.Sdk.Intercom.Visibility NotificationVisibility ()
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (_members.InstanceMethods.InvokeAbstractObjectMethod ("notificationVisibility.()Lio/intercom/android/sdk/Intercom$Visibility;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("pausedHostActivity", "()Landroid/app/Activity;", "GetPausedHostActivityHandler")]
		public unsafe override global::Android.App.Activity PausedHostActivity ()
		{
			// Same lookup as ResumedHostActivity, using the pausedHostActivity method instead.
			return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (_members.InstanceMethods.InvokeAbstractObjectMethod ("pausedHostActivity.()Landroid/app/Activity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("resumedHostActivity", "()Landroid/app/Activity;", "GetResumedHostActivityHandler")]
		public unsafe override global::Android.App.Activity ResumedHostActivity ()
		{
			return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (_members.InstanceMethods.InvokeAbstractObjectMethod ("resumedHostActivity.()Landroid/app/Activity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("toBuilder", "()Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetToBuilderHandler")]
		public unsafe override global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ToBuilder ()
		{
			// The returned Builder is wrapped the same way as the other object results, taking
			// ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (_members.InstanceMethods.InvokeAbstractObjectMethod ("toBuilder.()Lio/intercom/android/sdk/state/OverlayState$Builder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Built once for the type and shared by every instance, so all the calls above resolve
		/// their methods against this one Java class name.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members =  new Java.Interop.JniPeerMembers ("io/intercom/android/sdk/state/OverlayState", typeof (OverlayStateInvoker));
	}
}
