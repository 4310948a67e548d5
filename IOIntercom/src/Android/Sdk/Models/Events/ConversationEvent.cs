/*
 * Wraps a Java event that holds one conversation object. The object is given on construction and
 * read back through Response. The constructor turns the managed argument into a JNI handle,
 * creates the Java object and attaches it to this wrapper, while Response calls the Java getter
 * and wraps the result. When Java calls getResponse on a managed subclass, the runtime finds
 * GetGetResponseHandler by the name in the Register attribute. n_GetResponse then forwards to the
 * overridable Response property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ConversationEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/ConversationEvent", DoNotGenerateAcw=true)]
	public partial class ConversationEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConversationEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConversationEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ConversationEvent._members.ManagedPeerType;
			}
		}

		protected ConversationEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ConversationEvent']/constructor[@name='ConversationEvent' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Conversation']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/models/Conversation;)V", "")]
		public unsafe ConversationEvent (global::IO.Intercom.Android.Sdk.Models.Conversation response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null conversation is passed as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/models/Conversation;)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/models/Conversation;)V", this, __args);
			// Keeps the managed conversation wrapper reachable until the Java constructor returns,
			// so its handle stays valid for the whole call.
			GC.KeepAlive (response);
		}

		static Delegate cb_getResponse;
		#pragma warning disable 0169
		static Delegate GetGetResponseHandler ()
		{
			// The delegate is built on first request and cached, so later lookups reuse the same
			// instance.
			if (cb_getResponse == null)
				cb_getResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponse);
			return cb_getResponse;
		}

		static IntPtr n_GetResponse (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the Java caller and the wrapper must
			// not free it.
			global::IO.Intercom.Android.Sdk.Models.Events.ConversationEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.ConversationEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a fresh local reference to the Java object behind the
			// property's result.
			return JNIEnv.ToLocalJniHandle (__this.Response);
		}
		#pragma warning restore 0169

		public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Conversation Response {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ConversationEvent']/method[@name='getResponse' and count(parameter)=0]"
			[Register ("getResponse", "()Lio/intercom/android/sdk/models/Conversation;", "GetGetResponseHandler")]
			get {
				const string __id = "getResponse.()Lio/intercom/android/sdk/models/Conversation;";
				
			// __id pairs the Java method name with its JNI signature. _members uses it to find and
			// cache the method ID.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the returned wrapper take over the local reference from the
			// call.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Conversation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/ConversationEvent", typeof (ConversationEvent));
	}
}
