using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Identity {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/AppIdentity", DoNotGenerateAcw=true)]
	public partial class AppIdentity : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/AppIdentity", typeof (AppIdentity));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected AppIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/UserIdentity", DoNotGenerateAcw=true)]
	public partial class UserIdentity : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/UserIdentity", typeof (UserIdentity));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected UserIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
