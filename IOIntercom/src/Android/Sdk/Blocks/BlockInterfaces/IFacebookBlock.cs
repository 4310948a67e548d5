/*
 * Maps the Java interface io/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock to managed
 * code; its one method builds a View from a string, a BlockAlignment, two flags and a parent
 * ViewGroup.
 */
using System;
using Android.Runtime;
using Android.Views;

using IO.Intercom.Android.Sdk.Blocks;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[Register ("io/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlockInvoker")]
	public interface IFacebookBlock : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Signature order: one java.lang.String, a BlockAlignment, two booleans (ZZ), then the
		/// ViewGroup; the connector names the handler on IFacebookBlockInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("addFacebookButton", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddFacebookButton_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlockInvoker, IntercomAndroidSdkBase")]
		global::Android.Views.View AddFacebookButton (string p0, BlockAlignment p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
	}

}
