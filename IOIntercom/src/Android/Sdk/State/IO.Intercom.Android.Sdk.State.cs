using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/InboxState", DoNotGenerateAcw=true)]
	public abstract partial class InboxState : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/InboxState", typeof (InboxState));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected InboxState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract bool HasMorePages {
			[Register ("hasMorePages", "()Z", "GetHasMorePagesHandler")] get;
		}

		[Register ("conversations", "()Ljava/util/List;", "GetConversationsHandler")]
		public abstract IList<global::IO.Intercom.Android.Sdk.Models.Conversation> Conversations ();

		[Register ("status", "()Lio/intercom/android/sdk/state/InboxState$Status;", "GetInvokeStatusHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.InboxState.Status InvokeStatus ();

		[global::Android.Runtime.Register ("io/intercom/android/sdk/state/InboxState$Status", DoNotGenerateAcw=true)]
		public sealed partial class Status : global::Java.Lang.Enum {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/InboxState$Status", typeof (Status));
			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
			public override JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override Type ThresholdType => _members.ManagedPeerType;
			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/OverlayState", DoNotGenerateAcw=true)]
	public abstract partial class OverlayState : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState", typeof (OverlayState));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected OverlayState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("bottomPadding", "()I", "GetBottomPaddingHandler")]
		public abstract int BottomPadding ();

		[Register ("conversations", "()Ljava/util/List;", "GetConversationsHandler")]
		public abstract IList<global::IO.Intercom.Android.Sdk.Models.Conversation> Conversations ();

		[Register ("dismissedPartIds", "()Ljava/util/Set;", "GetDismissedPartIdsHandler")]
		public abstract ICollection<string> DismissedPartIds ();

		[Register ("launcherVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetLauncherVisibilityHandler")]
		public abstract global::IO.Intercom.Android.Sdk.Intercom.Visibility LauncherVisibility ();

		[Register ("notificationVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetNotificationVisibilityHandler")]
		public abstract global::IO.Intercom.Android.Sdk.Intercom.Visibility NotificationVisibility ();

		[Register ("pausedHostActivity", "()Landroid/app/Activity;", "GetPausedHostActivityHandler")]
		public abstract global::Android.App.Activity PausedHostActivity ();

		[Register ("resumedHostActivity", "()Landroid/app/Activity;", "GetResumedHostActivityHandler")]
		public abstract global::Android.App.Activity ResumedHostActivity ();

		[Register ("toBuilder", "()Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetToBuilderHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ToBuilder ();

		[global::Android.Runtime.Register ("io/intercom/android/sdk/state/OverlayState$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState$Builder", typeof (Builder));
			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
			public override JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override Type ThresholdType => _members.ManagedPeerType;
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ReplyPart", DoNotGenerateAcw=true)]
	public partial class ReplyPart : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ReplyPart", typeof (ReplyPart));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected ReplyPart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
