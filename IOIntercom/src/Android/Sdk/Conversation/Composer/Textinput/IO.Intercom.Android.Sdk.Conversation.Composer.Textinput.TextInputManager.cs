/*
 * Binds the Java TextInputManager of the conversation composer, which exposes five operations:
 * cleanup, requestFocus, setConversationId, setHint and updateMaxLines. Each C# method invokes the
 * Java method of the same name through _members. Each also has a static callback, created on
 * demand and cached, through which Java calls reach the virtual C# method when a C# subclass
 * overrides it. Only setConversationId allocates a JNI reference, which it releases in a finally
 * block; the others pass no argument or a single int.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Conversation.Composer.Textinput
{
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/conversation/composer/textinput/TextInputManager", DoNotGenerateAcw = true)]
    public class TextInputManager : global::Java.Lang.Object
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

        /// <summary>
        /// The only constructor wraps an existing Java handle, taking or sharing ownership as
        /// transfer says; no Java object is created from C# here.
        /// </summary>
        protected TextInputManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate named in the Register attribute of Cleanup; it is created once and
        /// reused when the runtime binds Java's cleanup to managed code.
        /// </summary>
        static Delegate? cb_cleanup;
        static Delegate GetCleanupHandler ()
        {
            if (cb_cleanup == null)
                cb_cleanup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cleanup);
            return cb_cleanup;
        }

        static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer for the Java object without taking over the handle, so the
            // virtual call below reaches any C# override.
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Cleanup ();
        }

        [global::Android.Runtime.Register ("cleanup", "()V", "GetCleanupHandler")]
        public virtual unsafe void Cleanup ()
        {
            const string __id = "cleanup.()V";
            // No arguments, hence null; dispatch is virtual only when this object is exactly
            // TextInputManager, so a base call from an override reaches Java's method rather than
            // the override again.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        static Delegate? cb_requestFocus;
        static Delegate GetRequestFocusHandler ()
        {
            if (cb_requestFocus == null)
                cb_requestFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestFocus);
            return cb_requestFocus;
        }

        static void n_RequestFocus (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RequestFocus ();
        }

        [global::Android.Runtime.Register ("requestFocus", "()V", "GetRequestFocusHandler")]
        public virtual unsafe void RequestFocus ()
        {
            const string __id = "requestFocus.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        static Delegate? cb_setConversationId_Ljava_lang_String_;
        static Delegate GetSetConversationId_Ljava_lang_String_Handler ()
        {
            if (cb_setConversationId_Ljava_lang_String_ == null)
                cb_setConversationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConversationId_Ljava_lang_String_);
            return cb_setConversationId_Ljava_lang_String_;
        }

        static void n_SetConversationId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
        {
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the string reference with the Java caller; only its text is
            // copied into a C# string.
            string? conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
            __this.SetConversationId (conversationId);
        }

        [global::Android.Runtime.Register ("setConversationId", "(Ljava/lang/String;)V", "GetSetConversationId_Ljava_lang_String_Handler")]
        public virtual unsafe void SetConversationId (string? conversationId)
        {
            const string __id = "setConversationId.(Ljava/lang/String;)V";
            // Creates a Java string local reference that must be deleted after the call, which the
            // finally block does even when Java throws.
            IntPtr native_conversationId = JNIEnv.NewString (conversationId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_conversationId);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_conversationId);
            }
        }

        static Delegate? cb_setHint_I;
        static Delegate GetSetHint_IHandler ()
        {
            if (cb_setHint_I == null)
                cb_setHint_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHint_I);
            return cb_setHint_I;
        }

        /// <summary>
        /// hintRes arrives as a plain int and is passed on unchanged, so no reference needs
        /// releasing.
        /// </summary>
        static void n_SetHint_I (IntPtr jnienv, IntPtr native__this, int hintRes)
        {
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetHint (hintRes);
        }

        [global::Android.Runtime.Register ("setHint", "(I)V", "GetSetHint_IHandler")]
        public virtual unsafe void SetHint (int hintRes)
        {
            const string __id = "setHint.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The int goes into a one-element argument array on the stack, matching the (I)V
            // signature.
            __args [0] = new JniArgumentValue (hintRes);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate? cb_updateMaxLines;
        static Delegate GetUpdateMaxLinesHandler ()
        {
            if (cb_updateMaxLines == null)
                cb_updateMaxLines = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateMaxLines);
            return cb_updateMaxLines;
        }

        /// <summary>
        /// The Java updateMaxLines call lands here and is forwarded to the virtual C# method, so a
        /// C# override runs.
        /// </summary>
        static void n_UpdateMaxLines (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.Textinput.TextInputManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateMaxLines ();
        }

        [global::Android.Runtime.Register ("updateMaxLines", "()V", "GetUpdateMaxLinesHandler")]
        public virtual unsafe void UpdateMaxLines ()
        {
            const string __id = "updateMaxLines.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Resolves the Java class by its JNI name and links it to this managed type; each method
        /// above finds its JNI method through it by the __id string.
        /// </summary>
        internal static new readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/conversation/composer/textinput/TextInputManager", typeof (TextInputManager));
    }
}
