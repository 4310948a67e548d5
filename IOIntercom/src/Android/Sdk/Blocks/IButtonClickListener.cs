/*
 * Maps the Java callback interface io/intercom/android/sdk/blocks/ButtonClickListener to managed
 * code, so a managed class can receive button clicks and report whether it handles them.
 */
using System;
using Android.Runtime;
using Android.Views;

namespace IO.Intercom.Android.Sdk.Blocks {
	[Register ("io/intercom/android/sdk/blocks/ButtonClickListener", "", "IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker")]
	public interface IButtonClickListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The (Landroid/view/View;Ljava/lang/String;)V signature gives the clicked View and a
		/// string, and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("onButtonClicked", "(Landroid/view/View;Ljava/lang/String;)V", "GetOnButtonClicked_Landroid_view_View_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker, IntercomAndroidSdkBase")]
		void OnButtonClicked (global::Android.Views.View p0, string p1);

		/// <summary>
		/// ()Z returns a Java boolean; Java reaches a managed implementation through the handler on
		/// IButtonClickListenerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("shouldHandleClicks", "()Z", "GetShouldHandleClicksHandler:IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker, IntercomAndroidSdkBase")]
		bool ShouldHandleClicks ();

	}
}
