/*
 * Exposes a Java transition factory class to managed code and lets Java call back into a managed
 * override of its build method. Construction creates the Java peer from an animator argument
 * unless a handle already exists. Build forwards a data source and a first-resource flag to the
 * Java build method and wraps the returned Java object as an ITransition. The static _members
 * table supplies the JNI class and method lookups for both the constructor and Build. The cached
 * delegate and the n_ callback form the route Java uses to reach a managed Build.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Request.Transition {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewPropertyAnimationFactory']"
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/ViewPropertyAnimationFactory", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public class ViewPropertyAnimationFactory : global::Java.Lang.Object, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionFactory {
		
		// Handle of the Java class for this binding, read from the shared _members table rather
		// than looked up again.
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Threshold class and type tell the Java.Lang.Object base which Java class and managed
		// type this binding itself maps to.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		// the given reference.
		protected ViewPropertyAnimationFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewPropertyAnimationFactory']/constructor[@name='ViewPropertyAnimationFactory' and count(parameter)=1 and parameter[1][@type='io.intercom.com.bumptech.glide.request.transition.ViewPropertyTransition.Animator']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lio/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition$Animator;)V", "")]
		public unsafe ViewPropertyAnimationFactory (global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewPropertyTransition.IAnimator animator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java peer already exists for this instance, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null animator is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((animator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) animator).Handle);
			// The runtime type is passed so that a managed subclass is matched to its own Java
			// class. Start and Finish split construction so the returned local reference can be
			// owned by this wrapper before the constructor completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition$Animator;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/com/bumptech/glide/request/transition/ViewPropertyTransition$Animator;)V", this, __args);
			// Keeps the animator wrapper alive until the Java call has used its handle.
			GC.KeepAlive (animator);
		}

		// Cached delegate for Java's build callback, created on first request and reused after
		// that.
		static Delegate cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z;
#pragma warning disable 0169
		static Delegate GetBuild_Lio_intercom_com_bumptech_glide_load_DataSource_ZHandler ()
		{
			if (cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z == null)
				cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_Build_Lio_intercom_com_bumptech_glide_load_DataSource_Z);
			return cb_build_Lio_intercom_com_bumptech_glide_load_DataSource_Z;
		}

		// Java calls this for build. It resolves this and dataSource to managed wrappers without
		// taking ownership, calls the virtual Build so a managed override runs, and returns the
		// result to Java as a new local reference.
		static IntPtr n_Build_Lio_intercom_com_bumptech_glide_load_DataSource_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, bool isFirstResource)
		{
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewPropertyAnimationFactory __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewPropertyAnimationFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource dataSource = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (dataSource, isFirstResource));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewPropertyAnimationFactory']/method[@name='build' and count(parameter)=2 and parameter[1][@type='io.intercom.com.bumptech.glide.load.DataSource'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("build", "(Lio/intercom/com/bumptech/glide/load/DataSource;Z)Lio/intercom/com/bumptech/glide/request/transition/Transition;", "GetBuild_Lio_intercom_com_bumptech_glide_load_DataSource_ZHandler")]
		public virtual unsafe global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition Build (global::IO.Intercom.Com.Bumptech.Glide.Load.DataSource dataSource, bool isFirstResource)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
			__args [1] = new JniArgumentValue (isFirstResource);
			// The call is found by JNI name and signature, and the new ITransition wrapper takes
			// ownership of the returned local reference.
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition __retval = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lio/intercom/com/bumptech/glide/load/DataSource;Z)Lio/intercom/com/bumptech/glide/request/transition/Transition;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (dataSource);
			return __retval;
		}

		// Shared JNI lookup table for this class, used by the properties, the constructor and
		// Build.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/request/transition/ViewPropertyAnimationFactory", typeof (ViewPropertyAnimationFactory));
	}
}
