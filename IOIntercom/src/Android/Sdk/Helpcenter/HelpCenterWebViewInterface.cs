/*
 * Binds a Java help-center web view bridge that exposes two string constants and one handleAction
 * method taking JSON text. A managed call to HandleAction turns the string into a local reference
 * and invokes the Java method virtually. A call coming from Java goes through
 * n_HandleAction_Ljava_lang_String_ instead, which finds the managed peer and calls HandleAction,
 * so a managed override runs. The delegate for that callback is built on first request through the
 * handler name given in the Register attribute, and it is cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewInterface']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewInterface", DoNotGenerateAcw=true)]
	public class HelpCenterWebViewInterface : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewInterface']/field[@name='METRIC_EVENT']"
		[global::Android.Runtime.Register ("METRIC_EVENT")]
		public const string MetricEvent = "METRIC_EVENT";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewInterface']/field[@name='TRACK_REACTION']"
		[global::Android.Runtime.Register ("TRACK_REACTION")]
		public const string TrackReaction = "TRACK_REACTION";
		/// <summary>
		/// Returns the JNI class handle for the bound Java class.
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
		/// Wraps an existing Java reference; transfer states who owns that reference afterwards.
		/// </summary>
		protected HelpCenterWebViewInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_handleAction_Ljava_lang_String_;
	#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and returns the cached copy on later calls.
		/// </summary>
		static Delegate GetHandleAction_Ljava_lang_String_Handler ()
		{
			if (cb_handleAction_Ljava_lang_String_ == null)
				cb_handleAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleAction_Ljava_lang_String_);
			return cb_handleAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java; neither reference passed in is taken over, so DoNotTransfer is
		/// used for both lookups.
		/// </summary>
		static void n_HandleAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionJson)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string comes through as null and is passed on by way of the
			// null-forgiving operator.
			string? actionJson = global::Android.Runtime.JNIEnv.GetString (native_actionJson, JniHandleOwnership.DoNotTransfer);
			__this.HandleAction (actionJson!);
		}
	#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewInterface']/method[@name='handleAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("handleAction", "(Ljava/lang/String;)V", "GetHandleAction_Ljava_lang_String_Handler")]
		public virtual unsafe void HandleAction (string actionJson)
		{
			// The JSON text is passed to Java as a new local reference, which is freed in finally
			// even when the call throws.
			IntPtr native_actionJson = JNIEnv.NewString (actionJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_actionJson);
				// A virtual call, so a Java subclass override of handleAction takes effect.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("handleAction.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionJson);
			}
		}

		/// <summary>
		/// Binds the Java class name to this type for method lookup and peer creation.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewInterface", typeof (HelpCenterWebViewInterface));
	}
}
