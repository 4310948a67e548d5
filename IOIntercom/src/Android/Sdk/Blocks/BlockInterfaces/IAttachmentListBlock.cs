/*
 * Maps the Java interface io/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock to
 * managed code; its one method takes a list of BlockAttachment, two flags and a parent ViewGroup
 * and returns a View.
 */
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

using IO.Intercom.Android.Sdk.Blocks.Models;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[Register ("io/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlockInvoker")]
	public interface IAttachmentListBlock : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI signature maps p0 to java.util.List and p1 and p2 to Java booleans (ZZ); the
		/// connector points at a handler on IAttachmentListBlockInvoker that Java calls reach in a
		/// managed implementation.
		/// </summary>
		[global::Android.Runtime.Register ("addAttachmentList", "(Ljava/util/List;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddAttachmentList_Ljava_util_List_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlockInvoker, IntercomAndroidSdkBase")]
		global::Android.Views.View AddAttachmentList (global::System.Collections.Generic.IList<BlockAttachment> p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
	}

}
