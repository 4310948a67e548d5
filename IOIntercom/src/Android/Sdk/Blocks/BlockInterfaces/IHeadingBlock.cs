/*
 * Lets C# code call or implement the Java HeadingBlock interface. Its one method takes styled
 * text, an alignment, two flags and a parent ViewGroup, and returns an Android View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlockInvoker")]
    public interface IHeadingBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The C# parameter order must match the JNI signature: Spanned, BlockAlignment, two
        /// booleans (ZZ), then ViewGroup, with a View returned.
        /// </summary>
        [global::Android.Runtime.Register("addHeading", "(Landroid/text/Spanned;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddHeading_Landroid_text_Spanned_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlockInvoker, MivoNix")]
        global::Android.Views.View AddHeading(global::Android.Text.ISpanned p0, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
        
    }
}
