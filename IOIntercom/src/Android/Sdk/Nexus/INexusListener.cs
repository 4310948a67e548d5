/*
 * Binds the Java NexusListener callback interface. A C# class can receive a NexusEvent through
 * notifyEvent, plus three argument-less notices for connect, connect failure and shutdown.
 */
namespace IO.Intercom.Android.Sdk.Nexus
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/nexus/NexusListener", "", "IO.Intercom.Android.Sdk.Nexus.INexusListenerInvoker")]
    public interface INexusListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// This is the only method here with an argument. NexusEvent is the bound managed type for
        /// Lio/intercom/android/sdk/nexus/NexusEvent;.
        /// </summary>
        [global::Android.Runtime.Register("notifyEvent", "(Lio/intercom/android/sdk/nexus/NexusEvent;)V", "GetNotifyEvent_Lio_intercom_android_sdk_nexus_NexusEvent_Handler:IO.Intercom.Android.Sdk.Nexus.INexusListenerInvoker, MivoNix")]
        void NotifyEvent(global::IO.Intercom.Android.Sdk.Nexus.NexusEvent p0);
        
        [global::Android.Runtime.Register("onConnect", "()V", "GetOnConnectHandler:IO.Intercom.Android.Sdk.Nexus.INexusListenerInvoker, MivoNix")]
        void OnConnect();
        
        /// <summary>
        /// Like onConnect and onShutdown, this uses the ()V descriptor, so implementations receive
        /// no detail about why connecting failed.
        /// </summary>
        [global::Android.Runtime.Register("onConnectFailed", "()V", "GetOnConnectFailedHandler:IO.Intercom.Android.Sdk.Nexus.INexusListenerInvoker, MivoNix")]
        void OnConnectFailed();
        
        [global::Android.Runtime.Register("onShutdown", "()V", "GetOnShutdownHandler:IO.Intercom.Android.Sdk.Nexus.INexusListenerInvoker, MivoNix")]
        void OnShutdown();
        
    }
}
