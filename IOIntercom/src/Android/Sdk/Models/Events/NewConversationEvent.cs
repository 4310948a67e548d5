/*
 * Wraps a Java event holding a conversation object and a part ID string, both given on
 * construction and read back through Conversation and PartId. The constructor converts the string
 * to a Java local reference and releases it once the Java object is built. Each getter invokes the
 * Java method and converts the result to a managed value. For each getter, a cached delegate and
 * an n_ method let Java calls on a managed subclass reach the overridable managed property. The
 * delegate is found through the handler name in the Register attribute.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='NewConversationEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/NewConversationEvent", DoNotGenerateAcw=true)]
	public partial class NewConversationEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent._members.ManagedPeerType;
			}
		}

		protected NewConversationEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='NewConversationEvent']/constructor[@name='NewConversationEvent' and count(parameter)=2 and parameter[1][@type='io.intercom.android.sdk.models.Conversation'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/models/Conversation;Ljava/lang/String;)V", "")]
		public unsafe NewConversationEvent (global::IO.Intercom.Android.Sdk.Models.Conversation response, string partId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			// The Java string is created before the try, so the finally block can delete it
			// whatever happens inside.
			IntPtr native_partId = JNIEnv.NewString (partId);
			try {
				// One slot per Java parameter, in signature order: the conversation first, then
				// the string.
				var __args = stackalloc JniArgumentValue [2];
				// A null conversation becomes IntPtr.Zero, which is null on the Java side.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_partId);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/models/Conversation;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/models/Conversation;Ljava/lang/String;)V", this, __args);
			} finally {
				// Freed in finally so the local reference does not leak if construction throws.
				// The Java object keeps its own reference if it stores the string.
				JNIEnv.DeleteLocalRef (native_partId);
				// Keeps the conversation wrapper alive until the Java call has used its handle.
				GC.KeepAlive (response);
			}
		}

		static Delegate cb_getConversation;
		#pragma warning disable 0169
		static Delegate GetGetConversationHandler ()
		{
			// Lazily created and cached, so each request after the first returns the same
			// delegate.
			if (cb_getConversation == null)
				cb_getConversation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversation);
			return cb_getConversation;
		}

		static IntPtr n_GetConversation (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java caller's object without taking ownership of the caller's reference.
			global::IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference that Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.Conversation);
		}
		#pragma warning restore 0169

		public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Conversation Conversation {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='NewConversationEvent']/method[@name='getConversation' and count(parameter)=0]"
			[Register ("getConversation", "()Lio/intercom/android/sdk/models/Conversation;", "GetGetConversationHandler")]
			get {
				const string __id = "getConversation.()Lio/intercom/android/sdk/models/Conversation;";
				
			// Calls the Java getter through the method ID cached under __id.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Conversation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPartId;
		#pragma warning disable 0169
		static Delegate GetGetPartIdHandler ()
		{
			if (cb_getPartId == null)
				cb_getPartId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPartId);
			return cb_getPartId;
		}

		static IntPtr n_GetPartId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.NewConversationEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed string from the property into a Java string for the
			// caller.
			return JNIEnv.NewString (__this.PartId);
		}
		#pragma warning restore 0169

		public virtual unsafe string PartId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='NewConversationEvent']/method[@name='getPartId' and count(parameter)=0]"
			[Register ("getPartId", "()Ljava/lang/String;", "GetGetPartIdHandler")]
			get {
				const string __id = "getPartId.()Ljava/lang/String;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the Java string into a .NET string and frees the local reference
			// through TransferLocalRef.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/NewConversationEvent", typeof (NewConversationEvent));
	}
}
