/*
 * Exposes the Java class io.intercom.android.sdk.state.ActiveConversationState to .NET as an
 * abstract peer with three read-only values: a conversation id and two composer flags. Calls from
 * .NET reach Java through JNI, using method lookups cached in _members. Calls from Java into a
 * managed subclass arrive at the static n_ callbacks, which find the managed peer and read the
 * matching property. The static Create factory builds the object on the Java side and wraps it.
 * When the Java object's class has no managed subclass, ActiveConversationStateInvoker is the
 * wrapper, and it forwards each property read back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	/// <summary>
	/// <para>Encapsulated state of the currently active conversation, if there is one.</para>
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ActiveConversationState", DoNotGenerateAcw=true)]
	public abstract class ActiveConversationState : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class and method lookups for the Java type; each call below finds its Java
		/// method here by a name-and-signature string such as "create.(Ljava/lang/String;ZZ)...".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ActiveConversationState", typeof (ActiveConversationState));

		/// <summary>
		/// JNI handle of the Java class object, read from the cached peer type; the new modifier
		/// hides the base class's member of the same name.
		/// </summary>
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

		/// <summary>
		/// Names the managed type this peer table belongs to; the binding runtime compares it with
		/// the instance's runtime type when it dispatches calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference or leaves it with the caller.
		/// </summary>
		protected ActiveConversationState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getConversationId, built once by the handler below
		/// and then reused.
		/// </summary>
		static Delegate cb_getConversationId;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by the handler name in the Register attribute on ConversationId, never by a
		/// direct call, so the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationId);
			return cb_getConversationId;
		}

		/// <summary>
		/// Runs when Java calls getConversationId on an object whose managed class overrides
		/// ConversationId. It looks up the managed peer without taking ownership of the JNI
		/// reference, reads the property, and returns the result as a new Java string.
		/// </summary>
		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.ActiveConversationState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ConversationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='getConversationId' and count(parameter)=0]"
		public abstract string? ConversationId {
			// Bound to Java getConversationId with signature ()Ljava/lang/String;; managed
			// overrides receive Java calls through GetGetConversationIdHandler. The value may be
			// null.
			[global::Android.Runtime.Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")] get;
		}

		static Delegate cb_hasSwitchedInputType;
#pragma warning disable 0169
		static Delegate GetHasSwitchedInputTypeHandler ()
		{
			if (cb_hasSwitchedInputType == null)
				cb_hasSwitchedInputType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSwitchedInputType);
			return cb_hasSwitchedInputType;
		}

		/// <summary>
		/// Same callback pattern for hasSwitchedInputType; the boolean goes back to Java unchanged.
		/// </summary>
		static bool n_HasSwitchedInputType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.ActiveConversationState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.HasSwitchedInputType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasSwitchedInputType' and count(parameter)=0]"
		public abstract bool HasSwitchedInputType {
			[global::Android.Runtime.Register ("hasSwitchedInputType", "()Z", "GetHasSwitchedInputTypeHandler")] get;
		}

		static Delegate cb_hasTextInComposer;
#pragma warning disable 0169
		static Delegate GetHasTextInComposerHandler ()
		{
			if (cb_hasTextInComposer == null)
				cb_hasTextInComposer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasTextInComposer);
			return cb_hasTextInComposer;
		}

		/// <summary>
		/// Same callback pattern for hasTextInComposer, matching JNI signature ()Z.
		/// </summary>
		static bool n_HasTextInComposer (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.ActiveConversationState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.HasTextInComposer;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasTextInComposer' and count(parameter)=0]"
		public abstract bool HasTextInComposer {
			[global::Android.Runtime.Register ("hasTextInComposer", "()Z", "GetHasTextInComposerHandler")] get;
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/constructor[@name='ActiveConversationState' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ActiveConversationState () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already exists for this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in two steps. Start allocates the Java object for the runtime type
				// of this wrapper. SetHandle binds the object to the wrapper and takes over the
				// local reference. Finish runs the Java no-argument constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='create' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;ZZ)Lio/intercom/android/sdk/state/ActiveConversationState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.ActiveConversationState? Create (string? conversationId, bool hasSwitchedInputTypes, bool hasTextInComposer)
		{
			// Turns the managed id into a Java string local reference before the call; the finally
			// block deletes that reference whether or not the call throws.
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				// Arguments are stored in the order of the JNI signature (String, boolean,
				// boolean); swapping the two flags would pass each value to the other Java
				// parameter.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (hasSwitchedInputTypes);
				__args [2] = new JniArgumentValue (hasTextInComposer);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;ZZ)Lio/intercom/android/sdk/state/ActiveConversationState;", __args);
				// Wraps the returned Java object and takes over its local reference; the return
				// type allows null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ActiveConversationState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

	}

	/// <summary>
	/// Concrete wrapper for Java objects of this abstract type whose class has no managed subclass;
	/// each override below calls the Java method through JNI and does not read managed state.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ActiveConversationState", DoNotGenerateAcw=true)]
	internal class ActiveConversationStateInvoker : ActiveConversationState {
		/// <summary>
		/// A separate peer table keyed to the invoker type; it hides the base table so the
		/// overrides below resolve their methods against it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/state/ActiveConversationState", typeof (ActiveConversationStateInvoker));

		public ActiveConversationStateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='getConversationId' and count(parameter)=0]"
		public override unsafe string? ConversationId {
			[global::Android.Runtime.Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				try {
					// Calls getConversationId on the Java object. GetString then turns the
					// returned Java string into a managed string and releases the local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasSwitchedInputType' and count(parameter)=0]"
		public override unsafe bool HasSwitchedInputType {
			[global::Android.Runtime.Register ("hasSwitchedInputType", "()Z", "GetHasSwitchedInputTypeHandler")]
			get {
				const string __id = "hasSwitchedInputType.()Z";
				try {
					// Calls Java hasSwitchedInputType through JNI and returns its boolean
					// unchanged.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasTextInComposer' and count(parameter)=0]"
		public override unsafe bool HasTextInComposer {
			[global::Android.Runtime.Register ("hasTextInComposer", "()Z", "GetHasTextInComposerHandler")]
			get {
				const string __id = "hasTextInComposer.()Z";
				try {
					// Calls Java hasTextInComposer through JNI and returns its boolean unchanged.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}
