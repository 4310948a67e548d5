/*
 * Lets C# call the Java gallery input manager's setConversationId and lets a C# subclass override
 * it. A call from C# turns the string into a Java local reference and invokes the Java method
 * through _members. A call from Java arrives through the native callback, which finds the managed
 * peer and calls the virtual C# method, so an override runs.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Conversation.Composer.Galleryinput
{
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/conversation/composer/galleryinput/GalleryInputManager", DoNotGenerateAcw = true)]
    public class GalleryInputManager : global::Java.Lang.Object
    {

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected GalleryInputManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The callback delegate is created at most once and cached; the Register attribute names
        /// the handler method so the runtime can bind it as the native implementation that Java
        /// calls.
        /// </summary>
        static Delegate? cb_setConversationId_Ljava_lang_String_;
        static Delegate GetSetConversationId_Ljava_lang_String_Handler ()
        {
            if (cb_setConversationId_Ljava_lang_String_ == null)
                cb_setConversationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConversationId_Ljava_lang_String_);
            return cb_setConversationId_Ljava_lang_String_;
        }

        static void n_SetConversationId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
        {
            // DoNotTransfer: the handles stay owned by the Java caller, so neither the peer lookup
            // nor the string read takes them over.
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Galleryinput.GalleryInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Galleryinput.GalleryInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
            __this.SetConversationId (conversationId);
        }

        [global::Android.Runtime.Register ("setConversationId", "(Ljava/lang/String;)V", "GetSetConversationId_Ljava_lang_String_Handler")]
        public virtual unsafe void SetConversationId (string? conversationId)
        {
            const string __id = "setConversationId.(Ljava/lang/String;)V";
            // The Java string is a local reference; the finally block deletes it even when the
            // Java call throws, so repeated calls do not fill the JNI local reference table.
            IntPtr native_conversationId = JNIEnv.NewString (conversationId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_conversationId);
                // Dispatch is virtual only when this object is exactly GalleryInputManager, so a
                // base call from a C# override reaches the Java method instead of looping back
                // into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_conversationId);
            }
        }

        internal static new readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/conversation/composer/galleryinput/GalleryInputManager", typeof (GalleryInputManager));
    }
}
