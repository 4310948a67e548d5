using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Util.Pool {

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/util/pool/StateVerifier", DoNotGenerateAcw=true)]
	public partial class StateVerifier : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/util/pool/StateVerifier", typeof (StateVerifier));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected StateVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/util/pool/FactoryPools", DoNotGenerateAcw=true)]
	public partial class FactoryPools : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/util/pool/FactoryPools", typeof (FactoryPools));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected FactoryPools (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/util/pool/FactoryPools$Poolable", DoNotGenerateAcw=true)]
		public partial interface IPoolable : IJavaObject {}
	}
}
