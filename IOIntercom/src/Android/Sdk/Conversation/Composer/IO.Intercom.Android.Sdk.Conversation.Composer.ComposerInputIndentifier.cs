/*
 * Wraps a Java object that implements the ComposerInputIndentifier annotation interface so C# can
 * use it through IComposerInputIndentifier and IAnnotation. The constructor checks the object's
 * class first, then keeps a global reference to the object's concrete runtime class. Each call
 * looks up its JNI method ID against that class the first time and caches it in a per-instance
 * field. The static n_ methods run the other way, turning calls from Java into calls on the
 * managed peer, and Dispose releases the class reference.
 */
using Android.Runtime;
using IO.Intercom.Android.Sdk.Conversation.Composer.Galleryinput;
using IO.Intercom.Android.Sdk.Conversation.Composer.Textinput;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Conversation.Composer
{
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier", DoNotGenerateAcw = true)]
    internal class IComposerInputIndentifierInvoker : global::Java.Lang.Object, IComposerInputIndentifier, global::Java.Lang.Annotation.IAnnotation
	{
		/// <summary>
		/// Handle of the interface class itself, used only to test instances in Validate.
		/// </summary>
		static nint java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can differ from the
		/// interface class, so method IDs resolve against the actual class; it is zero after
		/// Dispose.
		/// </summary>
		nint class_ref;
		/// <summary>
		/// Method IDs start at zero and are filled on first use; they are kept per instance because
		/// they are looked up on class_ref.
		/// </summary>
		IntPtr id_annotationType;
		IntPtr id_equals_Ljava_lang_Object_;
		IntPtr id_hashCode;
		IntPtr id_toString;

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IComposerInputIndentifier GetObject (nint handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IComposerInputIndentifier> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so an object of the wrong Java class is refused with
		/// an InvalidCastException naming both types before any reference is kept.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.conversation.composer.ComposerInputIndentifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is released once and then zeroed, so a second Dispose does not
			// delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IComposerInputIndentifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that becomes invalid when the current JNI
			// frame ends, so it is promoted to a global one and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_annotationType;
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}

		public global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// TransferLocalRef hands the returned local reference to the Class wrapper, which
			// releases it.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate cb_equals_Ljava_lang_Object_;
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			// The call goes through the IAnnotation interface, so the implementer's
			// Equals(Java.Lang.Object) is used rather than the object.Equals override.
			bool __ret = ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			return __ret;
		}

		public unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null argument is passed to Java as a null reference.
			__args [0] = new JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
			return __rm;
		}

		static Delegate cb_hashCode;
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
		}

		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_hashCode);
		}

		static Delegate cb_toString;
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString returns a local reference that Java receives as the method result.
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}

		public string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString copies the Java string into a C# string and, with TransferLocalRef,
			// deletes the returned local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier", typeof (IComposerInputIndentifierInvoker));
	}
}
