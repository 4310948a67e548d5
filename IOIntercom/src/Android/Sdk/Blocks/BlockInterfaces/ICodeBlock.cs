/*
 * Maps the Java interface io/intercom/android/sdk/blocks/blockInterfaces/CodeBlock to managed
 * code, with one method that builds a View from styled text, two flags and a parent ViewGroup.
 */
using Android.Runtime;
using Android.Text;
using Android.Views;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[Register ("io/intercom/android/sdk/blocks/blockInterfaces/CodeBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlockInvoker")]
	public interface ICodeBlock : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// android.text.Spanned in the JNI signature appears on the managed side as ISpanned.
		/// </summary>
		[global::Android.Runtime.Register ("addCode", "(Landroid/text/Spanned;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddCode_Landroid_text_Spanned_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlockInvoker, IntercomAndroidSdkBase")]
		global::Android.Views.View AddCode (global::Android.Text.ISpanned p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
	}

}
