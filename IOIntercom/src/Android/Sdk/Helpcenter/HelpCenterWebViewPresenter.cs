/*
 * Binds a Java presenter for the help-center web view with four void operations: loading a bundle,
 * setting up the web view, and setting up or resetting the messenger for an Intercom client. Each
 * managed method forwards to the Java method of the same name through _members. Each n_ callback
 * runs the other way: it resolves the managed peer and, for the two messenger methods, the
 * Intercom argument, then calls the virtual managed method. The code shown here imposes no order
 * on these calls; any ordering is left to the Java class. Every callback delegate is created
 * lazily on first request and then kept in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using IO.Intercom.Android.Sdk.Experimental;

namespace IO.Intercom.Android.Sdk.Helpcenter
{
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewPresenter", DoNotGenerateAcw=true)]
	public class HelpCenterWebViewPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle that _members resolved.
		/// </summary>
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
		/// Wraps an existing Java presenter reference; this type shows no constructor that creates
		/// one from managed code.
		/// </summary>
		protected HelpCenterWebViewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_loadBundle;
	#pragma warning disable 0169
		/// <summary>
		/// Returns the cached loadBundle delegate, creating it the first time it is asked for.
		/// </summary>
		static Delegate GetLoadBundleHandler ()
		{
			if (cb_loadBundle == null)
				cb_loadBundle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadBundle);
			return cb_loadBundle;
		}

		/// <summary>
		/// Called from Java; it looks up the managed peer without owning the reference, then runs
		/// LoadBundle, which may be overridden.
		/// </summary>
		static void n_LoadBundle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadBundle ();
		}
	#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewPresenter']/method[@name='loadBundle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadBundle", "()V", "GetLoadBundleHandler")]
		public virtual unsafe void LoadBundle ()
		{
			// Takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadBundle.()V", this, null);
		}

		static Delegate? cb_resetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_;
	#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback delegate for resetMessengerToHostState and caches it after the
		/// first call.
		/// </summary>
		static Delegate GetResetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_Handler ()
		{
			if (cb_resetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_ == null)
				cb_resetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_);
			return cb_resetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_;
		}

		/// <summary>
		/// Java-to-managed path; both the presenter and the client are looked up without taking
		/// ownership of their references.
		/// </summary>
		static void n_ResetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intercomClient)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// If Java passes null, this lookup gives null, and that null reaches
			// ResetMessengerToHostState in spite of the null-forgiving operator.
			var intercomClient = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Experimental.Intercom> (native_intercomClient, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetMessengerToHostState (intercomClient);
		}
	#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewPresenter']/method[@name='resetMessengerToHostState' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.experimental.Intercom']]"
		[global::Android.Runtime.Register ("resetMessengerToHostState", "(Lio/intercom/android/sdk/experimental/Intercom;)V", "GetResetMessengerToHostState_Lio_intercom_android_sdk_experimental_Intercom_Handler")]
		public virtual unsafe void ResetMessengerToHostState (global::IO.Intercom.Android.Sdk.Experimental.Intercom? intercomClient)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null client is sent to Java as a null reference (IntPtr.Zero); otherwise the
			// wrapper's existing handle is passed on.
			__args [0] = new JniArgumentValue ((intercomClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intercomClient).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetMessengerToHostState.(Lio/intercom/android/sdk/experimental/Intercom;)V", this, __args);
			// Keeps the client wrapper alive until the Java call returns, so its handle stays
			// valid for the whole call.
			global::System.GC.KeepAlive (intercomClient);
		}

		static Delegate? cb_setUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_;
	#pragma warning disable 0169
		/// <summary>
		/// Builds the setUpMessenger delegate once and reuses it after that.
		/// </summary>
		static Delegate GetSetUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_Handler ()
		{
			if (cb_setUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_ == null)
				cb_setUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_);
			return cb_setUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_;
		}

		/// <summary>
		/// Same lookup as the reset callback, ending in SetUpMessenger.
		/// </summary>
		static void n_SetUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intercomClient)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intercomClient = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Experimental.Intercom> (native_intercomClient, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUpMessenger (intercomClient);
		}
	#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewPresenter']/method[@name='setUpMessenger' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.experimental.Intercom']]"
		[global::Android.Runtime.Register ("setUpMessenger", "(Lio/intercom/android/sdk/experimental/Intercom;)V", "GetSetUpMessenger_Lio_intercom_android_sdk_experimental_Intercom_Handler")]
		public virtual unsafe void SetUpMessenger (global::IO.Intercom.Android.Sdk.Experimental.Intercom? intercomClient)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Marshals the client in the same way as ResetMessengerToHostState, with null becoming
			// IntPtr.Zero.
			__args [0] = new JniArgumentValue ((intercomClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intercomClient).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUpMessenger.(Lio/intercom/android/sdk/experimental/Intercom;)V", this, __args);
			// Prevents the client wrapper from being collected before the Java call has completed.
			global::System.GC.KeepAlive (intercomClient);
		}

		static Delegate? cb_setUpWebView;
	#pragma warning disable 0169
		/// <summary>
		/// Creates the setUpWebView delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetSetUpWebViewHandler ()
		{
			if (cb_setUpWebView == null)
				cb_setUpWebView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUpWebView);
			return cb_setUpWebView;
		}

		/// <summary>
		/// Entry from Java that runs the managed SetUpWebView, which may be overridden.
		/// </summary>
		static void n_SetUpWebView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUpWebView ();
		}
	#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewPresenter']/method[@name='setUpWebView' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setUpWebView", "()V", "GetSetUpWebViewHandler")]
		public virtual unsafe void SetUpWebView ()
		{
			// Virtual dispatch lets an override in a Java subclass of the presenter run.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUpWebView.()V", this, null);
		}

		/// <summary>
		/// Binds the Java class name to this type; the method IDs for all four calls are resolved
		/// through this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewPresenter", typeof (HelpCenterWebViewPresenter));
	}
}
