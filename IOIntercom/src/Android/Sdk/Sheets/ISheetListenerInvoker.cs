/*
 * Wraps a Java object that implements SheetListener so that .NET code can call it through the
 * ISheetListener interface. The constructor first checks that the handle is an instance of the
 * Java interface, then keeps a global reference to the object's concrete class. Each call method
 * looks up its JNI method ID on that class once, caches it in a field and invokes it, turning
 * string and map arguments into local references that it deletes afterwards. The static n_ methods
 * run the other way: Java reaches them through delegates that the Get...Handler methods build
 * once, and they find the managed ISheetListener for the Java object and forward the call. Dispose
 * releases the global class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetListener", DoNotGenerateAcw=true)]
	internal class ISheetListenerInvoker : global::Java.Lang.Object, ISheetListener {

		/// <summary>
		/// Binds the Java interface name to this type; java_class_ref, taken from it, is the
		/// interface class used for the instance check, which is different from the concrete class
		/// kept in class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/sheets/SheetListener", typeof (ISheetListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's concrete class from class_ref, not the interface class that
		/// _members describes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference created in the constructor and freed in Dispose; every method-ID lookup
		/// below uses it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;
		
		public static new ISheetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISheetListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException, naming the handle's actual class, before any wrapper state is set
		/// up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.sheets.SheetListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing the field lets Dispose run more
			// than once without freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISheetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only for the current native
			// frame; it is promoted to a global reference for later calls, and the local one is
			// deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_onCloseSheetAction;
#pragma warning disable 0169
		static Delegate GetOnCloseSheetActionHandler ()
		{
			// The delegate is created on the first request and reused, so every Java call to this
			// method goes through one cached wrapper.
			if (cb_onCloseSheetAction == null)
				cb_onCloseSheetAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCloseSheetAction);
			return cb_onCloseSheetAction;
		}

		static void n_OnCloseSheetAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so the lookup must not take
			// it over or delete it.
			global::IO.Intercom.Android.Sdk.Sheets.ISheetListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.ISheetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseSheetAction ();
		}
#pragma warning restore 0169

		IntPtr id_onCloseSheetAction;
		public unsafe void OnCloseSheetAction ()
		{
			// Zero means the ID has not been looked up yet; the first call fetches it from
			// class_ref and later calls reuse the cached value.
			if (id_onCloseSheetAction == IntPtr.Zero)
				id_onCloseSheetAction = JNIEnv.GetMethodID (class_ref, "onCloseSheetAction", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCloseSheetAction);
		}

		static Delegate cb_onSheetTitleAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSheetTitleAction_Ljava_lang_String_Handler ()
		{
			if (cb_onSheetTitleAction_Ljava_lang_String_ == null)
				cb_onSheetTitleAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSheetTitleAction_Ljava_lang_String_);
			return cb_onSheetTitleAction_Ljava_lang_String_;
		}

		static void n_OnSheetTitleAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Intercom.Android.Sdk.Sheets.ISheetListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.ISheetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSheetTitleAction (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSheetTitleAction_Ljava_lang_String_;
		public unsafe void OnSheetTitleAction (string p0)
		{
			if (id_onSheetTitleAction_Ljava_lang_String_ == IntPtr.Zero)
				id_onSheetTitleAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSheetTitleAction", "(Ljava/lang/String;)V");
			// NewString makes a local reference that must be deleted after the call, as the last
			// line does, so repeated calls don't pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSheetTitleAction_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onSubmitSheetAction_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetOnSubmitSheetAction_Ljava_util_Map_Handler ()
		{
			if (cb_onSubmitSheetAction_Ljava_util_Map_ == null)
				cb_onSubmitSheetAction_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSubmitSheetAction_Ljava_util_Map_);
			return cb_onSubmitSheetAction_Ljava_util_Map_;
		}

		static void n_OnSubmitSheetAction_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Intercom.Android.Sdk.Sheets.ISheetListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.ISheetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the incoming Java Map handle into an IDictionary without taking over the
			// caller's reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0 = (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>) global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSubmitSheetAction (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSubmitSheetAction_Ljava_util_Map_;
		public unsafe void OnSubmitSheetAction (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			if (id_onSubmitSheetAction_Ljava_util_Map_ == IntPtr.Zero)
				id_onSubmitSheetAction_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onSubmitSheetAction", "(Ljava/util/Map;)V");
			// ToLocalJniHandle produces a local reference to a java.util.Map for the dictionary;
			// it is deleted once the Java method returns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSubmitSheetAction_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onWebViewFinishedLoad;
#pragma warning disable 0169
		static Delegate GetOnWebViewFinishedLoadHandler ()
		{
			if (cb_onWebViewFinishedLoad == null)
				cb_onWebViewFinishedLoad = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebViewFinishedLoad);
			return cb_onWebViewFinishedLoad;
		}

		static void n_OnWebViewFinishedLoad (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Sheets.ISheetListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.ISheetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebViewFinishedLoad ();
		}
#pragma warning restore 0169

		IntPtr id_onWebViewFinishedLoad;
		public unsafe void OnWebViewFinishedLoad ()
		{
			// Looked up once and cached, like the other method IDs; this callback sends no
			// arguments.
			if (id_onWebViewFinishedLoad == IntPtr.Zero)
				id_onWebViewFinishedLoad = JNIEnv.GetMethodID (class_ref, "onWebViewFinishedLoad", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onWebViewFinishedLoad);
		}

	}
}
