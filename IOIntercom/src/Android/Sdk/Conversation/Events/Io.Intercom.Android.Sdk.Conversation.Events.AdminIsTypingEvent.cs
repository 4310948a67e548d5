/*
 * Wraps a Java event object that holds four strings about an admin who is typing in a
 * conversation, so managed code can create one and read its values. Each getter calls the Java
 * method of the same name through the shared _members table and turns the returned Java string
 * into a managed string. Each n_ method handles the other direction: it lets a Java caller reach a
 * managed subclass that overrides a getter. The constructor must create or attach the Java peer
 * before any getter runs, because every getter dispatches on that peer's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Conversation.Events
{
	/// <java-name>
	/// io/intercom/android/sdk/conversation/events/AdminIsTypingEvent
	/// </java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/events/AdminIsTypingEvent", DoNotGenerateAcw=true)]
	public class AdminIsTypingEvent : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI callback delegate for getAdminAvatarUrl once it is first requested; the
		/// next three fields do the same for the other getters.
		/// </summary>
		static Delegate cb_getAdminAvatarUrl;
		static Delegate cb_getAdminId;
		static Delegate cb_getAdminName;
		static Delegate cb_getConversationId;

		/// <summary>
		/// Handle of the Java class, read from the static _members table, so every lookup in this
		/// class uses one class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for, so a call from a managed subclass can be told apart from a call on this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected AdminIsTypingEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AdminIsTypingEvent (string adminId, string conversationId, string adminName, string adminAvatarUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this instance, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference; the finally block below deletes all four
			// whether or not construction succeeds.
			IntPtr native_adminId = JNIEnv.NewString (adminId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_adminName = JNIEnv.NewString (adminName);
			IntPtr native_adminAvatarUrl = JNIEnv.NewString (adminAvatarUrl);
			// The signature takes four Strings and returns void, and the order of __args (adminId,
			// conversationId, adminName, adminAvatarUrl) must match it.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_adminId);
				__args [1] = new JniArgumentValue (native_conversationId);
				__args [2] = new JniArgumentValue (native_adminName);
				__args [3] = new JniArgumentValue (native_adminAvatarUrl);
				// These three calls must stay in this order: the Java object is started, this
				// wrapper takes over its local reference, and only then is creation finished.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adminId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adminName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adminAvatarUrl);
			}
		}


		/// <summary>
		/// The Register attribute on AdminAvatarUrl names this method, and the runtime calls it to
		/// get the native callback for a subclass that overrides the getter.
		/// </summary>
		static Delegate GetGetAdminAvatarUrlHandler ()
		{
			if (cb_getAdminAvatarUrl == null)
				cb_getAdminAvatarUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdminAvatarUrl);
			return cb_getAdminAvatarUrl;
		}

		/// <summary>
		/// Java calls this entry point. It finds the managed wrapper for native__this without
		/// taking ownership of that reference, reads the property (which may be overridden), and
		/// returns a new Java string.
		/// </summary>
		static IntPtr n_GetAdminAvatarUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdminAvatarUrl);
		}

		public virtual unsafe string AdminAvatarUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation.events']/class[@name='AdminIsTypingEvent']/method[@name='getAdminAvatarUrl' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdminAvatarUrl", "()Ljava/lang/String;", "GetGetAdminAvatarUrlHandler")]
			get {
				const string __id = "getAdminAvatarUrl.()Ljava/lang/String;";
				// __id joins the Java method name with its signature; TransferLocalRef releases
				// the returned local reference once it has been turned into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as the avatar handler, with a cached delegate for getAdminId.
		/// </summary>
		static Delegate GetGetAdminIdHandler ()
		{
			if (cb_getAdminId == null)
				cb_getAdminId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdminId);
			return cb_getAdminId;
		}

		static IntPtr n_GetAdminId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdminId);
		}

		public virtual unsafe string AdminId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation.events']/class[@name='AdminIsTypingEvent']/method[@name='getAdminId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdminId", "()Ljava/lang/String;", "GetGetAdminIdHandler")]
			get {
				const string __id = "getAdminId.()Ljava/lang/String;";
				// Same call path as AdminAvatarUrl, aimed at getAdminId.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector for getAdminName.
		/// </summary>
		static Delegate GetGetAdminNameHandler ()
		{
			if (cb_getAdminName == null)
				cb_getAdminName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdminName);
			return cb_getAdminName;
		}

		static IntPtr n_GetAdminName (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdminName);
		}

		public virtual unsafe string AdminName {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation.events']/class[@name='AdminIsTypingEvent']/method[@name='getAdminName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdminName", "()Ljava/lang/String;", "GetGetAdminNameHandler")]
			get {
				const string __id = "getAdminName.()Ljava/lang/String;";
				// Same call path as the other getters, aimed at getAdminName.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector for getConversationId.
		/// </summary>
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationId);
			return cb_getConversationId;
		}

		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Events.AdminIsTypingEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConversationId);
		}

		public virtual unsafe string ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation.events']/class[@name='AdminIsTypingEvent']/method[@name='getConversationId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				// Same call path as the other getters, aimed at getConversationId.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Peer table bound to the Java class name; every handle lookup, constructor call and
		/// method call in this class goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/conversation/events/AdminIsTypingEvent", typeof (AdminIsTypingEvent));
	}
}
