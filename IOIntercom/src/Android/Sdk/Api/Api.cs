/*
 * Exposes a Java API class to C# through JNI in both directions. Each public member packs its
 * managed arguments into JNI argument slots, calls the Java method named by a "name.descriptor"
 * string through the shared _members table, and frees in a finally block any temporary local
 * references it created. For the reverse path, each Register attribute names a Get...Handler
 * connector that lazily builds a delegate to a static n_ method. When Java calls that method on an
 * object whose managed type overrides it, the n_ method unwraps the handles and calls the managed
 * virtual member. The static _members table is the one piece of state all members share, holding
 * the class and method lookups keyed by those descriptor strings.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace IO.Intercom.Android.Sdk.Api
{
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute; that JNI name must match
	/// the Java class exactly or type lookup fails at runtime. DoNotGenerateAcw keeps the build
	/// from emitting a Java wrapper class for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/api/Api", DoNotGenerateAcw=true)]
	public class Api : global::Java.Lang.Object
	{

		/// <summary>
		/// Member table for the bound Java class, created once per process and shared by every
		/// instance. It caches the class reference and each method ID looked up by a
		/// "name.descriptor" string, so a descriptor that does not match the Java method fails when
		/// that member is first called.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/api/Api", typeof (Api));

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from _members on every access; "new" hides
		/// the base member of the same name rather than overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table, so calls on an Api instance resolve method
		/// IDs against the bound Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks where this binding sits in the hierarchy. When the
		/// instance's runtime type is a managed subclass, calls through this class are made against
		/// this Java class instead of through plain virtual dispatch. That way a managed override
		/// that calls base does not loop back into its own Java override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is this Api type; the runtime compares an
		/// instance's actual type against it to choose between virtual and non-virtual Java calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the passed JNI reference or leaves it with the caller. The class declares no other
		/// constructor, so managed instances come from wrapping existing handles.
		/// </summary>
		protected Api (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of isIdle; it stays null until the connector below
		/// is first asked for it.
		/// </summary>
		static Delegate cb_isIdle;
		/// <summary>
		/// Connector named as the third argument of the Register attribute on IsIdle. The runtime
		/// calls it when it registers native methods for a managed subclass. The returned delegate
		/// wraps n_IsIdle so that a managed exception is handed to Java rather than crossing the
		/// JNI boundary unhandled.
		/// </summary>
		static Delegate GetIsIdleHandler ()
		{
			// Builds the delegate on first use and reuses it afterwards. Holding it in a static
			// field keeps it reachable, so Java never calls into a collected delegate.
			if (cb_isIdle == null)
				cb_isIdle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIdle);
			return cb_isIdle;
		}

		/// <summary>
		/// Runs when Java calls isIdle on an object whose managed type overrides IsIdle. The this
		/// handle is mapped to its managed peer with DoNotTransfer because that local reference
		/// belongs to the calling JNI frame. Reading the virtual getter lets the override supply
		/// the result.
		/// </summary>
		static bool n_IsIdle (IntPtr jnienv, IntPtr native__this)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsIdle;
		}

		/// <summary>
		/// The descriptor ()Z means no parameters and a boolean result. A null argument pointer is
		/// therefore passed, and the boolean comes straight back from the invoke call, with no
		/// references to free.
		/// </summary>
		public virtual unsafe bool IsIdle {
			[Register ("isIdle", "()Z", "GetIsIdleHandler")]
			get {
				// Method name, a dot, then the JNI descriptor. _members uses this as both the
				// cache key and the lookup input, so it must stay identical to the descriptor in
				// the Register attribute above.
				const string __id = "isIdle.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate for the reverse path of addConversationRatingRemark, filled by the connector
		/// below on first request.
		/// </summary>
		static Delegate cb_addConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetAddConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The Action's four IntPtr parameters are the JNI environment, the Java this, and one
			// handle for each of the two Java String parameters.
			if (cb_addConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_);
			return cb_addConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java string handles to managed strings before calling the virtual method,
		/// so an override receives ordinary C# strings; a zero handle becomes a null string.
		/// DoNotTransfer leaves the handles owned by the Java caller.
		/// </summary>
		static void n_AddConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_remark)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			string remark = JNIEnv.GetString (native_remark, JniHandleOwnership.DoNotTransfer);
			__this.AddConversationRatingRemark (conversationId, remark);
		}

		[Register ("addConversationRatingRemark", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddConversationRatingRemark_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddConversationRatingRemark (string conversationId, string remark)
		{
			// Each NewString creates a Java string holding the text and returns a JNI local
			// reference that this method owns. Both references are deleted in the finally block.
			// On a long-running managed thread, undeleted local references would build up because
			// no Java frame returns to release them.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_remark = JNIEnv.NewString (remark);
			const string __id = "addConversationRatingRemark.(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// Two slots on the stack, one per Java parameter. Slot order must follow the
				// descriptor, conversationId then remark, because JNI passes arguments by position
				// and not by name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_remark);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_remark);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of fetchDefaultGifs; its Action carries a single object
		/// handle for the callback.
		/// </summary>
		static Delegate cb_fetchDefaultGifs_Lio_intercom_retrofit2_Callback_;
		static Delegate GetFetchDefaultGifs_Lio_intercom_retrofit2_Callback_Handler ()
		{
			if (cb_fetchDefaultGifs_Lio_intercom_retrofit2_Callback_ == null)
				cb_fetchDefaultGifs_Lio_intercom_retrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FetchDefaultGifs_Lio_intercom_retrofit2_Callback_);
			return cb_fetchDefaultGifs_Lio_intercom_retrofit2_Callback_;
		}

		/// <summary>
		/// The callback handle is turned into the managed Retrofit2 ICallback interface. GetObject
		/// returns the existing managed peer when the Java object already has one, otherwise a
		/// wrapper around the handle.
		/// </summary>
		static void n_FetchDefaultGifs_Lio_intercom_retrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Retrofit2.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.FetchDefaultGifs (_callback);
		}

		/// <summary>
		/// Takes only a callback. No JNI reference is created here, so the finally block has
		/// nothing to delete and only keeps the callback wrapper alive.
		/// </summary>
		[Register ("fetchDefaultGifs", "(Lio/intercom/retrofit2/Callback;)V", "GetFetchDefaultGifs_Lio_intercom_retrofit2_Callback_Handler")]
		public virtual unsafe void FetchDefaultGifs (IO.Intercom.Retrofit2.ICallback callback)
		{
			const string __id = "fetchDefaultGifs.(Lio/intercom/retrofit2/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback reaches Java as a null reference. A non-null one must derive
				// from Java.Lang.Object, because this explicit cast throws InvalidCastException
				// for a plain C# class that only implements ICallback.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns. Otherwise it
				// could be collected once Handle had been read, and its cleanup could release the
				// Java object while Java is still using it.
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of fetchGifs: env, this, the query string handle and the
		/// callback handle.
		/// </summary>
		static Delegate cb_fetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_;
		static Delegate GetFetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_Handler ()
		{
			if (cb_fetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_ == null)
				cb_fetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_);
			return cb_fetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_;
		}

		/// <summary>
		/// Converts the query to a managed string and wraps the callback, then calls the virtual
		/// FetchGifs so a managed override receives both.
		/// </summary>
		static void n_FetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_query, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string query = JNIEnv.GetString (native_query, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Retrofit2.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.FetchGifs (query, _callback);
		}

		[Register ("fetchGifs", "(Ljava/lang/String;Lio/intercom/retrofit2/Callback;)V", "GetFetchGifs_Ljava_lang_String_Lio_intercom_retrofit2_Callback_Handler")]
		public virtual unsafe void FetchGifs (string query, IO.Intercom.Retrofit2.ICallback callback)
		{
			// Only the query gets a new local reference. The callback travels by its existing
			// handle, so the finally block deletes one reference and keeps the callback alive.
			IntPtr native_query = JNIEnv.NewString (query);
			const string __id = "fetchGifs.(Ljava/lang/String;Lio/intercom/retrofit2/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_query);
				// Same null and cast handling as FetchDefaultGifs: a null callback becomes a null
				// Java reference in slot 1.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_query);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of fetchSheet, whose first Java parameter is declared as a
		/// HashMap.
		/// </summary>
		static Delegate cb_fetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_;
		static Delegate GetFetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_Handler ()
		{
			if (cb_fetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_ == null)
				cb_fetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_);
			return cb_fetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_;
		}

		/// <summary>
		/// Wraps the incoming Java map as a managed dictionary of string keys to Java objects.
		/// DoNotTransfer means the wrapper does not take ownership of the caller's local reference.
		/// </summary>
		static void n_FetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sheetParams, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> sheetParams = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_sheetParams, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Retrofit2.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.FetchSheet (sheetParams, _callback);
		}

		/// <summary>
		/// Both arguments are reference types. The map needs its own local reference, while the
		/// callback reuses its existing handle.
		/// </summary>
		[Register ("fetchSheet", "(Ljava/util/HashMap;Lio/intercom/retrofit2/Callback;)V", "GetFetchSheet_Ljava_util_HashMap_Lio_intercom_retrofit2_Callback_Handler")]
		public virtual unsafe void FetchSheet (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> sheetParams, IO.Intercom.Retrofit2.ICallback callback)
		{
			// Produces a local JNI reference to a Java map for sheetParams, which this method owns
			// and must delete.
			IntPtr native_sheetParams = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (sheetParams);
			const string __id = "fetchSheet.(Ljava/util/HashMap;Lio/intercom/retrofit2/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sheetParams);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the map reference created above, then keeps both managed arguments
				// reachable until the Java call has fully returned.
				JNIEnv.DeleteLocalRef (native_sheetParams);
				GC.KeepAlive (sheetParams);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of getConversation, carrying one string handle.
		/// </summary>
		static Delegate cb_getConversation_Ljava_lang_String_;
		static Delegate GetGetConversation_Ljava_lang_String_Handler ()
		{
			if (cb_getConversation_Ljava_lang_String_ == null)
				cb_getConversation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetConversation_Ljava_lang_String_);
			return cb_getConversation_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the conversation id handle to a managed string, then calls the virtual
		/// GetConversation.
		/// </summary>
		static void n_GetConversation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.GetConversation (conversationId);
		}

		/// <summary>
		/// One String parameter and no result. The id becomes a local Java string reference, passed
		/// in the single slot and deleted in finally.
		/// </summary>
		[Register ("getConversation", "(Ljava/lang/String;)V", "GetGetConversation_Ljava_lang_String_Handler")]
		public virtual unsafe void GetConversation (string conversationId)
		{
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			const string __id = "getConversation.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of getInbox; the Action has only the env and this handles
		/// because the Java method takes no parameters.
		/// </summary>
		static Delegate cb_getInbox;
		static Delegate GetGetInboxHandler ()
		{
			if (cb_getInbox == null)
				cb_getInbox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GetInbox);
			return cb_getInbox;
		}

		/// <summary>
		/// No arguments to convert; this handle is mapped to its peer and the virtual GetInbox is
		/// called.
		/// </summary>
		static void n_GetInbox (IntPtr jnienv, IntPtr native__this)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetInbox ();
		}

		/// <summary>
		/// The descriptor ()V means no parameters and no result. A null argument pointer is passed,
		/// and since nothing is allocated there is no try/finally.
		/// </summary>
		[Register ("getInbox", "()V", "GetGetInboxHandler")]
		public virtual unsafe void GetInbox ()
		{
			const string __id = "getInbox.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the reverse path of getInboxBefore; the Java long arrives as a C# long
		/// parameter, with no handle involved.
		/// </summary>
		static Delegate cb_getInboxBefore_J;
		static Delegate GetGetInboxBefore_JHandler ()
		{
			if (cb_getInboxBefore_J == null)
				cb_getInboxBefore_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GetInboxBefore_J);
			return cb_getInboxBefore_J;
		}

		/// <summary>
		/// The 64-bit value is passed on unchanged. For example, Java calling getInboxBefore(1000)
		/// results in GetInboxBefore(1000).
		/// </summary>
		static void n_GetInboxBefore_J (IntPtr jnienv, IntPtr native__this, long before)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetInboxBefore (before);
		}

		/// <summary>
		/// Descriptor (J)V: a single Java long and no result.
		/// </summary>
		[Register ("getInboxBefore", "(J)V", "GetGetInboxBefore_JHandler")]
		public virtual unsafe void GetInboxBefore (long before)
		{
			const string __id = "getInboxBefore.(J)V";
			// One slot holds the long by value. No JNI reference is created, so this method,
			// unlike the string-taking ones, needs no finally block.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (before);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the reverse path of getUnreadConversations, which takes no parameters.
		/// </summary>
		static Delegate cb_getUnreadConversations;
		static Delegate GetGetUnreadConversationsHandler ()
		{
			if (cb_getUnreadConversations == null)
				cb_getUnreadConversations = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GetUnreadConversations);
			return cb_getUnreadConversations;
		}

		/// <summary>
		/// Maps this handle to its peer and calls the virtual GetUnreadConversations; there is
		/// nothing else to convert.
		/// </summary>
		static void n_GetUnreadConversations (IntPtr jnienv, IntPtr native__this)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetUnreadConversations ();
		}

		/// <summary>
		/// No arguments and no result, so nothing is allocated or freed around the call.
		/// </summary>
		[Register ("getUnreadConversations", "()V", "GetGetUnreadConversationsHandler")]
		public virtual unsafe void GetUnreadConversations ()
		{
			const string __id = "getUnreadConversations.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the reverse path of getVideo. Its callback parameter is the Okhttp3
		/// ICallback type, not the Retrofit2 one used by the fetch and sheet methods.
		/// </summary>
		static Delegate cb_getVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_;
		static Delegate GetGetVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_Handler ()
		{
			if (cb_getVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_ == null)
				cb_getVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_);
			return cb_getVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_;
		}

		/// <summary>
		/// Converts the url string and wraps the callback as the Okhttp3 ICallback interface before
		/// calling the virtual GetVideo.
		/// </summary>
		static void n_GetVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Okhttp3.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Okhttp3.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GetVideo (url, _callback);
		}

		/// <summary>
		/// Expects an Okhttp3 ICallback. A Retrofit2 ICallback is a different managed interface and
		/// does not match this parameter.
		/// </summary>
		[Register ("getVideo", "(Ljava/lang/String;Lio/intercom/okhttp3/Callback;)V", "GetGetVideo_Ljava_lang_String_Lio_intercom_okhttp3_Callback_Handler")]
		public virtual unsafe void GetVideo (string url, IO.Intercom.Okhttp3.ICallback callback)
		{
			// Local reference for the url, deleted in finally; the callback uses its own handle
			// and is kept alive instead.
			IntPtr native_url = JNIEnv.NewString (url);
			const string __id = "getVideo.(Ljava/lang/String;Lio/intercom/okhttp3/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of hitTrackingUrl, carrying one string handle.
		/// </summary>
		static Delegate cb_hitTrackingUrl_Ljava_lang_String_;
		static Delegate GetHitTrackingUrl_Ljava_lang_String_Handler ()
		{
			if (cb_hitTrackingUrl_Ljava_lang_String_ == null)
				cb_hitTrackingUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HitTrackingUrl_Ljava_lang_String_);
			return cb_hitTrackingUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the url handle to a managed string and calls the virtual HitTrackingUrl.
		/// </summary>
		static void n_HitTrackingUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.HitTrackingUrl (url);
		}

		/// <summary>
		/// Takes one String and returns nothing. The url is passed as a new local Java string
		/// reference that the finally block deletes.
		/// </summary>
		[Register ("hitTrackingUrl", "(Ljava/lang/String;)V", "GetHitTrackingUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void HitTrackingUrl (string url)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			const string __id = "hitTrackingUrl.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Static Java method. The empty connector string gives it no Java-to-managed path, so it
		/// is not virtual and cannot be overridden from C#. It is called through StaticMethods and
		/// needs no instance.
		/// </summary>
		[Register ("isUserNotFound", "(Lio/intercom/android/sdk/api/ErrorObject;Ljava/util/Map;)Z", "")]
		protected unsafe static bool IsUserNotFound (global::IO.Intercom.Android.Sdk.Api.ErrorObject error, global::System.Collections.IDictionary userParams)
		{
			// Uses the non-generic JavaDictionary conversion because userParams is an untyped
			// IDictionary. It yields a local reference to a Java map that the finally block
			// deletes.
			IntPtr native_userParams = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (userParams);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Casting to object forces a plain reference comparison with null and bypasses any
				// == operator the ErrorObject type might define. A null error reaches Java as a
				// null reference.
				__args [0] = new JniArgumentValue (((object) error) == null ? IntPtr.Zero : error.Handle);
				__args [1] = new JniArgumentValue (native_userParams);
				// The descriptor is written inline instead of in an __id constant. It still must
				// match the Register attribute: an ErrorObject and a Map in, a boolean out.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isUserNotFound.(Lio/intercom/android/sdk/api/ErrorObject;Ljava/util/Map;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_userParams);
				GC.KeepAlive (error);
				GC.KeepAlive (userParams);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of logEvent: env, this, the name handle and the metadata
		/// map handle.
		/// </summary>
		static Delegate cb_logEvent_Ljava_lang_String_Ljava_util_Map_;
		static Delegate GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_logEvent_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_logEvent_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LogEvent_Ljava_lang_String_Ljava_util_Map_);
			return cb_logEvent_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// metaData is exposed as a dictionary from string keys to object values. A managed
		/// override reads the Java map through this wrapper.
		/// </summary>
		static void n_LogEvent_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_metaData)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, object> metaData = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_metaData, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent (name, metaData);
		}

		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void LogEvent (string name, global::System.Collections.Generic.IDictionary<string, object> metaData)
		{
			// The name and the metadata map each get a local reference, and both are deleted in
			// finally. Only metaData is kept alive, because the name text is already held in a
			// separate Java string created by NewString.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_metaData = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (metaData);
			const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_metaData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_metaData);
				GC.KeepAlive (metaData);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of markConversationAsDismissed, carrying one string
		/// handle.
		/// </summary>
		static Delegate cb_markConversationAsDismissed_Ljava_lang_String_;
		static Delegate GetMarkConversationAsDismissed_Ljava_lang_String_Handler ()
		{
			if (cb_markConversationAsDismissed_Ljava_lang_String_ == null)
				cb_markConversationAsDismissed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkConversationAsDismissed_Ljava_lang_String_);
			return cb_markConversationAsDismissed_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the conversation id and calls the virtual MarkConversationAsDismissed.
		/// </summary>
		static void n_MarkConversationAsDismissed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.MarkConversationAsDismissed (conversationId);
		}

		[Register ("markConversationAsDismissed", "(Ljava/lang/String;)V", "GetMarkConversationAsDismissed_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkConversationAsDismissed (string conversationId)
		{
			// Same single-string pattern as GetConversation: one local reference, passed in slot 0
			// and deleted in finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			const string __id = "markConversationAsDismissed.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of markConversationAsRead, carrying one string handle.
		/// </summary>
		static Delegate cb_markConversationAsRead_Ljava_lang_String_;
		static Delegate GetMarkConversationAsRead_Ljava_lang_String_Handler ()
		{
			if (cb_markConversationAsRead_Ljava_lang_String_ == null)
				cb_markConversationAsRead_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkConversationAsRead_Ljava_lang_String_);
			return cb_markConversationAsRead_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the conversation id and calls the virtual MarkConversationAsRead.
		/// </summary>
		static void n_MarkConversationAsRead_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.MarkConversationAsRead (conversationId);
		}

		[Register ("markConversationAsRead", "(Ljava/lang/String;)V", "GetMarkConversationAsRead_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkConversationAsRead (string conversationId)
		{
			// The id's local reference is created here, used in slot 0 and deleted in finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			const string __id = "markConversationAsRead.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		static Delegate cb_rateConversation_Ljava_lang_String_I;
		static Delegate GetRateConversation_Ljava_lang_String_IHandler ()
		{
			if (cb_rateConversation_Ljava_lang_String_I == null)
				cb_rateConversation_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RateConversation_Ljava_lang_String_I);
			return cb_rateConversation_Ljava_lang_String_I;
		}

		/// <summary>
		/// ratingIndex arrives as an int by value; only the conversation id needs conversion from a
		/// handle.
		/// </summary>
		static void n_RateConversation_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, int ratingIndex)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.RateConversation (conversationId, ratingIndex);
		}

		[Register ("rateConversation", "(Ljava/lang/String;I)V", "GetRateConversation_Ljava_lang_String_IHandler")]
		public virtual unsafe void RateConversation (string conversationId, int ratingIndex)
		{
			// Only the id creates a local reference; the int is copied into its slot and needs no
			// cleanup.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			const string __id = "rateConversation.(Ljava/lang/String;I)V";
			try {
				// Two slots in descriptor order. With ratingIndex 3, slot 0 holds the handle of
				// the new Java string and slot 1 holds the int 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (ratingIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of reactToConversation, with the same string-then-int
		/// shape as rateConversation.
		/// </summary>
		static Delegate cb_reactToConversation_Ljava_lang_String_I;
		static Delegate GetReactToConversation_Ljava_lang_String_IHandler ()
		{
			if (cb_reactToConversation_Ljava_lang_String_I == null)
				cb_reactToConversation_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ReactToConversation_Ljava_lang_String_I);
			return cb_reactToConversation_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the id handle and passes reactionIndex through unchanged to the virtual
		/// ReactToConversation.
		/// </summary>
		static void n_ReactToConversation_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, int reactionIndex)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.ReactToConversation (conversationId, reactionIndex);
		}

		[Register ("reactToConversation", "(Ljava/lang/String;I)V", "GetReactToConversation_Ljava_lang_String_IHandler")]
		public virtual unsafe void ReactToConversation (string conversationId, int reactionIndex)
		{
			// Local reference for the id, deleted in finally; reactionIndex is copied by value.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			const string __id = "reactToConversation.(Ljava/lang/String;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (reactionIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of reactToLink: string handle, int, then a boolean that
		/// arrives already typed as a C# bool.
		/// </summary>
		static Delegate cb_reactToLink_Ljava_lang_String_IZ;
		static Delegate GetReactToLink_Ljava_lang_String_IZHandler ()
		{
			if (cb_reactToLink_Ljava_lang_String_IZ == null)
				cb_reactToLink_Ljava_lang_String_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, bool>) n_ReactToLink_Ljava_lang_String_IZ);
			return cb_reactToLink_Ljava_lang_String_IZ;
		}

		/// <summary>
		/// Only linkId needs conversion. reactionIndex and allowAutoResponse are passed straight to
		/// the virtual ReactToLink.
		/// </summary>
		static void n_ReactToLink_Ljava_lang_String_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkId, int reactionIndex, bool allowAutoResponse)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string linkId = JNIEnv.GetString (native_linkId, JniHandleOwnership.DoNotTransfer);
			__this.ReactToLink (linkId, reactionIndex, allowAutoResponse);
		}

		[Register ("reactToLink", "(Ljava/lang/String;IZ)V", "GetReactToLink_Ljava_lang_String_IZHandler")]
		public virtual unsafe void ReactToLink (string linkId, int reactionIndex, bool allowAutoResponse)
		{
			// Descriptor (Ljava/lang/String;IZ)V: a String, an int and a boolean, so three slots
			// are filled in that order.
			IntPtr native_linkId = JNIEnv.NewString (linkId);
			const string __id = "reactToLink.(Ljava/lang/String;IZ)V";
			try {
				// Slot 0 takes the string reference, slot 1 the int and slot 2 the bool.
				// Reordering them would misalign the arguments the Java method reads.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_linkId);
				__args [1] = new JniArgumentValue (reactionIndex);
				__args [2] = new JniArgumentValue (allowAutoResponse);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_linkId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of removeDeviceToken, carrying one string handle.
		/// </summary>
		static Delegate cb_removeDeviceToken_Ljava_lang_String_;
		static Delegate GetRemoveDeviceToken_Ljava_lang_String_Handler ()
		{
			if (cb_removeDeviceToken_Ljava_lang_String_ == null)
				cb_removeDeviceToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveDeviceToken_Ljava_lang_String_);
			return cb_removeDeviceToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the token handle to a managed string and calls the virtual RemoveDeviceToken.
		/// </summary>
		static void n_RemoveDeviceToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			__this.RemoveDeviceToken (token);
		}

		[Register ("removeDeviceToken", "(Ljava/lang/String;)V", "GetRemoveDeviceToken_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveDeviceToken (string token)
		{
			// The token becomes a local Java string reference, passed in the single slot and
			// deleted in finally.
			IntPtr native_token = JNIEnv.NewString (token);
			const string __id = "removeDeviceToken.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of replyToConversation. The seven Action parameters are
		/// env, this, then the five Java arguments in descriptor order.
		/// </summary>
		static Delegate cb_replyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z;
		static Delegate GetReplyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_ZHandler ()
		{
			if (cb_replyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z == null)
				cb_replyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_ReplyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z);
			return cb_replyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z;
		}

		/// <summary>
		/// Rebuilds the five arguments: two strings from handles, the block list as a managed list
		/// view of builder objects, and the int and bool as they arrive.
		/// </summary>
		static void n_ReplyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_blocks, int tempPartPosition, IntPtr native_tempPartId, bool isUpload)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder> blocks = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.FromJniHandle (native_blocks, JniHandleOwnership.DoNotTransfer);
			string tempPartId = JNIEnv.GetString (native_tempPartId, JniHandleOwnership.DoNotTransfer);
			__this.ReplyToConversation (conversationId, blocks, tempPartPosition, tempPartId, isUpload);
		}

		/// <summary>
		/// Five Java parameters: conversation id, a list of block builders, an int position, a
		/// string id and a boolean.
		/// </summary>
		[Register ("replyToConversation", "(Ljava/lang/String;Ljava/util/List;ILjava/lang/String;Z)V", "GetReplyToConversation_Ljava_lang_String_Ljava_util_List_ILjava_lang_String_ZHandler")]
		public virtual unsafe void ReplyToConversation (string conversationId, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder> blocks, int tempPartPosition, string tempPartId, bool isUpload)
		{
			// Three local references are created here, for two strings and the list, and the
			// finally block deletes each of them.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			// Converts the managed list of builders into a Java list reference that this method
			// owns.
			IntPtr native_blocks = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.ToLocalJniHandle (blocks);
			IntPtr native_tempPartId = JNIEnv.NewString (tempPartId);
			const string __id = "replyToConversation.(Ljava/lang/String;Ljava/util/List;ILjava/lang/String;Z)V";
			try {
				// Five slots in descriptor order: String, List, int, String, boolean. The two ints
				// and bools are stored by value, the rest as references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_blocks);
				__args [2] = new JniArgumentValue (tempPartPosition);
				__args [3] = new JniArgumentValue (native_tempPartId);
				__args [4] = new JniArgumentValue (isUpload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_blocks);
				JNIEnv.DeleteLocalRef (native_tempPartId);
				// Only the list is kept alive. The strings have no managed wrapper whose cleanup
				// could release them, since NewString produced independent Java strings.
				GC.KeepAlive (blocks);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of satisfyOperatorCondition, carrying two string handles.
		/// </summary>
		static Delegate cb_satisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSatisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_satisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_satisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SatisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_);
			return cb_satisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both string handles and calls the virtual SatisfyOperatorCondition with the
		/// conversation id first.
		/// </summary>
		static void n_SatisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_transitionId)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			string transitionId = JNIEnv.GetString (native_transitionId, JniHandleOwnership.DoNotTransfer);
			__this.SatisfyOperatorCondition (conversationId, transitionId);
		}

		[Register ("satisfyOperatorCondition", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSatisfyOperatorCondition_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SatisfyOperatorCondition (string conversationId, string transitionId)
		{
			// Both strings get local references, which are passed as conversationId then
			// transitionId and deleted together in finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_transitionId = JNIEnv.NewString (transitionId);
			const string __id = "satisfyOperatorCondition.(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_transitionId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_transitionId);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of sendErrorReport, carrying one object handle.
		/// </summary>
		static Delegate cb_sendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_;
		static Delegate GetSendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_Handler ()
		{
			if (cb_sendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_ == null)
				cb_sendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_);
			return cb_sendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_;
		}

		/// <summary>
		/// Maps the report handle to its managed ErrorReport peer before calling the virtual
		/// SendErrorReport.
		/// </summary>
		static void n_SendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport report = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Errorreporting.ErrorReport> (native_report, JniHandleOwnership.DoNotTransfer);
			__this.SendErrorReport (report);
		}

		/// <summary>
		/// Passes the report's existing handle, or null. No reference is created, so the finally
		/// block only keeps the report alive.
		/// </summary>
		[Register ("sendErrorReport", "(Lio/intercom/android/sdk/errorreporting/ErrorReport;)V", "GetSendErrorReport_Lio_intercom_android_sdk_errorreporting_ErrorReport_Handler")]
		public virtual unsafe void SendErrorReport (IO.Intercom.Android.Sdk.Errorreporting.ErrorReport report)
		{
			const string __id = "sendErrorReport.(Lio/intercom/android/sdk/errorreporting/ErrorReport;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((report == null) ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (report);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of sendMetrics: two list handles followed by a Retrofit2
		/// callback handle.
		/// </summary>
		static Delegate cb_sendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_;
		static Delegate GetSendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_Handler ()
		{
			if (cb_sendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_ == null)
				cb_sendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_);
			return cb_sendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_;
		}

		/// <summary>
		/// Wraps both Java lists as typed managed lists and the callback as ICallback, then calls
		/// the virtual SendMetrics.
		/// </summary>
		static void n_SendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metrics, IntPtr native_opsMetrics, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Metrics.MetricObject> metrics = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Metrics.MetricObject>.FromJniHandle (native_metrics, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricObject> opsMetrics = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricObject>.FromJniHandle (native_opsMetrics, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Retrofit2.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SendMetrics (metrics, opsMetrics, _callback);
		}

		[Register ("sendMetrics", "(Ljava/util/List;Ljava/util/List;Lio/intercom/retrofit2/Callback;)V", "GetSendMetrics_Ljava_util_List_Ljava_util_List_Lio_intercom_retrofit2_Callback_Handler")]
		public virtual unsafe void SendMetrics (global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Metrics.MetricObject> metrics, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricObject> opsMetrics, IO.Intercom.Retrofit2.ICallback callback)
		{
			// Each list is converted to its own local Java list reference; the callback needs
			// none.
			IntPtr native_metrics = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Metrics.MetricObject>.ToLocalJniHandle (metrics);
			IntPtr native_opsMetrics = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Metrics.Ops.OpsMetricObject>.ToLocalJniHandle (opsMetrics);
			const string __id = "sendMetrics.(Ljava/util/List;Ljava/util/List;Lio/intercom/retrofit2/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_metrics);
				__args [1] = new JniArgumentValue (native_opsMetrics);
				// Same null and cast handling as the other callbacks: the callback must be a
				// Java.Lang.Object if it is not null.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes both list references, then keeps all three managed arguments reachable
				// until after the call.
				JNIEnv.DeleteLocalRef (native_metrics);
				JNIEnv.DeleteLocalRef (native_opsMetrics);
				GC.KeepAlive (metrics);
				GC.KeepAlive (opsMetrics);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of setDeviceToken, carrying one string handle.
		/// </summary>
		static Delegate cb_setDeviceToken_Ljava_lang_String_;
		static Delegate GetSetDeviceToken_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceToken_Ljava_lang_String_ == null)
				cb_setDeviceToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceToken_Ljava_lang_String_);
			return cb_setDeviceToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the device token handle and calls the virtual SetDeviceToken.
		/// </summary>
		static void n_SetDeviceToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceToken)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string deviceToken = JNIEnv.GetString (native_deviceToken, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceToken (deviceToken);
		}

		[Register ("setDeviceToken", "(Ljava/lang/String;)V", "GetSetDeviceToken_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceToken (string deviceToken)
		{
			// Local reference for the token, passed in slot 0 and deleted in finally.
			IntPtr native_deviceToken = JNIEnv.NewString (deviceToken);
			const string __id = "setDeviceToken.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceToken);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_deviceToken);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of setIdleCallback, whose parameter is a
		/// java.lang.Runnable.
		/// </summary>
		static Delegate cb_setIdleCallback_Ljava_lang_Runnable_;
		static Delegate GetSetIdleCallback_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setIdleCallback_Ljava_lang_Runnable_ == null)
				cb_setIdleCallback_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdleCallback_Ljava_lang_Runnable_);
			return cb_setIdleCallback_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the Runnable handle as the managed IRunnable interface before calling the virtual
		/// SetIdleCallback.
		/// </summary>
		static void n_SetIdleCallback_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idleCallback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable idleCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_idleCallback, JniHandleOwnership.DoNotTransfer);
			__this.SetIdleCallback (idleCallback);
		}

		/// <summary>
		/// Passes a Java Runnable. A managed IRunnable implementation must derive from
		/// Java.Lang.Object so that it has a Java peer to hand over.
		/// </summary>
		[Register ("setIdleCallback", "(Ljava/lang/Runnable;)V", "GetSetIdleCallback_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetIdleCallback (global::Java.Lang.IRunnable idleCallback)
		{
			const string __id = "setIdleCallback.(Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null reaches Java as a null Runnable reference. A non-null value that is not a
				// Java.Lang.Object throws InvalidCastException at this cast, before any Java call
				// is made.
				__args [0] = new JniArgumentValue ((idleCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) idleCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (idleCallback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of startNewConversation: list handle, int position, then a
		/// string handle.
		/// </summary>
		static Delegate cb_startNewConversation_Ljava_util_List_ILjava_lang_String_;
		static Delegate GetStartNewConversation_Ljava_util_List_ILjava_lang_String_Handler ()
		{
			if (cb_startNewConversation_Ljava_util_List_ILjava_lang_String_ == null)
				cb_startNewConversation_Ljava_util_List_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_StartNewConversation_Ljava_util_List_ILjava_lang_String_);
			return cb_startNewConversation_Ljava_util_List_ILjava_lang_String_;
		}

		/// <summary>
		/// Rebuilds the builder list and the temp part id, and passes position unchanged to the
		/// virtual StartNewConversation.
		/// </summary>
		static void n_StartNewConversation_Ljava_util_List_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blocks, int position, IntPtr native_tempPartId)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder> blocks = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.FromJniHandle (native_blocks, JniHandleOwnership.DoNotTransfer);
			string tempPartId = JNIEnv.GetString (native_tempPartId, JniHandleOwnership.DoNotTransfer);
			__this.StartNewConversation (blocks, position, tempPartId);
		}

		[Register ("startNewConversation", "(Ljava/util/List;ILjava/lang/String;)V", "GetStartNewConversation_Ljava_util_List_ILjava_lang_String_Handler")]
		public virtual unsafe void StartNewConversation (global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder> blocks, int position, string tempPartId)
		{
			// The list and the string each get a local reference, and both are deleted in finally.
			IntPtr native_blocks = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.ToLocalJniHandle (blocks);
			IntPtr native_tempPartId = JNIEnv.NewString (tempPartId);
			const string __id = "startNewConversation.(Ljava/util/List;ILjava/lang/String;)V";
			try {
				// Descriptor (Ljava/util/List;ILjava/lang/String;)V gives three slots: the list
				// reference, position as an int, and the temp part id reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_blocks);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (native_tempPartId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_blocks);
				JNIEnv.DeleteLocalRef (native_tempPartId);
				// The managed list is kept alive until the Java call has returned; the string
				// needs no such hold.
				GC.KeepAlive (blocks);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of submitSheet: uri string handle, values map handle and
		/// Retrofit2 callback handle.
		/// </summary>
		static Delegate cb_submitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_;
		static Delegate GetSubmitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_Handler ()
		{
			if (cb_submitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_ == null)
				cb_submitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubmitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_);
			return cb_submitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_;
		}

		/// <summary>
		/// Converts the uri, wraps the map as a dictionary of string keys to Java objects, and
		/// wraps the callback before calling the virtual SubmitSheet.
		/// </summary>
		static void n_SubmitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri, IntPtr native_sheetValues, IntPtr native__callback)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string uri = JNIEnv.GetString (native_uri, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> sheetValues = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_sheetValues, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Retrofit2.ICallback _callback = global::Java.Lang.Object.GetObject<global::IO.Intercom.Retrofit2.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SubmitSheet (uri, sheetValues, _callback);
		}

		[Register ("submitSheet", "(Ljava/lang/String;Ljava/util/Map;Lio/intercom/retrofit2/Callback;)V", "GetSubmitSheet_Ljava_lang_String_Ljava_util_Map_Lio_intercom_retrofit2_Callback_Handler")]
		public virtual unsafe void SubmitSheet (string uri, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> sheetValues, IO.Intercom.Retrofit2.ICallback callback)
		{
			// The uri and the values map each get a local reference; the callback is passed by its
			// existing handle.
			IntPtr native_uri = JNIEnv.NewString (uri);
			IntPtr native_sheetValues = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (sheetValues);
			const string __id = "submitSheet.(Ljava/lang/String;Ljava/util/Map;Lio/intercom/retrofit2/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_uri);
				__args [1] = new JniArgumentValue (native_sheetValues);
				// A null callback becomes a null reference; a non-null one must be a
				// Java.Lang.Object.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the two local references, then keeps the dictionary and callback
				// wrappers alive until this point.
				JNIEnv.DeleteLocalRef (native_uri);
				JNIEnv.DeleteLocalRef (native_sheetValues);
				GC.KeepAlive (sheetValues);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of updateMaxRequests, which takes no parameters.
		/// </summary>
		static Delegate cb_updateMaxRequests;
		static Delegate GetUpdateMaxRequestsHandler ()
		{
			if (cb_updateMaxRequests == null)
				cb_updateMaxRequests = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateMaxRequests);
			return cb_updateMaxRequests;
		}

		/// <summary>
		/// Maps this handle to its peer and calls the virtual UpdateMaxRequests.
		/// </summary>
		static void n_UpdateMaxRequests (IntPtr jnienv, IntPtr native__this)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateMaxRequests ();
		}

		/// <summary>
		/// No parameters and no result, so null is passed for the arguments and nothing needs
		/// cleanup.
		/// </summary>
		[Register ("updateMaxRequests", "()V", "GetUpdateMaxRequestsHandler")]
		public virtual unsafe void UpdateMaxRequests ()
		{
			const string __id = "updateMaxRequests.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the reverse path of updateUser, carrying one object handle.
		/// </summary>
		static Delegate cb_updateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_;
		static Delegate GetUpdateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_Handler ()
		{
			if (cb_updateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_ == null)
				cb_updateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_);
			return cb_updateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_;
		}

		/// <summary>
		/// Maps the request handle to its managed UserUpdateRequest peer before calling the virtual
		/// UpdateUser.
		/// </summary>
		static void n_UpdateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userUpdateRequest)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Api.UserUpdateRequest userUpdateRequest = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Api.UserUpdateRequest> (native_userUpdateRequest, JniHandleOwnership.DoNotTransfer);
			__this.UpdateUser (userUpdateRequest);
		}

		[Register ("updateUser", "(Lio/intercom/android/sdk/api/UserUpdateRequest;)V", "GetUpdateUser_Lio_intercom_android_sdk_api_UserUpdateRequest_Handler")]
		public virtual unsafe void UpdateUser (global::IO.Intercom.Android.Sdk.Api.UserUpdateRequest userUpdateRequest)
		{
			// The request's existing handle, or null, fills the only slot; no reference is
			// created, so finally only keeps it alive.
			const string __id = "updateUser.(Lio/intercom/android/sdk/api/UserUpdateRequest;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((userUpdateRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userUpdateRequest).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (userUpdateRequest);
			}
		}

		/// <summary>
		/// Delegate for the reverse path of uploadFile. Its seven Action parameters are env, this,
		/// then image handle, int position, string handle, cache handle and listener handle.
		/// </summary>
		static Delegate cb_uploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_;
		static Delegate GetUploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_Handler ()
		{
			if (cb_uploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_ == null)
				cb_uploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_UploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_);
			return cb_uploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_;
		}

		/// <summary>
		/// Rebuilds all five arguments: three object handles become managed peers, the temp part id
		/// becomes a string, and the position int is passed as it arrives.
		/// </summary>
		static void n_UploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int tempPartPosition, IntPtr native_tempPartId, IntPtr native_uploadingImageCache, IntPtr native_listener)
		{
			Api __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Api.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Intercom.Input.Gallery.GalleryImage data = global::Java.Lang.Object.GetObject<global::Com.Intercom.Input.Gallery.GalleryImage> (native_data, JniHandleOwnership.DoNotTransfer);
			string tempPartId = JNIEnv.GetString (native_tempPartId, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.UploadingImageCache uploadingImageCache = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.UploadingImageCache> (native_uploadingImageCache, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Conversation.IUploadProgressListener listener = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.IUploadProgressListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UploadFile (data, tempPartPosition, tempPartId, uploadingImageCache, listener);
		}

		[Register ("uploadFile", "(Lcom/intercom/input/gallery/GalleryImage;ILjava/lang/String;Lio/intercom/android/sdk/blocks/UploadingImageCache;Lio/intercom/android/sdk/conversation/UploadProgressListener;)V", "GetUploadFile_Lcom_intercom_input_gallery_GalleryImage_ILjava_lang_String_Lio_intercom_android_sdk_blocks_UploadingImageCache_Lio_intercom_android_sdk_conversation_UploadProgressListener_Handler")]
		public virtual unsafe void UploadFile (global::Com.Intercom.Input.Gallery.GalleryImage data, int tempPartPosition, string tempPartId, IO.Intercom.Android.Sdk.Blocks.UploadingImageCache uploadingImageCache, IO.Intercom.Android.Sdk.Conversation.IUploadProgressListener listener)
		{
			// Only tempPartId needs a new local reference. The image, cache and listener pass
			// their existing handles and are kept alive instead of deleted.
			IntPtr native_tempPartId = JNIEnv.NewString (tempPartId);
			const string __id = "uploadFile.(Lcom/intercom/input/gallery/GalleryImage;ILjava/lang/String;Lio/intercom/android/sdk/blocks/UploadingImageCache;Lio/intercom/android/sdk/conversation/UploadProgressListener;)V";
			try {
				// Five slots in descriptor order: GalleryImage, int, String, UploadingImageCache,
				// UploadProgressListener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new JniArgumentValue (tempPartPosition);
				__args [2] = new JniArgumentValue (native_tempPartId);
				// UploadingImageCache is a class type, so its Handle is read directly. The
				// interface-typed listener and the image go through the Java.Lang.Object cast.
				__args [3] = new JniArgumentValue ((uploadingImageCache == null) ? IntPtr.Zero : uploadingImageCache.Handle);
				__args [4] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the one string reference, then keeps the three managed argument wrappers
				// reachable until the Java call has returned.
				JNIEnv.DeleteLocalRef (native_tempPartId);
				GC.KeepAlive (data);
				GC.KeepAlive (uploadingImageCache);
				GC.KeepAlive (listener);
			}
		}

	}
}
