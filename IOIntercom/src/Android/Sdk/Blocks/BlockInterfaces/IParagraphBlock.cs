/*
 * Binds the Java ParagraphBlock interface. Its addParagraph method takes styled text as ISpanned,
 * a BlockAlignment, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/ParagraphBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlockInvoker")]
    public interface IParagraphBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// This JNI signature is the same as HeadingBlock's and SubheadingBlock's. Only the Java
        /// method name and the invoker handler differ.
        /// </summary>
        [global::Android.Runtime.Register("addParagraph", "(Landroid/text/Spanned;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddParagraph_Landroid_text_Spanned_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlockInvoker, MivoNix")]
        global::Android.Views.View AddParagraph(global::Android.Text.ISpanned p0, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
        
    }
}
