/*
 * Exposes a Java exception report to managed code as three read-only strings: class name, message
 * and stack trace. Each getter calls the Java getter through _members by name and JNI signature,
 * then converts the returned Java string into a managed string and frees the local reference. Each
 * static n_ handler does the reverse for a managed subclass: it reads the override's string and
 * returns it to Java as a new Java string. Instances are only made from existing Java handles.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Errorreporting {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ExceptionReport']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/errorreporting/ExceptionReport", DoNotGenerateAcw=true)]
	public class ExceptionReport : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class resolved through _members; it hides the base member.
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
		/// Wraps an existing Java handle. The transfer value sets ownership of that reference.
		/// </summary>
		protected ExceptionReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Made on first request and kept, so the getClassName registration always gets the same
		/// delegate.
		/// </summary>
		static Delegate? cb_getClassName;
#pragma warning disable 0169
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Used when Java calls getClassName on a managed subclass. The managed string becomes a
		/// new local Java string that is returned to the caller.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ClassName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ExceptionReport']/method[@name='getClassName' and count(parameter)=0]"
		public virtual unsafe string? ClassName {
			[global::Android.Runtime.Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				const string __id = "getClassName.()Ljava/lang/String;";
				// The key joins method name and signature; the result is a local reference to a
				// Java string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion free the local reference after copying the
				// text, so repeated reads do not pile up references.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate? cb_getMessage;
#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		/// <summary>
		/// Same reverse path as for the class name, applied to the message.
		/// </summary>
		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ExceptionReport']/method[@name='getMessage' and count(parameter)=0]"
		public virtual unsafe string? Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into managed memory and releases its local reference in
				// one step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate? cb_getStacktrace;
#pragma warning disable 0169
		static Delegate GetGetStacktraceHandler ()
		{
			if (cb_getStacktrace == null)
				cb_getStacktrace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStacktrace);
			return cb_getStacktrace;
		}

		/// <summary>
		/// Same reverse path as for the class name, applied to the stack trace.
		/// </summary>
		static IntPtr n_GetStacktrace (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Stacktrace);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ExceptionReport']/method[@name='getStacktrace' and count(parameter)=0]"
		public virtual unsafe string? Stacktrace {
			[global::Android.Runtime.Register ("getStacktrace", "()Ljava/lang/String;", "GetGetStacktraceHandler")]
			get {
				// Uses the same signature form as the other two getters: no parameters, returning
				// java.lang.String.
				const string __id = "getStacktrace.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The stack trace comes back as one Java string, converted here without further
				// parsing.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Shared per-class table for the Java class and its three getters.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/errorreporting/ExceptionReport", typeof (ExceptionReport));
	}
}
#pragma warning restore 1591
