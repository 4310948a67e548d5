using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Request.Transition {

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/Transition", "", "IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionInvoker")]
	public partial interface ITransition : IJavaObject {
		[Register ("transition", "(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/request/transition/Transition$ViewAdapter;)Z", "GetTransition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_Handler:IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionInvoker, IntercomAndroidSdkBase")]
		bool Transition (global::Java.Lang.Object p0, ITransitionViewAdapter p1);
	}

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/TransitionFactory", "", "IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactoryInvoker")]
	public partial interface ITransitionFactory : IJavaObject {
		[Register ("build", "(Lio/intercom/com/bumptech/glide/load/DataSource;Z)Lio/intercom/com/bumptech/glide/request/transition/Transition;", "GetBuild_Lio_intercom_com_bumptech_glide_load_DataSource_ZHandler:IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactoryInvoker, IntercomAndroidSdkBase")]
		ITransition Build (global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource p0, bool p1);
	}

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/Transition$ViewAdapter", DoNotGenerateAcw=true)]
	public partial interface ITransitionViewAdapter : IJavaObject {}

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition", DoNotGenerateAcw=true)]
	public partial class ViewPropertyTransition : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition", typeof (ViewPropertyTransition));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;
		protected ViewPropertyTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition$Animator", DoNotGenerateAcw=true)]
		public partial interface IAnimator : IJavaObject {}
	}
}
