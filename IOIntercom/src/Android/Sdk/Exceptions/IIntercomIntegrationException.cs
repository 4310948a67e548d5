/*
 * Represents a Java runtime exception in managed code and lets managed code create a new one from
 * a message string. The protected constructor wraps an exception object that already exists in
 * Java. The public constructor builds a new Java object: it converts the message to a Java string,
 * creates and initializes the instance through _members, and always frees the temporary string.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.exceptions']/class[@name='IntercomIntegrationException']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/exceptions/IntercomIntegrationException", DoNotGenerateAcw=true)]
	public class IntercomIntegrationException : global::Java.Lang.RuntimeException {
	/// <summary>
	/// Handle of the Java exception class from _members; it hides the base member of the same name.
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
	/// Wraps an exception object that already exists in Java; no new Java instance is made.
	/// </summary>
	protected IntercomIntegrationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
	// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.exceptions']/class[@name='IntercomIntegrationException']/constructor[@name='IntercomIntegrationException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe IntercomIntegrationException (string? message)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "(Ljava/lang/String;)V";

		// If a handle is already attached, the method returns here so a second Java object is not
		// made.
		if (this.Handle != IntPtr.Zero)
			return;

		var native_message = global::Android.Runtime.JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_message);
			// Passing GetType() means a managed subclass gets its own Java class created, not only
			// this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			// The handle must be set before FinishCreateInstance runs the Java constructor, so the
			// managed peer is already tied to it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// The message's local reference is freed even if creation throws, so a failed
			// construction does not leave it behind.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
		}
	}
	
	internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/exceptions/IntercomIntegrationException", typeof (IntercomIntegrationException));
	}
}
#pragma warning restore 1591
