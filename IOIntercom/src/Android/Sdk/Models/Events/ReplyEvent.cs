/*
 * Wraps a Java event built from a part object, an int position, a part ID and a conversation ID.
 * Each value is read back through its own property. The constructor converts the two strings to
 * Java local references, packs all four arguments in signature order, creates and attaches the
 * Java object, then frees the strings. Each property calls its Java getter through _members. For
 * Java calls on a managed subclass, each property also has a cached delegate and an n_ method that
 * forward to the overridable managed property.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/ReplyEvent", DoNotGenerateAcw=true)]
	public partial class ReplyEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ReplyEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ReplyEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.ReplyEvent._members.ManagedPeerType;
			}
		}

		protected ReplyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']/constructor[@name='ReplyEvent' and count(parameter)=4 and parameter[1][@type='io.intercom.android.sdk.models.Part'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/models/Part;ILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ReplyEvent (global::IO.Intercom.Android.Sdk.Models.Part response, int position, string partId, string conversationId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			// Both Java strings are created before the try so that the finally block can delete
			// them.
			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				// Four slots in the order of the signature: part, int, part ID, conversation ID.
				var __args = stackalloc JniArgumentValue [4];
				// A null part is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (native_partId);
				__args [3] = new JniArgumentValue (native_conversationId);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/models/Part;ILjava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/models/Part;ILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both string references are deleted even when construction throws.
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				// Keeps the part wrapper reachable until the Java constructor has returned.
				GC.KeepAlive (response);
			}
		}

		static Delegate cb_getConversationId;
		#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			// Built on first use and stored in cb_getConversationId for reuse.
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationId);
			return cb_getConversationId;
		}

		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java caller's object without taking over its reference.
			global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed property value into a Java string to return to the caller.
			return JNIEnv.NewString (__this.ConversationId);
		}
		#pragma warning restore 0169

		public virtual unsafe string ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']/method[@name='getConversationId' and count(parameter)=0]"
			[Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				
			// The method ID cached under __id pairs getConversationId with its signature.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java string and releases the local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPartId;
		#pragma warning disable 0169
		static Delegate GetGetPartIdHandler ()
		{
			// The delegate is lazily created once and reused.
			if (cb_getPartId == null)
				cb_getPartId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPartId);
			return cb_getPartId;
		}

		static IntPtr n_GetPartId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed PartId as a new Java string.
			return JNIEnv.NewString (__this.PartId);
		}
		#pragma warning restore 0169

		public virtual unsafe string PartId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']/method[@name='getPartId' and count(parameter)=0]"
			[Register ("getPartId", "()Ljava/lang/String;", "GetGetPartIdHandler")]
			get {
				const string __id = "getPartId.()Ljava/lang/String;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef frees the returned Java string after copying it.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPosition;
		#pragma warning disable 0169
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPosition);
			return cb_getPosition;
		}

		static int n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int goes back to Java directly, so no handle conversion is needed.
			return __this.Position;
		}
		#pragma warning restore 0169

		public virtual unsafe int Position {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']/method[@name='getPosition' and count(parameter)=0]"
			[Register ("getPosition", "()I", "GetGetPositionHandler")]
			get {
				const string __id = "getPosition.()I";
				
			// InvokeVirtualInt32Method returns the primitive value, so there is no reference to
			// release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate cb_getResponse;
		#pragma warning disable 0169
		static Delegate GetGetResponseHandler ()
		{
			// Cached after first creation, like the other handlers here.
			if (cb_getResponse == null)
				cb_getResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponse);
			return cb_getResponse;
		}

		static IntPtr n_GetResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.ReplyEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the part behind the Response property.
			return JNIEnv.ToLocalJniHandle (__this.Response);
		}
		#pragma warning restore 0169

		public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Part Response {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='ReplyEvent']/method[@name='getResponse' and count(parameter)=0]"
			[Register ("getResponse", "()Lio/intercom/android/sdk/models/Part;", "GetGetResponseHandler")]
			get {
				const string __id = "getResponse.()Lio/intercom/android/sdk/models/Part;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned part and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Part> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Names the Java class and holds the method-ID cache shared by every member above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/ReplyEvent", typeof (ReplyEvent));
	}
}
