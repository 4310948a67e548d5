/*
 * Binds the Java VideoBlock interface. Its addVideo method takes a string, a VideoProvider, a
 * second string, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/VideoBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlockInvoker")]
    public interface IVideoBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// VideoProvider sits between the two strings in both the JNI signature and the C# list, so
        /// p0 and p2 are the strings.
        /// </summary>
        [global::Android.Runtime.Register("addVideo", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/VideoProvider;Ljava/lang/String;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddVideo_Ljava_lang_String_Lio_intercom_android_sdk_blocks_VideoProvider_Ljava_lang_String_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlockInvoker, MivoNix")]
        global::Android.Views.View AddVideo(string p0, global::IO.Intercom.Android.Sdk.Blocks.VideoProvider p1, string p2, bool p3, bool p4, global::Android.Views.ViewGroup p5);
        
    }
}
