/*
 * Lets C# call and extend the Java class io/intercom/android/sdk/LateInitializationPreparer, which
 * derives from SimpleActivityLifecycleCallbacks. The static Instance property fetches a Java-side
 * object through getInstance. Register, Unregister and HandlePastLifecycleEvents forward to Java
 * methods of the same names through the shared _members table. Each of those three is virtual and
 * paired with a lazily cached delegate and a static n_ method. So when Java calls one of them on
 * an object backed by a C# subclass, the call is routed to the C# override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/LateInitializationPreparer", DoNotGenerateAcw=true)]
	public class LateInitializationPreparer : global::IO.Intercom.Android.Sdk.Utilities.SimpleActivityLifecycleCallbacks {

		/// <summary>
		/// Every member id below is resolved against this table, which is keyed by the Java class
		/// name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/LateInitializationPreparer", typeof (LateInitializationPreparer));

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
		/// Used when Java hands over an existing object; transfer decides whether this peer owns
		/// the reference.
		/// </summary>
		protected LateInitializationPreparer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']/constructor[@name='LateInitializationPreparer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LateInitializationPreparer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// The peer is already bound to a Java object, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The runtime type lets a C# subclass get a Java object of its own registered class.
			// The handle is set before FinishCreateInstance runs the ()V constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback for handlePastLifecycleEvents, built on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_handlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute of HandlePastLifecycleEvents; Java uses
		/// the delegate it returns to reach a C# override.
		/// </summary>
		static Delegate GetHandlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_Handler ()
		{
			if (cb_handlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_ == null)
				cb_handlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_);
			return cb_handlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_;
		}

		/// <summary>
		/// Turns the three JNI handles into managed objects without taking ownership, since the
		/// references belong to the Java caller. It then dispatches virtually so that a C# override
		/// runs.
		/// </summary>
		static void n_HandlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_injector)
		{
			global::IO.Intercom.Android.Sdk.LateInitializationPreparer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.LateInitializationPreparer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Application application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Injector injector = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (native_injector, JniHandleOwnership.DoNotTransfer);
			__this.HandlePastLifecycleEvents (application, injector);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']/method[@name='handlePastLifecycleEvents' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='io.intercom.android.sdk.Injector']]"
		[global::Android.Runtime.Register ("handlePastLifecycleEvents", "(Landroid/app/Application;Lio/intercom/android/sdk/Injector;)V", "GetHandlePastLifecycleEvents_Landroid_app_Application_Lio_intercom_android_sdk_Injector_Handler")]
		public virtual unsafe void HandlePastLifecycleEvents (global::Android.App.Application application, global::IO.Intercom.Android.Sdk.Injector injector)
		{
			const string __id = "handlePastLifecycleEvents.(Landroid/app/Application;Lio/intercom/android/sdk/Injector;)V";
			// Two argument slots in signature order, Application and then Injector; a null for
			// either is sent as a null Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
			__args [1] = new JniArgumentValue ((injector == null) ? IntPtr.Zero : injector.Handle);
			// For this exact type, InvokeVirtualVoidMethod calls the Java method virtually. For a
			// C# subclass it calls non-virtually, so an override that calls base reaches the Java
			// code instead of looping back through the callback.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Both wrappers stay reachable until the Java call has returned, so their handles
			// remain valid during it.
			GC.KeepAlive (application);
			GC.KeepAlive (injector);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::IO.Intercom.Android.Sdk.LateInitializationPreparer Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lio/intercom/android/sdk/LateInitializationPreparer;", "GetGetInstanceHandler")]
			get {
				// Static getInstance call. The wrapper takes over the returned local reference,
				// and a null result gives null.
				const string __id = "getInstance.()Lio/intercom/android/sdk/LateInitializationPreparer;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.LateInitializationPreparer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for register, created the first time
		/// GetRegister_Landroid_app_Application_Handler is asked for it.
		/// </summary>
		static Delegate cb_register_Landroid_app_Application_;
#pragma warning disable 0169
		static Delegate GetRegister_Landroid_app_Application_Handler ()
		{
			if (cb_register_Landroid_app_Application_ == null)
				cb_register_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Register_Landroid_app_Application_);
			return cb_register_Landroid_app_Application_;
		}

		/// <summary>
		/// Routes Java's register call to the C# Register, which may be a subclass override.
		/// </summary>
		static void n_Register_Landroid_app_Application_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application)
		{
			global::IO.Intercom.Android.Sdk.LateInitializationPreparer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.LateInitializationPreparer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Application application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
			__this.Register (application);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']/method[@name='register' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[global::Android.Runtime.Register ("register", "(Landroid/app/Application;)V", "GetRegister_Landroid_app_Application_Handler")]
		public virtual unsafe void Register (global::Android.App.Application application)
		{
			const string __id = "register.(Landroid/app/Application;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null application goes out as a null Java reference.
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the application wrapper alive until the Java call is done.
			GC.KeepAlive (application);
		}

		/// <summary>
		/// Cached callback for unregister, built in the same lazy way as the one for register.
		/// </summary>
		static Delegate cb_unregister_Landroid_app_Application_;
#pragma warning disable 0169
		static Delegate GetUnregister_Landroid_app_Application_Handler ()
		{
			if (cb_unregister_Landroid_app_Application_ == null)
				cb_unregister_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unregister_Landroid_app_Application_);
			return cb_unregister_Landroid_app_Application_;
		}

		/// <summary>
		/// Routes Java's unregister call to the C# Unregister, which may be a subclass override.
		/// </summary>
		static void n_Unregister_Landroid_app_Application_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application)
		{
			global::IO.Intercom.Android.Sdk.LateInitializationPreparer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.LateInitializationPreparer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Application application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
			__this.Unregister (application);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='LateInitializationPreparer']/method[@name='unregister' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[global::Android.Runtime.Register ("unregister", "(Landroid/app/Application;)V", "GetUnregister_Landroid_app_Application_Handler")]
		public virtual unsafe void Unregister (global::Android.App.Application application)
		{
			const string __id = "unregister.(Landroid/app/Application;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
			// Dispatched like Register, so an override that calls base.Unregister reaches the Java
			// method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (application);
		}

	}
}
