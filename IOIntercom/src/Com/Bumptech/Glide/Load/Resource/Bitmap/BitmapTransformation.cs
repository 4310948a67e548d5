using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Bitmap {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='BitmapTransformation']"
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapTransformation", DoNotGenerateAcw=true)]
	public abstract class BitmapTransformation : global::Java.Lang.Object {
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

		protected BitmapTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='BitmapTransformation']/constructor[@name='BitmapTransformation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BitmapTransformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created this object and the runtime is attaching a
			// managed peer; creating another Java instance here would leave two.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing this.GetType() lets a managed subclass construct its own generated Java
				// class instead of the abstract base.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// calls the constructor makes into overridden methods find this object.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.com.bumptech.glide.load.resource.bitmap']/class[@name='BitmapTransformation']/constructor[@name='BitmapTransformation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		[Obsolete ("deprecated")]
		public unsafe BitmapTransformation (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches the Java constructor as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapTransformation", typeof (BitmapTransformation));
	}

	/// <summary>
	/// Concrete type used to wrap Java instances seen as the abstract BitmapTransformation, which
	/// cannot itself be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapTransformation", DoNotGenerateAcw=true)]
	internal class BitmapTransformationInvoker : BitmapTransformation {

		public BitmapTransformationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/com/bumptech/glide/load/resource/bitmap/BitmapTransformation", typeof (BitmapTransformationInvoker));
	}
}
