/*
 * Maps the Java interface io/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock to managed
 * code, with one method that builds a View from two strings, a BlockAlignment, two flags and a
 * parent ViewGroup.
 */
using System;
using Android.Runtime;
using Android.Views;

using IO.Intercom.Android.Sdk.Blocks;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	/// <summary>
	/// IButtonBlockInvoker, named here, is the type used to wrap a Java object that implements
	/// ButtonBlock so it can be called as IButtonBlock.
	/// </summary>
	[Register ("io/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlockInvoker")]
	public interface IButtonBlock : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Signature order: two java.lang.String values, a BlockAlignment, two booleans (ZZ), then
		/// the ViewGroup.
		/// </summary>
		[global::Android.Runtime.Register ("addButton", "(Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddButton_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlockInvoker, IntercomAndroidSdkBase")]
		global::Android.Views.View AddButton (string p0, string p1, BlockAlignment p2, bool p3, bool p4, global::Android.Views.ViewGroup p5);
	}

}
