/*
 * Binds a Java class of static screen helpers that convert between dp and pixel values, returning
 * an int, and that read the screen dimensions as a Point; each helper takes an Android Context.
 * Every static method follows one pattern. It packs its float and the Context handle into a
 * stack-allocated argument array, then calls the Java method through _members by its
 * name-and-signature id. A finally block keeps the Context alive until the call ends. The public
 * constructor only creates a Java instance, and none of the helpers needs one. ConvertDpToPixel
 * and ConvertPixelsToDp are marked obsolete, while DpToPx and PxToDp take the same arguments and
 * are not.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Commons.Utilities {
	/// <summary>
	/// <para>Screen utility methods</para>
	/// </summary>
	/// <java-name>io/intercom/android/sdk/commons/utilities/ScreenUtils</java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/commons/utilities/ScreenUtils", DoNotGenerateAcw=true)]
	public class ScreenUtils : global::Java.Lang.Object {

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

		protected ScreenUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/commons/utilities/ScreenUtils", typeof (ScreenUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/constructor[@name='ScreenUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ScreenUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when this peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The ()V constructor takes no arguments, so null is passed as the argument list.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/method[@name='convertDpToPixel' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("convertDpToPixel", "(FLandroid/content/Context;)I", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe int ConvertDpToPixel (float densityPixels, global::Android.Content.Context? context)
		{
			const string __id = "convertDpToPixel.(FLandroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (densityPixels);
				// A null Context goes to Java as a null reference; otherwise the cast reaches
				// Handle through the Java object base type.
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// KeepAlive stops the collector from finalizing the Context peer while Java may
				// still be using its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/method[@name='convertPixelsToDp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("convertPixelsToDp", "(FLandroid/content/Context;)I", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe int ConvertPixelsToDp (float pixels, global::Android.Content.Context? context)
		{
			// Same call pattern and signature shape as ConvertDpToPixel, aimed at the Java
			// convertPixelsToDp method.
			const string __id = "convertPixelsToDp.(FLandroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (pixels);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/method[@name='dpToPx' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("dpToPx", "(FLandroid/content/Context;)I", "")]
		public static unsafe int DpToPx (float densityPixels, global::Android.Content.Context? context)
		{
			// Not marked obsolete; it takes the same float and Context arguments as
			// ConvertDpToPixel and returns an int the same way.
			const string __id = "dpToPx.(FLandroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (densityPixels);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/method[@name='getScreenDimensions' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getScreenDimensions", "(Landroid/content/Context;)Landroid/graphics/Point;", "")]
		public static unsafe global::Android.Graphics.Point? GetScreenDimensions (global::Android.Content.Context? context)
		{
			const string __id = "getScreenDimensions.(Landroid/content/Context;)Landroid/graphics/Point;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The Java method returns an object, so InvokeObjectMethod is used, and the
				// resulting local reference is wrapped in a Point peer that takes it over.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='ScreenUtils']/method[@name='pxToDp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("pxToDp", "(FLandroid/content/Context;)I", "")]
		public static unsafe int PxToDp (float pixels, global::Android.Content.Context? context)
		{
			// Same pattern as DpToPx, calling the Java pxToDp method.
			const string __id = "pxToDp.(FLandroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (pixels);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
