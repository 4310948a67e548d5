/*
 * Binds the Java ConversationPartViewHolder interface. Its single bind method takes a Part model
 * and a parent ViewGroup and returns nothing.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
	[global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/ConversationPartViewHolder", "", "IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolderInvoker")]
    public interface IConversationPartViewHolder : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The descriptor order is Part then ViewGroup, matching p0 and p1.
        /// </summary>
        [global::Android.Runtime.Register("bind", "(Lio/intercom/android/sdk/models/Part;Landroid/view/ViewGroup;)V", "GetBind_Lio_intercom_android_sdk_models_Part_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Views.Holder.IConversationPartViewHolderInvoker, MivoNix")]
		void Bind(global::IO.Intercom.Android.Sdk.Models.Part p0, global::Android.Views.ViewGroup p1);
	}
}
