/*
 * Binds the Java LightWeightReplyBlock interface. Its one method takes a string, two flags and a
 * parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/LightWeightReplyBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlockInvoker")]
    public interface ILightWeightReplyBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Java method is named addLWR, so the C# name AddLWR mirrors it rather than the
        /// interface name.
        /// </summary>
        [global::Android.Runtime.Register("addLWR", "(Ljava/lang/String;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddLWR_Ljava_lang_String_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlockInvoker, MivoNix")]
        global::Android.Views.View AddLWR(string p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
