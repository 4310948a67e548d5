/*
 * Binds the Java LinkBlock interface, so managed code can pass a Link model, two flags and a
 * parent ViewGroup and receive a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/LinkBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlockInvoker")]
    public interface ILinkBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Link parameter is the bound model type that the descriptor
        /// Lio/intercom/android/sdk/blocks/models/Link; matches. It is followed by two booleans
        /// (ZZ).
        /// </summary>
        [global::Android.Runtime.Register("addLinkBlock", "(Lio/intercom/android/sdk/blocks/models/Link;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddLinkBlock_Lio_intercom_android_sdk_blocks_models_Link_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlockInvoker, MivoNix")]
        global::Android.Views.View AddLinkBlock(global::IO.Intercom.Android.Sdk.Blocks.Models.Link p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
