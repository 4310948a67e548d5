/*
 * Wraps a Java event that carries a single conversation ID string. The constructor turns the
 * managed string into a temporary Java string, passes it to the Java constructor, and deletes the
 * temporary reference afterwards. ConversationId reads the value back by calling the Java getter.
 * If Java invokes getConversationId on a managed subclass, the runtime finds
 * GetGetConversationIdHandler by its registered name and reaches the managed property through
 * n_GetConversationId.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events.Realtime {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events.realtime']/class[@name='UserContentSeenByAdminEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/realtime/UserContentSeenByAdminEvent", DoNotGenerateAcw=true)]
	public partial class UserContentSeenByAdminEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Realtime.UserContentSeenByAdminEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Realtime.UserContentSeenByAdminEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.Realtime.UserContentSeenByAdminEvent._members.ManagedPeerType;
			}
		}

		protected UserContentSeenByAdminEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events.realtime']/class[@name='UserContentSeenByAdminEvent']/constructor[@name='UserContentSeenByAdminEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe UserContentSeenByAdminEvent (string conversationId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the runtime built this wrapper around an existing Java
			// object, so no new one is created.
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			// The temporary Java string is made before the try, so the finally block can always
			// release it.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The only argument, matching the single String in the signature.
				__args [0] = new JniArgumentValue (native_conversationId);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// Ownership of the created object's reference passes to this wrapper before the
				// constructor completes.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction fails, so the temporary string reference is never
				// leaked.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		static Delegate cb_getConversationId;
		#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			// The delegate is created once and cached, and later requests return it unchanged.
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationId);
			return cb_getConversationId;
		}

		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			// The caller owns native__this, so DoNotTransfer leaves it untouched.
			global::IO.Intercom.Android.Sdk.Models.Events.Realtime.UserContentSeenByAdminEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.Realtime.UserContentSeenByAdminEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted to a new Java string that becomes the return value
			// to Java.
			return JNIEnv.NewString (__this.ConversationId);
		}
		#pragma warning restore 0169

		public virtual unsafe string ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events.realtime']/class[@name='UserContentSeenByAdminEvent']/method[@name='getConversationId' and count(parameter)=0]"
			[Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				
			// Looks up the getter by the name and signature in __id, then calls it on the Java
			// object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the returned Java string into managed memory and frees its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this type to the Java class by JNI name and holds the cache of method IDs used
		/// above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/realtime/UserContentSeenByAdminEvent", typeof (UserContentSeenByAdminEvent));
	}
}
