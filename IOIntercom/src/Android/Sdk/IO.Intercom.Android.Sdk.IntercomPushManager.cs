/*
 * Lets C# call the Java class io/intercom/android/sdk/IntercomPushManager through JNI. The
 * constructor, the static methods and the static gcmImplementation field each find their Java
 * member in the shared _members table by an id of the form "name.signature". Java strings created
 * for arguments are released in finally blocks, and returned references are wrapped as managed
 * peers that take over the local reference. The nested IGcmImplementation interface and its
 * invoker carry calls both ways: from C# into a Java implementation, and from Java into a C# one
 * through a cached callback delegate. The nested IntercomPushIntegrationType wraps a Java enum
 * whose constants are read from static fields on each access.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/IntercomPushManager", DoNotGenerateAcw=true)]
	public class IntercomPushManager : global::Java.Lang.Object {

		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name, and every __id in this class is
		/// resolved against it. The name must match the Java class exactly, or each lookup fails at
		/// run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/IntercomPushManager", typeof (IntercomPushManager));

		/// <summary>
		/// Handle of the Java class object; it hides the inherited class_ref and comes straight
		/// from _members, so it needs no separate lookup or release here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this wrapper stands for, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes ownership
		/// of javaReference or leaves it with the caller.
		/// </summary>
		protected IntercomPushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/constructor[@name='IntercomPushManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe IntercomPushManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero Handle means this peer is already bound to a Java object, so no new Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a C# subclass get a Java object of its own registered
			// class rather than the base class. SetHandle then takes over the new local reference
			// before FinishCreateInstance runs the ()V constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public static unsafe global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType InstalledModuleType {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/method[@name='getInstalledModuleType' and count(parameter)=0]"
			[Register ("getInstalledModuleType", "()Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;", "GetGetInstalledModuleTypeHandler")]
			get {
				const string __id = "getInstalledModuleType.()Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
				// This static call takes no arguments, so null is passed for the argument pointer.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so nothing
				// is deleted here; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/method[@name='cacheSenderId' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("cacheSenderId", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void CacheSenderId (global::Android.Content.Context context, string senderId)
		{
			const string __id = "cacheSenderId.(Landroid/content/Context;Ljava/lang/String;)V";
			// Converts senderId to a Java string whose local reference this method owns and must
			// release.
			IntPtr native_senderId = JNIEnv.NewString (senderId);
			try {
				// The argument slots follow the JNI signature order: Context first, then String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed on as a null Java reference rather than rejected here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (native_senderId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Runs in finally, so the string's local reference is freed even when the Java
				// call throws.
				JNIEnv.DeleteLocalRef (native_senderId);
				// Keeps the managed Context wrapper reachable until the Java call has returned, so
				// its handle cannot be released while the call still uses it.
				GC.KeepAlive (context);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/method[@name='getSenderId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSenderId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetSenderId (global::Android.Content.Context context)
		{
			const string __id = "getSenderId.(Landroid/content/Context;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// With TransferLocalRef, GetString copies the Java string into a .NET string and frees
			// the returned local reference; a null Java string becomes null.
			string __ret = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the context alive until after the call, for the same reason as in
			// CacheSenderId.
			GC.KeepAlive (context);
			return __ret;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/method[@name='registerGcmToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("registerGcmToken", "(Landroid/content/Context;)V", "")]
		public static unsafe void RegisterGcmToken (global::Android.Content.Context context)
		{
			const string __id = "registerGcmToken.(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// Static call with the Context as its only argument; nothing comes back.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			GC.KeepAlive (context);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='HOST_APP_INTENT']"
		[Register ("HOST_APP_INTENT")]
		public const string HostAppIntent = (string) "host_app_intent";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='INTERCOM_PUSH_KEY']"
		[Register ("INTERCOM_PUSH_KEY")]
		public const string IntercomPushKey = (string) "intercom_push_key";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='INTERCOM_PUSH_PATH']"
		[Register ("INTERCOM_PUSH_PATH")]
		public const string IntercomPushPath = (string) "intercom_push_notification_path";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='MULTIPLE_NOTIFICATIONS']"
		[Register ("MULTIPLE_NOTIFICATIONS")]
		public const string MultipleNotifications = (string) "multiple_notifications";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='PUSH_ONLY_ID']"
		[Register ("PUSH_ONLY_ID")]
		public const string PushOnlyId = (string) "push_only_convo_id";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/field[@name='gcmImplementation']"
		[Register ("gcmImplementation")]
		public static global::IO.Intercom.Android.Sdk.IntercomPushManager.IGcmImplementation GcmImplementation {
			get {
				// The getter and the setter share the field id "name.type", where the type part
				// names the nested GcmImplementation interface.
				const string __id = "gcmImplementation.Lio/intercom/android/sdk/IntercomPushManager$GcmImplementation;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The field's object is wrapped as IGcmImplementation; when that Java object has
				// no C# class of its own, the wrapper can be an IGcmImplementationInvoker.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IGcmImplementation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "gcmImplementation.Lio/intercom/android/sdk/IntercomPushManager$GcmImplementation;";
				// ToLocalJniHandle makes a fresh local reference for value. The Java static field
				// holds its own reference after SetValue, so the local one is deleted in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager']/interface[@name='IntercomPushManager.GcmImplementation']"
		[Register ("io/intercom/android/sdk/IntercomPushManager$GcmImplementation", "", "IO.Intercom.Android.Sdk.IntercomPushManager/IGcmImplementationInvoker")]
		public interface IGcmImplementation : IJavaObject {
			/// <summary>
			/// The third string names the handler method and the invoker type that Java uses to
			/// reach a C# implementation of registerToken.
			/// </summary>
			[Register ("registerToken", "(Landroid/app/Application;)V", "GetRegisterToken_Landroid_app_Application_Handler:IO.Intercom.Android.Sdk.IntercomPushManager/IGcmImplementationInvoker, IntercomAndroidSdkBase")]
			void RegisterToken (global::Android.App.Application p0);
		}

		/// <summary>
		/// Concrete wrapper for a Java object that implements GcmImplementation but has no C# class
		/// of its own.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/IntercomPushManager$GcmImplementation", DoNotGenerateAcw=true)]
		internal class IGcmImplementationInvoker : global::Java.Lang.Object, IGcmImplementation {
			/// <summary>
			/// Separate member table keyed by the interface's JNI name; its class handle is what
			/// Validate checks instances against.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/IntercomPushManager$GcmImplementation", typeof (IGcmImplementationInvoker));

			/// <summary>
			/// Handle of the interface class, used only for the instance test in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, this returns class_ref, the wrapped object's concrete
			/// runtime class rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, owned by this instance: it is
			/// created in the constructor and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IGcmImplementation GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the existing peer for the handle or wraps it; transfer decides who owns
				// the reference.
				return global::Java.Lang.Object.GetObject<IGcmImplementation> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor binds the handle. A handle whose object does not
			/// implement GcmImplementation is rejected with an InvalidCastException that names its
			/// actual Java class, instead of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.IntercomPushManager.GcmImplementation"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The reference is deleted only when set and is zeroed afterwards, so a second
				// Dispose does not delete the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IGcmImplementationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference tied to the current JNI frame. Promoting
				// it to a global reference lets later RegisterToken calls use it, and the local
				// copy is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback delegate for registerToken; it is created on the first request and reused
			/// after that.
			/// </summary>
			static Delegate cb_registerToken_Landroid_app_Application_;
#pragma warning disable 0169
			/// <summary>
			/// This handler is named in the Register attribute on RegisterToken. It returns the
			/// delegate Java calls when a C# class implements the interface.
			/// </summary>
			static Delegate GetRegisterToken_Landroid_app_Application_Handler ()
			{
				if (cb_registerToken_Landroid_app_Application_ == null)
					cb_registerToken_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterToken_Landroid_app_Application_);
				return cb_registerToken_Landroid_app_Application_;
			}

			/// <summary>
			/// Maps the Java receiver and argument to managed objects with DoNotTransfer, since
			/// those references belong to the Java caller, then calls the C# implementation.
			/// </summary>
			static void n_RegisterToken_Landroid_app_Application_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.IntercomPushManager.IGcmImplementation __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IGcmImplementation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Application p0 = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.RegisterToken (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method id is cached per instance and looked up on class_ref on first use, so
			/// each invoker resolves registerToken against its own object's class.
			/// </summary>
			IntPtr id_registerToken_Landroid_app_Application_;
			public unsafe void RegisterToken (global::Android.App.Application p0)
			{
				if (id_registerToken_Landroid_app_Application_ == IntPtr.Zero)
					id_registerToken_Landroid_app_Application_ = JNIEnv.GetMethodID (class_ref, "registerToken", "(Landroid/app/Application;)V");
				JValue* __args = stackalloc JValue [1];
				// A single argument slot holds the Application's JNI handle.
				__args [0] = new JValue (p0);
				// Virtual JNI call on the wrapped object, so the Java object's own registerToken
				// implementation runs.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerToken_Landroid_app_Application_, __args);
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType", DoNotGenerateAcw=true)]
		public sealed class IntercomPushIntegrationType : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for the nested Java enum class, keyed by its JNI name, in which $ marks
			/// the nesting.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType", typeof (IntercomPushIntegrationType));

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
			/// This constructor only wraps existing Java enum constants; because it is internal, C#
			/// callers cannot create new values.
			/// </summary>
			internal IntercomPushIntegrationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType[] Values ()
			{
				const string __id = "values.()[Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
				// Java's values() returns all constants in declaration order. GetArray copies them
				// into a managed array of wrappers and releases the array's local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
				// The name goes out as a Java string, deleted in finally whether or not valueOf
				// finds a match.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Matching is on the exact Java constant name: for example "FCM" matches, but
					// the C# property name "Fcm" does not. An unmatched name makes the Java method
					// throw, and that reaches the C# caller as an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/field[@name='FCM']"
			[Register ("FCM")]
			public static global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType Fcm {
				get {
					const string __id = "FCM.Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
					// Each access reads the Java static field again; nothing is cached on the C#
					// side.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/field[@name='GCM']"
			[Register ("GCM")]
			public static global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType Gcm {
				get {
					const string __id = "GCM.Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/field[@name='BOTH']"
			[Register ("BOTH")]
			public static global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType Both {
				get {
					const string __id = "BOTH.Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='IntercomPushManager$IntercomPushIntegrationType']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType None {
				get {
					const string __id = "NONE.Lio/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType;";
					// NONE is fetched fresh on every access, in the same way as FCM, GCM and BOTH.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IntercomPushManager.IntercomPushIntegrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
