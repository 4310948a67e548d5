/*
 * Exposes a Java View subclass to managed code. HideBar, SetProgress, SmoothStartAnimation and two
 * SmoothEndAnimation overloads each forward to the Java method whose JNI name and signature are in
 * their __id, acting on the Java object that a constructor bound through SetHandle. Each method
 * also has a cached delegate and an n_ entry point, so a call made on the Java side reaches the
 * managed virtual method and any override in a managed subclass.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	/// <summary>
	/// Ties this type to the named Java class; DoNotGenerateAcw means that existing Java class is
	/// used instead of a wrapper class for this type.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/UploadProgressBar", DoNotGenerateAcw=true)]
	public class UploadProgressBar : global::Android.Views.View {
		/// <summary>
		/// Five delegate caches, one per Java-callable method. The two SmoothEndAnimation overloads
		/// need separate fields because their delegate types differ: one takes only the two
		/// handles, the other also takes a listener handle.
		/// </summary>
		static Delegate cb_hideBar;
		static Delegate cb_setProgress_I;
		static Delegate cb_smoothEndAnimation;
		static Delegate cb_smoothEndAnimation_Landroid_animation_Animator_AnimatorListener_;
		static Delegate cb_smoothStartAnimation;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

#pragma warning disable 0809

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
		/// Wraps an existing Java object; transfer decides whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		protected UploadProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UploadProgressBar (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer, so one peer never
			// gets two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StartCreateInstance uses the runtime type, so a managed subclass gets its own Java
			// class. SetHandle takes ownership of the returned local reference, and
			// FinishCreateInstance then completes construction with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe UploadProgressBar (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Null context or attrs reach Java as null references.
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		static Delegate GetHideBarHandler ()
		{
			// Creates the delegate only on the first call and returns the same one afterwards.
			if (cb_hideBar == null)
				cb_hideBar = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideBar);
			return cb_hideBar;
		}

		static void n_HideBar (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership, then calls the
			// virtual HideBar so an override runs.
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideBar ();
		}

		[Register ("hideBar", "()V", "GetHideBarHandler")]
		public virtual unsafe void HideBar ()
		{
			const string __id = "hideBar.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetSetProgress_IHandler ()
		{
			if (cb_setProgress_I == null)
				cb_setProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetProgress_I);
			return cb_setProgress_I;
		}

		static void n_SetProgress_I (IntPtr jnienv, IntPtr native__this, int progress)
		{
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetProgress (progress);
		}

		/// <summary>
		/// progress is passed as a Java int with no check on the managed side, so any value,
		/// including a negative one, reaches Java unchanged.
		/// </summary>
		[Register ("setProgress", "(I)V", "GetSetProgress_IHandler")]
		public virtual unsafe void SetProgress (int progress)
		{
			const string __id = "setProgress.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (progress);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSmoothEndAnimationHandler ()
		{
			if (cb_smoothEndAnimation == null)
				cb_smoothEndAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SmoothEndAnimation);
			return cb_smoothEndAnimation;
		}

		static void n_SmoothEndAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SmoothEndAnimation ();
		}

		[Register ("smoothEndAnimation", "()V", "GetSmoothEndAnimationHandler")]
		public virtual unsafe void SmoothEndAnimation ()
		{
			const string __id = "smoothEndAnimation.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Separate handler for the listener overload; its Register attribute names this method,
		/// not GetSmoothEndAnimationHandler.
		/// </summary>
		static Delegate GetSmoothEndAnimation_Landroid_animation_Animator_AnimatorListener_Handler ()
		{
			if (cb_smoothEndAnimation_Landroid_animation_Animator_AnimatorListener_ == null)
				cb_smoothEndAnimation_Landroid_animation_Animator_AnimatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SmoothEndAnimation_Landroid_animation_Animator_AnimatorListener_);
			return cb_smoothEndAnimation_Landroid_animation_Animator_AnimatorListener_;
		}

		static void n_SmoothEndAnimation_Landroid_animation_Animator_AnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__is)
		{
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IAnimatorListener without taking ownership before
			// the virtual overload is called.
			global::Android.Animation.Animator.IAnimatorListener @is = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator.IAnimatorListener> (native__is, JniHandleOwnership.DoNotTransfer);
			__this.SmoothEndAnimation (@is);
		}

		/// <summary>
		/// Java tells the overloads apart only by signature: this one ends in
		/// (Landroid/animation/Animator$AnimatorListener;)V and the other in ()V.
		/// </summary>
		[Register ("smoothEndAnimation", "(Landroid/animation/Animator$AnimatorListener;)V", "GetSmoothEndAnimation_Landroid_animation_Animator_AnimatorListener_Handler")]
		public virtual unsafe void SmoothEndAnimation (global::Android.Animation.Animator.IAnimatorListener @is)
		{
			const string __id = "smoothEndAnimation.(Landroid/animation/Animator$AnimatorListener;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null @is is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((@is == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @is).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener reachable until the Java call returns.
			GC.KeepAlive (@is);
		}

		static Delegate GetSmoothStartAnimationHandler ()
		{
			if (cb_smoothStartAnimation == null)
				cb_smoothStartAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SmoothStartAnimation);
			return cb_smoothStartAnimation;
		}

		static void n_SmoothStartAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.UploadProgressBar __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.UploadProgressBar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SmoothStartAnimation ();
		}

		[Register ("smoothStartAnimation", "()V", "GetSmoothStartAnimationHandler")]
		public virtual unsafe void SmoothStartAnimation ()
		{
			const string __id = "smoothStartAnimation.()V";
			// Takes no arguments, so null is passed as the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Lookup table for the Java class; every constructor, method call and class handle in this
		/// type goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/UploadProgressBar", typeof (UploadProgressBar));
	}
}
