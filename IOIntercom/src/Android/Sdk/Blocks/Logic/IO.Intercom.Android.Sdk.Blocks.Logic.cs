using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Logic {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/logic/TextSplittingStrategy", DoNotGenerateAcw=true)]
	public partial class TextSplittingStrategy : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/logic/TextSplittingStrategy", typeof (TextSplittingStrategy));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected TextSplittingStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
