/*
 * Binds the Java InputDrawableManager, which is built from a Context and a primary color and
 * returns a Drawable for a resource id. A C# call to CreateDrawable passes the context handle and
 * id to the Java method and wraps the result. When Java calls createDrawable on an object with a
 * C# subclass, the native callback routes the call to the virtual C# method, and the Drawable it
 * returns is handed back to Java as a local reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Conversation.Composer
{
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/conversation/composer/InputDrawableManager", DoNotGenerateAcw = true)]
    public class InputDrawableManager : global::Java.Lang.Object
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

        protected InputDrawableManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;I)V", "")]
        public unsafe InputDrawableManager (global::Android.Content.Context? context, int primaryColor)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java handle is already attached, the constructor stops here and no second Java
            // object is made.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null Context is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((object) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue (primaryColor);
            // Creation of the object, attachment of its handle with ownership of the local
            // reference, and completion of the Java constructor must happen in this order, all
            // with the same signature and arguments.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;I)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;I)V", this, __args);
            // Keeps the context wrapper from being collected while Java may still use the handle
            // taken from it.
            GC.KeepAlive (context);
        }

        static Delegate? cb_createDrawable_Landroid_content_Context_I;
        static Delegate GetCreateDrawable_Landroid_content_Context_IHandler ()
        {
            if (cb_createDrawable_Landroid_content_Context_I == null)
                cb_createDrawable_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CreateDrawable_Landroid_content_Context_I);
            return cb_createDrawable_Landroid_content_Context_I;
        }

        static IntPtr n_CreateDrawable_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int resId)
        {
            global::IO.Intercom.Android.Sdk.Conversation.Composer.InputDrawableManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.InputDrawableManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer: the context handle stays owned by the Java caller.
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            // The Drawable returned from C# becomes a new local reference that Java receives as
            // the method result.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDrawable (context, resId));
            return __ret;
        }

        [global::Android.Runtime.Register ("createDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;", "GetCreateDrawable_Landroid_content_Context_IHandler")]
        public virtual unsafe global::Android.Graphics.Drawables.Drawable CreateDrawable (global::Android.Content.Context? context, int resId)
        {
            const string __id = "createDrawable.(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((object) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue (resId);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef hands the returned local reference to the new Drawable wrapper,
            // which releases it.
            var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            // Keeps the context alive until the Java call has returned.
            GC.KeepAlive (context);
            return __r;
        }

        internal static new readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/conversation/composer/InputDrawableManager", typeof (InputDrawableManager));
    }
}
