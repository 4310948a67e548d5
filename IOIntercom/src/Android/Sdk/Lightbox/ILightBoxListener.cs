/*
 * Binds the Java LightBoxListener callback interface. Its one method, closeLightBox, takes no
 * arguments and returns nothing.
 */
namespace IO.Intercom.Android.Sdk.Lightbox
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/lightbox/LightBoxListener", "", "IO.Intercom.Android.Sdk.Lightbox.ILightBoxListenerInvoker")]
    public interface ILightBoxListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Registered with descriptor ()V and the handler GetCloseLightBoxHandler on
        /// ILightBoxListenerInvoker.
        /// </summary>
        [global::Android.Runtime.Register("closeLightBox", "()V", "GetCloseLightBoxHandler:IO.Intercom.Android.Sdk.Lightbox.ILightBoxListenerInvoker, MivoNix")]
        void CloseLightBox();
    }
}
