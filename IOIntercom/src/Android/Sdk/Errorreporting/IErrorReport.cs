/*
 * Exposes a Java error report to managed code as two read-only properties: a list of exception
 * reports and a long timestamp. Each getter calls the Java getter through the shared _members
 * table, keyed by method name and JNI signature. The static n_ handlers let a managed subclass
 * that overrides a property answer when Java calls that getter. Instances are only made from
 * existing Java handles, through the protected constructor.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Errorreporting {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReport']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/errorreporting/ErrorReport", DoNotGenerateAcw=true)]
	public class ErrorReport : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, resolved through _members; `new` hides the base member of the
		/// same name.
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
		/// Wraps an existing Java handle. The transfer value decides whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected ErrorReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Delegate made on first request and then reused for the getExceptionReports registration.
		/// </summary>
		static Delegate? cb_getExceptionReports;
#pragma warning disable 0169
		static Delegate GetGetExceptionReportsHandler ()
		{
			if (cb_getExceptionReports == null)
				cb_getExceptionReports = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionReports);
			return cb_getExceptionReports;
		}

		/// <summary>
		/// Used when Java calls the getter on a managed subclass. The override's list is converted
		/// into a new local Java list handle, which is returned to Java.
		/// </summary>
		static IntPtr n_GetExceptionReports (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport>.ToLocalJniHandle (__this.ExceptionReports);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReport']/method[@name='getExceptionReports' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport>? ExceptionReports {
			[global::Android.Runtime.Register ("getExceptionReports", "()Ljava/util/List;", "GetGetExceptionReportsHandler")]
			get {
				const string __id = "getExceptionReports.()Ljava/util/List;";
				// The key joins the Java method name and its JNI signature; _members resolves the
				// method ID for it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the list wrapper, which then owns it.
				return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Errorreporting.ExceptionReport>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate? cb_getTimestamp;
#pragma warning disable 0169
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// The timestamp is a primitive, so the override's value is returned to Java without any
		/// handle conversion.
		/// </summary>
		static long n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Timestamp;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.errorreporting']/class[@name='ErrorReport']/method[@name='getTimestamp' and count(parameter)=0]"
		public virtual unsafe long Timestamp {
			[global::Android.Runtime.Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()J";
				// Signature ()J is a Java long, read directly as a 64-bit value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}
		
		/// <summary>
		/// Per-class table holding the Java class and its method lookups. Every getter and
		/// class_ref go through it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/errorreporting/ErrorReport", typeof (ErrorReport));
	}
}
#pragma warning restore 1591
