/*
 * Lets managed code drive a Java error reporter with three parameterless calls: enabling its
 * exception handler, disabling it, and sending a saved report. Each managed method calls the Java
 * method of the same name through _members, keyed by name and JNI signature, and passes no
 * arguments. Each static n_ handler is the reverse path, used when Java calls one of these methods
 * on a managed subclass that overrides it. Beyond the shared _members table, the class keeps no
 * state of its own.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Errorreporting {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReporter']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/errorreporting/ErrorReporter", DoNotGenerateAcw=true)]
	public class ErrorReporter : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class taken from _members; it hides the base member of the same name.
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
		/// Only wraps an existing Java handle; the transfer value decides who owns that reference
		/// afterwards.
		/// </summary>
		protected ErrorReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Kept in a static field so the delegate is made once and stays reachable while Java holds
		/// it.
		/// </summary>
		static Delegate? cb_disableExceptionHandler;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DisableExceptionHandler; the runtime requests it to
		/// bind the Java method to a managed override.
		/// </summary>
		static Delegate GetDisableExceptionHandlerHandler ()
		{
			if (cb_disableExceptionHandler == null)
				cb_disableExceptionHandler = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableExceptionHandler);
			return cb_disableExceptionHandler;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the receiver without taking
		/// ownership of the handle, then runs the virtual method, so a subclass override is what
		/// executes.
		/// </summary>
		static void n_DisableExceptionHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableExceptionHandler ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReporter']/method[@name='disableExceptionHandler' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disableExceptionHandler", "()V", "GetDisableExceptionHandlerHandler")]
		public virtual unsafe void DisableExceptionHandler ()
		{
			// The key joins the Java method name with its JNI signature, ()V, meaning no
			// parameters and no result.
			const string __id = "disableExceptionHandler.()V";
			// The null argument list matches the empty signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
		static Delegate? cb_enableExceptionHandler;
#pragma warning disable 0169
		static Delegate GetEnableExceptionHandlerHandler ()
		{
			if (cb_enableExceptionHandler == null)
				cb_enableExceptionHandler = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableExceptionHandler);
			return cb_enableExceptionHandler;
		}

		/// <summary>
		/// Same path as the disable handler: maps the receiver to its managed peer, then calls the
		/// possibly overridden method.
		/// </summary>
		static void n_EnableExceptionHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableExceptionHandler ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReporter']/method[@name='enableExceptionHandler' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enableExceptionHandler", "()V", "GetEnableExceptionHandlerHandler")]
		public virtual unsafe void EnableExceptionHandler ()
		{
			// Signature ()V: no arguments are passed and nothing is returned.
			const string __id = "enableExceptionHandler.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
		static Delegate? cb_sendSavedReport;
#pragma warning disable 0169
		static Delegate GetSendSavedReportHandler ()
		{
			if (cb_sendSavedReport == null)
				cb_sendSavedReport = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendSavedReport);
			return cb_sendSavedReport;
		}

		/// <summary>
		/// Reverse path for sendSavedReport, forwarding a Java call to the managed method on the
		/// same peer.
		/// </summary>
		static void n_SendSavedReport (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SendSavedReport ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReporter']/method[@name='sendSavedReport' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sendSavedReport", "()V", "GetSendSavedReportHandler")]
		public virtual unsafe void SendSavedReport ()
		{
			const string __id = "sendSavedReport.()V";
			// Any effect of sending a saved report happens on the Java side; nothing is returned
			// here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
		/// <summary>
		/// Shared table for the Java class and its method IDs; all three calls and class_ref depend
		/// on it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/errorreporting/ErrorReporter", typeof (ErrorReporter));
	}
}
#pragma warning restore 1591
