/*
 * Exposes the Java class io.intercom.android.sdk.state.HostAppState as an abstract .NET peer with
 * three values: a backgrounded flag, a backgrounded timestamp, and a session-started flag. Java
 * calls into managed subclasses arrive at the static n_ callbacks, which the runtime finds through
 * the handler names in each Register attribute. Managed code builds instances with the static
 * Create factory, which calls the Java create method and wraps the result. Two of the values are
 * bound as methods, not properties, so overrides must supply them as methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	/// <summary>
	/// <para>Encapsulated state of the host application, which is really a proxy for what the OS is telling us about what state the app is in.</para>
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/HostAppState", DoNotGenerateAcw=true)]
	public abstract class HostAppState : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class and method lookups for the Java type; every call below finds its
		/// Java method here by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/HostAppState", typeof (HostAppState));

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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected HostAppState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_isBackgrounded;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isBackgrounded callback delegate on first request and keeps it in
		/// cb_isBackgrounded for later requests.
		/// </summary>
		static Delegate GetIsBackgroundedHandler ()
		{
			if (cb_isBackgrounded == null)
				cb_isBackgrounded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgrounded);
			return cb_isBackgrounded;
		}

		/// <summary>
		/// Runs when Java calls isBackgrounded on an object with a managed override. It looks up
		/// the peer without taking ownership of the reference and returns the property.
		/// </summary>
		static bool n_IsBackgrounded (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBackgrounded;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='HostAppState']/method[@name='isBackgrounded' and count(parameter)=0]"
		public abstract bool IsBackgrounded {
			[global::Android.Runtime.Register ("isBackgrounded", "()Z", "GetIsBackgroundedHandler")] get;
		}

		static Delegate cb_backgroundedTimestamp;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the callback delegate for backgroundedTimestamp; it is reached only by
		/// the name in the Register attribute.
		/// </summary>
		static Delegate GetBackgroundedTimestampHandler ()
		{
			if (cb_backgroundedTimestamp == null)
				cb_backgroundedTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_BackgroundedTimestamp);
			return cb_backgroundedTimestamp;
		}

		/// <summary>
		/// Passes the managed method's result back to Java as a long (JNI type J), unchanged.
		/// </summary>
		static long n_BackgroundedTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.BackgroundedTimestamp ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='HostAppState']/method[@name='backgroundedTimestamp' and count(parameter)=0]"
		[global::Android.Runtime.Register ("backgroundedTimestamp", "()J", "GetBackgroundedTimestampHandler")]
		public abstract long BackgroundedTimestamp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='HostAppState']/method[@name='create' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("create", "(ZZJ)Lio/intercom/android/sdk/state/HostAppState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.HostAppState? Create (bool isBackgrounded, bool sessionStartedSinceLastBackgrounded, long backgroundedTimestamp)
		{
			// Arguments are stored in the order of the JNI signature (boolean, boolean, long). All
			// three are primitives, so no local references need deleting afterwards.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (isBackgrounded);
			__args [1] = new JniArgumentValue (sessionStartedSinceLastBackgrounded);
			__args [2] = new JniArgumentValue (backgroundedTimestamp);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(ZZJ)Lio/intercom/android/sdk/state/HostAppState;", __args);
			// Wraps the Java object returned by create and takes over its local reference; the
			// return type allows null.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_sessionStartedSinceLastBackgrounded;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the callback delegate for sessionStartedSinceLastBackgrounded.
		/// </summary>
		static Delegate GetSessionStartedSinceLastBackgroundedHandler ()
		{
			if (cb_sessionStartedSinceLastBackgrounded == null)
				cb_sessionStartedSinceLastBackgrounded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SessionStartedSinceLastBackgrounded);
			return cb_sessionStartedSinceLastBackgrounded;
		}

		/// <summary>
		/// Runs when Java calls sessionStartedSinceLastBackgrounded on a managed subclass; it
		/// returns the managed method's boolean.
		/// </summary>
		static bool n_SessionStartedSinceLastBackgrounded (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.SessionStartedSinceLastBackgrounded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='HostAppState']/method[@name='sessionStartedSinceLastBackgrounded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sessionStartedSinceLastBackgrounded", "()Z", "GetSessionStartedSinceLastBackgroundedHandler")]
		public abstract bool SessionStartedSinceLastBackgrounded ();

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='HostAppState']/constructor[@name='HostAppState' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HostAppState () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a handle is bound to an existing Java object, so no new
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for this wrapper's runtime type, binds it with
				// SetHandle, and then runs the Java no-argument constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
