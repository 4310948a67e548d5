/*
 * Binds the Java ReactionListener callback interface, so a C# class can receive onReactionSelected
 * with a Reaction model.
 */
namespace IO.Intercom.Android.Sdk.Conversation
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/conversation/ReactionListener", "", "IO.Intercom.Android.Sdk.Conversation.IReactionListenerInvoker")]
    public interface IReactionListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Returns void (V). The connector names the invoker handler that the runtime uses to route
        /// the Java call to the C# method.
        /// </summary>
        [global::Android.Runtime.Register("onReactionSelected", "(Lio/intercom/android/sdk/models/Reaction;)V", "GetOnReactionSelected_Lio_intercom_android_sdk_models_Reaction_Handler:IO.Intercom.Android.Sdk.Conversation.IReactionListenerInvoker, MivoNix")]
        void OnReactionSelected(global::IO.Intercom.Android.Sdk.Models.Reaction p0);
        
    }
}
