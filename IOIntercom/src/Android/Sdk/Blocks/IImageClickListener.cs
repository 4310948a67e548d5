/*
 * Maps the Java callback interface io/intercom/android/sdk/blocks/ImageClickListener to managed
 * code, so a managed class can be told when an image is clicked.
 */
using System;
using Android.Runtime;
using Android.Widget;

namespace IO.Intercom.Android.Sdk.Blocks {
	[Register ("io/intercom/android/sdk/blocks/ImageClickListener", "", "IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker")]
	public interface IImageClickListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The signature passes two strings, the ImageView and two ints (II), and returns nothing
		/// (V).
		/// </summary>
		[global::Android.Runtime.Register ("onImageClicked", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V", "GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler:IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker, IntercomAndroidSdkBase")]
		void OnImageClicked (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4);
	}

}
