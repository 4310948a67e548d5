/*
 * Binds the Java class io.intercom.android.sdk.transforms.RoundedCornersTransform, a subclass of
 * the bound Glide BitmapTransformation. Its one public constructor passes an int radius to the
 * Java constructor. UpdateDiskCacheKey forwards a java.security.MessageDigest to the Java
 * implementation through JNI. Java calls into a managed override of that method arrive at the
 * static n_ callback, which the runtime finds through the handler name in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Transforms {
	/// <summary>
	/// <para>This class provides image transforms with rounded corners that can be used Glide when passing images.</para>
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/transforms/RoundedCornersTransform", DoNotGenerateAcw=true)]
	public class RoundedCornersTransform : global::IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap.BitmapTransformation
	{
		/// <summary>
		/// Holds the JNI class and method lookups for the Java type; the constructor and
		/// UpdateDiskCacheKey find their Java members here by signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/transforms/RoundedCornersTransform", typeof (RoundedCornersTransform));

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
		protected RoundedCornersTransform (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.transforms']/class[@name='RoundedCornersTransform']/constructor[@name='RoundedCornersTransform' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe RoundedCornersTransform (int radius) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a handle is bound to an existing Java object, so the
			// radius is not used to create another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The radius is the single int argument of the (I)V constructor. The same argument
				// array goes to both the start and finish steps, so the Java constructor receives
				// the value given here, for example 8 as int 8.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (radius);
				var __o = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Delegate for Java-to-managed calls of updateDiskCacheKey, built once by the handler
		/// below.
		/// </summary>
		static Delegate cb_updateDiskCacheKey_Ljava_security_MessageDigest_;
		/// <summary>
		/// Reached only by the handler name in the Register attribute on UpdateDiskCacheKey; it
		/// builds the callback delegate once and then reuses it.
		/// </summary>
		static Delegate GetUpdateDiskCacheKey_Ljava_security_MessageDigest_Handler ()
		{
			if (cb_updateDiskCacheKey_Ljava_security_MessageDigest_ == null)
				cb_updateDiskCacheKey_Ljava_security_MessageDigest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDiskCacheKey_Ljava_security_MessageDigest_);
			return cb_updateDiskCacheKey_Ljava_security_MessageDigest_;
		}

		/// <summary>
		/// Runs when Java calls updateDiskCacheKey on a managed subclass. It wraps the receiver and
		/// the digest without taking ownership, then calls the managed method.
		/// </summary>
		static void n_UpdateDiskCacheKey_Ljava_security_MessageDigest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageDigest)
		{
			global::IO.Intercom.Android.Sdk.Transforms.RoundedCornersTransform __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Transforms.RoundedCornersTransform> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.MessageDigest? messageDigest = global::Java.Lang.Object.GetObject<global::Java.Security.MessageDigest> (native_messageDigest, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateDiskCacheKey (messageDigest);
		}
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.transforms']/class[@name='RoundedCornersTransform']/method[@name='updateDiskCacheKey' and count(parameter)=1 and parameter[1][@type='java.security.MessageDigest']]"
		[global::Android.Runtime.Register ("updateDiskCacheKey", "(Ljava/security/MessageDigest;)V", "GetUpdateDiskCacheKey_Ljava_security_MessageDigest_Handler")]
		public virtual unsafe void UpdateDiskCacheKey (global::Java.Security.MessageDigest? messageDigest)
		{
			const string __id = "updateDiskCacheKey.(Ljava/security/MessageDigest;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A null digest becomes a null JNI reference; otherwise the wrapper's Java handle is
			// passed.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) messageDigest) == null ? IntPtr.Zero : ((global::Java.Lang.Object) messageDigest).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the digest wrapper reachable until the JNI call returns, so its handle
				// stays valid throughout the call.
				global::System.GC.KeepAlive (messageDigest);
			}
		}
#pragma warning restore 0169
	}
}
