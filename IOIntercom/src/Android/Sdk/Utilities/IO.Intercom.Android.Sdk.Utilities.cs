using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/SimpleActivityLifecycleCallbacks", DoNotGenerateAcw=true)]
	public partial class SimpleActivityLifecycleCallbacks : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/SimpleActivityLifecycleCallbacks", typeof (SimpleActivityLifecycleCallbacks));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected SimpleActivityLifecycleCallbacks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
