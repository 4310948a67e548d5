/*
 * Wraps a Java Registration class so managed code can call it through JNI, and Java can call back
 * into managed overrides. Calls into Java go from each property or method through the shared
 * static _members table. It finds the Java method by a name-plus-signature id, invokes it on this
 * object, and wraps the returned local reference. Calls from Java go the other way: each Register
 * attribute names a Get…Handler that caches a delegate around an n_ method, and that method finds
 * the managed peer for the Java object and calls the virtual member. Create and the With… methods
 * return a Registration, so calls can be chained.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Identity {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/Registration", DoNotGenerateAcw=true)]
	public class Registration : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, read from the shared _members table rather than looked up
		/// again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the same peer table to the Java.Lang.Object base, so its method lookups resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The Java class and managed type reported here tell the base which binding level this is
		/// when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/constructor"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Registration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than typeof(Registration) means a managed subclass gets an instance
			// of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set, with this wrapper owning the local reference, before
			// FinishCreateInstance runs the Java "()V" constructor against this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected Registration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback for getAttributes, built on first request; the getter's Register
		/// attribute names GetGetAttributesHandler so the runtime can route Java calls here when a
		/// subclass overrides Attributes.
		/// </summary>
		static Delegate? cb_getAttributes;
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// Called from Java: DoNotTransfer because native__this still belongs to the Java caller;
		/// ToLocalJniHandle returns a fresh local reference for Java to own.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Attributes);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='getAttributes' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.UserAttributes Attributes {
			[global::Android.Runtime.Register ("getAttributes", "()Lio/intercom/android/sdk/UserAttributes;", "GetGetAttributesHandler")]
			get {
				// The id pairs the Java method name with its JNI signature, so the right method is
				// found even among overloads.
				const string __id = "getAttributes.()Lio/intercom/android/sdk/UserAttributes;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// leaked.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.UserAttributes> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Same lazy delegate cache as cb_getAttributes, for getEmail.
		/// </summary>
		static Delegate? cb_getEmail;
		static Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmail);
			return cb_getEmail;
		}

		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is turned into a new Java string reference, which is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.Email);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='getEmail' and count(parameter)=0]"
		public virtual unsafe string? Email {
			[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and, through TransferLocalRef,
				// releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as cb_getAttributes, for getUserId.
		/// </summary>
		static Delegate? cb_getUserId;
		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserId);
			return cb_getUserId;
		}

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='getUserId' and count(parameter)=0]"
		public virtual unsafe string? UserId {
			[global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='create' and count(parameter)=0]"
		[global::Android.Runtime.Register ("create", "()Lio/intercom/android/sdk/identity/Registration;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Identity.Registration Create ()
		{
			// Create is static, so it goes through StaticMethods with no instance and no
			// arguments.
			const string __id = "create.()Lio/intercom/android/sdk/identity/Registration;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of withEmail, used when a subclass overrides
		/// WithEmail.
		/// </summary>
		static Delegate? cb_withEmail_Ljava_lang_String_;
		static Delegate GetWithEmail_Ljava_lang_String_Handler ()
		{
			if (cb_withEmail_Ljava_lang_String_ == null)
				cb_withEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithEmail_Ljava_lang_String_);
			return cb_withEmail_Ljava_lang_String_;
		}

		static IntPtr n_WithEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_email)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied without taking ownership, since the Java caller still
			// holds that reference.
			var email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithEmail (email));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='withEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;", "GetWithEmail_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Intercom.Android.Sdk.Identity.Registration? WithEmail (string? email)
		{
			const string __id = "withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;";
			// NewString makes a local reference that the finally block deletes even if the Java
			// call throws; local references are a limited per-frame resource.
			var native_email = JNIEnv.NewString (email);
			try {
				// One stack slot holds the single argument, so nothing is allocated on the heap
				// for the call.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of withUserAttributes.
		/// </summary>
		static Delegate? cb_withUserAttributes_Lio_intercom_android_sdk_UserAttributes_;
		static Delegate GetWithUserAttributes_Lio_intercom_android_sdk_UserAttributes_Handler ()
		{
			if (cb_withUserAttributes_Lio_intercom_android_sdk_UserAttributes_ == null)
				cb_withUserAttributes_Lio_intercom_android_sdk_UserAttributes_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithUserAttributes_Lio_intercom_android_sdk_UserAttributes_);
			return cb_withUserAttributes_Lio_intercom_android_sdk_UserAttributes_;
		}

		static IntPtr n_WithUserAttributes_Lio_intercom_android_sdk_UserAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userAttributes)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java UserAttributes handle is wrapped without taking ownership, as the Java
			// caller keeps it.
			var userAttributes = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.UserAttributes> (native_userAttributes, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithUserAttributes (userAttributes));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='withUserAttributes' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.UserAttributes']]"
		[global::Android.Runtime.Register ("withUserAttributes", "(Lio/intercom/android/sdk/UserAttributes;)Lio/intercom/android/sdk/identity/Registration;", "GetWithUserAttributes_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public virtual unsafe global::IO.Intercom.Android.Sdk.Identity.Registration WithUserAttributes (global::IO.Intercom.Android.Sdk.UserAttributes? userAttributes)
		{
			const string __id = "withUserAttributes.(Lio/intercom/android/sdk/UserAttributes;)Lio/intercom/android/sdk/identity/Registration;";
			var __args = stackalloc JniArgumentValue [1];
			// A null argument is passed as IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : userAttributes.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			// Keeps userAttributes reachable until the Java call has returned, so its handle is
			// not released by the garbage collector mid-call.
			GC.KeepAlive (userAttributes);
			return __r;
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of withUserId.
		/// </summary>
		static Delegate? cb_withUserId_Ljava_lang_String_;
		static Delegate GetWithUserId_Ljava_lang_String_Handler ()
		{
			if (cb_withUserId_Ljava_lang_String_ == null)
				cb_withUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithUserId_Ljava_lang_String_);
			return cb_withUserId_Ljava_lang_String_;
		}

		static IntPtr n_WithUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Identity.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithUserId (userId));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='withUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;", "GetWithUserId_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Intercom.Android.Sdk.Identity.Registration? WithUserId (string? userId)
		{
			const string __id = "withUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;";
			// As in WithEmail, the Java string made here is released in finally whether or not the
			// call succeeds.
			var native_userId = JNIEnv.NewString (userId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Ties the Java class name to the managed type; every call, handle and constructor above
		/// resolves its Java methods through this one table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/Registration", typeof (Registration));
	}
}
