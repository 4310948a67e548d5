/*
 * Exposes a Java-side dependency container to managed code, so C# callers can set it up, reach the
 * shared instance and read the services it holds. Each managed property or static method packs its
 * arguments into JNI values and calls the Java member named by its "name.signature" key through
 * the shared _members table. It then wraps any returned Java reference in a managed peer. The
 * Register attributes and the cb_/n_ connector pairs let calls go the other way: a Java caller of
 * an overridden getter reaches the C# override through a cached delegate. One of the static init
 * methods, or Get, must reach the Java side before the instance getters have an object to work on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Injector", DoNotGenerateAcw=true)]
	public class Injector : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getActivityFinisher' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher ActivityFinisher {
			// The third argument names the static connector method below; the runtime calls it
			// only when a managed subclass overrides this getter, to get the delegate that Java
			// will call.
			[global::Android.Runtime.Register ("getActivityFinisher", "()Lio/intercom/android/sdk/utilities/ActivityFinisher;", "GetGetActivityFinisherHandler")]
			get {
				// The key is the Java method name plus its JNI signature, so _members can find and
				// cache the method ID on first use; a typo here only fails at run time, when the
				// lookup runs.
				const string __id = "getActivityFinisher.()Lio/intercom/android/sdk/utilities/ActivityFinisher;";
				
				// Virtual dispatch is used only when this object is a plain Injector; for a
				// managed subclass the Java base method is called non-virtually, so a subclass
				// override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the wrapper, which releases it; a
				// null Java result gives a zero handle, and GetObject then returns null instead of
				// a wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.ActivityFinisher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getApi' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Api.Api Api {
			// The connector named here is wired only when a subclass overrides Api; a property
			// that is not overridden keeps its direct JNI call.
			[global::Android.Runtime.Register ("getApi", "()Lio/intercom/android/sdk/api/Api;", "GetGetApiHandler")]
			get {
				// The return type in this signature must match the Java method exactly, or the
				// method-ID lookup fails the first time the getter runs.
				const string __id = "getApi.()Lio/intercom/android/sdk/api/Api;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The managed wrapper found or made for the returned Java object is cast to Api,
				// so a Java result of another class makes this cast fail.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Api.Api> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getApiProvider' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.IProvider ApiProvider {
			// ApiProvider, AppConfigProvider and UserUpdateBatcherProvider all return the same
			// Java Provider type; each has its own Java method and connector, so overriding one
			// does not change the others.
			[global::Android.Runtime.Register ("getApiProvider", "()Lio/intercom/android/sdk/Provider;", "GetGetApiProviderHandler")]
			get {
				const string __id = "getApiProvider.()Lio/intercom/android/sdk/Provider;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The target is an interface type, so the runtime supplies a managed object that
				// forwards IProvider calls to the Java object behind the handle.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getAppConfigProvider' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.IProvider AppConfigProvider {
			[global::Android.Runtime.Register ("getAppConfigProvider", "()Lio/intercom/android/sdk/Provider;", "GetGetAppConfigProviderHandler")]
			get {
				// Same Provider return type as ApiProvider, but a different Java method name,
				// which is the only part of the key that tells them apart.
				const string __id = "getAppConfigProvider.()Lio/intercom/android/sdk/Provider;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each read makes a fresh JNI call; the wrapper for a Java object may be reused,
				// but this getter keeps nothing between calls.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getAppIdentity' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Identity.AppIdentity AppIdentity {
			// Overriding AppIdentity in a subclass also changes what Java code gets when it calls
			// getAppIdentity on that instance, since this connector sends the call to the
			// override.
			[global::Android.Runtime.Register ("getAppIdentity", "()Lio/intercom/android/sdk/identity/AppIdentity;", "GetGetAppIdentityHandler")]
			get {
				const string __id = "getAppIdentity.()Lio/intercom/android/sdk/identity/AppIdentity;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Null is returned when the Java getter yields null; callers should check before
				// use.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.AppIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getApplication' and count(parameter)=0]"
		public virtual unsafe global::Android.App.Application Application {
			// The getter maps to the Java getApplication method and returns the platform
			// Application type, not an SDK type.
			[global::Android.Runtime.Register ("getApplication", "()Landroid/app/Application;", "GetGetApplicationHandler")]
			get {
				const string __id = "getApplication.()Landroid/app/Application;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped as the platform Application class, so the usual
				// Android.App members are available on it.
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getDeDuper' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Api.DeDuper DeDuper {
			// Overriding DeDuper lets a subclass supply the object that Java code gets back from
			// getDeDuper.
			[global::Android.Runtime.Register ("getDeDuper", "()Lio/intercom/android/sdk/api/DeDuper;", "GetGetDeDuperHandler")]
			get {
				const string __id = "getDeDuper.()Lio/intercom/android/sdk/api/DeDuper;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with the other object getters, ownership of the local reference passes to the
				// wrapper and is not released here.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Api.DeDuper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getErrorReporter' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter ErrorReporter {
			// The key below and this attribute name the same Java method with the same signature;
			// the two must change together.
			[global::Android.Runtime.Register ("getErrorReporter", "()Lio/intercom/android/sdk/errorreporting/ErrorReporter;", "GetGetErrorReporterHandler")]
			get {
				const string __id = "getErrorReporter.()Lio/intercom/android/sdk/errorreporting/ErrorReporter;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java result is wrapped as ErrorReporter; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReporter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='isNotInitialised' and count(parameter)=0]"
		public static unsafe bool IsNotInitialised {
			// The static getter has a connector name in its attribute, but only instance members
			// are dispatched through connectors, and no GetIsNotInitialisedHandler method appears
			// among the members.
			[global::Android.Runtime.Register ("isNotInitialised", "()Z", "GetIsNotInitialisedHandler")]
			get {
				// The "()Z" signature means a Java boolean with no arguments, which maps directly
				// to a C# bool.
				const string __id = "isNotInitialised.()Z";
				
				// Static calls go through StaticMethods and need no instance, so this can be
				// checked before any Injector exists.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				// A primitive result needs no wrapping and holds no JNI reference to release.
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getLifecycleTracker' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Utilities.SimpleActivityLifecycleCallbacks LifecycleTracker {
			// The managed property type is the SDK's lifecycle-callbacks class; a subclass
			// override must return an object of that type for the connector to hand to Java.
			[global::Android.Runtime.Register ("getLifecycleTracker", "()Lio/intercom/android/sdk/utilities/SimpleActivityLifecycleCallbacks;", "GetGetLifecycleTrackerHandler")]
			get {
				const string __id = "getLifecycleTracker.()Lio/intercom/android/sdk/utilities/SimpleActivityLifecycleCallbacks;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned handle is wrapped as SimpleActivityLifecycleCallbacks; null stays
				// null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.SimpleActivityLifecycleCallbacks> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getMetricTracker' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Metrics.MetricTracker MetricTracker {
			// MetricTracker and OpsMetricTracker are separate Java getters with separate
			// connectors and return types.
			[global::Android.Runtime.Register ("getMetricTracker", "()Lio/intercom/android/sdk/metrics/MetricTracker;", "GetGetMetricTrackerHandler")]
			get {
				const string __id = "getMetricTracker.()Lio/intercom/android/sdk/metrics/MetricTracker;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the local reference moves into the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getMetricsStore' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Metrics.MetricsStore MetricsStore {
			// MetricsStore follows the same virtual-call pattern as the other object getters,
			// keyed by its own name and signature.
			[global::Android.Runtime.Register ("getMetricsStore", "()Lio/intercom/android/sdk/metrics/MetricsStore;", "GetGetMetricsStoreHandler")]
			get {
				const string __id = "getMetricsStore.()Lio/intercom/android/sdk/metrics/MetricsStore;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null Java result comes back as a null wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricsStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getNexusDebouncePeriod' and count(parameter)=0]"
		protected virtual unsafe long NexusDebouncePeriod {
			// This member is protected, so only subclasses can read it from managed code, but Java
			// code can still reach an override through the connector.
			[global::Android.Runtime.Register ("getNexusDebouncePeriod", "()J", "GetGetNexusDebouncePeriodHandler")]
			get {
				// The "()J" signature is a Java long, which is 64-bit like a C# long, so the value
				// passes through with no conversion.
				const string __id = "getNexusDebouncePeriod.()J";
				
				// InvokeVirtualInt64Method follows the same virtual or non-virtual choice as the
				// object getters, keyed on whether this is a managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				// The raw long goes back unchanged; the code attaches no unit to it.
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getOpsMetricTracker' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricTracker OpsMetricTracker {
			// Overriding this getter changes what Java gets from getOpsMetricTracker on the same
			// instance.
			[global::Android.Runtime.Register ("getOpsMetricTracker", "()Lio/intercom/android/sdk/metrics/ops/OpsMetricTracker;", "GetGetOpsMetricTrackerHandler")]
			get {
				const string __id = "getOpsMetricTracker.()Lio/intercom/android/sdk/metrics/ops/OpsMetricTracker;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped as OpsMetricTracker through its own package path in the
				// signature.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getOverlayPresenter' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter OverlayPresenter {
			// The JNI class path in the signature has to match the Java package of
			// OverlayPresenter exactly.
			[global::Android.Runtime.Register ("getOverlayPresenter", "()Lio/intercom/android/sdk/overlay/OverlayPresenter;", "GetGetOverlayPresenterHandler")]
			get {
				const string __id = "getOverlayPresenter.()Lio/intercom/android/sdk/overlay/OverlayPresenter;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is owned by the returned wrapper from here on.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getResetManager' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.ResetManager ResetManager {
			// ResetManager sits directly in the SDK package, which the signature's class path
			// reflects.
			[global::Android.Runtime.Register ("getResetManager", "()Lio/intercom/android/sdk/ResetManager;", "GetGetResetManagerHandler")]
			get {
				const string __id = "getResetManager.()Lio/intercom/android/sdk/ResetManager;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A zero handle from Java gives a null ResetManager.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.ResetManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getSystemNotificationManager' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Push.SystemNotificationManager SystemNotificationManager {
			// The connector for this getter lets a subclass hand its own notification manager to
			// Java callers.
			[global::Android.Runtime.Register ("getSystemNotificationManager", "()Lio/intercom/android/sdk/push/SystemNotificationManager;", "GetGetSystemNotificationManagerHandler")]
			get {
				const string __id = "getSystemNotificationManager.()Lio/intercom/android/sdk/push/SystemNotificationManager;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped as SystemNotificationManager.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Push.SystemNotificationManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getTimeProvider' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Commons.Utilities.ITimeProvider TimeProvider {
			// Java's TimeProvider is an interface, so the managed property type is the matching
			// interface ITimeProvider.
			[global::Android.Runtime.Register ("getTimeProvider", "()Lio/intercom/android/sdk/commons/utilities/TimeProvider;", "GetGetTimeProviderHandler")]
			get {
				const string __id = "getTimeProvider.()Lio/intercom/android/sdk/commons/utilities/TimeProvider;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject gives back an object that forwards interface calls to the Java time
				// provider behind the handle.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Commons.Utilities.ITimeProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getUserIdentity' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Identity.UserIdentity UserIdentity {
			// UserIdentity is both returned here and passed to the four-argument constructor, as
			// an object of the same Java class.
			[global::Android.Runtime.Register ("getUserIdentity", "()Lio/intercom/android/sdk/identity/UserIdentity;", "GetGetUserIdentityHandler")]
			get {
				const string __id = "getUserIdentity.()Lio/intercom/android/sdk/identity/UserIdentity;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Null passes through as null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Identity.UserIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getUserUpdateBatcher' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Api.UserUpdateBatcher UserUpdateBatcher {
			// This returns the batcher itself; UserUpdateBatcherProvider below returns a Provider
			// through a separate Java method.
			[global::Android.Runtime.Register ("getUserUpdateBatcher", "()Lio/intercom/android/sdk/api/UserUpdateBatcher;", "GetGetUserUpdateBatcherHandler")]
			get {
				const string __id = "getUserUpdateBatcher.()Lio/intercom/android/sdk/api/UserUpdateBatcher;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Api.UserUpdateBatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='getUserUpdateBatcherProvider' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.IProvider UserUpdateBatcherProvider {
			// A third Provider-typed getter; only the Java method name tells it apart from the
			// other two.
			[global::Android.Runtime.Register ("getUserUpdateBatcherProvider", "()Lio/intercom/android/sdk/Provider;", "GetGetUserUpdateBatcherProviderHandler")]
			get {
				const string __id = "getUserUpdateBatcherProvider.()Lio/intercom/android/sdk/Provider;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped for the IProvider interface, with no check on which kind
				// of object the Java side returns.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.IProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='get' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get", "()Lio/intercom/android/sdk/Injector;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Injector Get ()
		{
			// The attribute's connector is empty, so Get can't be overridden from Java, and the
			// call goes to the static Java method.
			const string __id = "get.()Lio/intercom/android/sdk/Injector;";
				
			// Calls the static Java get method with no arguments and no instance.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Whether the Java side returns an existing instance or null is up to that method; a
			// null result gives null here, so callers should check before using the instance
			// getters.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='initIfCachedCredentials' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[global::Android.Runtime.Register ("initIfCachedCredentials", "(Landroid/app/Application;)V", "")]
		public static unsafe void InitIfCachedCredentials (global::Android.App.Application application)
		{
			// The signature takes one Application and returns void, so the call yields nothing to
			// wrap.
			const string __id = "initIfCachedCredentials.(Landroid/app/Application;)V";
			// One argument slot is allocated on the stack and released when the method returns, so
			// no heap memory or cleanup is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null application is passed as a null Java reference instead of throwing here; what
			// Java does with it is left to the Java method.
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			// The Java method gets the Application's existing handle; no new reference is made, so
			// none is deleted.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			// Keeps the application wrapper reachable until the JNI call returns, so its handle
			// can't be freed while Java is still using it.
			GC.KeepAlive (application);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/method[@name='initWithAppCredentials' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("initWithAppCredentials", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void InitWithAppCredentials (global::Android.App.Application application, string apiKey, string appId)
		{
			// NewString makes a Java string and a local reference for it; these have to be
			// deleted, which the finally block does.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			// Both strings are made before the try, so if this second conversion throws, the first
			// local reference is not released by the finally below.
			IntPtr native_appId = JNIEnv.NewString (appId);
			// The try keeps the reference cleanup running even if the Java call throws and the
			// exception comes back as a managed one.
			try {
				const string __id = "initWithAppCredentials.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V";
				// Three slots on the stack, in the order the signature lists them: Application,
				// then the two strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// As with the other init call, a null application is sent as a null Java
				// reference.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The argument order follows the parameter list, so apiKey goes in the first
				// String slot and appId in the second.
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_appId);
				// The static Java method does the setup; this wrapper checks nothing about the two
				// strings.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the local references made by NewString so they don't pile up in the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_appId);
				// The application handle was only borrowed, so it is kept alive, not deleted.
				GC.KeepAlive (application);
			}
		}
		/// <summary>
		/// Hides the base member of the same name and returns the JNI class handle that _members
		/// resolved for the Java Injector class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this table for its own JNI calls, so they resolve against
		/// this class and not a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle for this type, which it uses to tell whether
		/// an instance's Java class differs from it, as it does for a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; a subclass whose runtime type differs from
		/// this one is treated as overriding.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// says whether the new wrapper owns javaReference or only borrows it.
		/// </summary>
		protected Injector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Caches the delegate that Java calls for an overridden ActivityFinisher getter; it is
		/// created on first use and kept for the process.
		/// </summary>
		static Delegate cb_getActivityFinisher;
#pragma warning disable 0169
		/// <summary>
		/// Named in the ActivityFinisher Register attribute, and reached only through that name,
		/// which is why the unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetGetActivityFinisherHandler ()
		{
			// On the first request the delegate is built by CreateDelegate, which wraps the native
			// entry so managed exceptions are handled before control returns to Java; later
			// requests reuse it.
			if (cb_getActivityFinisher == null)
				cb_getActivityFinisher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActivityFinisher);
			return cb_getActivityFinisher;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// is the Java object whose getter was called.
		/// </summary>
		static IntPtr n_GetActivityFinisher (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI call frame; the wrapper may
			// use it but must not release it.
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property, which runs any managed override, and returns a new local
			// reference for Java to own; a null result becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ActivityFinisher);
		}
#pragma warning restore 0169

		static Delegate cb_getApi;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate for Api, made once and reused after that.
		/// </summary>
		static Delegate GetGetApiHandler ()
		{
			if (cb_getApi == null)
				cb_getApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApi);
			return cb_getApi;
		}

		/// <summary>
		/// The same Java-to-managed path as for ActivityFinisher, for the Api getter.
		/// </summary>
		static IntPtr n_GetApi (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If the managed Api property returns null, Java gets a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Api);
		}
#pragma warning restore 0169

		static Delegate cb_getApiProvider;
#pragma warning disable 0169
		/// <summary>
		/// Made when a subclass overrides ApiProvider and the runtime asks for the delegate Java
		/// will call.
		/// </summary>
		static Delegate GetGetApiProviderHandler ()
		{
			if (cb_getApiProvider == null)
				cb_getApiProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiProvider);
			return cb_getApiProvider;
		}

		/// <summary>
		/// Java-to-managed entry for getApiProvider.
		/// </summary>
		static IntPtr n_GetApiProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IProvider result is turned back into a Java local reference for the caller.
			return JNIEnv.ToLocalJniHandle (__this.ApiProvider);
		}
#pragma warning restore 0169

		static Delegate cb_getAppConfigProvider;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for AppConfigProvider.
		/// </summary>
		static Delegate GetGetAppConfigProviderHandler ()
		{
			if (cb_getAppConfigProvider == null)
				cb_getAppConfigProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppConfigProvider);
			return cb_getAppConfigProvider;
		}

		/// <summary>
		/// Called from Java with the environment and the target object's reference.
		/// </summary>
		static IntPtr n_GetAppConfigProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed AppConfigProvider getter and hands the result to Java as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.AppConfigProvider);
		}
#pragma warning restore 0169

		static Delegate cb_getAppIdentity;
#pragma warning disable 0169
		/// <summary>
		/// The AppIdentity delegate, made on first request.
		/// </summary>
		static Delegate GetGetAppIdentityHandler ()
		{
			if (cb_getAppIdentity == null)
				cb_getAppIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppIdentity);
			return cb_getAppIdentity;
		}

		static IntPtr n_GetAppIdentity (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or makes the managed peer for the Java object without taking over its
			// reference.
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java gets its own local reference to the identity object the managed getter returns.
			return JNIEnv.ToLocalJniHandle (__this.AppIdentity);
		}
#pragma warning restore 0169

		static Delegate cb_getApplication;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for the Application getter.
		/// </summary>
		static Delegate GetGetApplicationHandler ()
		{
			if (cb_getApplication == null)
				cb_getApplication = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplication);
			return cb_getApplication;
		}

		static IntPtr n_GetApplication (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Application result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Application);
		}
#pragma warning restore 0169

		static Delegate cb_getDeDuper;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for DeDuper, cached after first creation.
		/// </summary>
		static Delegate GetGetDeDuperHandler ()
		{
			if (cb_getDeDuper == null)
				cb_getDeDuper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeDuper);
			return cb_getDeDuper;
		}

		static IntPtr n_GetDeDuper (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null DeDuper from managed code becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.DeDuper);
		}
#pragma warning restore 0169

		static Delegate cb_getErrorReporter;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for ErrorReporter.
		/// </summary>
		static Delegate GetGetErrorReporterHandler ()
		{
			if (cb_getErrorReporter == null)
				cb_getErrorReporter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorReporter);
			return cb_getErrorReporter;
		}

		static IntPtr n_GetErrorReporter (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ErrorReporter to Java.
			return JNIEnv.ToLocalJniHandle (__this.ErrorReporter);
		}
#pragma warning restore 0169

		static Delegate cb_getLifecycleTracker;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for LifecycleTracker.
		/// </summary>
		static Delegate GetGetLifecycleTrackerHandler ()
		{
			if (cb_getLifecycleTracker == null)
				cb_getLifecycleTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLifecycleTracker);
			return cb_getLifecycleTracker;
		}

		static IntPtr n_GetLifecycleTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The lifecycle tracker from the managed getter goes to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.LifecycleTracker);
		}
#pragma warning restore 0169

		static Delegate cb_getMetricTracker;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for MetricTracker.
		/// </summary>
		static Delegate GetGetMetricTrackerHandler ()
		{
			if (cb_getMetricTracker == null)
				cb_getMetricTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetricTracker);
			return cb_getMetricTracker;
		}

		static IntPtr n_GetMetricTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed MetricTracker result goes to Java.
			return JNIEnv.ToLocalJniHandle (__this.MetricTracker);
		}
#pragma warning restore 0169

		static Delegate cb_getMetricsStore;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for MetricsStore.
		/// </summary>
		static Delegate GetGetMetricsStoreHandler ()
		{
			if (cb_getMetricsStore == null)
				cb_getMetricsStore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetricsStore);
			return cb_getMetricsStore;
		}

		static IntPtr n_GetMetricsStore (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the MetricsStore from the managed getter to Java.
			return JNIEnv.ToLocalJniHandle (__this.MetricsStore);
		}
#pragma warning restore 0169

		static Delegate cb_getNexusDebouncePeriod;
#pragma warning disable 0169
		/// <summary>
		/// The only connector here whose delegate returns a long instead of a reference, to match
		/// the "()J" getter.
		/// </summary>
		static Delegate GetGetNexusDebouncePeriodHandler ()
		{
			if (cb_getNexusDebouncePeriod == null)
				cb_getNexusDebouncePeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNexusDebouncePeriod);
			return cb_getNexusDebouncePeriod;
		}

		/// <summary>
		/// Java-to-managed entry for the protected debounce getter.
		/// </summary>
		static long n_GetNexusDebouncePeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A primitive goes back directly, with no local reference to make.
			return __this.NexusDebouncePeriod;
		}
#pragma warning restore 0169

		static Delegate cb_getOpsMetricTracker;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for OpsMetricTracker.
		/// </summary>
		static Delegate GetGetOpsMetricTrackerHandler ()
		{
			if (cb_getOpsMetricTracker == null)
				cb_getOpsMetricTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOpsMetricTracker);
			return cb_getOpsMetricTracker;
		}

		static IntPtr n_GetOpsMetricTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed OpsMetricTracker to Java.
			return JNIEnv.ToLocalJniHandle (__this.OpsMetricTracker);
		}
#pragma warning restore 0169

		static Delegate cb_getOverlayPresenter;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for OverlayPresenter.
		/// </summary>
		static Delegate GetGetOverlayPresenterHandler ()
		{
			if (cb_getOverlayPresenter == null)
				cb_getOverlayPresenter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlayPresenter);
			return cb_getOverlayPresenter;
		}

		static IntPtr n_GetOverlayPresenter (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed OverlayPresenter to Java.
			return JNIEnv.ToLocalJniHandle (__this.OverlayPresenter);
		}
#pragma warning restore 0169

		static Delegate cb_getResetManager;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for ResetManager.
		/// </summary>
		static Delegate GetGetResetManagerHandler ()
		{
			if (cb_getResetManager == null)
				cb_getResetManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResetManager);
			return cb_getResetManager;
		}

		static IntPtr n_GetResetManager (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ResetManager to Java.
			return JNIEnv.ToLocalJniHandle (__this.ResetManager);
		}
#pragma warning restore 0169

		static Delegate cb_getSystemNotificationManager;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for SystemNotificationManager.
		/// </summary>
		static Delegate GetGetSystemNotificationManagerHandler ()
		{
			if (cb_getSystemNotificationManager == null)
				cb_getSystemNotificationManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemNotificationManager);
			return cb_getSystemNotificationManager;
		}

		static IntPtr n_GetSystemNotificationManager (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed notification manager to Java.
			return JNIEnv.ToLocalJniHandle (__this.SystemNotificationManager);
		}
#pragma warning restore 0169

		static Delegate cb_getTimeProvider;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for TimeProvider.
		/// </summary>
		static Delegate GetGetTimeProviderHandler ()
		{
			if (cb_getTimeProvider == null)
				cb_getTimeProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeProvider);
			return cb_getTimeProvider;
		}

		static IntPtr n_GetTimeProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gets the Java reference behind the interface object returned by the
			// managed getter.
			return JNIEnv.ToLocalJniHandle (__this.TimeProvider);
		}
#pragma warning restore 0169

		static Delegate cb_getUserIdentity;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for UserIdentity.
		/// </summary>
		static Delegate GetGetUserIdentityHandler ()
		{
			if (cb_getUserIdentity == null)
				cb_getUserIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserIdentity);
			return cb_getUserIdentity;
		}

		static IntPtr n_GetUserIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed UserIdentity to Java.
			return JNIEnv.ToLocalJniHandle (__this.UserIdentity);
		}
#pragma warning restore 0169

		static Delegate cb_getUserUpdateBatcher;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for UserUpdateBatcher.
		/// </summary>
		static Delegate GetGetUserUpdateBatcherHandler ()
		{
			if (cb_getUserUpdateBatcher == null)
				cb_getUserUpdateBatcher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserUpdateBatcher);
			return cb_getUserUpdateBatcher;
		}

		static IntPtr n_GetUserUpdateBatcher (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed batcher to Java.
			return JNIEnv.ToLocalJniHandle (__this.UserUpdateBatcher);
		}
#pragma warning restore 0169

		static Delegate cb_getUserUpdateBatcherProvider;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for UserUpdateBatcherProvider, the last of the overridable getters.
		/// </summary>
		static Delegate GetGetUserUpdateBatcherProviderHandler ()
		{
			if (cb_getUserUpdateBatcherProvider == null)
				cb_getUserUpdateBatcherProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserUpdateBatcherProvider);
			return cb_getUserUpdateBatcherProvider;
		}

		static IntPtr n_GetUserUpdateBatcherProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Injector __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Injector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed provider to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.UserUpdateBatcherProvider);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Injector']/constructor[@name='Injector' and count(parameter)=4 and parameter[1][@type='android.app.Application'] and parameter[2][@type='io.intercom.android.sdk.identity.AppIdentity'] and parameter[3][@type='io.intercom.android.sdk.identity.AppConfig'] and parameter[4][@type='io.intercom.android.sdk.identity.UserIdentity']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Application;Lio/intercom/android/sdk/identity/AppIdentity;Lio/intercom/android/sdk/identity/AppConfig;Lio/intercom/android/sdk/identity/UserIdentity;)V", "")]
		protected unsafe Injector (global::Android.App.Application application, global::IO.Intercom.Android.Sdk.Identity.AppIdentity appIdentity, global::IO.Intercom.Android.Sdk.Identity.AppConfig appConfig, global::IO.Intercom.Android.Sdk.Identity.UserIdentity userIdentity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already exists and this managed peer is being
			// attached to it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a constructor, the key is the signature alone, with no method-name prefix.
			const string __id = "(Landroid/app/Application;Lio/intercom/android/sdk/identity/AppIdentity;Lio/intercom/android/sdk/identity/AppConfig;Lio/intercom/android/sdk/identity/UserIdentity;)V";
			// Four stack slots, in the constructor's parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Each null argument goes to Java as a null reference; Java's constructor decides
			// whether that is allowed.
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			__args [1] = new JniArgumentValue ((appIdentity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appIdentity).Handle);
			__args [2] = new JniArgumentValue ((appConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appConfig).Handle);
			__args [3] = new JniArgumentValue ((userIdentity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userIdentity).Handle);
			// Passing the runtime type lets StartCreateInstance create an object of the subclass's
			// Java class when this is a managed subclass, and a plain Injector otherwise.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is set before FinishCreateInstance, so Java code run during construction
			// can find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation, running the Java constructor with the same arguments when
			// StartCreateInstance only allocated the object.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// The four KeepAlive calls keep the argument wrappers reachable until construction
			// ends, so their handles stay valid through both creation steps.
			GC.KeepAlive (application);
			GC.KeepAlive (appIdentity);
			GC.KeepAlive (appConfig);
			GC.KeepAlive (userIdentity);
		}

		/// <summary>
		/// Shared by all instances and static calls: holds the JNI class name and the managed type,
		/// and caches the method IDs found by the string keys above.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/Injector", typeof (global::IO.Intercom.Android.Sdk.Injector));
	}
}
