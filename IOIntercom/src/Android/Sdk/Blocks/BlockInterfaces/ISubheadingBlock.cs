/*
 * Binds the Java SubheadingBlock interface. Its addSubheading method takes ISpanned text, a
 * BlockAlignment, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/SubheadingBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlockInvoker")]
    public interface ISubheadingBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The descriptor ends in )Landroid/view/View;, so the result arrives as a managed View
        /// wrapping the Java object.
        /// </summary>
        [global::Android.Runtime.Register("addSubheading", "(Landroid/text/Spanned;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddSubheading_Landroid_text_Spanned_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlockInvoker, MivoNix")]
        global::Android.Views.View AddSubheading(global::Android.Text.ISpanned p0, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
        
    }
}
