/*
 * Lets managed code read a Java io/intercom/retrofit2/http/DELETE annotation object through JNI,
 * exposing its value string plus annotationType, equals, hashCode and toString. Construction
 * validates the handle against the named Java type and then keeps a global reference to the
 * instance's class in class_ref. Each managed method lazily resolves its JNI method ID against
 * class_ref and invokes it on Handle. The static n_ methods run the opposite way, turning a native
 * this pointer into the managed peer and forwarding to the matching instance method. Each
 * Get...Handler creates and caches the delegate wrapping one n_ method. Dispose drops class_ref
 * before handing off to the base dispose.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http {
	[global::Android.Runtime.Register ("io/intercom/retrofit2/http/DELETE", DoNotGenerateAcw=true)]
	internal class IDELETEInvoker : global::Java.Lang.Object, IDELETE {
		
		/// <summary>
		/// Built once per type from the Java name, this metadata backs java_class_ref,
		/// JniPeerMembers and ThresholdType.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("io/intercom/retrofit2/http/DELETE", typeof (IDELETEInvoker));
		
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Reports the instance's class_ref rather than the class found by name.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Owned global reference, set in the constructor and deleted only in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		public static new IDELETE GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDELETE> (handle, transfer);
		}
		
		/// <summary>
		/// Called as the base constructor argument, so an object of another Java class fails with
		/// InvalidCastException before any wrapper state exists. The message names the object's
		/// real class and io.intercom.retrofit2.http.DELETE.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"io.intercom.retrofit2.http.DELETE"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the reference again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IDELETEInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference; a global copy is kept and the local one
			// is deleted right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Each Java method has a static cb_ delegate cache and an instance id_ method ID cache,
		/// and both stay empty until first use.
		/// </summary>
		static Delegate cb_value;
		IntPtr id_value;
		static Delegate cb_annotationType;
		IntPtr id_annotationType;
		static Delegate cb_equals_Ljava_lang_Object_;
		IntPtr id_equals_Ljava_lang_Object_;
		static Delegate cb_hashCode;
		IntPtr id_hashCode;
		static Delegate cb_toString;
		IntPtr id_toString;
		/// <summary>
		/// Resolves value with signature ()Ljava/lang/String; once, calls it, and turns the
		/// returned jstring into a managed string. TransferLocalRef frees the local reference.
		/// </summary>
		public unsafe string Value ()
		{
			if (id_value == IntPtr.Zero)
				id_value = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
			return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (  Handle, id_value), JniHandleOwnership.TransferLocalRef);
		}
		
		/// <summary>
		/// Creates the n_Value wrapper delegate on the first call; later calls get the cached one.
		/// </summary>
		static Delegate GetValueHandler ()
		{
			if (cb_value == null)
				cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Value);
			return cb_value;
		}
		
		static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
		{
			// The incoming this reference is borrowed from Java, hence DoNotTransfer.
			global::IO.Intercom.Retrofit2.Http.IDELETE __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IDELETE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed string goes back to Java as a new local jstring.
			return global::Android.Runtime.JNIEnv.NewString (__this.Value ());
		}
		
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}
		
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Retrofit2.Http.IDELETE __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IDELETE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Class object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
		
		public global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// The returned wrapper adopts the Class local reference through TransferLocalRef.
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
			global::IO.Intercom.Retrofit2.Http.IDELETE __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IDELETE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The argument reference is also borrowed from the Java caller, so it is wrapped with
			// DoNotTransfer.
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (obj);
			return __ret;
		}
		
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// One JValue on the stack holds the single argument; null maps to a zero handle, which
			// Java sees as null.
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
			global::IO.Intercom.Retrofit2.Http.IDELETE __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IDELETE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetHashCode ();
		}
		
		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// The int comes back directly, so no reference handling is needed.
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
			global::IO.Intercom.Retrofit2.Http.IDELETE __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.Http.IDELETE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ToString ());
		}
		
		public string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// Follows the same lazy-ID pattern as Value, reading the jstring from toString into a
			// managed string.
			return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (  Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
		
	}
}
#pragma warning restore 1591
