/*
 * Exposes a Java Config class to .NET through a JNI binding: an abstract managed wrapper whose
 * property getters mirror Java getters, plus a nested Builder whose Build call returns a Config.
 * Calls in both directions go through the _members peer tables, which find the Java class, its
 * static fields and its constructor by name and JNI signature. When a managed subclass implements
 * the abstract getters, Java reaches it through a chain. A Register attribute names a
 * Get...Handler method, which creates and caches a delegate over an n_ method. The n_ method finds
 * the managed object for the Java reference and converts the property value into a JNI value.
 * Static defaults and the NULL instance are read from Java on every access, except the rate-limit
 * count, which is a compile-time constant.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models {
	/// <summary>
	/// Ties this class to the Java type at the given JNI path. DoNotGenerateAcw means no Java
	/// callable wrapper is produced for this binding class itself, because the Java class already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Config", DoNotGenerateAcw=true)]
	public abstract class Config : global::Java.Lang.Object {
		/// <summary>
		/// One cached JNI callback delegate per abstract getter. Each starts null, is filled by its
		/// Get...Handler method on first request, and the same delegate is handed out on every
		/// later request.
		/// </summary>
		static Delegate cb_getBatchUserUpdatePeriod;
		static Delegate cb_getFeatures;
		static Delegate cb_getHelpCenterBaseColor;
		static Delegate cb_getHelpCenterUrl;
		static Delegate cb_isAudioEnabled;
		static Delegate cb_isBackgroundRequestsEnabled;
		static Delegate cb_isFirstRequest;
		static Delegate cb_isInboundMessages;
		static Delegate cb_isMetricsEnabled;
		static Delegate cb_isPrimaryColorRenderDarkText;
		static Delegate cb_isSecondaryColorRenderDarkText;
		static Delegate cb_isShowPoweredBy;
		static Delegate cb_getLocale;
		static Delegate cb_getMessenger4Background;
		static Delegate cb_getMessengerBackground;
		static Delegate cb_getName;
		static Delegate cb_getNewSessionThreshold;
		static Delegate cb_getPingDelayMs;
		static Delegate cb_getPrimaryColor;
		static Delegate cb_getRateLimitCount;
		static Delegate cb_getRateLimitPeriod;
		static Delegate cb_getRealTimeConfig;
		static Delegate cb_getSecondaryColor;
		static Delegate cb_getSoftResetTimeout;
		static Delegate cb_getUserUpdateCacheMaxAge;
		static Delegate cb_getWelcomeMessage;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on BatchUserUpdatePeriod; the runtime looks it
		/// up by that name when it registers native methods for a managed subclass. The Func shape
		/// matches the JNI call: environment pointer, object reference, and a long for the Java J
		/// return type. Every handler below follows this pattern with its own field and callback.
		/// </summary>
		static Delegate GetGetBatchUserUpdatePeriodHandler ()
		{
			// Plain null check with no lock, so two threads arriving first at the same time may
			// each build a delegate; the last assignment is kept, and both wrap the same callback.
			if (cb_getBatchUserUpdatePeriod == null)
				cb_getBatchUserUpdatePeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBatchUserUpdatePeriod);
			return cb_getBatchUserUpdatePeriod;
		}

		/// <summary>
		/// Entry point Java invokes for getBatchUserUpdatePeriod on a managed subclass. jnienv is
		/// the calling thread's JNI environment and native__this the Java object reference. The
		/// long value goes back to Java unchanged as its J result.
		/// </summary>
		static long n_GetBatchUserUpdatePeriod (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame, so the
			// wrapper found here must not release it. The trailing ! only silences the nullable
			// warning and performs no check.
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BatchUserUpdatePeriod;
		}

		static Delegate GetGetFeaturesHandler ()
		{
			if (cb_getFeatures == null)
				cb_getFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeatures);
			return cb_getFeatures;
		}

		/// <summary>
		/// getFeatures returns a Java Set, so this callback returns an object reference (IntPtr)
		/// rather than a primitive.
		/// </summary>
		static IntPtr n_GetFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string collection into a local reference to a java.util.Set,
			// matching the ()Ljava/util/Set; signature; Java receives that local reference as the
			// method's return value.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.Features);
		}

		static Delegate GetGetHelpCenterBaseColorHandler ()
		{
			if (cb_getHelpCenterBaseColor == null)
				cb_getHelpCenterBaseColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHelpCenterBaseColor);
			return cb_getHelpCenterBaseColor;
		}

		static IntPtr n_GetHelpCenterBaseColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new Java string from the managed value and returns its local reference.
			// Every string getter below (locale, colors, name, welcome message and both background
			// values) uses this same conversion.
			return JNIEnv.NewString (__this.HelpCenterBaseColor);
		}

		static Delegate GetGetHelpCenterUrlHandler ()
		{
			if (cb_getHelpCenterUrl == null)
				cb_getHelpCenterUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHelpCenterUrl);
			return cb_getHelpCenterUrl;
		}

		static IntPtr n_GetHelpCenterUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.HelpCenterUrl);
		}

		static Delegate GetIsAudioEnabledHandler ()
		{
			if (cb_isAudioEnabled == null)
				cb_isAudioEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAudioEnabled);
			return cb_isAudioEnabled;
		}

		/// <summary>
		/// Boolean getters return bool for the JNI Z type; the same shape repeats for all eight
		/// is... callbacks.
		/// </summary>
		static bool n_IsAudioEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAudioEnabled;
		}

		static Delegate GetIsBackgroundRequestsEnabledHandler ()
		{
			if (cb_isBackgroundRequestsEnabled == null)
				cb_isBackgroundRequestsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundRequestsEnabled);
			return cb_isBackgroundRequestsEnabled;
		}

		static bool n_IsBackgroundRequestsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBackgroundRequestsEnabled;
		}

		static Delegate GetIsFirstRequestHandler ()
		{
			if (cb_isFirstRequest == null)
				cb_isFirstRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirstRequest);
			return cb_isFirstRequest;
		}

		static bool n_IsFirstRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFirstRequest;
		}

		static Delegate GetIsInboundMessagesHandler ()
		{
			if (cb_isInboundMessages == null)
				cb_isInboundMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInboundMessages);
			return cb_isInboundMessages;
		}

		static bool n_IsInboundMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInboundMessages;
		}

		static Delegate GetIsMetricsEnabledHandler ()
		{
			if (cb_isMetricsEnabled == null)
				cb_isMetricsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMetricsEnabled);
			return cb_isMetricsEnabled;
		}

		static bool n_IsMetricsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMetricsEnabled;
		}

		static Delegate GetIsPrimaryColorRenderDarkTextHandler ()
		{
			if (cb_isPrimaryColorRenderDarkText == null)
				cb_isPrimaryColorRenderDarkText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPrimaryColorRenderDarkText);
			return cb_isPrimaryColorRenderDarkText;
		}

		static bool n_IsPrimaryColorRenderDarkText (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPrimaryColorRenderDarkText;
		}

		static Delegate GetIsSecondaryColorRenderDarkTextHandler ()
		{
			if (cb_isSecondaryColorRenderDarkText == null)
				cb_isSecondaryColorRenderDarkText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSecondaryColorRenderDarkText);
			return cb_isSecondaryColorRenderDarkText;
		}

		static bool n_IsSecondaryColorRenderDarkText (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSecondaryColorRenderDarkText;
		}

		static Delegate GetIsShowPoweredByHandler ()
		{
			if (cb_isShowPoweredBy == null)
				cb_isShowPoweredBy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowPoweredBy);
			return cb_isShowPoweredBy;
		}

		static bool n_IsShowPoweredBy (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsShowPoweredBy;
		}

		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Locale);
		}

		static Delegate GetGetMessenger4BackgroundHandler ()
		{
			if (cb_getMessenger4Background == null)
				cb_getMessenger4Background = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessenger4Background);
			return cb_getMessenger4Background;
		}

		static IntPtr n_GetMessenger4Background (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Messenger4Background);
		}

		static Delegate GetGetMessengerBackgroundHandler ()
		{
			if (cb_getMessengerBackground == null)
				cb_getMessengerBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessengerBackground);
			return cb_getMessengerBackground;
		}

		static IntPtr n_GetMessengerBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MessengerBackground);
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}

		static Delegate GetGetNewSessionThresholdHandler ()
		{
			if (cb_getNewSessionThreshold == null)
				cb_getNewSessionThreshold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNewSessionThreshold);
			return cb_getNewSessionThreshold;
		}

		static long n_GetNewSessionThreshold (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NewSessionThreshold;
		}

		static Delegate GetGetPingDelayMsHandler ()
		{
			if (cb_getPingDelayMs == null)
				cb_getPingDelayMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPingDelayMs);
			return cb_getPingDelayMs;
		}

		static long n_GetPingDelayMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PingDelayMs;
		}

		static Delegate GetGetPrimaryColorHandler ()
		{
			if (cb_getPrimaryColor == null)
				cb_getPrimaryColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrimaryColor);
			return cb_getPrimaryColor;
		}

		static IntPtr n_GetPrimaryColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PrimaryColor);
		}

		static Delegate GetGetRateLimitCountHandler ()
		{
			if (cb_getRateLimitCount == null)
				cb_getRateLimitCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRateLimitCount);
			return cb_getRateLimitCount;
		}

		static int n_GetRateLimitCount (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RateLimitCount;
		}

		static Delegate GetGetRateLimitPeriodHandler ()
		{
			if (cb_getRateLimitPeriod == null)
				cb_getRateLimitPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRateLimitPeriod);
			return cb_getRateLimitPeriod;
		}

		static long n_GetRateLimitPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RateLimitPeriod;
		}

		static Delegate GetGetRealTimeConfigHandler ()
		{
			if (cb_getRealTimeConfig == null)
				cb_getRealTimeConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRealTimeConfig);
			return cb_getRealTimeConfig;
		}

		static IntPtr n_GetRealTimeConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// RealTimeConfig is already a Java-backed object, so a local JNI reference to its Java
			// peer is returned instead of a converted copy of its contents.
			return JNIEnv.ToLocalJniHandle (__this.RealTimeConfig);
		}

		static Delegate GetGetSecondaryColorHandler ()
		{
			if (cb_getSecondaryColor == null)
				cb_getSecondaryColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSecondaryColor);
			return cb_getSecondaryColor;
		}

		static IntPtr n_GetSecondaryColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SecondaryColor);
		}

		static Delegate GetGetSoftResetTimeoutHandler ()
		{
			if (cb_getSoftResetTimeout == null)
				cb_getSoftResetTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSoftResetTimeout);
			return cb_getSoftResetTimeout;
		}

		static long n_GetSoftResetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SoftResetTimeout;
		}

		static Delegate GetGetUserUpdateCacheMaxAgeHandler ()
		{
			if (cb_getUserUpdateCacheMaxAge == null)
				cb_getUserUpdateCacheMaxAge = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetUserUpdateCacheMaxAge);
			return cb_getUserUpdateCacheMaxAge;
		}

		static long n_GetUserUpdateCacheMaxAge (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UserUpdateCacheMaxAge;
		}

		static Delegate GetGetWelcomeMessageHandler ()
		{
			if (cb_getWelcomeMessage == null)
				cb_getWelcomeMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWelcomeMessage);
			return cb_getWelcomeMessage;
		}

		static IntPtr n_GetWelcomeMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Config __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.WelcomeMessage);
		}

#pragma warning restore 0169

		// The following are fields from: io.intercom.android.sdk.models.Config

		[Register ("NULL")]
		public unsafe static global::IO.Intercom.Android.Sdk.Models.Config Null {
			// Each read asks Java for the static NULL field again; no wrapper is cached on the
			// managed side.
			get {
				// The field id is the Java field name, a dot, then its JNI type signature, here an
				// object of type Config.
				const string __id = "NULL.Lio/intercom/android/sdk/models/Config;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// which then owns it and is responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unlike the other defaults, this is a C# const, so its value 100 is copied into calling
		/// code at build time instead of being read from Java.
		/// </summary>
		[Register ("DEFAULT_RATE_LIMIT_COUNT")]
		public const int DefaultRateLimitCount = (int) 100;
		[Register ("DEFAULT_BATCH_USER_UPDATE_PERIOD_MS")]
		public static long DefaultBatchUserUpdatePeriodMs {
			get {
				// Signature J marks a Java long. GetInt64Value reads it from the Java class on
				// every access, with no managed caching.
				const string __id = "DEFAULT_BATCH_USER_UPDATE_PERIOD_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		/// <summary>
		/// Same pattern as the batch period default: field name plus J, read fresh from Java each
		/// time; the four defaults after it work the same way.
		/// </summary>
		[Register ("DEFAULT_CACHE_MAX_AGE_MS")]
		public static long DefaultCacheMaxAgeMs {
			get {
				const string __id = "DEFAULT_CACHE_MAX_AGE_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		[Register ("DEFAULT_PING_DELAY_MS")]
		public static long DefaultPingDelayMs {
			get {
				const string __id = "DEFAULT_PING_DELAY_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		[Register ("DEFAULT_RATE_LIMIT_PERIOD_MS")]
		public static long DefaultRateLimitPeriodMs {
			get {
				const string __id = "DEFAULT_RATE_LIMIT_PERIOD_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		[Register ("DEFAULT_SESSION_TIMEOUT_MS")]
		public static long DefaultSessionTimeoutMs {
			get {
				const string __id = "DEFAULT_SESSION_TIMEOUT_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		[Register ("DEFAULT_SOFT_RESET_TIMEOUT_MS")]
		public static long DefaultSoftResetTimeoutMs {
			get {
				const string __id = "DEFAULT_SOFT_RESET_TIMEOUT_MS.J";
			
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}

		/// <summary>
		/// Handle of the Java class object held by _members. The new modifier hides the inherited
		/// class_ref, so code in this type gets Config's class and not the base Object's.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's member table, so inherited JNI calls
		/// resolve against Config.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether the wrapper takes over the given
		/// reference. Subclasses pass this through when the runtime wraps a Java instance.
		/// </summary>
		protected Config (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Config () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Handle is already set, the Java object already exists, and returning here keeps a
			// second Java instance from being built.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Passing GetType() rather than typeof(Config) makes the runtime instantiate the
				// Java class for the actual managed subclass, which is what lets Java calls reach
				// that subclass's getter implementations.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Takes ownership of the new local reference, so the wrapper already has its
				// Handle when FinishCreateInstance runs the Java no-argument constructor.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by invoking the ()V constructor on the new Java object
				// and linking it to this managed instance.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each abstract getter's Register gives the Java method name, its JNI signature and the
		/// connector method above. A concrete subclass must implement every one of them.
		/// </summary>
		public abstract long BatchUserUpdatePeriod {
			[Register ("getBatchUserUpdatePeriod", "()J", "GetGetBatchUserUpdatePeriodHandler")] get;
		}

		/// <summary>
		/// Exposed as ICollection&lt;string&gt;; n_GetFeatures turns it into a Java Set when Java
		/// asks for it.
		/// </summary>
		public abstract global::System.Collections.Generic.ICollection<string> Features {
			[Register ("getFeatures", "()Ljava/util/Set;", "GetGetFeaturesHandler")] get;
		}

		public abstract string HelpCenterBaseColor {
			[Register ("getHelpCenterBaseColor", "()Ljava/lang/String;", "GetGetHelpCenterBaseColorHandler")] get;
		}

		public abstract string HelpCenterUrl {
			[Register ("getHelpCenterUrl", "()Ljava/lang/String;", "GetGetHelpCenterUrlHandler")] get;
		}

		public abstract bool IsAudioEnabled {
			[Register ("isAudioEnabled", "()Z", "GetIsAudioEnabledHandler")] get;
		}

		public abstract bool IsBackgroundRequestsEnabled {
			[Register ("isBackgroundRequestsEnabled", "()Z", "GetIsBackgroundRequestsEnabledHandler")] get;
		}

		public abstract bool IsFirstRequest {
			[Register ("isFirstRequest", "()Z", "GetIsFirstRequestHandler")] get;
		}

		public abstract bool IsInboundMessages {
			[Register ("isInboundMessages", "()Z", "GetIsInboundMessagesHandler")] get;
		}

		public abstract bool IsMetricsEnabled {
			[Register ("isMetricsEnabled", "()Z", "GetIsMetricsEnabledHandler")] get;
		}

		public abstract bool IsPrimaryColorRenderDarkText {
			[Register ("isPrimaryColorRenderDarkText", "()Z", "GetIsPrimaryColorRenderDarkTextHandler")] get;
		}

		public abstract bool IsSecondaryColorRenderDarkText {
			[Register ("isSecondaryColorRenderDarkText", "()Z", "GetIsSecondaryColorRenderDarkTextHandler")] get;
		}

		public abstract bool IsShowPoweredBy {
			[Register ("isShowPoweredBy", "()Z", "GetIsShowPoweredByHandler")] get;
		}

		public abstract string Locale {
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")] get;
		}

		public abstract string Messenger4Background {
			[Register ("getMessenger4Background", "()Ljava/lang/String;", "GetGetMessenger4BackgroundHandler")] get;
		}

		public abstract string MessengerBackground {
			[Register ("getMessengerBackground", "()Ljava/lang/String;", "GetGetMessengerBackgroundHandler")] get;
		}

		public abstract string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")] get;
		}

		public abstract long NewSessionThreshold {
			[Register ("getNewSessionThreshold", "()J", "GetGetNewSessionThresholdHandler")] get;
		}

		public abstract long PingDelayMs {
			[Register ("getPingDelayMs", "()J", "GetGetPingDelayMsHandler")] get;
		}

		public abstract string PrimaryColor {
			[Register ("getPrimaryColor", "()Ljava/lang/String;", "GetGetPrimaryColorHandler")] get;
		}

		public abstract int RateLimitCount {
			[Register ("getRateLimitCount", "()I", "GetGetRateLimitCountHandler")] get;
		}

		public abstract long RateLimitPeriod {
			[Register ("getRateLimitPeriod", "()J", "GetGetRateLimitPeriodHandler")] get;
		}

		/// <summary>
		/// Returned to Java as a reference to its existing Java peer; see n_GetRealTimeConfig.
		/// </summary>
		public abstract global::IO.Intercom.Android.Sdk.Nexus.NexusConfig RealTimeConfig {
			[Register ("getRealTimeConfig", "()Lio/intercom/android/sdk/nexus/NexusConfig;", "GetGetRealTimeConfigHandler")] get;
		}

		public abstract string SecondaryColor {
			[Register ("getSecondaryColor", "()Ljava/lang/String;", "GetGetSecondaryColorHandler")] get;
		}

		public abstract long SoftResetTimeout {
			[Register ("getSoftResetTimeout", "()J", "GetGetSoftResetTimeoutHandler")] get;
		}

		public abstract long UserUpdateCacheMaxAge {
			[Register ("getUserUpdateCacheMaxAge", "()J", "GetGetUserUpdateCacheMaxAgeHandler")] get;
		}

		public abstract string WelcomeMessage {
			[Register ("getWelcomeMessage", "()Ljava/lang/String;", "GetGetWelcomeMessageHandler")] get;
		}

		/// <summary>
		/// Wrapper for the nested Java Builder class. It is sealed and declares no callbacks, so
		/// all its calls go from .NET into Java, through its own member table kept apart from
		/// Config's.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/models/Config$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the Builder's Java class. Its constructor and build method are
			/// resolved through it.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/Config$Builder", typeof (Builder));

			internal static new nint class_ref {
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
			/// Internal, so only code in this assembly can wrap an existing Java Builder reference.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as Config's constructor: a Handle that is already set means the Java
				// object exists.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Returns the Config that the Java build() method produces.
			/// </summary>
			[Register ("build", "()Lio/intercom/android/sdk/models/Config;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Config Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/models/Config;";
				try {
					// Calls build with no arguments through the member table. The object result
					// comes back from Java as a local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned wrapper takes ownership of that local reference.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Config> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Although it is declared last, this static readonly field is set during type
		/// initialization, before any member above reads it. The JNI path and typeof(Config) tie
		/// the table to this class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/Config", typeof (Config));
	}
}
