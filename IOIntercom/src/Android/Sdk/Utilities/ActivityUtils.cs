/*
 * Exposes static Java boolean checks on an Activity plus a no-argument constructor, all reached
 * through the shared _members lookup table. Each check packs the activity's handle, or zero for
 * null, into a single argument, calls the static Java method and returns its boolean result
 * unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Intercom.Android.Sdk.Utilities {

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/utilities/ActivityUtils", DoNotGenerateAcw=true)]
	public class ActivityUtils : Java.Lang.Object {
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

		protected ActivityUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute ("isFullScreenHelpCenter", "(Landroid/app/Activity;)Z", "")]
		public static unsafe bool IsFullScreenHelpCenter (global::Android.App.Activity activity)
		{
			const string __id = "isFullScreenHelpCenter.(Landroid/app/Activity;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// A static call involves no instance or virtual dispatch, so these methods have no
			// subclass callback and an empty connector in RegisterAttribute.
			bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			// The result is read first and the activity kept alive until after the call, so its
			// handle stays valid throughout.
			GC.KeepAlive (activity);
			return __rm;
		}

		[global::Android.Runtime.RegisterAttribute ("isHostActivity", "(Landroid/app/Activity;)Z", "")]
		public static unsafe bool IsHostActivity (global::Android.App.Activity activity)
		{
			const string __id = "isHostActivity.(Landroid/app/Activity;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			GC.KeepAlive (activity);
			return __rm;
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ActivityUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java object creation when the peer is already bound to one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Keys such as 'isHostActivity.(Landroid/app/Activity;)Z' are looked up against this
		/// class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/ActivityUtils", typeof (ActivityUtils));
	}
}
