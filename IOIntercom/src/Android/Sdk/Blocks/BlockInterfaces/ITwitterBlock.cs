/*
 * Binds the Java TwitterBlock interface. Its addTwitterButton method takes a string, a
 * BlockAlignment, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/TwitterBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlockInvoker")]
    public interface ITwitterBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The string comes first and the BlockAlignment second, matching Ljava/lang/String; then
        /// the BlockAlignment descriptor in the JNI signature.
        /// </summary>
        [global::Android.Runtime.Register("addTwitterButton", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/BlockAlignment;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddTwitterButton_Ljava_lang_String_Lio_intercom_android_sdk_blocks_BlockAlignment_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlockInvoker, MivoNix")]
        global::Android.Views.View AddTwitterButton(string p0, global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
        
    }
}
