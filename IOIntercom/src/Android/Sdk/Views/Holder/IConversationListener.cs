/*
 * Binds the Java ConversationListener interface. It exposes conversation Parts by index, a
 * selected Part and a count, and takes link clicks as an int plus a View.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/ConversationListener", "", "IO.Intercom.Android.Sdk.Views.Holder.IConversationListenerInvoker")]
    public interface IConversationListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Java getter getCount is bound as a read-only C# property. The Register attribute
        /// sits on the get accessor, not on the property itself.
        /// </summary>
        int Count {
            [global::Android.Runtime.Register("getCount", "()I", "GetGetCountHandler:IO.Intercom.Android.Sdk.Views.Holder.IConversationListenerInvoker, MivoNix")]
            get;
        }

        /// <summary>
        /// getSelectedPart is likewise bound as a read-only property, returning the Part model
        /// type.
        /// </summary>
        global::IO.Intercom.Android.Sdk.Models.Part SelectedPart
        {
            [global::Android.Runtime.Register("getSelectedPart", "()Lio/intercom/android/sdk/models/Part;", "GetGetSelectedPartHandler:IO.Intercom.Android.Sdk.Views.Holder.IConversationListenerInvoker, MivoNix")] 
            get;
        }

        /// <summary>
        /// getPart stays a method because it takes an int argument, unlike the argument-less
        /// getters that are bound as properties.
        /// </summary>
        [global::Android.Runtime.Register("getPart", "(I)Lio/intercom/android/sdk/models/Part;", "GetGetPart_IHandler:IO.Intercom.Android.Sdk.Views.Holder.IConversationListenerInvoker, MivoNix")]
        global::IO.Intercom.Android.Sdk.Models.Part GetPart(int p0);

        /// <summary>
        /// The descriptor (ILandroid/view/View;)V carries the int first and the View second, and
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("onLinkClicked", "(ILandroid/view/View;)V", "GetOnLinkClicked_ILandroid_view_View_Handler:IO.Intercom.Android.Sdk.Views.Holder.IConversationListenerInvoker, MivoNix")]
        void OnLinkClicked(int p0, global::Android.Views.View p1);
    }
}
