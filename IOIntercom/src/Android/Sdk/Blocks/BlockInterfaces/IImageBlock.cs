/*
 * Binds the Java ImageBlock interface. Its single method takes two strings, two ints, an
 * alignment, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/ImageBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlockInvoker")]
    public interface IImageBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// In the JNI signature the two Ljava/lang/String; entries map to p0 and p1, and II maps to
        /// the C# ints p2 and p3.
        /// </summary>
        [global::Android.Runtime.Register("addImage", "(Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddImage_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlockInvoker, MivoNix")]
        global::Android.Views.View AddImage(string p0, string p1, int p2, int p3, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p4, bool p5, bool p6, global::Android.Views.ViewGroup p7);
        
    }
}
