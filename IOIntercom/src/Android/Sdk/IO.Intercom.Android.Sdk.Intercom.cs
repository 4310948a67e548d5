using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom", DoNotGenerateAcw=true)]
	public partial class Intercom : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom.Visibility']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$Visibility", DoNotGenerateAcw=true)]
		public sealed partial class Visibility : global::Java.Lang.Enum {

			[global::Android.Runtime.Register ("GONE")]
			public static global::IO.Intercom.Android.Sdk.Intercom.Visibility Gone {
				get {
					const string __id = "GONE.Lio/intercom/android/sdk/Intercom$Visibility;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VISIBLE")]
			public static global::IO.Intercom.Android.Sdk.Intercom.Visibility Visible {
				get {
					const string __id = "VISIBLE.Lio/intercom/android/sdk/Intercom$Visibility;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$Visibility", typeof (Visibility));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Visibility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom", typeof (Intercom));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Intercom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe int UnreadConversationCount {
			[Register ("getUnreadConversationCount", "()I", "GetGetUnreadConversationCountHandler")]
			get {
				const string __id = "getUnreadConversationCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		[Register ("client", "()Lio/intercom/android/sdk/Intercom;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Intercom Client ()
		{
			const string __id = "client.()Lio/intercom/android/sdk/Intercom;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("initialize", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize (global::Android.App.Application application, string apiKey, string appId)
		{
			const string __id = "initialize.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_appId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (application);
			}
		}

		[Register ("displayHelpCenter", "()V", "GetDisplayHelpCenterHandler")]
		public virtual unsafe void DisplayHelpCenter ()
		{
			const string __id = "displayHelpCenter.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("displayMessenger", "()V", "GetDisplayMessengerHandler")]
		public virtual unsafe void DisplayMessenger ()
		{
			const string __id = "displayMessenger.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("handlePushMessage", "()V", "GetHandlePushMessageHandler")]
		public virtual unsafe void HandlePushMessage ()
		{
			const string __id = "handlePushMessage.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("hideMessenger", "()V", "GetHideMessengerHandler")]
		public virtual unsafe void HideMessenger ()
		{
			const string __id = "hideMessenger.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
		public virtual unsafe void LogEvent (string eventName)
		{
			const string __id = "logEvent.(Ljava/lang/String;)V";
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

		[Register ("logout", "()V", "GetLogoutHandler")]
		public virtual unsafe void Logout ()
		{
			const string __id = "logout.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "GetRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public virtual unsafe void RegisterIdentifiedUser (global::IO.Intercom.Android.Sdk.Identity.Registration userRegistration)
		{
			const string __id = "registerIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRegistration).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (userRegistration);
			}
		}

		[Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public virtual unsafe void SetInAppMessageVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setInAppMessageVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (visibility);
			}
		}

		[Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public virtual unsafe void SetLauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (visibility);
			}
		}

		[Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public virtual unsafe void UpdateUser (global::IO.Intercom.Android.Sdk.UserAttributes userAttributes)
		{
			const string __id = "updateUser.(Lio/intercom/android/sdk/UserAttributes;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userAttributes).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (userAttributes);
			}
		}
	}
}
