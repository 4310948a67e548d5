/*
 * Mirrors the Java BuildConfig constants of the commons library as C# constants, and lets C#
 * create an instance of that Java class through JNI using the class handle held by _members.
 */
using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Commons
{
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/commons/BuildConfig", DoNotGenerateAcw = true)]
    public sealed class BuildConfig : Java.Lang.Object
	{
		/// <summary>
		/// Each RegisterAttribute names the Java field that a constant mirrors; C# const values are
		/// copied into calling assemblies when those compile, so a changed value only reaches
		/// callers after they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("APPLICATION_ID")]
		public const string ApplicationId = "io.intercom.android.sdk.commons";

		[global::Android.Runtime.RegisterAttribute ("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.RegisterAttribute ("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.RegisterAttribute ("FLAVOR")]
		public const string Flavor = "";

		[global::Android.Runtime.RegisterAttribute ("VERSION_CODE")]
		public const int VersionCode = 12;

		[global::Android.Runtime.RegisterAttribute ("VERSION_NAME")]
		public const string VersionName = "2.0.0";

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

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached, the constructor stops here and no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The order is fixed: the Java object is created, this peer takes over its local
			// reference, then construction is completed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static new readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/commons/BuildConfig", typeof (BuildConfig));
	}
}
