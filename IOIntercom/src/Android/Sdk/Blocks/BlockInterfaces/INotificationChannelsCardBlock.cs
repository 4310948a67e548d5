/*
 * Binds the Java NotificationChannelsCardBlock interface so C# code can call or implement its one
 * method. That method takes a NotificationChannelsCard model, two flags and a parent ViewGroup,
 * and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/NotificationChannelsCardBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlockInvoker")]
    public interface INotificationChannelsCardBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The handler name repeats the argument types from the JNI signature. Any change to the
        /// parameter types needs both strings and the invoker handler updated together.
        /// </summary>
        [global::Android.Runtime.Register("addNotificationChannelsCardBlock", "(Lio/intercom/android/sdk/blocks/models/NotificationChannelsCard;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddNotificationChannelsCardBlock_Lio_intercom_android_sdk_blocks_models_NotificationChannelsCard_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlockInvoker, MivoNix")]
        global::Android.Views.View AddNotificationChannelsCardBlock(global::IO.Intercom.Android.Sdk.Blocks.Models.NotificationChannelsCard p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
