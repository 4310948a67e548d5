using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Company']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Company", DoNotGenerateAcw=true)]
	public partial class Company : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Company.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Company$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company$Builder", typeof (Builder));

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

			[Register ("build", "()Lio/intercom/android/sdk/Company;", "GetBuildHandler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Company Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/Company;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Company> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("withCompanyId", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "GetWithCompanyId_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Company.Builder WithCompanyId (string companyId)
			{
				const string __id = "withCompanyId.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				IntPtr native_companyId = JNIEnv.NewString (companyId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_companyId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_companyId);
				}
			}

			[Register ("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;", "GetWithCustomAttributes_Ljava_util_Map_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Company.Builder WithCustomAttributes (global::System.Collections.Generic.IDictionary<string, object> attributes)
			{
				const string __id = "withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;";
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_attributes);
				}
			}

			[Register ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "GetWithName_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Company.Builder WithName (string name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company", typeof (Company));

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

		protected Company (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
