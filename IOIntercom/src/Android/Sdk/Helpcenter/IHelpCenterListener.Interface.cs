/*
 * Binds the Java HelpCenterListener callback interface. Its one void method,
 * onWebViewFinishedLoad, takes no arguments.
 */
namespace IO.Intercom.Android.Sdk.Helpcenter
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/helpcenter/HelpCenterListener", "", "IO.Intercom.Android.Sdk.Helpcenter.IHelpCenterListenerInvoker")]
    public interface IHelpCenterListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The ()V descriptor means no arguments and no result.
        /// </summary>
        [global::Android.Runtime.Register("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler:IO.Intercom.Android.Sdk.Helpcenter.IHelpCenterListenerInvoker, MivoNix")]
        void OnWebViewFinishedLoad();
    }
}
