/*
 * Binds the Java class io.intercom.android.sdk.transforms.RoundTransform, a subclass of the bound
 * Glide BitmapTransformation, so .NET code can create it with its no-argument constructor. Its one
 * bound method, UpdateDiskCacheKey, passes a java.security.MessageDigest to the Java
 * implementation through JNI. When a managed subclass overrides that method, Java calls come back
 * through the static n_ callback, which the runtime finds by the handler name in the Register
 * attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Transforms {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/transforms/RoundTransform", DoNotGenerateAcw=true)]
	public class RoundTransform : global::IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap.BitmapTransformation
	{
		/// <summary>
		/// Holds the JNI class and method lookups for the Java type; UpdateDiskCacheKey finds its
		/// Java method here by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/transforms/RoundTransform", typeof (RoundTransform));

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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected RoundTransform (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of updateDiskCacheKey; the handler after the
		/// constructor fills it on first request.
		/// </summary>
		static Delegate cb_updateDiskCacheKey_Ljava_security_MessageDigest_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.transforms']/class[@name='RoundTransform']/constructor[@name='RoundTransform' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RoundTransform () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already exists for this wrapper, so no
			// second object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for this wrapper's runtime type, binds it with
				// SetHandle, and then runs the Java no-argument constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate GetUpdateDiskCacheKey_Ljava_security_MessageDigest_Handler ()
		{
			if (cb_updateDiskCacheKey_Ljava_security_MessageDigest_ == null)
				cb_updateDiskCacheKey_Ljava_security_MessageDigest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDiskCacheKey_Ljava_security_MessageDigest_);
			return cb_updateDiskCacheKey_Ljava_security_MessageDigest_;
		}

		/// <summary>
		/// Wraps the receiver and the digest without taking ownership of either JNI reference, then
		/// calls the managed method. A null digest reference gives a null MessageDigest.
		/// </summary>
		static void n_UpdateDiskCacheKey_Ljava_security_MessageDigest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageDigest)
		{
			global::IO.Intercom.Android.Sdk.Transforms.RoundTransform __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Transforms.RoundTransform> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.MessageDigest? messageDigest = global::Java.Lang.Object.GetObject<global::Java.Security.MessageDigest> (native_messageDigest, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateDiskCacheKey (messageDigest);
		}
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.transforms']/class[@name='RoundTransform']/method[@name='updateDiskCacheKey' and count(parameter)=1 and parameter[1][@type='java.security.MessageDigest']]"
		[global::Android.Runtime.Register ("updateDiskCacheKey", "(Ljava/security/MessageDigest;)V", "GetUpdateDiskCacheKey_Ljava_security_MessageDigest_Handler")]
		public virtual unsafe void UpdateDiskCacheKey (global::Java.Security.MessageDigest? messageDigest)
		{
			const string __id = "updateDiskCacheKey.(Ljava/security/MessageDigest;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A null digest becomes a null JNI reference; otherwise the wrapper's Java handle is
			// passed.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) messageDigest) == null ? IntPtr.Zero : ((global::Java.Lang.Object) messageDigest).Handle);
			try {
				// Runs Java updateDiskCacheKey on this object through JNI.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the digest wrapper reachable until the JNI call has returned, so its
				// handle is not released during the call.
				global::System.GC.KeepAlive (messageDigest);
			}
		}
#pragma warning restore 0169
	}
}
