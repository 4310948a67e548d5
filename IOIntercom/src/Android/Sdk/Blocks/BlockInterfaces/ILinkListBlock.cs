/*
 * Binds the Java LinkListBlock interface. Its one method takes a LinkList model, two flags and a
 * parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/LinkListBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlockInvoker")]
    public interface ILinkListBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The connector string names a handler on ILinkListBlockInvoker in the MivoNix assembly.
        /// The runtime uses that handler when Java calls a managed implementation.
        /// </summary>
        [global::Android.Runtime.Register("addLinkListBlock", "(Lio/intercom/android/sdk/blocks/models/LinkList;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddLinkListBlock_Lio_intercom_android_sdk_blocks_models_LinkList_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlockInvoker, MivoNix")]
        global::Android.Views.View AddLinkListBlock(global::IO.Intercom.Android.Sdk.Blocks.Models.LinkList p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
