/*
 * Bridges the Java reaction-listener interface to C# in both directions. A Java object that
 * implements the listener is wrapped by the invoker, which forwards C# calls to Java through JNI
 * using a cached class reference and method ID. Java calls into a C# implementation arrive through
 * a static callback that finds the managed peer and calls its OnReactionSelected. The implementor
 * is a Java-visible object that turns each callback into an EventHandler call carrying the
 * reaction in a ReactionEventArgs, with a sender fixed at construction.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Conversation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='ReactionListener']"
	/// <summary>
	/// Binds the Java reaction-listener interface through the invoker named here.
	/// </summary>
	[Register ("io/intercom/android/sdk/conversation/ReactionListener", "", "IO.Intercom.Android.Sdk.Conversation.IReactionListenerInvoker")]
	public interface IReactionListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/interface[@name='ReactionListener']/method[@name='onReactionSelected' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Reaction']]"
		/// <summary>
		/// Receives the Java Reaction model as its bound C# type. The return type is void (V).
		/// </summary>
		[Register ("onReactionSelected", "(Lio/intercom/android/sdk/models/Reaction;)V", "GetOnReactionSelected_Lio_intercom_android_sdk_models_Reaction_Handler:IO.Intercom.Android.Sdk.Conversation.IReactionListenerInvoker, MivoNix")]
		void OnReactionSelected (global::IO.Intercom.Android.Sdk.Models.Reaction? p0);

	}

	/// <summary>
	/// Wraps a Java object that already implements the interface, so DoNotGenerateAcw keeps a Java
	/// callable wrapper from being made for this class.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/ReactionListener", DoNotGenerateAcw=true)]
	internal class IReactionListenerInvoker : global::Java.Lang.Object, IReactionListener
	{
		/// <summary>
		/// JNI peer data for the interface type, shared by all instances; java_class_ref and
		/// JniPeerMembers read from it, while ThresholdClass uses the per-instance class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/conversation/ReactionListener", typeof (IReactionListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose; the method ID is looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static IReactionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IReactionListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object is not a
		/// ReactionListener throws InvalidCastException, naming its actual Java class, before
		/// anything is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.conversation.ReactionListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is zeroed after deletion, so a second Dispose does not delete it
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IReactionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current JNI frame, so it
			// is promoted to a global reference for the object's lifetime and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and then shared by all instances; the interface method's Register
		/// attribute names the getter below as the source of this delegate.
		/// </summary>
		static Delegate? cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_;
#pragma warning disable 0169
		static Delegate GetOnReactionSelected_Lio_intercom_android_sdk_models_Reaction_Handler ()
		{
			if (cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ == null)
				cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReactionSelected_Lio_intercom_android_sdk_models_Reaction_);
			return cb_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_;
		}

		/// <summary>
		/// Entry point from Java: resolves the managed peers of the Java this and the reaction
		/// without taking ownership of either JNI handle, then dispatches to the C# implementation.
		/// </summary>
		static void n_OnReactionSelected_Lio_intercom_android_sdk_models_Reaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IReactionListener __this = global::Java.Lang.Object.GetObject<IReactionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Models.Reaction? p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Reaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReactionSelected (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnReactionSelected call looks up the method ID; reused afterwards.
		/// </summary>
		IntPtr id_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_;
		public unsafe void OnReactionSelected (global::IO.Intercom.Android.Sdk.Models.Reaction? p0)
		{
			if (id_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ == IntPtr.Zero)
				id_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_ = JNIEnv.GetMethodID (class_ref, "onReactionSelected", "(Lio/intercom/android/sdk/models/Reaction;)V");
			// One argument slot on the stack; a null reaction is passed to Java as a zero handle,
			// which JNI treats as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onReactionSelected_Lio_intercom_android_sdk_models_Reaction_, __args);
		}

	}

	/// <summary>
	/// Carries the reaction from one callback to event handlers; P0 may be null.
	/// </summary>
	public class ReactionEventArgs : global::System.EventArgs {

		public ReactionEventArgs (global::IO.Intercom.Android.Sdk.Models.Reaction? p0)
		{
			this.p0 = p0;
		}
		global::IO.Intercom.Android.Sdk.Models.Reaction? p0;
		public global::IO.Intercom.Android.Sdk.Models.Reaction? P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/conversation/ReactionListenerImplementor")]
	sealed class IReactionListenerImplementor : global::Java.Lang.Object, IReactionListener {

		object sender;

		/// <summary>
		/// Two-step construction: StartCreateInstance makes the Java object and the base takes over
		/// its local reference, then FinishCreateInstance runs the no-argument Java constructor
		/// once the managed peer is bound.
		/// </summary>
		public IReactionListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/conversation/ReactionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A plain public field rather than an event, so delegates are combined onto it directly.
		/// </summary>
		public global::System.EventHandler<ReactionEventArgs>? Handler;
		public void OnReactionSelected (global::IO.Intercom.Android.Sdk.Models.Reaction? p0)
		{
			// Reading the field into a local once means a handler removed between the null test
			// and the call cannot cause a NullReferenceException; with no handler the callback is
			// dropped.
			global::System.EventHandler<ReactionEventArgs>? __h = Handler;
			if (__h != null)
				__h (sender, new ReactionEventArgs (p0));
		}

		/// <summary>
		/// True when Handler is null, meaning no delegate is attached.
		/// </summary>
		internal static bool __IsEmpty (IReactionListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
