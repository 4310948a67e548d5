/*
 * Wraps the Java ActivityFinisher class so managed code can create it and call register,
 * unregister and finishActivities through JNI, with every lookup going through the shared static
 * _members. Each virtual method is paired with a cached delegate getter and an n_ callback named
 * in its RegisterAttribute. When a managed subclass overrides the method, calls from Java reach
 * the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Intercom.Android.Sdk.Utilities {

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/utilities/ActivityFinisher", DoNotGenerateAcw=true)]
	public class ActivityFinisher : Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected ActivityFinisher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ActivityFinisher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer is already bound to a Java object, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Creation is split so the new object's local reference can be handed to this peer
			// with TransferLocalRef between the two steps of running the '()V' constructor.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Built on first request and reused afterwards; the runtime asks for it by the connector
		/// name in FinishActivities' RegisterAttribute.
		/// </summary>
		static Delegate? cb_finishActivities;
#pragma warning disable 0169
		static Delegate GetFinishActivitiesHandler ()
		{
			if (cb_finishActivities == null)
				cb_finishActivities = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FinishActivities);
			return cb_finishActivities;
		}

		/// <summary>
		/// Finds the managed peer of native__this without taking ownership of the handle, then
		/// calls the virtual method so a subclass override runs.
		/// </summary>
		static void n_FinishActivities (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.FinishActivities ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("finishActivities", "()V", "GetFinishActivitiesHandler")]
		public virtual unsafe void FinishActivities ()
		{
			// When this object's type differs from the one given to _members, the call is made
			// non-virtually against this Java class, so an override that calls base doesn't loop
			// back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("finishActivities.()V", this, null);
		}

		static Delegate? cb_register_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetRegister_Landroid_app_Activity_Handler ()
		{
			if (cb_register_Landroid_app_Activity_ == null)
				cb_register_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Register_Landroid_app_Activity_);
			return cb_register_Landroid_app_Activity_;
		}

		static void n_Register_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java activity becomes null here and is passed on unchanged despite the
			// null-forgiving operator.
			global::Android.App.Activity? activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Register (activity!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("register", "(Landroid/app/Activity;)V", "GetRegister_Landroid_app_Activity_Handler")]
		public virtual unsafe void Register (global::Android.App.Activity activity)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("register.(Landroid/app/Activity;)V", this, __args);
			// Keeps the managed wrapper reachable until the Java call returns, so its handle can't
			// be released mid-call.
			GC.KeepAlive (activity);
		}

		static Delegate? cb_unregister_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetUnregister_Landroid_app_Activity_Handler ()
		{
			if (cb_unregister_Landroid_app_Activity_ == null)
				cb_unregister_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unregister_Landroid_app_Activity_);
			return cb_unregister_Landroid_app_Activity_;
		}

		static void n_Unregister_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unregister (activity!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("unregister", "(Landroid/app/Activity;)V", "GetUnregister_Landroid_app_Activity_Handler")]
		public virtual unsafe void Unregister (global::Android.App.Activity activity)
		{
			// Same one-argument pattern as Register, sent to the Java unregister method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unregister.(Landroid/app/Activity;)V", this, __args);
			GC.KeepAlive (activity);
		}

		/// <summary>
		/// Binds the Java class name to this managed type; the name-and-signature keys above are
		/// resolved against it on first use and cached.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/ActivityFinisher", typeof (ActivityFinisher));
	}
}
