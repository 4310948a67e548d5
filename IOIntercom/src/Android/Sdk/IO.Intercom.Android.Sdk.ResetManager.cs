/*
 * Lets C# call and override the Java class io/intercom/android/sdk/ResetManager. Its Clear,
 * HardReset and SoftReset take no arguments and forward through the shared _members table. Each of
 * them is virtual and has a cached delegate and a static n_ callback, so a Java call on an object
 * backed by a C# subclass reaches the override. No public constructor is exposed, so instances
 * come from existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='ResetManager']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/ResetManager", DoNotGenerateAcw=true)]
	public class ResetManager : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/ResetManager", typeof (ResetManager));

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
		/// The only constructor wraps an existing Java reference, and transfer decides who owns it.
		/// </summary>
		protected ResetManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built on the first request by GetClearHandler and reused after that.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// The receiver reference belongs to the Java caller, hence DoNotTransfer.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.ResetManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.ResetManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='ResetManager']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// No arguments, so null is passed for the argument pointer. For a C# subclass the call
			// is non-virtual, so base.Clear reaches the Java code.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_hardReset;
#pragma warning disable 0169
		static Delegate GetHardResetHandler ()
		{
			if (cb_hardReset == null)
				cb_hardReset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HardReset);
			return cb_hardReset;
		}

		static void n_HardReset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.ResetManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.ResetManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HardReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='ResetManager']/method[@name='hardReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hardReset", "()V", "GetHardResetHandler")]
		public virtual unsafe void HardReset ()
		{
			const string __id = "hardReset.()V";
			// Forwarded in the same way as Clear.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_softReset;
#pragma warning disable 0169
		static Delegate GetSoftResetHandler ()
		{
			if (cb_softReset == null)
				cb_softReset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SoftReset);
			return cb_softReset;
		}

		static void n_SoftReset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.ResetManager __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.ResetManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SoftReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='ResetManager']/method[@name='softReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("softReset", "()V", "GetSoftResetHandler")]
		public virtual unsafe void SoftReset ()
		{
			const string __id = "softReset.()V";
			// Forwarded in the same way as Clear and HardReset.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
