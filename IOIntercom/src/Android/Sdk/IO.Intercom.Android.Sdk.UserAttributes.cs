using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/UserAttributes", DoNotGenerateAcw=true)]
	public partial class UserAttributes : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/UserAttributes$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/UserAttributes$Builder", typeof (Builder));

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

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("build", "()Lio/intercom/android/sdk/UserAttributes;", "GetBuildHandler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/UserAttributes;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("withCompany", "(Lio/intercom/android/sdk/Company;)Lio/intercom/android/sdk/UserAttributes$Builder;", "GetWithCompany_Lio_intercom_android_sdk_Company_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes.Builder WithCompany (global::IO.Intercom.Android.Sdk.Company company)
			{
				const string __id = "withCompany.(Lio/intercom/android/sdk/Company;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((company == null) ? IntPtr.Zero : ((global::Java.Lang.Object) company).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (company);
				}
			}

			[Register ("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/UserAttributes$Builder;", "GetWithCustomAttributes_Ljava_util_Map_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes.Builder WithCustomAttributes (global::System.Collections.Generic.IDictionary<string, object> attributes)
			{
				const string __id = "withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_attributes);
				}
			}

			[Register ("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "GetWithEmail_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes.Builder WithEmail (string email)
			{
				const string __id = "withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				IntPtr native_email = JNIEnv.NewString (email);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_email);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_email);
				}
			}

			[Register ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "GetWithName_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes.Builder WithName (string name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("withPhone", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "GetWithPhone_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes.Builder WithPhone (string phone)
			{
				const string __id = "withPhone.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				IntPtr native_phone = JNIEnv.NewString (phone);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_phone);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_phone);
				}
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/UserAttributes", typeof (UserAttributes));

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

		protected UserAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
