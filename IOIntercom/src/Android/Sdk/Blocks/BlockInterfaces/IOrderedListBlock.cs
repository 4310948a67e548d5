/*
 * Binds the Java OrderedListBlock interface. Its addOrderedList method takes a list of strings,
 * two flags and a parent ViewGroup, and returns a View.
 */
namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/blockInterfaces/OrderedListBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlockInvoker")]
    public interface IOrderedListBlock : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Java's java/util/List is surfaced as IList&lt;string&gt;. The JNI signature carries no
        /// element type, so the string element type exists only on the C# side.
        /// </summary>
        [global::Android.Runtime.Register("addOrderedList", "(Ljava/util/List;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddOrderedList_Ljava_util_List_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlockInvoker, MivoNix")]
        global::Android.Views.View AddOrderedList(global::System.Collections.Generic.IList<string> p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
        
    }
}
