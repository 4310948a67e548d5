using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Api {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/api/DeDuper", DoNotGenerateAcw=true)]
	public partial class DeDuper : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/api/DeDuper", typeof (DeDuper));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected DeDuper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/api/ErrorObject", DoNotGenerateAcw=true)]
	public partial class ErrorObject : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/api/ErrorObject", typeof (ErrorObject));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected ErrorObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/api/UserUpdateBatcher", DoNotGenerateAcw=true)]
	public partial class UserUpdateBatcher : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/api/UserUpdateBatcher", typeof (UserUpdateBatcher));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected UserUpdateBatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/api/UserUpdateRequest", DoNotGenerateAcw=true)]
	public partial class UserUpdateRequest : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/api/UserUpdateRequest", typeof (UserUpdateRequest));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected UserUpdateRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
