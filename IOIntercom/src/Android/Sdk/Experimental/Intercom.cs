/*
 * Exposes a Java class to .NET code. Static members such as Boot, Client, IsBooted and the log and
 * late-boot calls go straight to Java through the shared _members table, named by "name.signature"
 * strings. Abstract instance members are filled in by managed subclasses. When Java calls one of
 * them, the handler named in its Register attribute supplies a cached delegate, and its n_ method
 * finds the managed peer for the Java object and calls the override. UnreadConversationCountEvent
 * turns C# handlers into add and remove listener calls through one weakly held implementor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Experimental
{
	/// <summary>
	/// Maps this type to the Java class of the given name. DoNotGenerateAcw = true means no Android
	/// callable wrapper is produced for this abstract type itself.
	/// </summary>
	[Register ("io/intercom/android/sdk/experimental/Intercom", DoNotGenerateAcw = true)]
	public abstract class Intercom : global::Java.Lang.Object
	{
		/// <summary>
		/// A const is copied into every caller when they are built, so changing this value here has
		/// no effect on the Java side or on assemblies that were already built.
		/// </summary>
		[Register ("GCM_RECEIVER")]
		public const string GcmReceiver = "intercom_sdk";

		/// <summary>
		/// Each cb_ field caches the delegate that one Get...Handler method builds on its first
		/// call. The fields are static, so every instance and subclass shares them. Each stays null
		/// until Java first binds the matching method.
		/// </summary>
		static Delegate cb_getUnreadConversationCount;
		static Delegate cb_addUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_;
		static Delegate cb_displayConversationsList;
		static Delegate cb_displayHelpCenter;
		static Delegate cb_displayMessageComposer;
		static Delegate cb_displayMessageComposer_Ljava_lang_String_;
		static Delegate cb_displayMessenger;
		static Delegate cb_handlePushMessage;
		static Delegate cb_handlePushMessage_Landroid_app_TaskStackBuilder_;
		static Delegate cb_hideMessenger;
		static Delegate cb_logEvent_Ljava_lang_String_;
		static Delegate cb_logEvent_Ljava_lang_String_Ljava_util_Map_;
		static Delegate cb_removeUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_;
		static Delegate cb_setBottomPadding_I;
		static Delegate cb_setInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
		static Delegate cb_setLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
		static Delegate cb_setUserHash_Ljava_lang_String_;
		static Delegate cb_shutdown;
		static Delegate cb_updateUser_Lio_intercom_android_sdk_UserAttributes_;

		/// <summary>
		/// Holds the single listener implementor that gathers every handler attached to
		/// UnreadConversationCountEvent. Repeated += calls reuse it while it is alive, so only one
		/// Java listener is registered. The add and remove accessors both pass this field by ref.
		/// </summary>
		WeakReference weak_implementor_AddUnreadConversationCountListener;

		/// <summary>
		/// Shared lookup table for this Java class. The constructor, the static calls and the
		/// threshold properties all resolve through it. The Java class name here must match the
		/// Register name on the type, or lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/experimental/Intercom", typeof (Intercom));

		/// <summary>
		/// Raw JNI class handle taken from the shared peer type, for code that needs the jclass
		/// directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares this class and ThresholdType with an instance's
		/// runtime type. That tells it whether a call must dispatch virtually to a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected Intercom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Starts with a zero handle so the base class does not create a Java object itself.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Intercom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and is now activating its
			// managed peer. Creating a second Java instance here would orphan that one, so the
			// constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(Intercom) makes a managed subclass get an
			// instance of its own Java peer class, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef lets the wrapper take over the local reference returned by
			// StartCreateInstance. FinishCreateInstance must run only after the handle is set,
			// because it runs the Java ()V constructor on that handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe bool IsBooted {
			[Register ("isBooted", "()Z", "GetIsBootedHandler")]
			get {
				// Static call with no arguments, so null is passed for the argument pointer. The
				// Java boolean comes back unchanged.
				return _members.StaticMethods.InvokeBooleanMethod ("isBooted.()Z", null);
			}
		}

		/// <summary>
		/// Java looks up this method by the name given in the property's Register attribute. It
		/// builds the delegate once and returns the cached one after that.
		/// JNINativeWrapper.CreateDelegate wraps n_GetUnreadConversationCount so that managed
		/// exceptions are handled at the JNI boundary instead of crossing it unchecked.
		/// </summary>
		static Delegate GetGetUnreadConversationCountHandler ()
		{
			if (cb_getUnreadConversationCount == null)
				cb_getUnreadConversationCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnreadConversationCount);
			return cb_getUnreadConversationCount;
		}

		/// <summary>
		/// Entry point Java uses for getUnreadConversationCount. jnienv is the JNI environment and
		/// native__this is the Java object. GetObject with DoNotTransfer looks up the managed peer
		/// without taking ownership of Java's reference. The override's int is then returned as the
		/// jint result.
		/// </summary>
		static int n_GetUnreadConversationCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UnreadConversationCount;
		}

		/// <summary>
		/// Subclasses supply the count. It is read whenever Java calls getUnreadConversationCount
		/// on an instance that has a managed peer.
		/// </summary>
		public abstract int UnreadConversationCount {
			[Register ("getUnreadConversationCount", "()I", "GetGetUnreadConversationCountHandler")]
			get;
		}

		/// <summary>
		/// Same lazy caching as the other handlers. The delegate type takes three IntPtrs:
		/// environment, the Java object and the listener reference.
		/// </summary>
		static Delegate GetAddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler ()
		{
			if (cb_addUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ == null)
				cb_addUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_);
			return cb_addUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_;
		}

		/// <summary>
		/// Both the receiver and the listener are looked up with DoNotTransfer, because the
		/// references belong to the Java caller for the length of the call.
		/// </summary>
		static void n_AddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IUnreadConversationCountListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddUnreadConversationCountListener (p0);
		}

		[Register ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetAddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public abstract void AddUnreadConversationCountListener (IUnreadConversationCountListener p0);

		/// <summary>
		/// Two arguments are placed on the stack in the order the JNI signature lists them:
		/// Application first, then IntercomSettings.
		/// </summary>
		[Register ("boot", "(Landroid/app/Application;Lio/intercom/android/sdk/experimental/IntercomSettings;)V", "")]
		public static unsafe void Boot (global::Android.App.Application application, IntercomSettings settings)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null. The cast
			// to Java.Lang.Object is used only to reach Handle.
			__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			__args [1] = new JniArgumentValue (settings == null ? IntPtr.Zero : settings.Handle);
			// The lookup string is the Java method name and its signature joined by a dot. It must
			// match the Java declaration exactly, or the method is not found at run time.
			_members.StaticMethods.InvokeVoidMethod ("boot.(Landroid/app/Application;Lio/intercom/android/sdk/experimental/IntercomSettings;)V", __args);
		}

		[Register ("client", "()Lio/intercom/android/sdk/experimental/Intercom;", "")]
		public static unsafe Intercom Client ()
		{
			// InvokeObjectMethod returns a JNI local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("client.()Lio/intercom/android/sdk/experimental/Intercom;", null);
			// TransferLocalRef hands that local reference to GetObject, which takes care of it.
			// The result is the existing managed peer for the Java object, or a new wrapper when
			// there is none.
			return global::Java.Lang.Object.GetObject<Intercom> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetDisplayConversationsListHandler ()
		{
			if (cb_displayConversationsList == null)
				cb_displayConversationsList = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisplayConversationsList);
			return cb_displayConversationsList;
		}

		/// <summary>
		/// Called from Java for displayConversationsList(). It resolves the managed peer without
		/// taking ownership and forwards to the override. The other no-argument n_ methods follow
		/// the same steps.
		/// </summary>
		static void n_DisplayConversationsList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayConversationsList ();
		}

		[Register ("displayConversationsList", "()V", "GetDisplayConversationsListHandler")]
		public abstract void DisplayConversationsList ();

		static Delegate GetDisplayHelpCenterHandler ()
		{
			if (cb_displayHelpCenter == null)
				cb_displayHelpCenter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisplayHelpCenter);
			return cb_displayHelpCenter;
		}

		static void n_DisplayHelpCenter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayHelpCenter ();
		}

		[Register ("displayHelpCenter", "()V", "GetDisplayHelpCenterHandler")]
		public abstract void DisplayHelpCenter ();

		static Delegate GetDisplayMessageComposerHandler ()
		{
			if (cb_displayMessageComposer == null)
				cb_displayMessageComposer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisplayMessageComposer);
			return cb_displayMessageComposer;
		}

		static void n_DisplayMessageComposer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayMessageComposer ();
		}

		[Register ("displayMessageComposer", "()V", "GetDisplayMessageComposerHandler")]
		public abstract void DisplayMessageComposer ();

		/// <summary>
		/// A second cached delegate is needed because this overload has its own JNI signature,
		/// (Ljava/lang/String;)V, and Java binds each signature separately.
		/// </summary>
		static Delegate GetDisplayMessageComposer_Ljava_lang_String_Handler ()
		{
			if (cb_displayMessageComposer_Ljava_lang_String_ == null)
				cb_displayMessageComposer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisplayMessageComposer_Ljava_lang_String_);
			return cb_displayMessageComposer_Ljava_lang_String_;
		}

		static void n_DisplayMessageComposer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a managed string. DoNotTransfer leaves
			// the Java reference with the caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DisplayMessageComposer (p0);
		}

		[Register ("displayMessageComposer", "(Ljava/lang/String;)V", "GetDisplayMessageComposer_Ljava_lang_String_Handler")]
		public abstract void DisplayMessageComposer (string p0);

		static Delegate GetDisplayMessengerHandler ()
		{
			if (cb_displayMessenger == null)
				cb_displayMessenger = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisplayMessenger);
			return cb_displayMessenger;
		}

		static void n_DisplayMessenger (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayMessenger ();
		}

		[Register ("displayMessenger", "()V", "GetDisplayMessengerHandler")]
		public abstract void DisplayMessenger ();

		/// <summary>
		/// handlePushMessage has two overloads, so this handler and the one for the
		/// TaskStackBuilder overload each keep their own cb_ field.
		/// </summary>
		static Delegate GetHandlePushMessageHandler ()
		{
			if (cb_handlePushMessage == null)
				cb_handlePushMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandlePushMessage);
			return cb_handlePushMessage;
		}

		static void n_HandlePushMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandlePushMessage ();
		}

		[Register ("handlePushMessage", "()V", "GetHandlePushMessageHandler")]
		public abstract void HandlePushMessage ();

		static Delegate GetHandlePushMessage_Landroid_app_TaskStackBuilder_Handler ()
		{
			if (cb_handlePushMessage_Landroid_app_TaskStackBuilder_ == null)
				cb_handlePushMessage_Landroid_app_TaskStackBuilder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandlePushMessage_Landroid_app_TaskStackBuilder_);
			return cb_handlePushMessage_Landroid_app_TaskStackBuilder_;
		}

		static void n_HandlePushMessage_Landroid_app_TaskStackBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java TaskStackBuilder in its managed type before passing it to the
			// override.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.App.TaskStackBuilder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandlePushMessage (p0);
		}

		[Register ("handlePushMessage", "(Landroid/app/TaskStackBuilder;)V", "GetHandlePushMessage_Landroid_app_TaskStackBuilder_Handler")]
		public abstract void HandlePushMessage (global::Android.App.TaskStackBuilder p0);

		static Delegate GetHideMessengerHandler ()
		{
			if (cb_hideMessenger == null)
				cb_hideMessenger = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideMessenger);
			return cb_hideMessenger;
		}

		static void n_HideMessenger (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideMessenger ();
		}

		[Register ("hideMessenger", "()V", "GetHideMessengerHandler")]
		public abstract void HideMessenger ();

		/// <summary>
		/// Handler for the one-argument logEvent. The two-argument overload with a map below has
		/// its own delegate and signature.
		/// </summary>
		static Delegate GetLogEvent_Ljava_lang_String_Handler ()
		{
			if (cb_logEvent_Ljava_lang_String_ == null)
				cb_logEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogEvent_Ljava_lang_String_);
			return cb_logEvent_Ljava_lang_String_;
		}

		static void n_LogEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent (p0);
		}

		[Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
		public abstract void LogEvent (string p0);

		static Delegate GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_logEvent_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_logEvent_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LogEvent_Ljava_lang_String_Ljava_util_Map_);
			return cb_logEvent_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives the Java event name and a java.util.Map as raw references.
		/// </summary>
		static void n_LogEvent_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle exposes the Java map as IDictionary<string, object>
			// without taking ownership of its reference. Values come through as managed objects
			// converted from Java.
			IDictionary<string, object> p1 = JavaDictionary<string, object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent (p0, p1);
		}

		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void LogEvent (string p0, IDictionary<string, object> p1);

		[Register ("registerForLaterBoot", "(Landroid/app/Application;)V", "")]
		public static unsafe void RegisterForLaterBoot (global::Android.App.Application application)
		{
			// One-argument static call. A null application becomes a Java null, just as in Boot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			// The Java method name in this string must stay exactly as written, because lookup is
			// by exact name and signature.
			_members.StaticMethods.InvokeVoidMethod ("registerForLaterBoot.(Landroid/app/Application;)V", __args);
		}

		static Delegate GetRemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler ()
		{
			if (cb_removeUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ == null)
				cb_removeUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_);
			return cb_removeUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_;
		}

		/// <summary>
		/// Resolves the listener reference Java passed in and forwards it to the override.
		/// UnreadConversationCountEvent's remove accessor also reaches this override once its
		/// implementor has no handlers left.
		/// </summary>
		static void n_RemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<IUnreadConversationCountListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUnreadConversationCountListener (p0);
		}

		[Register ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetRemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public abstract void RemoveUnreadConversationCountListener (IUnreadConversationCountListener p0);

		static Delegate GetSetBottomPadding_IHandler ()
		{
			if (cb_setBottomPadding_I == null)
				cb_setBottomPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBottomPadding_I);
			return cb_setBottomPadding_I;
		}

		/// <summary>
		/// The int arrives as a jint and is passed to the override unchanged. Nothing here checks
		/// its range.
		/// </summary>
		static void n_SetBottomPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBottomPadding (p0);
		}

		[Register ("setBottomPadding", "(I)V", "GetSetBottomPadding_IHandler")]
		public abstract void SetBottomPadding (int p0);

		static Delegate GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler ()
		{
			if (cb_setInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ == null)
				cb_setInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_);
			return cb_setInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
		}

		/// <summary>
		/// Visibility is a Java enum, so the argument arrives as an object reference. GetObject
		/// converts it to the managed Visibility wrapper rather than to a C# enum.
		/// </summary>
		static void n_SetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInAppMessageVisibility (p0);
		}

		[Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public abstract void SetInAppMessageVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0);

		static Delegate GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler ()
		{
			if (cb_setLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ == null)
				cb_setLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_);
			return cb_setLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
		}

		/// <summary>
		/// Same conversion as SetInAppMessageVisibility, forwarded to SetLauncherVisibility.
		/// </summary>
		static void n_SetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLauncherVisibility (p0);
		}

		[Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public abstract void SetLauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0);

		/// <summary>
		/// logLevel is passed to Java as a jint without any check on the managed side. The IntDef
		/// attribute only annotates the values allowed.
		/// </summary>
		[Register ("setLogLevel", "(I)V", "")]
		public static unsafe void SetLogLevel ([IntDef (Type = "", Fields = new string [] { "", "", "", "", "", "", "" })] int logLevel)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (logLevel);
			_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(I)V", __args);
		}

		static Delegate GetSetUserHash_Ljava_lang_String_Handler ()
		{
			if (cb_setUserHash_Ljava_lang_String_ == null)
				cb_setUserHash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserHash_Ljava_lang_String_);
			return cb_setUserHash_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string with GetString and forwards it to the SetUserHash override.
		/// </summary>
		static void n_SetUserHash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUserHash (p0);
		}

		[Register ("setUserHash", "(Ljava/lang/String;)V", "GetSetUserHash_Ljava_lang_String_Handler")]
		public abstract void SetUserHash (string p0);

		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Called from Java for shutdown(). It forwards to the override with no arguments.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown ();
		}

		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public abstract void Shutdown ();

		[Register ("unregisterForLateBoot", "(Landroid/app/Application;)V", "")]
		public static unsafe void UnregisterForLateBoot (global::Android.App.Application application)
		{
			// Same argument handling as RegisterForLaterBoot. The Java name in the lookup string
			// differs from that one and must be kept as written.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			_members.StaticMethods.InvokeVoidMethod ("unregisterForLateBoot.(Landroid/app/Application;)V", __args);
		}

		static Delegate GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler ()
		{
			if (cb_updateUser_Lio_intercom_android_sdk_UserAttributes_ == null)
				cb_updateUser_Lio_intercom_android_sdk_UserAttributes_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateUser_Lio_intercom_android_sdk_UserAttributes_);
			return cb_updateUser_Lio_intercom_android_sdk_UserAttributes_;
		}

		/// <summary>
		/// Wraps the Java UserAttributes object with DoNotTransfer and passes it to the override.
		/// </summary>
		static void n_UpdateUser_Lio_intercom_android_sdk_UserAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Intercom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<UserAttributes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateUser (p0);
		}

		[Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public abstract void UpdateUser (UserAttributes p0);

		public event EventHandler<UnreadConversationCountEventArgs> UnreadConversationCountEvent
		{
			// EventHelper.AddEventHandler reuses the implementor in the weak reference if it is
			// still alive. Otherwise it creates one through
			// __CreateIUnreadConversationCountListenerImplementor and registers it with
			// AddUnreadConversationCountListener. Either way, the last lambda attaches value to
			// the implementor's Handler.
			add
			{
				EventHelper.AddEventHandler<IUnreadConversationCountListener, IUnreadConversationCountListenerImplementor>
					(ref weak_implementor_AddUnreadConversationCountListener, __CreateIUnreadConversationCountListenerImplementor,
						AddUnreadConversationCountListener, __h => __h.Handler += value);
			}
			// EventHelper.RemoveEventHandler detaches value from the implementor. When __IsEmpty
			// reports no handlers left, it calls RemoveUnreadConversationCountListener with that
			// implementor so Java stops calling it.
			remove
			{
				EventHelper.RemoveEventHandler<IUnreadConversationCountListener, IUnreadConversationCountListenerImplementor>
					(ref weak_implementor_AddUnreadConversationCountListener, IUnreadConversationCountListenerImplementor.__IsEmpty, __v => RemoveUnreadConversationCountListener (__v), __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this instance so the implementor can use it as the sender when it raises
		/// UnreadConversationCountEvent.
		/// </summary>
		IUnreadConversationCountListenerImplementor __CreateIUnreadConversationCountListenerImplementor ()
		{
			return new IUnreadConversationCountListenerImplementor (this);
		}
	}
}
