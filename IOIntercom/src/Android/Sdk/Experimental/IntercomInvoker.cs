/*
 * Lets managed code call an abstract Java class when Java hands back an instance whose concrete
 * managed type is unknown. Each override packs its arguments into a stack-allocated
 * JniArgumentValue array and dispatches by method name and JNI signature through the static
 * _members table. String and dictionary arguments become JNI local references that are deleted in
 * finally blocks. Java object arguments pass their existing Handle, with GC.KeepAlive holding the
 * wrapper until the call returns, and a null object argument is sent as IntPtr.Zero, which Java
 * receives as null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Experimental {
	/// <summary>
	/// Binds this class to the Java type. DoNotGenerateAcw keeps a Java-side callable wrapper from
	/// being created for it, because it only wraps instances that already exist in Java.
	/// </summary>
	[Register ("io/intercom/android/sdk/experimental/Intercom", DoNotGenerateAcw = true)]
	internal class IntercomInvoker : Intercom {
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference. transfer says
		/// whether the wrapper takes over, copies or leaves the incoming reference.
		/// </summary>
		public IntercomInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		/// <summary>
		/// Returning the static table makes every invoke in this class resolve methods against the
		/// Java class named in _members.
		/// </summary>
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type held in _members, which is typeof(IntercomInvoker), as the
		/// type the runtime compares against when choosing how to dispatch.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public unsafe override int UnreadConversationCount {
			[Register ("getUnreadConversationCount", "()I", "GetGetUnreadConversationCountHandler")]
			get {
				// The id joins the Java method name and its JNI signature; "()I" means no
				// parameters and an int result. The string must match the Java method exactly, or
				// the lookup fails.
				const string __id = "getUnreadConversationCount.()I";

				// The abstract invoke dispatches virtually on the Java object, so the concrete
				// Java subclass's implementation runs. The arguments are null because the method
				// takes none.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}
		[Register ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetAddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public override unsafe void AddUnreadConversationCountListener (IUnreadConversationCountListener p0)
		{
			const string __id = "addUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object means a listener that is not a Java peer throws
				// InvalidCastException. Otherwise its existing handle is passed without creating a
				// new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until Java has returned, so a finalizer cannot release its
				// handle while the call still uses it.
				GC.KeepAlive (p0);
			}
		}

		[Register ("displayConversationsList", "()V", "GetDisplayConversationsListHandler")]
		public unsafe override void DisplayConversationsList ()
		{
			const string __id = "displayConversationsList.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("displayHelpCenter", "()V", "GetDisplayHelpCenterHandler")]
		public unsafe override void DisplayHelpCenter ()
		{
			const string __id = "displayHelpCenter.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("displayMessageComposer", "()V", "GetDisplayMessageComposerHandler")]
		public unsafe override void DisplayMessageComposer ()
		{
			const string __id = "displayMessageComposer.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("displayMessageComposer", "(Ljava/lang/String;)V", "GetDisplayMessageComposer_Ljava_lang_String_Handler")]
		public override unsafe void DisplayMessageComposer (string p0)
		{
			// Creates a JNI local reference to a new java.lang.String. It is freed in finally so
			// that repeated calls do not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "displayMessageComposer.(Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the local string reference is never
				// leaked.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("displayMessenger", "()V", "GetDisplayMessengerHandler")]
		public unsafe override void DisplayMessenger ()
		{
			const string __id = "displayMessenger.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("handlePushMessage", "()V", "GetHandlePushMessageHandler")]
		public unsafe override void HandlePushMessage ()
		{
			const string __id = "handlePushMessage.()V";
			// The overload without arguments passes null as the argument array; the
			// TaskStackBuilder overload below sends one object handle.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("handlePushMessage", "(Landroid/app/TaskStackBuilder;)V", "GetHandlePushMessage_Landroid_app_TaskStackBuilder_Handler")]
		public override unsafe void HandlePushMessage (global::Android.App.TaskStackBuilder p0)
		{
			const string __id = "handlePushMessage.(Landroid/app/TaskStackBuilder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is sent as a zero handle, which Java receives as null, so the
				// Java method decides how to handle it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("hideMessenger", "()V", "GetHideMessengerHandler")]
		public unsafe override void HideMessenger ()
		{
			const string __id = "hideMessenger.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
		public override unsafe void LogEvent (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "logEvent.(Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void LogEvent (string p0, System.Collections.Generic.IDictionary<string, object> p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Converts the dictionary into a local reference to a java.util.Map. Like the string,
			// it must be deleted after the call.
			IntPtr native_p1 = JavaDictionary<string, object>.ToLocalJniHandle (p1);
			try {
				const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)V";
				// Slot order must follow the signature, String then Map; swapping them would pass
				// the wrong types to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p1 reachable until Java has finished with the map built from it.
				GC.KeepAlive (p1);
			}
		}

		[Register ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetRemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public override unsafe void RemoveUnreadConversationCountListener (IUnreadConversationCountListener p0)
		{
			const string __id = "removeUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("setBottomPadding", "(I)V", "GetSetBottomPadding_IHandler")]
		public override unsafe void SetBottomPadding (int p0)
		{
			const string __id = "setBottomPadding.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An int goes across by value, so there is no reference to free and no try/finally is
			// needed.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public override unsafe void SetInAppMessageVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility p0)
		{
			const string __id = "setInAppMessageVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Visibility is a Java object rather than a managed enum, so it travels as a
				// handle like any other peer.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public override unsafe void SetLauncherVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility p0)
		{
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("setUserHash", "(Ljava/lang/String;)V", "GetSetUserHash_Ljava_lang_String_Handler")]
		public override unsafe void SetUserHash (string p0)
		{
			// The same local-reference pattern as logEvent: create the Java string, pass it, then
			// delete it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "setUserHash.(Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public unsafe override void Shutdown ()
		{
			const string __id = "shutdown.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public override unsafe void UpdateUser (UserAttributes p0)
		{
			const string __id = "updateUser.(Lio/intercom/android/sdk/UserAttributes;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null UserAttributes is sent as a zero handle; a non-null one passes its
				// existing peer handle unchanged.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Built once per type from the JNI class name and the invoker type, and shared by every
		/// instance. It looks up and keeps the Java method IDs keyed by the __id strings used
		/// above.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("io/intercom/android/sdk/experimental/Intercom", typeof (IntercomInvoker));
	}
}
