/*
 * Wraps a Java object of the abstract InboxState class so managed code can call its abstract
 * members through JNI. Each member builds a key from the Java method name and signature, asks the
 * shared _members table to invoke that method on this instance, and turns the returned reference
 * into a managed value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	[Register ("io/intercom/android/sdk/state/InboxState", DoNotGenerateAcw=true)]
	internal class InboxStateInvoker : InboxState {

		public InboxStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		unsafe public override bool HasMorePages {
			[Register ("hasMorePages", "()Z", "GetHasMorePagesHandler")]
			get {
				const string __id = "hasMorePages.()Z";
				// The abstract invoke makes a virtual call, so the concrete Java subclass's
				// implementation runs.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		[Register ("conversations", "()Ljava/util/List;", "GetConversationsHandler")]
		unsafe public override global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Models.Conversation> Conversations ()
		{
			const string __id = "conversations.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef hands ownership of the local reference to the returned wrapper.
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Models.Conversation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("status", "()Lio/intercom/android/sdk/state/InboxState$Status;", "GetInvokeStatusHandler")]
		unsafe public override global::IO.Intercom.Android.Sdk.State.InboxState.Status InvokeStatus ()
		{
			const string __id = "status.()Lio/intercom/android/sdk/state/InboxState$Status;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Every member uses this table, so its class path must match the Register attribute.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/state/InboxState", typeof (InboxStateInvoker));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
