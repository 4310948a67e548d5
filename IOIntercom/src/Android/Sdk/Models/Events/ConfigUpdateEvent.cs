/*
 * Wraps a Java event object with no fields of its own. .NET code can construct one for Java, or
 * the runtime can wrap an existing Java instance through the protected constructor. Both the class
 * handle and the threshold values come from the one static _members, which names the Java class
 * and the managed type bound to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ConfigUpdateEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/ConfigUpdateEvent", DoNotGenerateAcw=true)]
	public partial class ConfigUpdateEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members, so base-class calls resolve methods against this type's
		/// cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConfigUpdateEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConfigUpdateEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConfigUpdateEvent._members.ManagedPeerType;
			}
		}

		protected ConfigUpdateEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ConfigUpdateEvent']/constructor[@name='ConfigUpdateEvent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfigUpdateEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java object to this wrapper.
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before FinishCreateInstance, which completes construction
			// against this wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/ConfigUpdateEvent", typeof (ConfigUpdateEvent));
	}
}
