/*
 * Exposes the Java enum nested in the action class. Each action kind is a static property, and the
 * enum's valueOf and values lookups are wrapped as ValueOf and Values. Each property getter reads
 * the matching static field through JNI on every call and caches nothing. The getters use the
 * nested class's own _members table, which hides the outer class's table of the same name.
 * Returned local references go to GetObject, which owns and releases them, and the two static
 * methods turn Java results into managed wrappers or arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Action']/class[@name='Action.Type']"
	public partial class Action {
		/// <summary>
		/// DoNotGenerateAcw means no Java wrapper class is generated for this type, since the Java
		/// enum already exists and this sealed managed class cannot be extended.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Action$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {
			/// <summary>
			/// Every property below follows the same pattern; the registered name must match the
			/// Java constant exactly, because that name ties the managed property to the Java
			/// field.
			/// </summary>
			[global::Android.Runtime.Register ("ACTIVITY_PAUSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ActivityPaused {
				get {
					// The ID string is the field name, a dot, and then the JNI type descriptor of
					// the field; _members uses it to look up the field ID and cache it.
					const string __id = "ACTIVITY_PAUSED.Lio/intercom/android/sdk/actions/Action$Type;";

					// GetObjectValue reads the static field through JNI and yields a local
					// reference to the Java enum constant.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef lets GetObject take over the local reference, so the getter
					// leaves none behind; a zero handle gives null, which is why the return type
					// is nullable.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ACTIVITY_READY_FOR_VIEW_ATTACHMENT")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ActivityReadyForViewAttachment {
				get {
					// A misspelt name or descriptor is not caught when the code compiles; the
					// field lookup fails only at run time, when the property is first read.
					const string __id = "ACTIVITY_READY_FOR_VIEW_ATTACHMENT.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ACTIVITY_STOPPED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ActivityStopped {
				get {
					const string __id = "ACTIVITY_STOPPED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					// Reading ActivityStopped twice makes two JNI reads, so code that tests it in
					// a loop can read it once into a local first.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("APP_ENTERED_BACKGROUND")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? AppEnteredBackground {
				get {
					// In the descriptor, the part after the dot names the enum class itself, with
					// $ separating the nested class from its outer class, as in every ID in this
					// list.
					const string __id = "APP_ENTERED_BACKGROUND.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("APP_ENTERED_FOREGROUND")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? AppEnteredForeground {
				get {
					const string __id = "APP_ENTERED_FOREGROUND.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("BASE_RESPONSE_RECEIVED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? BaseResponseReceived {
				get {
					const string __id = "BASE_RESPONSE_RECEIVED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("COMPOSER_CLEARED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ComposerCleared {
				get {
					const string __id = "COMPOSER_CLEARED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("COMPOSER_INPUT_CHANGED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ComposerInputChanged {
				get {
					const string __id = "COMPOSER_INPUT_CHANGED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("COMPOSER_SEND_BUTTON_PRESSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ComposerSendButtonPressed {
				get {
					const string __id = "COMPOSER_SEND_BUTTON_PRESSED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("COMPOSER_TYPED_IN")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ComposerTypedIn {
				get {
					const string __id = "COMPOSER_TYPED_IN.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONVERSATION_CLOSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ConversationClosed {
				get {
					const string __id = "CONVERSATION_CLOSED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONVERSATION_MARKED_AS_DISMISSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ConversationMarkedAsDismissed {
				get {
					const string __id = "CONVERSATION_MARKED_AS_DISMISSED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONVERSATION_MARKED_AS_READ")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ConversationMarkedAsRead {
				get {
					const string __id = "CONVERSATION_MARKED_AS_READ.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONVERSATION_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ConversationOpened {
				get {
					const string __id = "CONVERSATION_OPENED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONVERSATION_REPLY_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? ConversationReplySuccess {
				get {
					// The properties are static and need no Action instance, so they can be read
					// before any action object exists.
					const string __id = "CONVERSATION_REPLY_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FETCH_CONVERSATION_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? FetchConversationSuccess {
				get {
					const string __id = "FETCH_CONVERSATION_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_BEFORE_DATE_REQUEST")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? FetchInboxBeforeDateRequest {
				get {
					const string __id = "FETCH_INBOX_BEFORE_DATE_REQUEST.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_FAILED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? FetchInboxFailed {
				get {
					const string __id = "FETCH_INBOX_FAILED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_REQUEST")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? FetchInboxRequest {
				get {
					const string __id = "FETCH_INBOX_REQUEST.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? FetchInboxSuccess {
				get {
					const string __id = "FETCH_INBOX_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HARD_RESET")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? HardReset {
				get {
					const string __id = "HARD_RESET.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("INBOX_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? InboxOpened {
				get {
					const string __id = "INBOX_OPENED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NEW_COMMENT_EVENT_RECEIVED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? NewCommentEventReceived {
				get {
					const string __id = "NEW_COMMENT_EVENT_RECEIVED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NEW_CONVERSATION_SCREEN_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? NewConversationScreenOpened {
				get {
					const string __id = "NEW_CONVERSATION_SCREEN_OPENED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NEW_CONVERSATION_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? NewConversationSuccess {
				get {
					const string __id = "NEW_CONVERSATION_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SESSION_STARTED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? SessionStarted {
				get {
					const string __id = "SESSION_STARTED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SET_BOTTOM_PADDING")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? SetBottomPadding {
				get {
					// These properties are ordered by name, which says nothing about each
					// constant's ordinal; use the order returned by Values when order matters.
					const string __id = "SET_BOTTOM_PADDING.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SET_IN_APP_NOTIFICATION_VISIBILITY")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? SetInAppNotificationVisibility {
				get {
					const string __id = "SET_IN_APP_NOTIFICATION_VISIBILITY.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SET_LAUNCHER_VISIBILITY")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? SetLauncherVisibility {
				get {
					const string __id = "SET_LAUNCHER_VISIBILITY.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SOFT_RESET")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? SoftReset {
				get {
					const string __id = "SOFT_RESET.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TEAM_PRESENCE_UPDATED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? TeamPresenceUpdated {
				get {
					const string __id = "TEAM_PRESENCE_UPDATED.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("UNREAD_CONVERSATIONS_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type? UnreadConversationsSuccess {
				get {
					const string __id = "UNREAD_CONVERSATIONS_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					// This is the last constant exposed as a property; Values is the way to list
					// all of them, including any constants in the Java class that have no property
					// here.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This initializer runs before any getter or method first touches _members, even
			/// though it is declared after them. Every member of this nested class reads this table
			/// rather than the outer Action's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/actions/Action$Type", typeof (Type));

			/// <summary>
			/// This is the raw JNI handle of the Java enum class, resolved once through _members,
			/// for code that needs the class itself rather than a constant.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base Java.Lang.Object machinery the enum's own peer table, so lookups made
			/// on its behalf use the Action$Type class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Tells the base class which Java class this binding stands for; the base uses it with
			/// ThresholdType to choose between virtual and non-virtual Java calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The managed type that pairs with ThresholdClass; a runtime type equal to it means
			/// the object is exactly this binding and not a managed subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// The runtime uses this to wrap an existing Java enum constant. There is no public
			/// constructor, because Java enum constants cannot be created from outside the enum.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Action']/class[@name='Action.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action$Type;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type ValueOf (string? name)
			{
				// NewString copies the managed string into a new Java string local reference,
				// which must be deleted afterwards, hence the finally block.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// stackalloc keeps the one-argument buffer off the heap; it lives only for the
					// length of this call, which is all JNI needs.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's valueOf wants the exact constant name. ValueOf("SOFT_RESET") returns
					// the SoftReset constant, but the property name "SoftReset" or any unknown
					// text makes Java throw IllegalArgumentException, which surfaces here as a
					// managed exception; a null name reaches Java as null.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action$Type;", __args);
					// The null-forgiving operator reflects that valueOf either returns a constant
					// or throws, so a null result is not expected here.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// This runs even when valueOf throws, so the temporary Java string is released
					// on every path.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.actions']/class[@name='Action']/class[@name='Action.Type']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/actions/Action$Type;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type[] Values ()
			{
				// Java's values returns a new array of all constants in declaration order.
				// GetArray builds a managed array of wrappers from it, and TransferLocalRef
				// releases the Java array reference, so editing the result affects no later call.
				return (global::IO.Intercom.Android.Sdk.Actions.Action.Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/actions/Action$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Actions.Action.Type));
			}

		}
	}
}
