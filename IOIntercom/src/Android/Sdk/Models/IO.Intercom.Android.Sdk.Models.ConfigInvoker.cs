/*
 * Gives managed code access to a Java object whose class is only known to extend the abstract
 * `io/intercom/android/sdk/models/Config`. Each property override looks up the matching Java
 * getter by name and JNI signature in one shared member table. It calls that getter on the wrapped
 * object and converts the result to a .NET value. Primitives come back directly, while strings,
 * the feature set and the nested real-time config are built from the returned local reference. The
 * wrapper holds no state of its own beyond the handle kept by its base class.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Models {
	/// <summary>
	/// Binds this type to the Java class name; DoNotGenerateAcw stops a Java callable wrapper being
	/// generated, so this type only wraps Java instances created on the Java side.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/models/Config", DoNotGenerateAcw=true)]
	internal class ConfigInvoker : global::IO.Intercom.Android.Sdk.Models.Config {

		/// <summary>
		/// The runtime uses this constructor when a Java Config instance reaches managed code and
		/// no more specific binding exists. The handle is a JNI reference to that instance, and the
		/// transfer value tells the base class how to take ownership of it.
		/// </summary>
		public ConfigInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Shared by every instance, keyed by the Java class name; each getter's method ID is
		/// resolved from its "name.signature" string here rather than in each property.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Java.Interop.JniPeerMembers ("io/intercom/android/sdk/models/Config", typeof (ConfigInvoker));

		/// <summary>
		/// Returning this table instead of the base Config's routes the base class's JNI lookups
		/// through the invoker's own member set.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type as the threshold, which the binding runtime compares against
		/// the runtime type when choosing how to dispatch calls.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The signature "()J" means no arguments and a Java long result, read as a C# long.
		/// InvokeAbstract dispatches virtually, so the concrete Java subclass's getter runs.
		/// </summary>
		public override unsafe long BatchUserUpdatePeriod {
			[global::Android.Runtime.Register ("getBatchUserUpdatePeriod", "()J", "GetGetBatchUserUpdatePeriodHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getBatchUserUpdatePeriod.()J", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The Java getter returns a java.util.Set as a local reference. TransferLocalRef hands
		/// that reference to the JavaSet wrapper, so this getter does not release it separately.
		/// </summary>
		public override unsafe global::System.Collections.Generic.ICollection<string> Features {
			[global::Android.Runtime.Register ("getFeatures", "()Ljava/util/Set;", "GetGetFeaturesHandler")]
			get {
				const string __id = "getFeatures.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The "()Ljava/lang/String;" getters return a local reference. JNIEnv.GetString reads it
		/// into a .NET string, and TransferLocalRef lets that call dispose of the reference. The
		/// same steps repeat for every string property below.
		/// </summary>
		public override unsafe string HelpCenterBaseColor {
			[global::Android.Runtime.Register ("getHelpCenterBaseColor", "()Ljava/lang/String;", "GetGetHelpCenterBaseColorHandler")]
			get {
				const string __id = "getHelpCenterBaseColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string HelpCenterUrl {
			[global::Android.Runtime.Register ("getHelpCenterUrl", "()Ljava/lang/String;", "GetGetHelpCenterUrlHandler")]
			get {
				const string __id = "getHelpCenterUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The signature "()Z" returns a Java boolean, which arrives here already as a C# bool. The
		/// other `is...` getters below follow this same pattern.
		/// </summary>
		public override unsafe bool IsAudioEnabled {
			[global::Android.Runtime.Register ("isAudioEnabled", "()Z", "GetIsAudioEnabledHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAudioEnabled.()Z", this, null);
				return __rm;
			}
		}

		public override unsafe bool IsBackgroundRequestsEnabled {
			[global::Android.Runtime.Register ("isBackgroundRequestsEnabled", "()Z", "GetIsBackgroundRequestsEnabledHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isBackgroundRequestsEnabled.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The Java getter name keeps its "is" prefix, and the lookup key must match it exactly as
		/// "isFirstRequest.()Z".
		/// </summary>
		public override unsafe bool IsFirstRequest {
			[global::Android.Runtime.Register ("isFirstRequest", "()Z", "GetIsFirstRequestHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isFirstRequest.()Z", this, null);
				return __rm;
			}
		}

		public override unsafe bool IsInboundMessages {
			[global::Android.Runtime.Register ("isInboundMessages", "()Z", "GetIsInboundMessagesHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isInboundMessages.()Z", this, null);
				return __rm;
			}
		}

		public override unsafe bool IsMetricsEnabled {
			[global::Android.Runtime.Register ("isMetricsEnabled", "()Z", "GetIsMetricsEnabledHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isMetricsEnabled.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The lookup key is the exact Java method name followed by its signature; a mismatch in
		/// either part would fail to resolve the method.
		/// </summary>
		public override unsafe bool IsPrimaryColorRenderDarkText {
			[global::Android.Runtime.Register ("isPrimaryColorRenderDarkText", "()Z", "GetIsPrimaryColorRenderDarkTextHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPrimaryColorRenderDarkText.()Z", this, null);
				return __rm;
			}
		}

		public override unsafe bool IsSecondaryColorRenderDarkText {
			[global::Android.Runtime.Register ("isSecondaryColorRenderDarkText", "()Z", "GetIsSecondaryColorRenderDarkTextHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSecondaryColorRenderDarkText.()Z", this, null);
				return __rm;
			}
		}

		public override unsafe bool IsShowPoweredBy {
			[global::Android.Runtime.Register ("isShowPoweredBy", "()Z", "GetIsShowPoweredByHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isShowPoweredBy.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Whatever text the Java getter returns is passed through unchanged; no parsing or
		/// validation happens on the managed side.
		/// </summary>
		public override unsafe string Locale {
			[global::Android.Runtime.Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				const string __id = "getLocale.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string Messenger4Background {
			[global::Android.Runtime.Register ("getMessenger4Background", "()Ljava/lang/String;", "GetGetMessenger4BackgroundHandler")]
			get {
				const string __id = "getMessenger4Background.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string MessengerBackground {
			[global::Android.Runtime.Register ("getMessengerBackground", "()Ljava/lang/String;", "GetGetMessengerBackgroundHandler")]
			get {
				const string __id = "getMessengerBackground.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same local-reference pattern as the other string getters: one JNI call, then conversion
		/// with ownership transferred.
		/// </summary>
		public override unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A long value taken straight from the Java getter; any unit it carries is not converted
		/// here.
		/// </summary>
		public override unsafe long NewSessionThreshold {
			[global::Android.Runtime.Register ("getNewSessionThreshold", "()J", "GetGetNewSessionThresholdHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getNewSessionThreshold.()J", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Returns the raw Java long with no conversion applied, even though the name suggests
		/// milliseconds.
		/// </summary>
		public override unsafe long PingDelayMs {
			[global::Android.Runtime.Register ("getPingDelayMs", "()J", "GetGetPingDelayMsHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getPingDelayMs.()J", this, null);
				return __rm;
			}
		}

		public override unsafe string PrimaryColor {
			[global::Android.Runtime.Register ("getPrimaryColor", "()Ljava/lang/String;", "GetGetPrimaryColorHandler")]
			get {
				const string __id = "getPrimaryColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unlike the neighbouring long getters, this uses "()I" and InvokeAbstractInt32Method,
		/// because the Java getter returns an int. The managed return type must stay int to match.
		/// </summary>
		public override unsafe int RateLimitCount {
			[global::Android.Runtime.Register ("getRateLimitCount", "()I", "GetGetRateLimitCountHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("getRateLimitCount.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Reverts to the "()J" long pattern used by the other period and timeout getters.
		/// </summary>
		public override unsafe long RateLimitPeriod {
			[global::Android.Runtime.Register ("getRateLimitPeriod", "()J", "GetGetRateLimitPeriodHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getRateLimitPeriod.()J", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The Java result is a NexusConfig object reference. GetObject maps the handle to a
		/// managed NexusConfig peer and takes over the local reference through TransferLocalRef.
		/// </summary>
		public override unsafe global::IO.Intercom.Android.Sdk.Nexus.NexusConfig RealTimeConfig {
			[global::Android.Runtime.Register ("getRealTimeConfig", "()Lio/intercom/android/sdk/nexus/NexusConfig;", "GetGetRealTimeConfigHandler")]
			get {
				const string __id = "getRealTimeConfig.()Lio/intercom/android/sdk/nexus/NexusConfig;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string SecondaryColor {
			[global::Android.Runtime.Register ("getSecondaryColor", "()Ljava/lang/String;", "GetGetSecondaryColorHandler")]
			get {
				const string __id = "getSecondaryColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Another direct "()J" passthrough with no conversion or bounds check in managed code.
		/// </summary>
		public override unsafe long SoftResetTimeout {
			[global::Android.Runtime.Register ("getSoftResetTimeout", "()J", "GetGetSoftResetTimeoutHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getSoftResetTimeout.()J", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same "()J" pattern; the returned value is whatever the Java object holds at the moment
		/// of the call.
		/// </summary>
		public override unsafe long UserUpdateCacheMaxAge {
			[global::Android.Runtime.Register ("getUserUpdateCacheMaxAge", "()J", "GetGetUserUpdateCacheMaxAgeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getUserUpdateCacheMaxAge.()J", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Every property re-enters Java on each read and caches nothing, so a second read can see
		/// a value the Java object changed in the meantime.
		/// </summary>
		public override unsafe string WelcomeMessage {
			[global::Android.Runtime.Register ("getWelcomeMessage", "()Ljava/lang/String;", "GetGetWelcomeMessageHandler")]
			get {
				const string __id = "getWelcomeMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
