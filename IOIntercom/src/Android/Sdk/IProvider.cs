/*
 * Maps the generic Java interface io/intercom/android/sdk/Provider<T> to a non-generic managed
 * interface.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk {
	[Register ("io/intercom/android/sdk/Provider", "", "IO.Intercom.Android.Sdk.IProviderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IProvider : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("get", "()Ljava/lang/Object;", "GetGetHandler:IO.Intercom.Android.Sdk.IProviderInvoker, IntercomAndroidSdkBase")]
		global::Java.Lang.Object Get ();
	}

}
