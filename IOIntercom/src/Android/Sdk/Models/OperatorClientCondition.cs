/*
 * Exposes a Java model class and its nested builder to managed code through JNI. Managed callers
 * can create conditions, read their two string values, or build one. Java can also call back into
 * managed overrides. Calls out to Java go through each type's static _members table, which finds
 * Java methods by name and signature string. Calls in from Java arrive at the n_ methods, which
 * Java locates through the handler names in the Register attributes. When Java returns an instance
 * of the abstract type, the invoker class can wrap that handle and forward each accessor back to
 * Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/OperatorClientCondition", DoNotGenerateAcw=true)]
	public abstract class OperatorClientCondition : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/models/OperatorClientCondition$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means a Java peer is already attached, for example by a derived
				// constructor, so no second Java object is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				 // Construction takes three steps in this order: create the Java instance for
				 // GetType(), attach its local reference with TransferLocalRef so this wrapper
				 // owns it, then let FinishCreateInstance complete the no-argument constructor.
				 JniObjectReference native_p0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (native_p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/models/OperatorClientCondition;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition Build ()
			{
				// The local reference returned by build() is handed to the wrapper through
				// TransferLocalRef, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition> (_members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lio/intercom/android/sdk/models/OperatorClientCondition;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Hides the base member so that code using this type gets the nested Java class rather
			/// than the base one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Resolved once for the type; the "$Builder" suffix is how JNI names a nested class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/OperatorClientCondition$Builder", typeof (Builder));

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
			/// Wraps an existing Java Builder; the transfer value decides whether this wrapper
			/// takes over the reference.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
}
		/// <summary>
		/// Caches the delegate so that each registration request reuses a single instance, created
		/// on first use.
		/// </summary>
		static Delegate cb_conditionId;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name, through the handler string in the Register attribute on
		/// ConditionId.
		/// </summary>
		static Delegate GetConditionIdHandler ()
		{
			if (cb_conditionId == null)
				cb_conditionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConditionId);
			return cb_conditionId;
		}

		/// <summary>
		/// Java supplies its environment and receiver. DoNotTransfer leaves the receiver reference
		/// with the caller. The managed result goes back as a new Java string.
		/// </summary>
		static IntPtr n_ConditionId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConditionId ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Same create-once logic as the Builder constructor, used when a managed subclass is
		/// instantiated.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OperatorClientCondition () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			 JniObjectReference native_p0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (native_p0.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']/method[@name='conditionId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("conditionId", "()Ljava/lang/String;", "GetConditionIdHandler")]
		public abstract string ConditionId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']/method[@name='create' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/sdk/models/OperatorClientCondition;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition Create (string id, string conditionId)
		{
			// Both strings are converted before the try, and the finally block deletes both local
			// references whether or not the call throws.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_conditionId = JNIEnv.NewString (conditionId);
			try {
				// Argument order must match the signature: id first, then conditionId.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_conditionId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/sdk/models/OperatorClientCondition;", __args);
				// Ownership of the returned reference passes to the wrapper, so it is not among
				// the references deleted in finally.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_conditionId);
			}
		}

		/// <summary>
		/// Delegate cache for Id, built lazily the same way as cb_conditionId.
		/// </summary>
		static Delegate cb_id;
#pragma warning disable 0169
		static Delegate GetIdHandler ()
		{
			if (cb_id == null)
				cb_id = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Id);
			return cb_id;
		}

		/// <summary>
		/// Java-side entry point for id(); it forwards to the managed override and returns a new
		/// Java string.
		/// </summary>
		static IntPtr n_Id (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.OperatorClientCondition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']/method[@name='id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("id", "()Ljava/lang/String;", "GetIdHandler")]
		public abstract string Id ();

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds managed calls on this type to the Java class named here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/OperatorClientCondition", typeof (OperatorClientCondition));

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
		/// Lets subclasses and the invoker wrap an existing Java reference without creating a new
		/// object.
		/// </summary>
		protected OperatorClientCondition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Registered under the same Java name as the abstract class, so a reference of that type can
	/// be wrapped by this concrete class.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/OperatorClientCondition", DoNotGenerateAcw=true)]
	internal class OperatorClientConditionInvoker : OperatorClientCondition {
		public OperatorClientConditionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate member table keyed to the invoker type, used by the two overrides below.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/models/OperatorClientCondition", typeof (OperatorClientConditionInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']/method[@name='conditionId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("conditionId", "()Ljava/lang/String;", "GetConditionIdHandler")]
		public override unsafe string ConditionId ()
		{
			// InvokeAbstractObjectMethod dispatches virtually on the Java object; GetString then
			// copies the result into a managed string and releases the local reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("conditionId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='OperatorClientCondition']/method[@name='id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("id", "()Ljava/lang/String;", "GetIdHandler")]
		public override unsafe string Id ()
		{
			// Same pattern as ConditionId, calling the Java id() accessor.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("id.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
