using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics.Ops {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/ops/OpsMetricObject", DoNotGenerateAcw=true)]
	public partial class OpsMetricObject : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/ops/OpsMetricObject", typeof (OpsMetricObject));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected OpsMetricObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/ops/OpsMetricTracker", DoNotGenerateAcw=true)]
	public partial class OpsMetricTracker : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/ops/OpsMetricTracker", typeof (OpsMetricTracker));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected OpsMetricTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
