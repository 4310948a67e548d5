/*
 * Binds a Java factory that turns a text string into a list of block builders, using a
 * text-splitting strategy given at construction. The constructor creates the Java object through
 * _members in two steps, with SetHandle between them. GetBlocksForText calls the Java method
 * virtually and wraps the java.util.List it returns. When a managed subclass overrides
 * GetBlocksForText, Java calls reach that override through the cached delegate from
 * GetGetBlocksForText_Ljava_lang_String_Handler. That delegate runs
 * n_GetBlocksForText_Ljava_lang_String_, which converts the argument and the result across JNI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	/// <summary>
	/// <para>Converts text into appropriate
	///  <c>Block</c>
	/// </para>
	/// </summary>
	/// <java-name>io/intercom/android/sdk/blocks/BlockFactory</java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/BlockFactory", DoNotGenerateAcw=true)]
	public class BlockFactory : global::Java.Lang.Object {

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

		protected BlockFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/BlockFactory", typeof (BlockFactory));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockFactory']/constructor[@name='BlockFactory' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.logic.TextSplittingStrategy']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", "")]
		public unsafe BlockFactory (global::IO.Intercom.Android.Sdk.Blocks.Logic.TextSplittingStrategy? textSplittingStrategy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java instance already exists for this peer, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null strategy goes to Java as a null reference.
			__args [0] = new JniArgumentValue ((textSplittingStrategy == null) ? IntPtr.Zero : textSplittingStrategy.Handle);
			// Creation is split in two so that SetHandle binds this peer to the new Java object
			// before FinishCreateInstance runs the constructor with the arguments; GetType() lets
			// a managed subclass be created as itself.
			var __ret = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", GetType (), __args);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", this, __args);
			// Keeps the strategy peer from being collected until the Java constructor has used its
			// handle.
			global::System.GC.KeepAlive (textSplittingStrategy);
		}

		static Delegate? cb_getBlocksForText_Ljava_lang_String_;
		static Delegate GetGetBlocksForText_Ljava_lang_String_Handler ()
		{
			// Creates the callback delegate once and caches it; later registrations return the
			// same delegate.
			if (cb_getBlocksForText_Ljava_lang_String_ == null)
				cb_getBlocksForText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBlocksForText_Ljava_lang_String_);
			return cb_getBlocksForText_Ljava_lang_String_;
		}

		static IntPtr n_GetBlocksForText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			// DoNotTransfer, because both incoming references stay owned by the Java caller.
			IO.Intercom.Android.Sdk.Blocks.BlockFactory __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.BlockFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java string becomes a null managed string.
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a Java list local reference, which goes back to the Java
			// caller as the return value.
			IntPtr __ret = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.ToLocalJniHandle (__this.GetBlocksForText (text));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlockFactory']/method[@name='getBlocksForText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getBlocksForText", "(Ljava/lang/String;)Ljava/util/List;", "GetGetBlocksForText_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>? GetBlocksForText (string? text)
		{
			const string __id = "getBlocksForText.(Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				// Dispatched virtually, so the Java object's own getBlocksForText implementation
				// is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// FromJniHandle takes over the returned local reference and presents the Java list
				// as an IList of builders; a zero handle gives null.
				return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Models.Block.Builder>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

	}
}
