/*
 * Exposes the static methods of the Java class io/intercom/android/sdk/actions/Actions to managed
 * code, each returning a managed Action peer. Every static method follows the same path: turn its
 * single argument, or none, into a JNI value, call the Java method through the shared _members
 * cache with a key made of the Java name and JNI signature, then wrap the returned local reference
 * with GetObject, which takes ownership of it. Object arguments are held reachable with
 * GC.KeepAlive until the call ends. String arguments become temporary Java strings whose local
 * references are deleted in finally blocks. The class_ref and Threshold members give the
 * Java.Lang.Object base the class handle and managed type that _members resolves.
 */
using System;
using Android.Runtime;
using Java.Interop;

using IO.Intercom.Android.Sdk;

namespace IO.Intercom.Android.Sdk.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Actions", DoNotGenerateAcw=true)]
	public class Actions : global::Java.Lang.Object {
		/// <summary>
		/// Reads the Java class handle from _members on every access instead of storing it, so it
		/// always matches the class cached there; static new hides the class_ref inherited from the
		/// base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this peer takes over
		/// javaReference, for example TransferLocalRef makes the peer own and later release that
		/// local reference.
		/// </summary>
		protected Actions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// One JniPeerMembers per class ties the JNI name io/intercom/android/sdk/actions/Actions
		/// to typeof(Actions) and caches the Java class and every method ID looked up by the __id
		/// keys below; static readonly initialisation creates it once, on first use of the type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/actions/Actions", typeof (Actions));

		/// <summary>
		/// Gives the Java.Lang.Object base the same member cache that the static methods use, so
		/// construction and instance calls resolve against the same Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Actions class itself as the Java class the base uses when binding calls at
		/// this level of the hierarchy, read from the same cache as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which is typeof(Actions), and not the
		/// runtime type of a subclass instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/constructor[@name='Actions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Actions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so
			// construction stops here instead of allocating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// ()V is the JNI signature of the Java constructor that takes no arguments and returns
			// void.
			const string __id = "()V";
			// Passing the runtime type instead of typeof(Actions) lets StartCreateInstance
			// allocate the Java class registered for a subclass when this constructor runs as part
			// of one.
			global::Java.Interop.JniObjectReference native = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType ());
			// The peer must own the new local reference before the next step, because
			// FinishCreateInstance works through this instance's handle.
			SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the ()V constructor on the Java object when StartCreateInstance only allocated
			// it; the order Start, SetHandle, Finish is required.
			_members.InstanceMethods.FinishCreateInstance (__id, this);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='activityPaused' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("activityPaused", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityPaused (global::Android.App.Activity activity)
		{
			// The key joins the Java method name and its JNI signature, here one
			// Landroid/app/Activity; argument and an Lio/intercom/android/sdk/actions/Action;
			// result; _members finds the method ID by this exact string, so it must match the Java
			// declaration character for character.
			const string __id = "activityPaused.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				// A one-slot argument buffer on the stack needs no freeing and lasts until the
				// method returns, which covers the synchronous Java call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity is sent as a zero handle, which Java receives as null; otherwise
				// the Activity peer's own JNI handle is passed.
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Invokes the static Java method on the Actions class; the result comes back as a
				// local JNI reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject with TransferLocalRef makes the returned Action peer own that local
				// reference, so no DeleteLocalRef is needed here; a zero handle from Java yields
				// null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed activity reachable until the Java call has finished, so the GC
				// cannot collect the wrapper and release the Java reference while Java is still
				// using it.
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='activityReadyForViewAttachment' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("activityReadyForViewAttachment", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityReadyForViewAttachment (global::Android.App.Activity activity)
		{
			// Same Activity-to-Action path as ActivityPaused; only the Java method named in the
			// key differs.
			const string __id = "activityReadyForViewAttachment.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='activityStopped' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("activityStopped", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityStopped (global::Android.App.Activity activity)
		{
			// A third Activity method with the same signature, resolved by its own name
			// activityStopped.
			const string __id = "activityStopped.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='appEnteredBackground' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("appEnteredBackground", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action AppEnteredBackground (long timestamp)
		{
			// (J) is one Java long; timestamp passes through without unit conversion, so the
			// caller must supply the unit the Java method expects.
			const string __id = "appEnteredBackground.(J)Lio/intercom/android/sdk/actions/Action;";
			// No try/finally here, because a long holds no JNI reference and needs no keep-alive
			// or cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// C# long and Java long are both 64-bit, so every value, including negatives and
			// long.MaxValue, reaches Java unchanged.
			__args [0] = new JniArgumentValue (timestamp);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='appEnteredForeground' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("appEnteredForeground", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action AppEnteredForeground (long timestamp)
		{
			// Mirrors AppEnteredBackground for the Java method appEnteredForeground, with the same
			// 64-bit timestamp.
			const string __id = "appEnteredForeground.(J)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timestamp);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='baseResponseReceived' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.BaseResponse']]"
		[global::Android.Runtime.Register ("baseResponseReceived", "(Lio/intercom/android/sdk/models/BaseResponse;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action BaseResponseReceived (global::IO.Intercom.Android.Sdk.Models.BaseResponse response)
		{
			// The argument type in the signature is the Java class
			// io.intercom.android.sdk.models.BaseResponse, so response must wrap an object of that
			// class.
			const string __id = "baseResponseReceived.(Lio/intercom/android/sdk/models/BaseResponse;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reads the peer's JNI handle; a null response is
				// sent as a zero handle.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds response reachable until Java returns, as the Activity methods do with
				// their argument.
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='composerCleared' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("composerCleared", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerCleared (string conversationId)
		{
			// Here the argument is a java.lang.String, so the managed string must become a new
			// Java object before the call.
			const string __id = "composerCleared.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			// The Java string is created before the try, so the finally only runs once the
			// reference exists; a null conversationId gives a zero handle, which Java sees as
			// null.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary Java string belongs to this method alone, so its local reference
				// is deleted whether the call returns or throws; otherwise repeated calls from a
				// long-running native thread would fill that thread's local reference table.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='composerInputChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("composerInputChanged", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerInputChanged ()
		{
			// The signature ()Lio/intercom/android/sdk/actions/Action; takes no arguments.
			const string __id = "composerInputChanged.()Lio/intercom/android/sdk/actions/Action;";
			// With no parameters there is nothing to convert or keep alive, so null stands for the
			// empty argument list.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='composerOpened' and count(parameter)=0]"
		[global::Android.Runtime.Register ("composerOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerOpened ()
		{
			// Same no-argument path as ComposerInputChanged; only the Java method name differs.
			const string __id = "composerOpened.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='composerSendButtonPressed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("composerSendButtonPressed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerSendButtonPressed ()
		{
			// A further no-argument call, resolved by the name composerSendButtonPressed.
			const string __id = "composerSendButtonPressed.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='composerTypedIn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("composerTypedIn", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerTypedIn (string conversationId)
		{
			// Same String-argument path as ComposerCleared: create the Java string, call, then
			// delete the temporary reference.
			const string __id = "composerTypedIn.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally for the same reason as in ComposerCleared.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='conversationClosed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("conversationClosed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationClosed ()
		{
			// No-argument call resolved by the name conversationClosed; nothing needs releasing
			// afterwards.
			const string __id = "conversationClosed.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='conversationMarkedAsDismissed' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Conversation']]"
		[global::Android.Runtime.Register ("conversationMarkedAsDismissed", "(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationMarkedAsDismissed (global::IO.Intercom.Android.Sdk.Models.Conversation conversation)
		{
			// Takes a Conversation model peer; the Lio/intercom/android/sdk/models/Conversation;
			// part of the signature must match that Java class for the method ID lookup to
			// succeed.
			const string __id = "conversationMarkedAsDismissed.(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null conversation becomes a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Conversation wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (conversation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='conversationMarkedAsRead' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("conversationMarkedAsRead", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationMarkedAsRead (string conversationId)
		{
			// String argument again, so the managed ID becomes a temporary Java string.
			const string __id = "conversationMarkedAsRead.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			// Converted before the try; a null conversationId is sent as a Java null.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string even when the call throws.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='conversationOpened' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("conversationOpened", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationOpened (string conversationId)
		{
			// Same String-argument path, resolved by the name conversationOpened.
			const string __id = "conversationOpened.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='conversationReplySuccess' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.state.ReplyPart']]"
		[global::Android.Runtime.Register ("conversationReplySuccess", "(Lio/intercom/android/sdk/state/ReplyPart;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationReplySuccess (global::IO.Intercom.Android.Sdk.State.ReplyPart replyPart)
		{
			// ReplyPart belongs to the io.intercom.android.sdk.state package, not models, as its
			// signature shows; a wrong package there would fail the method lookup.
			const string __id = "conversationReplySuccess.(Lio/intercom/android/sdk/state/ReplyPart;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null replyPart becomes a zero handle.
				__args [0] = new JniArgumentValue ((replyPart == null) ? IntPtr.Zero : ((global::Java.Lang.Object) replyPart).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the ReplyPart wrapper alive across the call.
				global::System.GC.KeepAlive (replyPart);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='fetchConversationSuccess' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Conversation']]"
		[global::Android.Runtime.Register ("fetchConversationSuccess", "(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchConversationSuccess (global::IO.Intercom.Android.Sdk.Models.Conversation conversation)
		{
			// Same Conversation signature as ConversationMarkedAsDismissed, under the name
			// fetchConversationSuccess.
			const string __id = "fetchConversationSuccess.(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Conversation wrapper alive until the call returns.
				global::System.GC.KeepAlive (conversation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='fetchInboxBeforeDateRequest' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("fetchInboxBeforeDateRequest", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxBeforeDateRequest (long createdAt)
		{
			// createdAt is sent as a Java long (J), passed unchanged like the timestamps above,
			// and needs no cleanup.
			const string __id = "fetchInboxBeforeDateRequest.(J)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (createdAt);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='fetchInboxFailed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fetchInboxFailed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxFailed ()
		{
			// No-argument call resolved by the name fetchInboxFailed.
			const string __id = "fetchInboxFailed.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='fetchInboxRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fetchInboxRequest", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxRequest ()
		{
			// No-argument call resolved by the name fetchInboxRequest.
			const string __id = "fetchInboxRequest.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='hardReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hardReset", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action HardReset ()
		{
			// No-argument call resolved by the name hardReset.
			const string __id = "hardReset.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='inboxOpened' and count(parameter)=0]"
		[global::Android.Runtime.Register ("inboxOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action InboxOpened ()
		{
			// No-argument call resolved by the name inboxOpened.
			const string __id = "inboxOpened.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='newCommentEventReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newCommentEventReceived", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action NewCommentEventReceived (string conversationId)
		{
			// String-argument call; conversationId becomes a temporary Java string.
			const string __id = "newCommentEventReceived.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not the call throws.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='newConversationSuccess' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Conversation']]"
		[global::Android.Runtime.Register ("newConversationSuccess", "(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action NewConversationSuccess (global::IO.Intercom.Android.Sdk.Models.Conversation conversation)
		{
			// Conversation-argument call resolved by the name newConversationSuccess.
			const string __id = "newConversationSuccess.(Lio/intercom/android/sdk/models/Conversation;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Conversation wrapper alive across the call.
				global::System.GC.KeepAlive (conversation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='sessionStarted' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sessionStarted", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SessionStarted ()
		{
			// No-argument call resolved by the name sessionStarted.
			const string __id = "sessionStarted.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='setBottomPadding' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBottomPadding", "(I)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetBottomPadding (int bottomPadding)
		{
			// (I) is a 32-bit Java int, the same size as C# int, so any value, negatives included,
			// passes unchanged; no range check is made here.
			const string __id = "setBottomPadding.(I)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bottomPadding);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='setInAppNotificationVisibility' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.Intercom.Visibility']]"
		[global::Android.Runtime.Register ("setInAppNotificationVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetInAppNotificationVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			// Intercom$Visibility names the Java class Visibility nested inside
			// io.intercom.android.sdk.Intercom; JNI signatures separate nested class names with $.
			const string __id = "setInAppNotificationVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Visibility is sent as a Java object handle, like the model arguments, and a null
				// becomes a zero handle.
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Visibility wrapper alive until Java returns.
				global::System.GC.KeepAlive (visibility);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='setLauncherVisibility' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.Intercom.Visibility']]"
		[global::Android.Runtime.Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetLauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			// Same Visibility argument and signature shape as SetInAppNotificationVisibility,
			// under the name setLauncherVisibility.
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (visibility);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='softReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("softReset", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SoftReset ()
		{
			// No-argument call resolved by the name softReset.
			const string __id = "softReset.()Lio/intercom/android/sdk/actions/Action;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Actions']/method[@name='teamPresenceUpdated' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.TeamPresence']]"
		[global::Android.Runtime.Register ("teamPresenceUpdated", "(Lio/intercom/android/sdk/models/TeamPresence;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action TeamPresenceUpdated (global::IO.Intercom.Android.Sdk.Models.TeamPresence teamPresence)
		{
			// TeamPresence is a model peer passed by handle, with null sent as a zero handle.
			const string __id = "teamPresenceUpdated.(Lio/intercom/android/sdk/models/TeamPresence;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((teamPresence == null) ? IntPtr.Zero : ((global::Java.Lang.Object) teamPresence).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the TeamPresence wrapper alive until the Java call completes.
				global::System.GC.KeepAlive (teamPresence);
			}
		}

	}
}
