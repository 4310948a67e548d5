/*
 * Wraps a Java object that implements io/intercom/retrofit2/http/Body so managed code can call its
 * annotationType, equals, hashCode and toString through JNI. The constructor checks the handle's
 * type with Validate. It then keeps the object's runtime class as a global reference in class_ref.
 * Every instance call looks up its method ID against class_ref once and caches it in a
 * per-instance field. Calls in the other direction enter through static n_ methods, which resolve
 * the managed peer and forward to the instance method. Each n_ method is wrapped by a delegate
 * that its Get...Handler method builds once and caches statically. Dispose releases class_ref
 * before the base object is disposed.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http {
	[global::Android.Runtime.Register ("io/intercom/retrofit2/http/Body", DoNotGenerateAcw=true)]
	internal class IBodyInvoker : global::Java.Lang.Object, IBody {
		
		/// <summary>
		/// Shared JNI metadata keyed by the Java type name; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("io/intercom/retrofit2/http/Body", typeof (IBodyInvoker));
		
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the Body type looked up
		/// by name; method IDs are resolved against it, and it stays valid until Dispose deletes
		/// it.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Returns the existing or a new managed peer for handle; transfer says whether the
		/// caller's reference is adopted.
		/// </summary>
		public static new IBody GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBody> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type is rejected
		/// with InvalidCastException before the base object takes it. The message names the
		/// handle's actual class and io.intercom.retrofit2.http.Body.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"io.intercom.retrofit2.http.Body"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset to zero let Dispose run more than once without deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IBodyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that dies with the current JNI frame. It is
			// promoted to a global one, and the local is freed at once so the local reference
			// table does not fill.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Callback delegates are static and shared by all instances, while method IDs are per
		/// instance because each is looked up against that instance's class_ref.
		/// </summary>
		static Delegate cb_annotationType;
		IntPtr id_annotationType;
		static Delegate cb_equals_Ljava_lang_Object_;
		IntPtr id_equals_Ljava_lang_Object_;
		static Delegate cb_hashCode;
		IntPtr id_hashCode;
		static Delegate cb_toString;
		IntPtr id_toString;
		/// <summary>
		/// Builds the wrapper delegate for n_AnnotationType on first request and returns the same
		/// one afterwards.
		/// </summary>
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}
		
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the native__this reference belongs to the calling JNI
			// frame and must not be deleted by the managed side.
			global::IO.Intercom.Retrofit2.Http.IBody __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IBody> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The returned Class goes back to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
		
		public global::Java.Lang.Class AnnotationType ()
		{
			// The method ID is looked up only on the first call, while it is still zero, and
			// reused afterwards.
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// TransferLocalRef hands the local reference from CallObjectMethod to the returned
			// wrapper, so it is released exactly once.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (global::Android.Runtime.JNIEnv.CallObjectMethod (  Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}
		
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}
		
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::IO.Intercom.Retrofit2.Http.IBody __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IBody> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (obj);
			return __ret;
		}
		
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// A null obj becomes a zero handle, which Java receives as null; otherwise the
			// object's existing handle is passed without creating a new reference.
			__args [0] = new global::Android.Runtime.JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod ( Handle, id_equals_Ljava_lang_Object_, __args);
			return __ret;
		}
		
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}
		
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Retrofit2.Http.IBody __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IBody> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetHashCode ();
		}
		
		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_hashCode);
		}
		
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}
		
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Retrofit2.Http.IBody __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IBody> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed result into a new Java string returned as a local
			// reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.ToString ());
		}
		
		public string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString converts the jstring to a managed string and, because of TransferLocalRef,
			// releases its local reference.
			return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (  Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
		
	}
}
#pragma warning restore 1591
