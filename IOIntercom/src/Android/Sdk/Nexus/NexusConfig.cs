/*
 * Exposes a Java configuration object to managed code, along with a nested builder that produces
 * it. The configuration holds a connection timeout, a list of endpoint strings and a presence
 * heartbeat interval. Each managed call is forwarded through JNI: the _members table resolves the
 * Java method by its name-and-signature key, invokes it on the wrapped handle and wraps the
 * returned reference. The reverse path runs through the static n_ callbacks, which Java reaches
 * when a managed subclass overrides a registered member. A configuration comes from chaining With
 * calls on a Builder and then calling Build, or from passing a Builder to the NexusConfig
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Nexus {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/nexus/NexusConfig", DoNotGenerateAcw=true)]
	public class NexusConfig : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java NexusConfig class, taken from the shared _members
		/// table rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell whether an instance is exactly
		/// this bound type or a managed subclass, which decides how registered calls are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of the passed reference.
		/// </summary>
		protected NexusConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NexusConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so
			// returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() means a managed subclass gets its own Java type created instead of
			// the base class.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference is handed over to this wrapper, which then owns it;
			// FinishCreateInstance must run after this so the Java constructor runs on the
			// attached handle.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/nexus/NexusConfig$Builder;)V", "")]
		public unsafe NexusConfig (global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder builder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The same early return as the parameterless constructor applies when a peer is
			// already attached.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null builder is passed to Java as a null reference rather than throwing here, so
			// any null check is left to the Java constructor.
			__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/nexus/NexusConfig$Builder;)V", GetType (), __args);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/nexus/NexusConfig$Builder;)V", this, __args);
			// Keeps the managed builder reachable until the Java constructor has returned, so its
			// handle cannot be released mid-call.
			GC.KeepAlive (builder);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it is built lazily on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getConnectionTimeout;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ConnectionTimeout, so the runtime calls this when a
		/// subclass overrides the getter and Java needs the native entry point.
		/// </summary>
		static Delegate GetGetConnectionTimeoutHandler ()
		{
			if (cb_getConnectionTimeout == null)
				cb_getConnectionTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConnectionTimeout);
			return cb_getConnectionTimeout;
		}

		static int n_GetConnectionTimeout (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the incoming Java handle without taking ownership of it,
			// then reads the virtual property so any override runs.
			global::IO.Intercom.Android.Sdk.Nexus.NexusConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionTimeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig']/method[@name='getConnectionTimeout' and count(parameter)=0]"
		public virtual unsafe int ConnectionTimeout {
			[Register ("getConnectionTimeout", "()I", "GetGetConnectionTimeoutHandler")]
			get {
				// The key combines the Java method name with its JNI signature; _members uses it
				// to find and cache the method ID.
				const string __id = "getConnectionTimeout.()I";
				
			// Virtual invocation returns the Java int unchanged; no unit conversion or range check
			// happens here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate cb_getEndpoints;
#pragma warning disable 0169
		static Delegate GetGetEndpointsHandler ()
		{
			if (cb_getEndpoints == null)
				cb_getEndpoints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndpoints);
			return cb_getEndpoints;
		}

		static IntPtr n_GetEndpoints (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Nexus.NexusConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list returned by the property into a local Java reference,
			// which the JNI caller receives as the method result.
			return JavaList<string>.ToLocalJniHandle (__this.Endpoints);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig']/method[@name='getEndpoints' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string> Endpoints {
			[Register ("getEndpoints", "()Ljava/util/List;", "GetGetEndpointsHandler")]
			get {
				const string __id = "getEndpoints.()Ljava/util/List;";
				
			// The Java list comes back as a local reference that is handed to the managed wrapper
			// through TransferLocalRef, so it is not deleted here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPresenceHeartbeatInterval;
#pragma warning disable 0169
		static Delegate GetGetPresenceHeartbeatIntervalHandler ()
		{
			if (cb_getPresenceHeartbeatInterval == null)
				cb_getPresenceHeartbeatInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPresenceHeartbeatInterval);
			return cb_getPresenceHeartbeatInterval;
		}

		static int n_GetPresenceHeartbeatInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Nexus.NexusConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual getter so an override on a managed subclass supplies the
			// value Java sees.
			return __this.PresenceHeartbeatInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig']/method[@name='getPresenceHeartbeatInterval' and count(parameter)=0]"
		public virtual unsafe int PresenceHeartbeatInterval {
			[Register ("getPresenceHeartbeatInterval", "()I", "GetGetPresenceHeartbeatIntervalHandler")]
			get {
				const string __id = "getPresenceHeartbeatInterval.()I";
				
			// Returns the Java int as is; the interval's unit is whatever the Java class uses.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Shared per-class JNI lookup table keyed by the Java class name; every instance member
		/// above resolves its Java method through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/nexus/NexusConfig", typeof (NexusConfig));

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig']/class[@name='Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/nexus/NexusConfig$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the Java builder type, resolved through the builder's own _members
			/// table.
			/// </summary>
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
			/// Wraps an existing Java builder handle; the runtime uses it when a Java reference
			/// must be surfaced as a managed Builder.
			/// </summary>
			protected Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the runtime has already attached a Java peer.
				if (Handle != IntPtr.Zero)
					return;

				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the handle just attached by SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the native callback for Build so overrides of Build on managed
			/// subclasses can be reached from Java.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed result is turned into a new local reference for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/intercom/android/sdk/nexus/NexusConfig;", "GetBuildHandler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Nexus.NexusConfig Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/nexus/NexusConfig;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned reference is handed over to the wrapper, so GetObject either reuses an
			// existing managed peer or creates one that owns it.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withConnectionTimeout_I;
#pragma warning disable 0169
			/// <summary>
			/// Caches the callback that lets Java reach a managed override of
			/// WithConnectionTimeout.
			/// </summary>
			static Delegate GetWithConnectionTimeout_IHandler ()
			{
				if (cb_withConnectionTimeout_I == null)
					cb_withConnectionTimeout_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithConnectionTimeout_I);
				return cb_withConnectionTimeout_I;
			}

			static IntPtr n_WithConnectionTimeout_I (IntPtr jnienv, IntPtr native__this, int connection_timeout)
			{
				global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed call, whichever instance it is, becomes the
				// Java return value through a local reference.
				return JNIEnv.ToLocalJniHandle (__this.WithConnectionTimeout (connection_timeout));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig.Builder']/method[@name='withConnectionTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withConnectionTimeout", "(I)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;", "GetWithConnectionTimeout_IHandler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder WithConnectionTimeout (int connection_timeout)
			{
				const string __id = "withConnectionTimeout.(I)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				// The timeout travels to Java as a plain int, so negative or zero values are
				// passed through unchecked here.
				__args [0] = new JniArgumentValue (connection_timeout);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Callers should chain on this returned builder rather than assuming it is the same
			// managed object as this.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withEndpoints_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetWithEndpoints_Ljava_util_List_Handler ()
			{
				if (cb_withEndpoints_Ljava_util_List_ == null)
					cb_withEndpoints_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithEndpoints_Ljava_util_List_);
				return cb_withEndpoints_Ljava_util_List_;
			}

			/// <summary>
			/// Java's incoming list is wrapped without taking ownership, since the reference
			/// belongs to the Java caller.
			/// </summary>
			static IntPtr n_WithEndpoints_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_endpoints)
			{
				global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IList<string> endpoints = JavaList<string>.FromJniHandle (native_endpoints, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.WithEndpoints (endpoints));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig.Builder']/method[@name='withEndpoints' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("withEndpoints", "(Ljava/util/List;)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;", "GetWithEndpoints_Ljava_util_List_Handler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder WithEndpoints (global::System.Collections.Generic.IList<string> endpoints)
			{
				const string __id = "withEndpoints.(Ljava/util/List;)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;";
				// Creates a local Java reference for the managed list; this method owns it and
				// must free it.
				var endpoints_ref = JavaList<string>.ToLocalJniHandle (endpoints);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (endpoints_ref);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference in finally releases it even when the Java call
					// throws; otherwise each call would leak one JNI local reference.
					JNIEnv.DeleteLocalRef (endpoints_ref);
					// Keeps the managed list alive until the Java call is finished with the
					// converted reference.
					GC.KeepAlive (endpoints);
				}
			}

			static Delegate cb_withPresenceHeartbeatInterval_I;
#pragma warning disable 0169
			/// <summary>
			/// Caches the callback that lets Java reach a managed override of
			/// WithPresenceHeartbeatInterval.
			/// </summary>
			static Delegate GetWithPresenceHeartbeatInterval_IHandler ()
			{
				if (cb_withPresenceHeartbeatInterval_I == null)
					cb_withPresenceHeartbeatInterval_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithPresenceHeartbeatInterval_I);
				return cb_withPresenceHeartbeatInterval_I;
			}

			static IntPtr n_WithPresenceHeartbeatInterval_I (IntPtr jnienv, IntPtr native__this, int presence_heartbeat_interval)
			{
				global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed builder result to a local reference for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.WithPresenceHeartbeatInterval (presence_heartbeat_interval));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.nexus']/class[@name='NexusConfig.Builder']/method[@name='withPresenceHeartbeatInterval' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withPresenceHeartbeatInterval", "(I)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;", "GetWithPresenceHeartbeatInterval_IHandler")]
			public virtual unsafe global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder WithPresenceHeartbeatInterval (int presence_heartbeat_interval)
			{
				const string __id = "withPresenceHeartbeatInterval.(I)Lio/intercom/android/sdk/nexus/NexusConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				// The interval is passed to Java as a plain int, with no validation on the managed
				// side.
				__args [0] = new JniArgumentValue (presence_heartbeat_interval);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Lookup table for the nested Java builder class, kept separate from NexusConfig's so
			/// method keys resolve against the builder type.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/nexus/NexusConfig$Builder", typeof (Builder));
		}

	}
}
