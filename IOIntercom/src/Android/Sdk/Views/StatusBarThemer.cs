/*
 * Exposes a Java helper class whose one static method, SetStatusBarColor, takes a window and a
 * color. The public constructor only creates a Java instance and is not needed for that call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/StatusBarThemer", DoNotGenerateAcw=true)]
	public class StatusBarThemer : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

#pragma warning disable 0809

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected StatusBarThemer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe StatusBarThemer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The constructor takes no arguments, so null is passed as the argument array in both
			// creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// A static call through StaticMethods on the Java class, so no instance is needed. A null
		/// window reaches Java as a null reference, and color is passed unchanged as a Java int.
		/// </summary>
		[Register ("setStatusBarColor", "(Landroid/view/Window;I)V", "")]
		public static unsafe void SetStatusBarColor (global::Android.Views.Window window, int color)
		{
			const string __id = "setStatusBarColor.(Landroid/view/Window;I)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((window == null) ? IntPtr.Zero : ((global::Java.Lang.Object) window).Handle);
			__args [1] = new JniArgumentValue (color);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			// Keeps window reachable until the Java call has used its handle.
			GC.KeepAlive (window);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/StatusBarThemer", typeof (StatusBarThemer));
	}
}
