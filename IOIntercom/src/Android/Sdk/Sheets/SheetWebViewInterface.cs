/*
 * Wraps the Java SheetWebViewInterface class, whose only method, handleAction, takes one string.
 * HandleAction turns the string into a Java local reference, invokes handleAction virtually and
 * deletes the reference in a finally block. n_HandleAction_Ljava_lang_String_ runs when Java calls
 * handleAction: it turns the Java string back into a .NET string and calls the managed
 * HandleAction, so a managed override can answer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewInterface", DoNotGenerateAcw=true)]
	public class SheetWebViewInterface : global::Java.Lang.Object {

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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected SheetWebViewInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_handleAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandleAction_Ljava_lang_String_Handler ()
		{
			// Built on the first request and cached; the Register attribute on HandleAction names
			// this method for routing Java calls.
			if (cb_handleAction_Ljava_lang_String_ == null)
				cb_handleAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleAction_Ljava_lang_String_);
			return cb_handleAction_Ljava_lang_String_;
		}

		static void n_HandleAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionJson)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewInterface __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the Java caller keeps its string reference, and only a .NET copy of
			// the text is made here.
			string actionJson = JNIEnv.GetString (native_actionJson, JniHandleOwnership.DoNotTransfer);
			__this.HandleAction (actionJson);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewInterface']/method[@name='handleAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("handleAction", "(Ljava/lang/String;)V", "GetHandleAction_Ljava_lang_String_Handler")]
		public virtual unsafe void HandleAction (string actionJson)
		{
			const string __id = "handleAction.(Ljava/lang/String;)V";
			IntPtr native_actionJson = JNIEnv.NewString (actionJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_actionJson);
				// Virtual dispatch, so a Java subclass override of handleAction runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally, so the local reference is released even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_actionJson);
			}
		}
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewInterface", typeof (SheetWebViewInterface));
	}
}
