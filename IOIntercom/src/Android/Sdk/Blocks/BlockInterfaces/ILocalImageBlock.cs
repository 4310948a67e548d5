/*
 * Binds the Java LocalImageBlock interface. Unlike ImageBlock, its addImage takes one string
 * before the two ints, then an alignment, two flags and a parent ViewGroup.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/LocalImageBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlockInvoker")]
    public interface ILocalImageBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// II maps to the ints p1 and p2. The JNI string and the C# parameter list must keep the
        /// same order.
        /// </summary>
        [global::Android.Runtime.Register("addImage", "(Ljava/lang/String;IILio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddImage_Ljava_lang_String_IILio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlockInvoker, MivoNix")]
        global::Android.Views.View AddImage(string p0, int p1, int p2, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p3, bool p4, bool p5, global::Android.Views.ViewGroup p6);
        
    }
}
