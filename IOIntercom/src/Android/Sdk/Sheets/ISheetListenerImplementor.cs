/*
 * Lets .NET code receive the Java SheetListener callbacks as .NET events. The constructor creates
 * a Java peer object registered under the mono/... class name. When Java calls one of its four
 * callback methods, that method reads the matching handler field and, if it is set, raises it with
 * the stored sender. The two EventArgs classes carry the single argument of the title and submit
 * callbacks. __IsEmpty tells whether no handler field is set.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Sheets {

	public class SheetTitleActionEventArgs : global::System.EventArgs {

		public SheetTitleActionEventArgs (string p0)
		{
			this.p0 = p0;
		}
		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	public class SubmitSheetActionEventArgs : global::System.EventArgs {

		public SubmitSheetActionEventArgs (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			this.p0 = p0;
		}
		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0;
		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/sheets/SheetListenerImplementor")]
	internal sealed class ISheetListenerImplementor : global::Java.Lang.Object, ISheetListener {
		public ISheetListenerImplementor (object sender)
			: base (
				#pragma warning disable CS0618
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/sheets/SheetListenerImplementor", "()V"),
				#pragma warning restore CS0618
				JniHandleOwnership.TransferLocalRef)
		{
			// FinishCreateInstance completes the object that StartCreateInstance began in the base
			// call, so it must run before the peer is used; sender is stored only after that.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Passed as the first argument to every handler, so subscribers see the object given to
		/// the constructor rather than this implementor.
		/// </summary>
		object sender;

		public global::System.EventHandler OnCloseSheetActionHandler;
		public void OnCloseSheetAction ()
		{
			// Copying the field to a local before the null test keeps a handler removed by another
			// thread between the test and the call from causing a null invocation.
			global::System.EventHandler h = OnCloseSheetActionHandler;
			if (h != null)
				h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler<SheetTitleActionEventArgs> OnSheetTitleActionHandler;
		public void OnSheetTitleAction (string p0)
		{
			// Same copy-then-test pattern; p0 is passed through unchanged, null included, inside a
			// new SheetTitleActionEventArgs.
			global::System.EventHandler<SheetTitleActionEventArgs> h = OnSheetTitleActionHandler;
			if (h != null)
				h (sender, new SheetTitleActionEventArgs (p0));
		}

		public global::System.EventHandler<SubmitSheetActionEventArgs> OnSubmitSheetActionHandler;
		public void OnSubmitSheetAction (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			// The dictionary reaches the handler as the same reference Java's call produced,
			// wrapped in SubmitSheetActionEventArgs.
			global::System.EventHandler<SubmitSheetActionEventArgs> h = OnSubmitSheetActionHandler;
			if (h != null)
				h (sender, new SubmitSheetActionEventArgs (p0));
		}

		public global::System.EventHandler OnWebViewFinishedLoadHandler;
		public void OnWebViewFinishedLoad ()
		{
			global::System.EventHandler h = OnWebViewFinishedLoadHandler;
			if (h != null)
				h (sender, new global::System.EventArgs ());
		}

		internal static bool __IsEmpty (ISheetListenerImplementor value)
		{
			// True only when all four handler fields are null; attaching a handler to any one
			// callback makes it false.
			return value.OnCloseSheetActionHandler == null && value.OnSheetTitleActionHandler == null && value.OnSubmitSheetActionHandler == null && value.OnWebViewFinishedLoadHandler == null;
		}
	}
}
