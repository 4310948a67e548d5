/*
 * Binds a Java view transition class and a nested Java factory interface for managed code.
 * Transition sends the current object and a view adapter to the Java transition method and returns
 * its boolean result. The n_ callback and its cached delegate let Java reach a managed override of
 * Transition. The nested managed interface declares Build, which turns a Context into an
 * Animation. An invoker class wraps any Java object that implements this interface: it checks the
 * object's class when constructed, keeps a global reference to that class, and caches the build
 * method ID on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Request.Transition {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewTransition']"
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/ViewTransition", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public class ViewTransition : global::Java.Lang.Object, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransition {
		
		// Java class handle for ViewTransition, read from the shared _members table.
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Tells the Java.Lang.Object base which Java class and managed type this binding maps to.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer decides whether the wrapper takes ownership of
		// that reference.
		protected ViewTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Delegate for Java's transition callback, built once and reused on later requests.
		static Delegate cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_;
#pragma warning disable 0169
		static Delegate GetTransition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_Handler ()
		{
			if (cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ == null)
				cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_);
			return cb_transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_;
		}

		// Called from Java for transition. The three handles are resolved to managed wrappers
		// without taking ownership, and the result of the virtual Transition is returned
		// unchanged.
		static bool n_Transition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_current, IntPtr native_adapter)
		{
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object current = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_current, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter adapter = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Transition (current, adapter);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewTransition']/method[@name='transition' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='io.intercom.com.bumptech.glide.request.transition.Transition.ViewAdapter']]"
		[global::Android.Runtime.Register ("transition", "(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/request/transition/Transition$ViewAdapter;)Z", "GetTransition_Ljava_lang_Object_Lio_intercom_com_bumptech_glide_request_transition_Transition_ViewAdapter_Handler")]
		public virtual unsafe bool Transition (global::Java.Lang.Object current, global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ITransitionViewAdapter adapter)
		{
			// current can be any Java.Lang.Object, so it is turned into a fresh local reference.
			// That reference must be deleted after the call, and the finally block deletes it even
			// if the call throws.
			var native_current = JNIEnv.ToLocalJniHandle (current);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_current);
				// A null adapter becomes a Java null reference.
				__args [1] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
				bool __rm;
				// The boolean comes straight back from the Java method, which is looked up by name
				// and signature.
				__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("transition.(Ljava/lang/Object;Lio/intercom/com/bumptech/glide/request/transition/Transition$ViewAdapter;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_current);
				// Both wrappers are kept alive until after the Java call, so their handles stay
				// valid while the call uses them.
				global::System.GC.KeepAlive (current);
				global::System.GC.KeepAlive (adapter);
			}
		}

		// Shared JNI lookup table for ViewTransition, used by its properties and by Transition.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/request/transition/ViewTransition", typeof (ViewTransition));

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewTransition']/interface[@name='ViewTransition.ViewTransitionAnimationFactory']"
		[Register ("io/intercom/com/bumptech/glide/request/transition/ViewTransition$ViewTransitionAnimationFactory", "", "IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition/IViewTransitionAnimationFactoryInvoker")]
		public interface IViewTransitionAnimationFactory : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request.transition']/class[@name='ViewTransition']/interface[@name='ViewTransition.ViewTransitionAnimationFactory']/method[@name='build' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("build", "(Landroid/content/Context;)Landroid/view/animation/Animation;", "GetBuild_Landroid_content_Context_Handler:IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition/IViewTransitionAnimationFactoryInvoker, IntercomAndroidSdkBase")]
			global::Android.Views.Animations.Animation Build (global::Android.Content.Context p0);

		}

		// Managed wrapper for Java objects that implement ViewTransitionAnimationFactory, so they
		// can be used through IViewTransitionAnimationFactory.
		[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/transition/ViewTransition$ViewTransitionAnimationFactory", DoNotGenerateAcw=true)]
		internal class IViewTransitionAnimationFactoryInvoker : global::Java.Lang.Object, IViewTransitionAnimationFactory {
			
			/// <summary>
			/// Lookup table for the interface type itself. java_class_ref reads the interface class
			/// from it, and Validate checks handles against that class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/com/bumptech/glide/request/transition/ViewTransition$ViewTransitionAnimationFactory", typeof (IViewTransitionAnimationFactoryInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, this threshold class is the runtime class of the wrapped
			/// object, held in the class_ref field.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, set in the constructor and released
			/// in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper for a Java handle, with transfer deciding ownership.
			/// </summary>
			public static global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition.IViewTransitionAnimationFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition.IViewTransitionAnimationFactory> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor. A handle whose object does not implement the
			/// interface throws InvalidCastException, naming both classes, before any wrapper state
			/// exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.intercom.com.bumptech.glide.request.transition.ViewTransition.ViewTransitionAnimationFactory"));
				return handle;
			}

			/// <summary>
			/// The class global reference is deleted only once. It is cleared after release, so a
			/// repeated Dispose finds zero and skips the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IViewTransitionAnimationFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference. It is promoted to a global one so it
				// stays valid across calls, and the local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_build_Landroid_content_Context_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for Java's build callback once and returns the cached instance
			/// after that.
			/// </summary>
			static Delegate GetBuild_Landroid_content_Context_Handler ()
			{
				if (cb_build_Landroid_content_Context_ == null)
					cb_build_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Landroid_content_Context_);
				return cb_build_Landroid_content_Context_;
			}

			/// <summary>
			/// Java calls this for build on a managed implementation. It resolves this and the
			/// Context without taking ownership, calls Build, and returns the Animation as a new
			/// local reference.
			/// </summary>
			static IntPtr n_Build_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition.IViewTransitionAnimationFactory __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Request.Transition.ViewTransition.IViewTransitionAnimationFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for build, looked up on the first call against the object's own class and
			/// reused by this instance after that.
			/// </summary>
			IntPtr id_build_Landroid_content_Context_;
			public unsafe global::Android.Views.Animations.Animation Build (global::Android.Content.Context p0)
			{
				if (id_build_Landroid_content_Context_ == IntPtr.Zero)
					id_build_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "build", "(Landroid/content/Context;)Landroid/view/animation/Animation;");
				JValue* __args = stackalloc JValue [1];
				// A null Context is passed as a Java null reference.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// CallObjectMethod returns a local reference, and the Animation wrapper takes it
				// over through TransferLocalRef.
				var __rm = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_build_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

		}
	}

}
