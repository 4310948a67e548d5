using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2 {

	[global::Android.Runtime.Register ("io/intercom/retrofit2/Response", DoNotGenerateAcw=true)]
	public partial class Response : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/retrofit2/Response", typeof (Response));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
