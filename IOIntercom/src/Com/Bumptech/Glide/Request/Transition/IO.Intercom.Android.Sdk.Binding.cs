/*
 * Lets managed code call Java objects that implement the Java Transition and TransitionFactory
 * interfaces, and lets Java calls on those interfaces reach managed implementations. Each invoker
 * checks its handle before the base constructor runs, keeps a global reference to the wrapped
 * object's runtime class, looks up each Java method ID on first use, and packs arguments into a
 * stack-allocated JValue array. In the other direction, each static n_ method turns incoming JNI
 * handles into managed peers without taking ownership and forwards the call to the managed
 * interface method. The static Get…Handler methods build and cache the delegates that point at
 * these n_ methods. Dispose deletes the class reference before the base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Request.Transition
{
	/// <summary>
	/// DoNotGenerateAcw tells the build to emit no Java wrapper for this class, because the Java
	/// interface it binds is looked up by the registered name.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/Transition", DoNotGenerateAcw=true)]
	internal class ITransitionInvoker : global::Java.Lang.Object, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition {

		/// <summary>
		/// A single JniPeerMembers serves the whole class, keyed by the interface's JNI name, and
		/// java_class_ref reads the interface class handle from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/com/bumptech/glide/request/transition/Transition", typeof (ITransitionInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which may be any class
		/// implementing the interface. This instance owns it and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the wrapped object's real class and this managed peer type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The new modifier hides the base GetObject so callers get the result typed as
		/// ITransition. The transfer argument says whether ownership of the handle passes to the
		/// returned peer.
		/// </summary>
		public static new global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor call, so a handle whose object does not
			// implement the interface throws InvalidCastException before any peer is created. The
			// message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.com.bumptech.glide.request.transition.Transition"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check, together with clearing the field afterwards, makes a second Dispose
			// skip the deletion.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransitionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lasts only until the current JNI
			// frame returns. It is promoted to a global reference so it can outlive that frame,
			// and the local reference is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Holds the delegate for Java-to-managed transition calls. It is created on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_;
#pragma warning disable 0169
		static Delegate GetTransition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_Handler ()
		{
			if (cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ == null)
				cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_);
			return cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_;
		}

		static bool n_Transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because these references belong to the Java caller and must
			// not be released by the managed peers.
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter p1 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Transition (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the transition method ID, resolved against class_ref on the first
		/// call. The descriptor takes an Object and a Transition$ViewAdapter and returns a boolean
		/// (Z).
		/// </summary>
		IntPtr id_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_;
		public unsafe bool Transition (global::Java.Lang.Object p0, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter p1)
		{
			if (id_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ == IntPtr.Zero)
				id_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ = JNIEnv.GetMethodID (class_ref, "transition", "(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/request/transition/Transition$ViewAdapter;)Z");
			// p0 gets a new local handle that must be deleted once the call returns. p1 passes its
			// existing Handle instead, and a null p1 becomes IntPtr.Zero, which Java receives as
			// null.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			// Two JValue slots on the stack, one for each Java parameter, so the call makes no
			// heap allocation.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_, __args);
			// The local reference is released only after CallBooleanMethod returns, because Java
			// reads it during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

	}

	/// <summary>
	/// Binds TransitionFactory in the same way as the Transition invoker above, but for a single
	/// build method.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/TransitionFactory", DoNotGenerateAcw=true)]
	internal class ITransitionFactoryInvoker : global::Java.Lang.Object, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory {

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/com/bumptech/glide/request/transition/TransitionFactory", typeof (ITransitionFactoryInvoker));

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.com.bumptech.glide.request.transition.TransitionFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransitionFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Delegate cache for Java-to-managed build calls, created on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z;
#pragma warning disable 0169
		static Delegate GetBuild_Lio_intercom_com_bumptech_glide_load_DataSource_ZHandler ()
		{
			if (cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z == null)
				cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_Build_Lio_intercom_com_bumptech_glide_load_DataSource_Z);
			return cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool p1 and needs no conversion. The managed ITransition
		/// result is returned to Java as a new local handle.
		/// </summary>
		static IntPtr n_Build_Lio_intercom_com_bumptech_glide_load_DataSource_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DataSource is bound as a Java class rather than an interface, so it is looked up as
			// a Java.Lang.Object peer without taking ownership.
			global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition __ret = __this.Build (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache of the build method ID. The descriptor takes a DataSource and a boolean and
		/// returns a Transition.
		/// </summary>
		IntPtr id_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z;
		public unsafe global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition Build (global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource p0, bool p1)
		{
			if (id_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z == IntPtr.Zero)
				id_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z = JNIEnv.GetMethodID (class_ref, "build", "(Lio/intercom/com/bumptech/glide/load/DataSource;Z)Lio/intercom/com/bumptech/glide/request/transition/Transition;");
			JValue* __args = stackalloc JValue [2];
			// Unlike Transition above, p0 passes its existing Handle here, so no local reference
			// needs freeing after the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// TransferLocalRef hands the returned local reference to the managed wrapper, which is
			// why no DeleteLocalRef follows the call.
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition __ret = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}

}
