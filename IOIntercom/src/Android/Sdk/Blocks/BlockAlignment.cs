/*
 * Exposes a Java enum of block alignments to managed code, reaching its three static constants,
 * its gravity getter and its static lookup methods through JNI. Every member goes through the
 * shared _members table. That table resolves the Java class by its JNI name, then finds fields and
 * methods by strings that join a name and a type signature. The static accessors and lookups each
 * wrap the returned local reference in a managed peer, and that peer takes over the reference. The
 * abstract Gravity getter can also be called from Java: the runtime gets a callback from
 * GetGetGravityHandler, and n_GetGravity forwards the call to the managed object's Gravity.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	/// <summary>
	/// <para>Enum defining the alignment options used when displaying a Block</para>
	/// </summary>
	/// <java-name>io/intercom/android/sdk/blocks/BlockAlignment</java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/BlockAlignment", DoNotGenerateAcw=true)]
	public abstract class BlockAlignment : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java class that _members resolved, for raw JNI calls that need the class
		/// rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, this names this exact binding type to the base class, so the base
		/// class can tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected BlockAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type; the class path must match the Java class exactly, or every field and
		/// method lookup through it fails.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/BlockAlignment", typeof (BlockAlignment));

		[global::Android.Runtime.Register ("CENTER")]
		public static global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? Center {
			get {
				// The id is the field name, a dot, then the field's JNI type signature; both parts
				// must match the Java field.
				const string __id = "CENTER.Lio/intercom/android/sdk/blocks/BlockAlignment;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from GetObjectValue to the peer, so
				// the reference is not left behind; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lookup as Center; only the field name in the id differs.
		/// </summary>
		[global::Android.Runtime.Register ("LEFT")]
		public static global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? Left {
			get {
				const string __id = "LEFT.Lio/intercom/android/sdk/blocks/BlockAlignment;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("RIGHT")]
		public static global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? Right {
			get {
				const string __id = "RIGHT.Lio/intercom/android/sdk/blocks/BlockAlignment;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockAlignment']/method[@name='getGravity' and count(parameter)=0]"
		public abstract int Gravity {
			// Ties the Java method getGravity, with signature ()I (no arguments, returns int), to
			// the handler factory named in the third argument, so Java calls can reach an
			// override.
			[global::Android.Runtime.Register ("getGravity", "()I", "GetGetGravityHandler")]
			get;
		}

		static Delegate? cb_getGravity;
		/// <summary>
		/// Builds the JNI callback delegate on the first request and caches it in cb_getGravity, so
		/// later requests reuse the same delegate.
		/// </summary>
		static Delegate GetGetGravityHandler ()
		{
			if (cb_getGravity == null)
				cb_getGravity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGravity);
			return cb_getGravity;
		}

		static int n_GetGravity (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller; the peer lookup must
			// not release it.
			IO.Intercom.Android.Sdk.Blocks.BlockAlignment __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Gravity;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockAlignment']/method[@name='alignValueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("alignValueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? AlignValueOf (string? align)
		{
			const string __id = "alignValueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/BlockAlignment;";
			// Makes a Java local reference for the managed string; the finally block deletes it
			// after the call, even if the call throws.
			IntPtr native_align = JNIEnv.NewString (align);
			try {
				// The single argument lives on the stack only until this method returns, which
				// covers the synchronous Java call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_align);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_align);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? ValueOf (string? name)
		{
			// Same path as AlignValueOf, but it calls the enum's standard valueOf with the
			// constant name.
			const string __id = "valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/BlockAlignment;";
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockAlignment']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/blocks/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? []? Values ()
		{
			const string __id = "values.()[Lio/intercom/android/sdk/blocks/BlockAlignment;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a managed array of BlockAlignment peers
			// and takes over the array's local reference.
			return (global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment? []?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Blocks.BlockAlignment));
		}
	}
}
