/*
 * Wraps a Java failure event that carries no data. The public constructor creates a matching Java
 * instance, and the protected one lets the runtime wrap one Java already made. Each lookup goes
 * through the static _members bound to the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events.Failure {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events.failure']/class[@name='ConversationFailedEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/failure/ConversationFailedEvent", DoNotGenerateAcw=true)]
	public partial class ConversationFailedEvent : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class this wrapper is bound to.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Failure.ConversationFailedEvent._members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, identifies the exact Java class and managed type bound
		/// here, so the runtime can tell this type apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Failure.ConversationFailedEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Failure.ConversationFailedEvent._members.ManagedPeerType;
			}
		}

		protected ConversationFailedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events.failure']/class[@name='ConversationFailedEvent']/constructor[@name='ConversationFailedEvent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConversationFailedEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this point means the runtime already paired this wrapper with a
			// Java object.
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The reference is attached to this wrapper first, and only then does
			// FinishCreateInstance run the Java constructor.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/failure/ConversationFailedEvent", typeof (ConversationFailedEvent));
	}
}
