/*
 * Binds the Java UnorderedListBlock interface. Its addUnorderedList method takes a list of
 * strings, two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/UnorderedListBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlockInvoker")]
    public interface IUnorderedListBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The argument shape matches addOrderedList. java/util/List becomes IList&lt;string&gt;,
        /// and the string element type is set only on the C# side.
        /// </summary>
        [global::Android.Runtime.Register("addUnorderedList", "(Ljava/util/List;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddUnorderedList_Ljava_util_List_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlockInvoker, MivoNix")]
        global::Android.Views.View AddUnorderedList(global::System.Collections.Generic.IList<string> p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
