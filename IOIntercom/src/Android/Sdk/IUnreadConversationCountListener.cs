/*
 * Maps the Java callback interface io/intercom/android/sdk/UnreadConversationCountListener to
 * managed code, so a managed class can receive count updates.
 */
using Android.Runtime;

namespace IO.Intercom.Android.Sdk {
	[Register ("io/intercom/android/sdk/UnreadConversationCountListener", "", "IO.Intercom.Android.Sdk.IUnreadConversationCountListenerInvoker")]
	public interface IUnreadConversationCountListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// (I)V passes one 32-bit Java int and returns nothing; Java calls reach managed code
		/// through IUnreadConversationCountListenerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("onCountUpdate", "(I)V", "GetOnCountUpdate_IHandler:IO.Intercom.Android.Sdk.IUnreadConversationCountListenerInvoker, IntercomAndroidSdkBase")]
		void OnCountUpdate (int p0);
	}

}
