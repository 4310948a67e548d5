/*
 * Binds the Java MessengerCardBlock interface. Its addCard method takes two strings, two flags and
 * a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/MessengerCardBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlockInvoker")]
    public interface IMessengerCardBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The two leading Ljava/lang/String; entries become the C# strings p0 and p1, and ZZ
        /// follows as two bools.
        /// </summary>
        [global::Android.Runtime.Register("addCard", "(Ljava/lang/String;Ljava/lang/String;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddCard_Ljava_lang_String_Ljava_lang_String_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlockInvoker, MivoNix")]
        global::Android.Views.View AddCard(string p0, string p1, bool p2, bool p3, global::Android.Views.ViewGroup p4);
        
    }
}
