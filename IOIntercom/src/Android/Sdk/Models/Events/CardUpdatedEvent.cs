/*
 * Wraps a Java event object that carries no data, so .NET code can create one and pass it to Java,
 * or receive one that Java created. The static _members binds the Java class by its JNI name and
 * serves every lookup here. The public constructor builds a new Java instance. The protected one
 * adopts a reference the runtime already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='CardUpdatedEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/CardUpdatedEvent", DoNotGenerateAcw=true)]
	public partial class CardUpdatedEvent : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				// JNI handle of the bound Java class, taken from the shared _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.CardUpdatedEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.CardUpdatedEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.CardUpdatedEvent._members.ManagedPeerType;
			}
		}

		protected CardUpdatedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='CardUpdatedEvent']/constructor[@name='CardUpdatedEvent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardUpdatedEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when the runtime built this wrapper for a Java-created
			// object, so a second Java instance is not made.
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives the wrapper ownership of the new reference. It must be set
			// before FinishCreateInstance runs the Java constructor against this instance.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/CardUpdatedEvent", typeof (CardUpdatedEvent));
	}
}
