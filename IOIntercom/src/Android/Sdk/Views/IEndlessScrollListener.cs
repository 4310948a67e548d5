/*
 * Binds the Java EndlessScrollListener callback interface, which has two argument-less void
 * methods.
 */
namespace IO.Intercom.Android.Sdk.Views
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/EndlessScrollListener", "", "IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker")]
    public interface IEndlessScrollListener : global::Android.Runtime.IJavaObject
    {
        [global::Android.Runtime.Register("onLoadMore", "()V", "GetOnLoadMoreHandler:IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker, MivoNix")]
        void OnLoadMore();
        
        /// <summary>
        /// Although named like a setter, setOverScrollColour takes no arguments (()V), so it is
        /// bound as a method rather than a property.
        /// </summary>
        [global::Android.Runtime.Register("setOverScrollColour", "()V", "GetSetOverScrollColourHandler:IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker, MivoNix")]
        void SetOverScrollColour();
    }
}
