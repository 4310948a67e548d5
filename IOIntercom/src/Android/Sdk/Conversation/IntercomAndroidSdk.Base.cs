/*
 * Wraps a Java object built around an Android WebView. It takes script strings and offers calls to
 * clear, reset and run pending scripts. Run turns the managed script into a Java string and calls
 * run, while ClearPendingScripts, Reset and RunPendingScripts forward with no arguments. Each n_
 * method, with its cached delegate, lets a Java caller reach a managed subclass that overrides the
 * matching method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Conversation
{
	/// <java-name>
	/// io/intercom/android/sdk/conversation/JavascriptRunner
	/// </java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/JavascriptRunner", DoNotGenerateAcw=true)]
	public class JavascriptRunner : global::Java.Lang.Object {

		/// <summary>
		/// Each field caches its JNI callback delegate after the first request;
		/// cb_run_Ljava_lang_String_ is keyed by the String parameter in its name.
		/// </summary>
		static Delegate cb_clearPendingScripts;
		static Delegate cb_reset;
		static Delegate cb_run_Ljava_lang_String_;
		static Delegate cb_runPendingScripts;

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
		/// Wraps an existing Java object; transfer decides whether this wrapper owns javaReference.
		/// </summary>
		protected JavascriptRunner (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/webkit/WebView;)V", "")]
		public unsafe JavascriptRunner (global::Android.Webkit.WebView webView)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null webView is passed to Java as null (IntPtr.Zero).
			__args [0] = new JniArgumentValue (webView == null ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
			const string __id = "(Landroid/webkit/WebView;)V";
				// Start, bind the handle, then finish, in that order, so the wrapper owns the new
				// object's reference before creation completes.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps webView alive until after the JNI call, so its handle stays valid while Java
			// uses it.
			GC.KeepAlive (webView);
		}


		/// <summary>
		/// The Register attribute on ClearPendingScripts names this method; it supplies the native
		/// callback for a subclass override.
		/// </summary>
		static Delegate GetClearPendingScriptsHandler ()
		{
			if (cb_clearPendingScripts == null)
				cb_clearPendingScripts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPendingScripts);
			return cb_clearPendingScripts;
		}

		/// <summary>
		/// Java-to-managed path: looks up the wrapper without taking ownership of native__this,
		/// then calls ClearPendingScripts.
		/// </summary>
		static void n_ClearPendingScripts (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearPendingScripts ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='JavascriptRunner']/method[@name='clearPendingScripts' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearPendingScripts", "()V", "GetClearPendingScriptsHandler")]
		public virtual unsafe void ClearPendingScripts ()
		{
			const string __id = "clearPendingScripts.()V";
			// No-argument void call, so null replaces the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached connector for reset, following the same pattern.
		/// </summary>
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// Java-to-managed path for reset.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='JavascriptRunner']/method[@name='reset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			const string __id = "reset.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for run; its delegate type has a third IntPtr for the script argument.
		/// </summary>
		static Delegate GetRun_Ljava_lang_String_Handler ()
		{
			if (cb_run_Ljava_lang_String_ == null)
				cb_run_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Run_Ljava_lang_String_);
			return cb_run_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this with a script reference. The string is read with DoNotTransfer because
		/// that reference belongs to the Java caller, then passed to Run, which may be overridden.
		/// </summary>
		static void n_Run_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_script)
		{
			global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string script = global::Android.Runtime.JNIEnv.GetString (native_script, JniHandleOwnership.DoNotTransfer);
			__this.Run (script);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='JavascriptRunner']/method[@name='run' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("run", "(Ljava/lang/String;)V", "GetRun_Ljava_lang_String_Handler")]
		public virtual unsafe void Run (string script)
		{
			// The script becomes a JNI local reference, and the finally block deletes it even if
			// the Java call throws.
			IntPtr native_script = JNIEnv.NewString (script);
			const string __id = "run.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_script);
				// The single argument must match the one String parameter in the signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_script);
			}
		}

		/// <summary>
		/// Cached connector for runPendingScripts.
		/// </summary>
		static Delegate GetRunPendingScriptsHandler ()
		{
			if (cb_runPendingScripts == null)
				cb_runPendingScripts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RunPendingScripts);
			return cb_runPendingScripts;
		}

		/// <summary>
		/// Java-to-managed path for runPendingScripts.
		/// </summary>
		static void n_RunPendingScripts (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RunPendingScripts ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='JavascriptRunner']/method[@name='runPendingScripts' and count(parameter)=0]"
		[global::Android.Runtime.Register ("runPendingScripts", "()V", "GetRunPendingScriptsHandler")]
		public virtual unsafe void RunPendingScripts ()
		{
			const string __id = "runPendingScripts.()V";
			// No-argument void call, aimed at runPendingScripts.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Peer table for the Java class; every constructor call and method call here resolves
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/conversation/JavascriptRunner", typeof (JavascriptRunner));
	}
}
