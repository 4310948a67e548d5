using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricObject", DoNotGenerateAcw=true)]
	public partial class MetricObject : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricObject", typeof (MetricObject));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected MetricObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricsStore", DoNotGenerateAcw=true)]
	public partial class MetricsStore : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricsStore", typeof (MetricsStore));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected MetricsStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricTracker", DoNotGenerateAcw=true)]
	public partial class MetricTracker : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricTracker", typeof (MetricTracker));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected MetricTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricTracker$ReactionLocation", DoNotGenerateAcw=true)]
		public partial class ReactionLocation : global::Java.Lang.Object {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricTracker$ReactionLocation", typeof (ReactionLocation));
			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
			public override JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override Type ThresholdType => _members.ManagedPeerType;
			protected ReactionLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
