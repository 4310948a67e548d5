/*
 * Binds a Java string helper whose static splitOnEmpty takes a string and returns a Java list of
 * strings, which managed code sees as an IList<string>. The call makes a Java local reference for
 * the argument and invokes the method through _members by its name-and-signature id. It then wraps
 * the returned list and deletes the argument reference in a finally block. The constructor creates
 * a Java instance only if this peer has no handle yet.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Commons.Utilities {
	/// <summary>
	/// <para>String utility methods</para>
	/// </summary>
	/// <java-name>io/intercom/android/sdk/commons/utilities/StringUtils</java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/commons/utilities/StringUtils", DoNotGenerateAcw=true)]
	public class StringUtils : global::Java.Lang.Object {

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

		protected StringUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/commons/utilities/StringUtils", typeof (StringUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='StringUtils']/constructor[@name='StringUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StringUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means this peer is bound to a Java object, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.commons.utilities']/class[@name='StringUtils']/method[@name='splitOnEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("splitOnEmpty", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> SplitOnEmpty (string? splitStr)
		{
			const string __id = "splitOnEmpty.(Ljava/lang/String;)Ljava/util/List;";
			// Converts the argument to a Java local reference, which the finally block deletes
			// whether or not the call succeeds.
			IntPtr native_splitStr = JNIEnv.NewString (splitStr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_splitStr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle takes over the returned local reference and presents the Java list
				// through the IList<string> interface.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_splitStr);
			}
		}

	}
}
