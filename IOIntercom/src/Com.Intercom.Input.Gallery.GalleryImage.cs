using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intercom.Input.Gallery {

	[global::Android.Runtime.Register ("com/intercom/input/gallery/GalleryImage", DoNotGenerateAcw=true)]
	public partial class GalleryImage : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/intercom/input/gallery/GalleryImage", typeof (GalleryImage));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected GalleryImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
