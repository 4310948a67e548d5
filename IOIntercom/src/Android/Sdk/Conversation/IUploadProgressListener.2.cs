/*
 * Binds the Java UploadProgressListener callback interface. This lets C# receive argument-less
 * start and stop calls and a notice that carries one byte value.
 */
namespace IO.Intercom.Android.Sdk.Conversation
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/conversation/UploadProgressListener", "", "IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker")]
    public interface IUploadProgressListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Java byte (B) is signed, so it maps to sbyte with the range -128 to 127; a value such as
        /// 200 cannot arrive.
        /// </summary>
        [global::Android.Runtime.Register("uploadNotice", "(B)V", "GetUploadNotice_BHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
        void UploadNotice(sbyte p0);
        
        [global::Android.Runtime.Register("uploadStarted", "()V", "GetUploadStartedHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
        void UploadStarted();
        
        [global::Android.Runtime.Register("uploadStopped", "()V", "GetUploadStoppedHandler:IO.Intercom.Android.Sdk.Conversation.IUploadProgressListenerInvoker, MivoNix")]
        void UploadStopped();
        
    }
}
