/*
 * Binds a Java image header parser class to managed code through JNI, so that managed callers can
 * create new instances or wrap existing ones. A static peer-member table caches the Java class
 * lookup, and the properties hand its handle and managed type to the runtime. The wrapping
 * constructor adopts an existing reference, while the public constructor creates a new Java
 * object.
 */
namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap {

	/// <java-name>com/bumptech/glide/load/resource/bitmap/DefaultImageHeaderParser</java-name>
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/load/resource/bitmap/DefaultImageHeaderParser", DoNotGenerateAcw=true)]
	public sealed class DefaultImageHeaderParser : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once from the JNI class name and shared by every instance and property below.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/com/bumptech/glide/load/resource/bitmap/DefaultImageHeaderParser", typeof (DefaultImageHeaderParser));
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The transfer value decides whether this wrapper takes ownership of the given reference.
		/// </summary>
		internal DefaultImageHeaderParser (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bumptech.glide.load.resource.bitmap']/class[@name='DefaultImageHeaderParser']/constructor[@name='DefaultImageHeaderParser' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DefaultImageHeaderParser () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument "()V" constructor for this runtime
			// type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be bound before FinishCreateInstance runs, and TransferLocalRef
			// hands ownership of the local reference to this wrapper.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
