/*
 * Binds a Java action class with one type parameter so managed code can read an action's kind and
 * its payload. Each call goes through the shared _members table, which looks up the Java class and
 * method IDs from the name-and-signature strings. Results come back as Java local references,
 * which GetObject takes over and wraps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Action']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Action", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V"})]
	public sealed partial class Action : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/actions/Action", typeof (Action));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		internal Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("type", "()Lio/intercom/android/sdk/actions/Action$Type;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type? InvokeType () {
			const string __id = "type.()Lio/intercom/android/sdk/actions/Action$Type;";
			// The method is abstract on the Java side, so the call is dispatched to whichever
			// concrete Java subclass this object really is.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("value", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? Value () {
			const string __id = "value.()Ljava/lang/Object;";
			// The type parameter V is erased in Java, so the payload arrives as a plain Java
			// object that callers must cast themselves.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
