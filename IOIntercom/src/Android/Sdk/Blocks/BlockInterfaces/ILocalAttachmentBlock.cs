/*
 * Binds the Java LocalAttachmentBlock interface. Its one method takes a BlockAttachment model, two
 * flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/LocalAttachmentBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlockInvoker")]
    public interface ILocalAttachmentBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Registered under the Java name addAttachment. The C# parameters and the JNI string list
        /// BlockAttachment, ZZ and ViewGroup in the same order, so they must change together.
        /// </summary>
        [global::Android.Runtime.Register("addAttachment", "(Lio/intercom/android/sdk/blocks/models/BlockAttachment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddAttachment_Lio_intercom_android_sdk_blocks_models_BlockAttachment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlockInvoker, MivoNix")]
        global::Android.Views.View AddAttachment(global::IO.Intercom.Android.Sdk.Blocks.Models.BlockAttachment p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
