/*
 * Wraps the Java SheetWebViewPresenter class, built from a WebView, a JavascriptRunner, a URL
 * string and an ISheetListener. LoadBundle and SetUpWebView each invoke the matching Java method
 * through _members by its name-and-signature id. The n_ callbacks let Java calls reach managed
 * overrides of those two methods. The constructor passes the three object arguments by their
 * existing handles and only the string as a new local reference, which it deletes afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewPresenter", DoNotGenerateAcw=true)]
	public class SheetWebViewPresenter : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java object; transfer says whether the reference passes to this
		/// wrapper.
		/// </summary>
		protected SheetWebViewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_loadBundle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoadBundle_Ljava_lang_String_Handler ()
		{
			// Built once and cached; the Register attribute on LoadBundle points Java calls here.
			if (cb_loadBundle_Ljava_lang_String_ == null)
				cb_loadBundle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadBundle_Ljava_lang_String_);
			return cb_loadBundle_Ljava_lang_String_;
		}

		static void n_LoadBundle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller keeps its string reference; the managed LoadBundle receives a .NET
			// string.
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.LoadBundle (data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewPresenter']/method[@name='loadBundle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadBundle", "(Ljava/lang/String;)V", "GetLoadBundle_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadBundle (string data)
		{
			const string __id = "loadBundle.(Ljava/lang/String;)V";
			// The local reference is released in the finally block even if loadBundle throws.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		static Delegate cb_setUpWebView;
#pragma warning disable 0169
		static Delegate GetSetUpWebViewHandler ()
		{
			if (cb_setUpWebView == null)
				cb_setUpWebView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUpWebView);
			return cb_setUpWebView;
		}

		static void n_SetUpWebView (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUpWebView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewPresenter']/method[@name='setUpWebView' and count(parameter)=0]"
		[Register ("setUpWebView", "()V", "GetSetUpWebViewHandler")]
		public virtual unsafe void SetUpWebView ()
		{
			const string __id = "setUpWebView.()V";
			// No arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewPresenter']/constructor[@name='SheetWebViewPresenter' and count(parameter)=4 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='io.intercom.android.sdk.conversation.JavascriptRunner'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='io.intercom.android.sdk.sheets.SheetListener']]"
		[Register (".ctor", "(Landroid/webkit/WebView;Lio/intercom/android/sdk/conversation/JavascriptRunner;Ljava/lang/String;Lio/intercom/android/sdk/sheets/SheetListener;)V", "")]
		public unsafe SheetWebViewPresenter (global::Android.Webkit.WebView webView, global::IO.Intercom.Android.Sdk.Conversation.JavascriptRunner jsRunner, string sheetUrl, global::IO.Intercom.Android.Sdk.Sheets.ISheetListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;
			
			IntPtr native_sheetUrl = JNIEnv.NewString (sheetUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument is sent as a null Java reference; a non-null one is sent by the
				// handle its wrapper already owns, so no reference is created or deleted for it.
				__args [0] = new JniArgumentValue (webView == null ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				__args [1] = new JniArgumentValue (jsRunner == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsRunner).Handle);
				__args [2] = new JniArgumentValue (native_sheetUrl);
				// The cast means an ISheetListener that is not a Java.Lang.Object throws
				// InvalidCastException; ISheetListenerImplementor passes because it derives from
				// Java.Lang.Object.
				__args [3] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The Java object is started for this.GetType(), bound with SetHandle, and only
				// then finished with the same four arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/webkit/WebView;Lio/intercom/android/sdk/conversation/JavascriptRunner;Ljava/lang/String;Lio/intercom/android/sdk/sheets/SheetListener;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/webkit/WebView;Lio/intercom/android/sdk/conversation/JavascriptRunner;Ljava/lang/String;Lio/intercom/android/sdk/sheets/SheetListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sheetUrl);
				// Keeps the three managed wrappers alive until the constructor returns, so their
				// handles stay valid while Java uses them.
				GC.KeepAlive (webView);
				GC.KeepAlive (jsRunner);
				GC.KeepAlive (listener);
			}
			
		}
		/// <summary>
		/// Ties the Java class name to this type; LoadBundle, SetUpWebView and the constructor
		/// resolve their Java methods through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewPresenter", typeof (SheetWebViewPresenter));
	}
}
