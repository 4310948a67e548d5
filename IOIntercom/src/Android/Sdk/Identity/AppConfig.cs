/*
 * Wraps a Java configuration object so managed code can read its settings, which include timing
 * values, colours, strings, flags, a real-time config object and a feature check. Each public
 * member forwards to the matching Java method through the shared `_members` table, using a
 * name-and-JNI-signature key. Each member also has a static handler getter, a cached delegate and
 * an `n_` callback. These let Java calls reach a managed override. Instances are built either
 * around an existing Java handle or by asking Java to run its one-argument constructor with a
 * Context.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Identity {
	// Metadata.xml XPath type reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/AppConfig", DoNotGenerateAcw=true)]
	public class AppConfig : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle that `_members` resolved for the Java type. Nothing is
		/// stored here, so it always reflects the single static `_members` instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the same static member table used by every call in this class.
		/// Overrides in subclasses would change which class the lookups go through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle with an instance's real Java class. This tells
		/// whether it is running a managed subclass and so must dispatch non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. It comes from the type passed to `_members`,
		/// so it is this class even when a subclass instance is involved.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Pairs the Java class name with this managed type. Every getter, method and the
		/// constructor look up their Java method through this object by an id string such as
		/// "getName.()Ljava/lang/String;". A wrong class name here breaks all of them.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/identity/AppConfig", typeof (AppConfig));

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed. The
		/// transfer argument says whether this wrapper takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected AppConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/constructor[@name='AppConfig' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AppConfig (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means the Java side already exists for this
			// instance. Running the code below would construct a second Java object, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature for a constructor that takes one android.content.Context and
			// returns void. It must match the Java constructor exactly or the lookup fails.
			const string __id = "(Landroid/content/Context;)V";
			try {
				// One slot, because the constructor takes one argument. The array lives on the
				// stack only for this call, which is why the constructor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference (IntPtr.Zero) rather than
				// being dereferenced. What Java does with a null Context is up to the Java
				// constructor.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java peer
				// class rather than the base Java class. The result is a raw allocated reference
				// whose constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Takes ownership of the local reference from the previous step and binds it to
				// this wrapper. This must happen before FinishCreateInstance, which needs the
				// handle of this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object just allocated, with the same signature
				// and arguments. Calling it before SetHandle would leave no target object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed context object alive until the Java call has returned. Without
				// this, its Java reference could be released while the constructor is still using
				// it.
				global::System.GC.KeepAlive (context);
			}
		}


		/// <summary>
		/// Holds the delegate for the getBatchUserUpdatePeriodMs callback once built. Every later
		/// request then reuses one instance instead of building a new wrapper.
		/// </summary>
		static Delegate cb_getBatchUserUpdatePeriodMs;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of BatchUserUpdatePeriodMs. When a managed subclass
		/// overrides that property, this getter supplies the native function that Java calls.
		/// </summary>
		static Delegate GetGetBatchUserUpdatePeriodMsHandler ()
		{
			// Lazy creation. The first call builds the wrapper and later calls return the stored
			// one. JNINativeWrapper.CreateDelegate wraps the callback so managed exceptions are
			// handled at the JNI boundary rather than escaping into Java.
			if (cb_getBatchUserUpdatePeriodMs == null)
				cb_getBatchUserUpdatePeriodMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBatchUserUpdatePeriodMs);
			return cb_getBatchUserUpdatePeriodMs;
		}

		/// <summary>
		/// Java calls this with its environment pointer and the Java `this`. The method finds the
		/// managed peer and reads the virtual property, so a managed override's value goes back to
		/// Java as a 64-bit long.
		/// </summary>
		static long n_GetBatchUserUpdatePeriodMs (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller for this call. The
			// managed side only borrows it to find or create the wrapper object.
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatchUserUpdatePeriodMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so subclasses can override it. The base getter asks Java for the value, returned
		/// through the "()J" signature as a 64-bit long.
		/// </summary>
		public unsafe virtual long BatchUserUpdatePeriodMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getBatchUserUpdatePeriodMs' and count(parameter)=0]"
			[Register ("getBatchUserUpdatePeriodMs", "()J", "GetGetBatchUserUpdatePeriodMsHandler")]
			get {
				// The key is the Java method name plus its signature. "()J" means no parameters
				// and a long result, which is why the call below is the Int64 variant.
				const string __id = "getBatchUserUpdatePeriodMs.()J";
				// Virtual invocation honours any Java-side override of the method. The null
				// argument pointer matches the empty parameter list.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getHelpCenterBaseColor callback. It stays null until the handler
		/// getter first runs.
		/// </summary>
		static Delegate cb_getHelpCenterBaseColor;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute below, for Java-to-managed dispatch when
		/// a subclass overrides HelpCenterBaseColor.
		/// </summary>
		static Delegate GetGetHelpCenterBaseColorHandler ()
		{
			if (cb_getHelpCenterBaseColor == null)
				cb_getHelpCenterBaseColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHelpCenterBaseColor);
			return cb_getHelpCenterBaseColor;
		}

		/// <summary>
		/// Returns the managed property's value to Java as a 32-bit int, matching the "()I"
		/// signature.
		/// </summary>
		static int n_GetHelpCenterBaseColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HelpCenterBaseColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads a Java int through the "()I" signature. No conversion is applied, so the value is
		/// whatever the Java method returns.
		/// </summary>
		public unsafe virtual int HelpCenterBaseColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getHelpCenterBaseColor' and count(parameter)=0]"
			[Register ("getHelpCenterBaseColor", "()I", "GetGetHelpCenterBaseColorHandler")]
			get {
				const string __id = "getHelpCenterBaseColor.()I";
				// The Int32 variant must match the "I" return type in the id. With a mismatched
				// variant the result would not be read as a Java int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getHelpCenterUrl. Its shape is Func returning IntPtr because a Java
		/// string travels as a reference handle.
		/// </summary>
		static Delegate cb_getHelpCenterUrl;
#pragma warning disable 0169
		static Delegate GetGetHelpCenterUrlHandler ()
		{
			if (cb_getHelpCenterUrl == null)
				cb_getHelpCenterUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHelpCenterUrl);
			return cb_getHelpCenterUrl;
		}

		/// <summary>
		/// Object results cannot be returned as managed values across JNI. The string is turned
		/// into a Java string reference before it goes back.
		/// </summary>
		static IntPtr n_GetHelpCenterUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a new Java string from the managed one. Java receives that
			// reference as the method's return value.
			return JNIEnv.NewString (__this.HelpCenterUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method returns an object reference, which this getter turns into a managed
		/// string.
		/// </summary>
		public unsafe virtual string HelpCenterUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getHelpCenterUrl' and count(parameter)=0]"
			[Register ("getHelpCenterUrl", "()Ljava/lang/String;", "GetGetHelpCenterUrlHandler")]
			get {
				const string __id = "getHelpCenterUrl.()Ljava/lang/String;";
				// The Object variant returns a reference wrapper. Its handle is a local reference
				// that must be consumed exactly once.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString copy the text and then release the local
				// reference. Reading it again after this line would use a freed reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for isAudioEnabled. The Func ends in bool because the Java return type
		/// is "Z", a boolean.
		/// </summary>
		static Delegate cb_isAudioEnabled;
#pragma warning disable 0169
		static Delegate GetIsAudioEnabledHandler ()
		{
			if (cb_isAudioEnabled == null)
				cb_isAudioEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAudioEnabled);
			return cb_isAudioEnabled;
		}

		/// <summary>
		/// Finds the managed peer and returns its IsAudioEnabled value to Java.
		/// </summary>
		static bool n_IsAudioEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAudioEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boolean read through "()Z". Overriding it in a subclass changes what both managed and
		/// Java callers see, once the handler is registered.
		/// </summary>
		public unsafe virtual bool IsAudioEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='isAudioEnabled' and count(parameter)=0]"
			[Register ("isAudioEnabled", "()Z", "GetIsAudioEnabledHandler")]
			get {
				const string __id = "isAudioEnabled.()Z";
				// The Boolean variant matches the "Z" in the id string.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isInboundMessages. It is built once, on first use, by the handler
		/// getter.
		/// </summary>
		static Delegate cb_isInboundMessages;
#pragma warning disable 0169
		static Delegate GetIsInboundMessagesHandler ()
		{
			if (cb_isInboundMessages == null)
				cb_isInboundMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInboundMessages);
			return cb_isInboundMessages;
		}

		/// <summary>
		/// Java-to-managed entry point that reads IsInboundMessages on the peer.
		/// </summary>
		static bool n_IsInboundMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInboundMessages;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean getter backed by Java isInboundMessages, with no arguments.
		/// </summary>
		public unsafe virtual bool IsInboundMessages {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='isInboundMessages' and count(parameter)=0]"
			[Register ("isInboundMessages", "()Z", "GetIsInboundMessagesHandler")]
			get {
				const string __id = "isInboundMessages.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isMetricsEnabled.
		/// </summary>
		static Delegate cb_isMetricsEnabled;
#pragma warning disable 0169
		static Delegate GetIsMetricsEnabledHandler ()
		{
			if (cb_isMetricsEnabled == null)
				cb_isMetricsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMetricsEnabled);
			return cb_isMetricsEnabled;
		}

		/// <summary>
		/// Returns the managed IsMetricsEnabled result to Java.
		/// </summary>
		static bool n_IsMetricsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMetricsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag read from Java isMetricsEnabled on each access. Nothing is cached on the
		/// managed side.
		/// </summary>
		public unsafe virtual bool IsMetricsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='isMetricsEnabled' and count(parameter)=0]"
			[Register ("isMetricsEnabled", "()Z", "GetIsMetricsEnabledHandler")]
			get {
				const string __id = "isMetricsEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isReceivedFromServer.
		/// </summary>
		static Delegate cb_isReceivedFromServer;
#pragma warning disable 0169
		static Delegate GetIsReceivedFromServerHandler ()
		{
			if (cb_isReceivedFromServer == null)
				cb_isReceivedFromServer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReceivedFromServer);
			return cb_isReceivedFromServer;
		}

		/// <summary>
		/// Looks up the peer and returns IsReceivedFromServer.
		/// </summary>
		static bool n_IsReceivedFromServer (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReceivedFromServer;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read goes to Java, so the value can change between reads if the Java object
		/// changes.
		/// </summary>
		public unsafe virtual bool IsReceivedFromServer {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='isReceivedFromServer' and count(parameter)=0]"
			[Register ("isReceivedFromServer", "()Z", "GetIsReceivedFromServerHandler")]
			get {
				const string __id = "isReceivedFromServer.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getLocale, returning a string handle.
		/// </summary>
		static Delegate cb_getLocale;
#pragma warning disable 0169
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		/// <summary>
		/// Sends the managed Locale back to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Locale);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter for getLocale. It follows the same reference handling as HelpCenterUrl.
		/// </summary>
		public unsafe virtual string Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getLocale' and count(parameter)=0]"
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				const string __id = "getLocale.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string and frees the local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getName.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Returns the peer's Name to Java as a new Java string reference.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter for Java getName, with no parameters.
		/// </summary>
		public unsafe virtual string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getNewSessionThresholdMs, a long-returning callback.
		/// </summary>
		static Delegate cb_getNewSessionThresholdMs;
#pragma warning disable 0169
		static Delegate GetGetNewSessionThresholdMsHandler ()
		{
			if (cb_getNewSessionThresholdMs == null)
				cb_getNewSessionThresholdMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNewSessionThresholdMs);
			return cb_getNewSessionThresholdMs;
		}

		/// <summary>
		/// Returns NewSessionThresholdMs to Java as a 64-bit value.
		/// </summary>
		static long n_GetNewSessionThresholdMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NewSessionThresholdMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long getter through "()J". A Java long fits a C# long with no narrowing.
		/// </summary>
		public unsafe virtual long NewSessionThresholdMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getNewSessionThresholdMs' and count(parameter)=0]"
			[Register ("getNewSessionThresholdMs", "()J", "GetGetNewSessionThresholdMsHandler")]
			get {
				const string __id = "getNewSessionThresholdMs.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getPingDelayMs.
		/// </summary>
		static Delegate cb_getPingDelayMs;
#pragma warning disable 0169
		static Delegate GetGetPingDelayMsHandler ()
		{
			if (cb_getPingDelayMs == null)
				cb_getPingDelayMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPingDelayMs);
			return cb_getPingDelayMs;
		}

		/// <summary>
		/// Peer lookup followed by a read of PingDelayMs.
		/// </summary>
		static long n_GetPingDelayMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PingDelayMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java long from getPingDelayMs on each access.
		/// </summary>
		public unsafe virtual long PingDelayMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getPingDelayMs' and count(parameter)=0]"
			[Register ("getPingDelayMs", "()J", "GetGetPingDelayMsHandler")]
			get {
				const string __id = "getPingDelayMs.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getPrimaryColor, an int-returning callback.
		/// </summary>
		static Delegate cb_getPrimaryColor;
#pragma warning disable 0169
		static Delegate GetGetPrimaryColorHandler ()
		{
			if (cb_getPrimaryColor == null)
				cb_getPrimaryColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrimaryColor);
			return cb_getPrimaryColor;
		}

		/// <summary>
		/// Returns PrimaryColor to Java as a 32-bit int.
		/// </summary>
		static int n_GetPrimaryColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrimaryColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter for getPrimaryColor. The value passes through unchanged.
		/// </summary>
		public unsafe virtual int PrimaryColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getPrimaryColor' and count(parameter)=0]"
			[Register ("getPrimaryColor", "()I", "GetGetPrimaryColorHandler")]
			get {
				const string __id = "getPrimaryColor.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getPrimaryColorDark.
		/// </summary>
		static Delegate cb_getPrimaryColorDark;
#pragma warning disable 0169
		static Delegate GetGetPrimaryColorDarkHandler ()
		{
			if (cb_getPrimaryColorDark == null)
				cb_getPrimaryColorDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrimaryColorDark);
			return cb_getPrimaryColorDark;
		}

		/// <summary>
		/// Returns PrimaryColorDark from the managed peer.
		/// </summary>
		static int n_GetPrimaryColorDark (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrimaryColorDark;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter for getPrimaryColorDark, matching signature "()I".
		/// </summary>
		public unsafe virtual int PrimaryColorDark {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getPrimaryColorDark' and count(parameter)=0]"
			[Register ("getPrimaryColorDark", "()I", "GetGetPrimaryColorDarkHandler")]
			get {
				const string __id = "getPrimaryColorDark.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getRateLimitCount.
		/// </summary>
		static Delegate cb_getRateLimitCount;
#pragma warning disable 0169
		static Delegate GetGetRateLimitCountHandler ()
		{
			if (cb_getRateLimitCount == null)
				cb_getRateLimitCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRateLimitCount);
			return cb_getRateLimitCount;
		}

		/// <summary>
		/// Returns RateLimitCount to Java.
		/// </summary>
		static int n_GetRateLimitCount (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RateLimitCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int count read from Java. The separate period below is a long, so the two use different
		/// invoke variants.
		/// </summary>
		public unsafe virtual int RateLimitCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getRateLimitCount' and count(parameter)=0]"
			[Register ("getRateLimitCount", "()I", "GetGetRateLimitCountHandler")]
			get {
				const string __id = "getRateLimitCount.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getRateLimitPeriodMs.
		/// </summary>
		static Delegate cb_getRateLimitPeriodMs;
#pragma warning disable 0169
		static Delegate GetGetRateLimitPeriodMsHandler ()
		{
			if (cb_getRateLimitPeriodMs == null)
				cb_getRateLimitPeriodMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRateLimitPeriodMs);
			return cb_getRateLimitPeriodMs;
		}

		/// <summary>
		/// Returns RateLimitPeriodMs to Java as a long.
		/// </summary>
		static long n_GetRateLimitPeriodMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RateLimitPeriodMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long getter through "()J" for the rate-limit period.
		/// </summary>
		public unsafe virtual long RateLimitPeriodMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getRateLimitPeriodMs' and count(parameter)=0]"
			[Register ("getRateLimitPeriodMs", "()J", "GetGetRateLimitPeriodMsHandler")]
			get {
				const string __id = "getRateLimitPeriodMs.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getRealTimeConfig. It returns a reference handle for a NexusConfig
		/// object.
		/// </summary>
		static Delegate cb_getRealTimeConfig;
#pragma warning disable 0169
		static Delegate GetGetRealTimeConfigHandler ()
		{
			if (cb_getRealTimeConfig == null)
				cb_getRealTimeConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRealTimeConfig);
			return cb_getRealTimeConfig;
		}

		/// <summary>
		/// Turns the managed NexusConfig into a local JNI reference for Java. A null property gives
		/// a null reference.
		/// </summary>
		static IntPtr n_GetRealTimeConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference, which is the form a JNI return
			// value takes.
			return JNIEnv.ToLocalJniHandle (__this.RealTimeConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a managed wrapper for the Java NexusConfig that getRealTimeConfig returns.
		/// </summary>
		public unsafe virtual global::IO.Intercom.Android.Sdk.Nexus.NexusConfig RealTimeConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getRealTimeConfig' and count(parameter)=0]"
			[Register ("getRealTimeConfig", "()Lio/intercom/android/sdk/nexus/NexusConfig;", "GetGetRealTimeConfigHandler")]
			get {
				const string __id = "getRealTimeConfig.()Lio/intercom/android/sdk/nexus/NexusConfig;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses an existing wrapper for that Java object or creates one, and
				// takes over the local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Nexus.NexusConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getSecondaryColor.
		/// </summary>
		static Delegate cb_getSecondaryColor;
#pragma warning disable 0169
		static Delegate GetGetSecondaryColorHandler ()
		{
			if (cb_getSecondaryColor == null)
				cb_getSecondaryColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSecondaryColor);
			return cb_getSecondaryColor;
		}

		/// <summary>
		/// Returns SecondaryColor to Java as an int.
		/// </summary>
		static int n_GetSecondaryColor (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondaryColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter for getSecondaryColor.
		/// </summary>
		public unsafe virtual int SecondaryColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getSecondaryColor' and count(parameter)=0]"
			[Register ("getSecondaryColor", "()I", "GetGetSecondaryColorHandler")]
			get {
				const string __id = "getSecondaryColor.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getSecondaryColorDark.
		/// </summary>
		static Delegate cb_getSecondaryColorDark;
#pragma warning disable 0169
		static Delegate GetGetSecondaryColorDarkHandler ()
		{
			if (cb_getSecondaryColorDark == null)
				cb_getSecondaryColorDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSecondaryColorDark);
			return cb_getSecondaryColorDark;
		}

		/// <summary>
		/// Returns SecondaryColorDark from the peer.
		/// </summary>
		static int n_GetSecondaryColorDark (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondaryColorDark;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter for getSecondaryColorDark.
		/// </summary>
		public unsafe virtual int SecondaryColorDark {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getSecondaryColorDark' and count(parameter)=0]"
			[Register ("getSecondaryColorDark", "()I", "GetGetSecondaryColorDarkHandler")]
			get {
				const string __id = "getSecondaryColorDark.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getSoftResetTimeoutMs.
		/// </summary>
		static Delegate cb_getSoftResetTimeoutMs;
#pragma warning disable 0169
		static Delegate GetGetSoftResetTimeoutMsHandler ()
		{
			if (cb_getSoftResetTimeoutMs == null)
				cb_getSoftResetTimeoutMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSoftResetTimeoutMs);
			return cb_getSoftResetTimeoutMs;
		}

		/// <summary>
		/// Returns SoftResetTimeoutMs to Java as a long.
		/// </summary>
		static long n_GetSoftResetTimeoutMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SoftResetTimeoutMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long getter for getSoftResetTimeoutMs.
		/// </summary>
		public unsafe virtual long SoftResetTimeoutMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getSoftResetTimeoutMs' and count(parameter)=0]"
			[Register ("getSoftResetTimeoutMs", "()J", "GetGetSoftResetTimeoutMsHandler")]
			get {
				const string __id = "getSoftResetTimeoutMs.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getTeamProfileBio.
		/// </summary>
		static Delegate cb_getTeamProfileBio;
#pragma warning disable 0169
		static Delegate GetGetTeamProfileBioHandler ()
		{
			if (cb_getTeamProfileBio == null)
				cb_getTeamProfileBio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTeamProfileBio);
			return cb_getTeamProfileBio;
		}

		/// <summary>
		/// Returns TeamProfileBio to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetTeamProfileBio (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TeamProfileBio);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter for getTeamProfileBio.
		/// </summary>
		public unsafe virtual string TeamProfileBio {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getTeamProfileBio' and count(parameter)=0]"
			[Register ("getTeamProfileBio", "()Ljava/lang/String;", "GetGetTeamProfileBioHandler")]
			get {
				const string __id = "getTeamProfileBio.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getUserUpdateCacheMaxAgeMs.
		/// </summary>
		static Delegate cb_getUserUpdateCacheMaxAgeMs;
#pragma warning disable 0169
		static Delegate GetGetUserUpdateCacheMaxAgeMsHandler ()
		{
			if (cb_getUserUpdateCacheMaxAgeMs == null)
				cb_getUserUpdateCacheMaxAgeMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetUserUpdateCacheMaxAgeMs);
			return cb_getUserUpdateCacheMaxAgeMs;
		}

		/// <summary>
		/// Returns UserUpdateCacheMaxAgeMs to Java.
		/// </summary>
		static long n_GetUserUpdateCacheMaxAgeMs (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UserUpdateCacheMaxAgeMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long getter for getUserUpdateCacheMaxAgeMs.
		/// </summary>
		public unsafe virtual long UserUpdateCacheMaxAgeMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getUserUpdateCacheMaxAgeMs' and count(parameter)=0]"
			[Register ("getUserUpdateCacheMaxAgeMs", "()J", "GetGetUserUpdateCacheMaxAgeMsHandler")]
			get {
				const string __id = "getUserUpdateCacheMaxAgeMs.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getWallpaper.
		/// </summary>
		static Delegate cb_getWallpaper;
#pragma warning disable 0169
		static Delegate GetGetWallpaperHandler ()
		{
			if (cb_getWallpaper == null)
				cb_getWallpaper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWallpaper);
			return cb_getWallpaper;
		}

		/// <summary>
		/// Returns Wallpaper to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetWallpaper (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Wallpaper);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter for getWallpaper.
		/// </summary>
		public unsafe virtual string Wallpaper {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='getWallpaper' and count(parameter)=0]"
			[Register ("getWallpaper", "()Ljava/lang/String;", "GetGetWallpaperHandler")]
			get {
				const string __id = "getWallpaper.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for backgroundRequestsDisabled. Unlike the getters above, this one is
		/// bound to a method, not a property.
		/// </summary>
		static Delegate cb_backgroundRequestsDisabled;
#pragma warning disable 0169
		static Delegate GetBackgroundRequestsDisabledHandler ()
		{
			if (cb_backgroundRequestsDisabled == null)
				cb_backgroundRequestsDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BackgroundRequestsDisabled);
			return cb_backgroundRequestsDisabled;
		}

		/// <summary>
		/// Calls the virtual method on the peer so an override's answer goes back to Java.
		/// </summary>
		static bool n_BackgroundRequestsDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundRequestsDisabled ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='backgroundRequestsDisabled' and count(parameter)=0]"
		[Register ("backgroundRequestsDisabled", "()Z", "GetBackgroundRequestsDisabledHandler")]
		public unsafe virtual bool BackgroundRequestsDisabled ()
		{
			const string __id = "backgroundRequestsDisabled.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for hasFeature. Its Func has a third IntPtr for the string argument.
		/// </summary>
		static Delegate cb_hasFeature_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasFeature_Ljava_lang_String_Handler ()
		{
			if (cb_hasFeature_Ljava_lang_String_ == null)
				cb_hasFeature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasFeature_Ljava_lang_String_);
			return cb_hasFeature_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the feature name as a string reference in native_feature. It is converted
		/// before the managed method is called.
		/// </summary>
		static bool n_HasFeature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument reference belongs to the Java caller. Releasing
			// it here would leave Java holding a freed reference.
			string feature = JNIEnv.GetString (native_feature, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasFeature (feature);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='hasFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasFeature", "(Ljava/lang/String;)Z", "GetHasFeature_Ljava_lang_String_Handler")]
		public unsafe virtual bool HasFeature ([global::Android.Runtime.StringDefAttribute (Type="IO.Intercom.Android.Sdk.Identity.IFeatureFlag", Fields=new string[] { "ImageAnnotation", "DisableForceShowHelpCenterMessenger" })] string feature)
		{
			const string __id = "hasFeature.(Ljava/lang/String;)Z";
			// Makes a Java string from the managed argument. This local reference is owned by this
			// method.
			IntPtr native_feature = JNIEnv.NewString (feature);
			try {
				// One slot for the single string parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_feature);
				// The result comes straight from Java hasFeature. The return happens inside try so
				// the finally block still runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the local reference created above on both success and exception. Without
				// it, repeated calls could use up the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_feature);
			}
		}

		/// <summary>
		/// Cached delegate for primaryColorRenderDarkText.
		/// </summary>
		static Delegate cb_primaryColorRenderDarkText;
#pragma warning disable 0169
		static Delegate GetPrimaryColorRenderDarkTextHandler ()
		{
			if (cb_primaryColorRenderDarkText == null)
				cb_primaryColorRenderDarkText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_PrimaryColorRenderDarkText);
			return cb_primaryColorRenderDarkText;
		}

		/// <summary>
		/// Returns the managed PrimaryColorRenderDarkText result to Java.
		/// </summary>
		static bool n_PrimaryColorRenderDarkText (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrimaryColorRenderDarkText ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='primaryColorRenderDarkText' and count(parameter)=0]"
		[Register ("primaryColorRenderDarkText", "()Z", "GetPrimaryColorRenderDarkTextHandler")]
		public unsafe virtual bool PrimaryColorRenderDarkText ()
		{
			const string __id = "primaryColorRenderDarkText.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for resetRealTimeConfig. It is an Action rather than a Func because the
		/// Java method returns void.
		/// </summary>
		static Delegate cb_resetRealTimeConfig;
#pragma warning disable 0169
		static Delegate GetResetRealTimeConfigHandler ()
		{
			if (cb_resetRealTimeConfig == null)
				cb_resetRealTimeConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetRealTimeConfig);
			return cb_resetRealTimeConfig;
		}

		/// <summary>
		/// Finds the peer and runs ResetRealTimeConfig. Nothing is returned to Java.
		/// </summary>
		static void n_ResetRealTimeConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetRealTimeConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='resetRealTimeConfig' and count(parameter)=0]"
		[Register ("resetRealTimeConfig", "()V", "GetResetRealTimeConfigHandler")]
		public unsafe virtual void ResetRealTimeConfig ()
		{
			const string __id = "resetRealTimeConfig.()V";
			// "()V" needs the Void variant. No result is read back.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for secondaryColorRenderDarkText.
		/// </summary>
		static Delegate cb_secondaryColorRenderDarkText;
#pragma warning disable 0169
		static Delegate GetSecondaryColorRenderDarkTextHandler ()
		{
			if (cb_secondaryColorRenderDarkText == null)
				cb_secondaryColorRenderDarkText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SecondaryColorRenderDarkText);
			return cb_secondaryColorRenderDarkText;
		}

		/// <summary>
		/// Returns SecondaryColorRenderDarkText to Java.
		/// </summary>
		static bool n_SecondaryColorRenderDarkText (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondaryColorRenderDarkText ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='secondaryColorRenderDarkText' and count(parameter)=0]"
		[Register ("secondaryColorRenderDarkText", "()Z", "GetSecondaryColorRenderDarkTextHandler")]
		public unsafe virtual bool SecondaryColorRenderDarkText ()
		{
			const string __id = "secondaryColorRenderDarkText.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for shouldShowIntercomLink.
		/// </summary>
		static Delegate cb_shouldShowIntercomLink;
#pragma warning disable 0169
		static Delegate GetShouldShowIntercomLinkHandler ()
		{
			if (cb_shouldShowIntercomLink == null)
				cb_shouldShowIntercomLink = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowIntercomLink);
			return cb_shouldShowIntercomLink;
		}

		/// <summary>
		/// Returns ShouldShowIntercomLink from the managed peer to Java.
		/// </summary>
		static bool n_ShouldShowIntercomLink (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Identity.AppConfig __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowIntercomLink ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='AppConfig']/method[@name='shouldShowIntercomLink' and count(parameter)=0]"
		[Register ("shouldShowIntercomLink", "()Z", "GetShouldShowIntercomLinkHandler")]
		public unsafe virtual bool ShouldShowIntercomLink ()
		{
			const string __id = "shouldShowIntercomLink.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}
}
