/*
 * Wraps a Java object built from a Context and a Provider, and exposes four no-argument calls that
 * play conversation sounds. Each public method forwards to the Java method of the same name
 * through the shared _members table. Each n_ method, with its cached delegate, lets a Java caller
 * reach a managed subclass that overrides the method. The constructor must create or attach the
 * Java peer first, since every call dispatches on that peer's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Conversation
{
	/// <java-name>
	/// io/intercom/android/sdk/conversation/SoundPlayer
	/// </java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/SoundPlayer", DoNotGenerateAcw=true)]
	public class SoundPlayer : global::Java.Lang.Object {

		/// <summary>
		/// Each field caches its JNI callback delegate after the first request, so the delegate is
		/// reused on later registrations.
		/// </summary>
		static Delegate cb_playMessageReceivedSound;
		static Delegate cb_playOperatorReceivedSound;
		static Delegate cb_playReplyFailedSound;
		static Delegate cb_playReplySentSound;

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
		/// Wraps an existing Java object; transfer decides whether this wrapper owns javaReference.
		/// </summary>
		protected SoundPlayer (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lio/intercom/android/sdk/Provider;)V", "")]
		public unsafe SoundPlayer (global::Android.Content.Context context, global::IO.Intercom.Android.Sdk.IProvider appConfigProvider)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context or provider reaches Java as null (IntPtr.Zero) and is not rejected on
			// the managed side.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (appConfigProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) appConfigProvider).Handle);
			const string __id = "(Landroid/content/Context;Lio/intercom/android/sdk/Provider;)V";
				// Start, bind the handle, then finish, in that order, so the wrapper owns the new
				// object's reference before creation completes.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both arguments alive until after the JNI call, so their Java handles stay
			// valid for its whole duration.
			GC.KeepAlive (context);
			GC.KeepAlive (appConfigProvider);
		}


		/// <summary>
		/// The Register attribute on PlayMessageReceivedSound names this method; it supplies the
		/// native callback when a subclass overrides that method.
		/// </summary>
		static Delegate GetPlayMessageReceivedSoundHandler ()
		{
			if (cb_playMessageReceivedSound == null)
				cb_playMessageReceivedSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlayMessageReceivedSound);
			return cb_playMessageReceivedSound;
		}

		/// <summary>
		/// Java calls this entry point. It looks up the managed wrapper without taking ownership of
		/// native__this, then calls the method, which may be overridden.
		/// </summary>
		static void n_PlayMessageReceivedSound (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlayMessageReceivedSound ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='SoundPlayer']/method[@name='playMessageReceivedSound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("playMessageReceivedSound", "()V", "GetPlayMessageReceivedSoundHandler")]
		public virtual unsafe void PlayMessageReceivedSound ()
		{
			const string __id = "playMessageReceivedSound.()V";
			// The Java method takes no arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached connector for playOperatorReceivedSound, following the same pattern.
		/// </summary>
		static Delegate GetPlayOperatorReceivedSoundHandler ()
		{
			if (cb_playOperatorReceivedSound == null)
				cb_playOperatorReceivedSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlayOperatorReceivedSound);
			return cb_playOperatorReceivedSound;
		}

		/// <summary>
		/// Java-to-managed path for playOperatorReceivedSound.
		/// </summary>
		static void n_PlayOperatorReceivedSound (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlayOperatorReceivedSound ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='SoundPlayer']/method[@name='playOperatorReceivedSound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("playOperatorReceivedSound", "()V", "GetPlayOperatorReceivedSoundHandler")]
		public virtual unsafe void PlayOperatorReceivedSound ()
		{
			const string __id = "playOperatorReceivedSound.()V";
			// Same no-argument void call as PlayMessageReceivedSound.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached connector for playReplyFailedSound.
		/// </summary>
		static Delegate GetPlayReplyFailedSoundHandler ()
		{
			if (cb_playReplyFailedSound == null)
				cb_playReplyFailedSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlayReplyFailedSound);
			return cb_playReplyFailedSound;
		}

		/// <summary>
		/// Java-to-managed path for playReplyFailedSound.
		/// </summary>
		static void n_PlayReplyFailedSound (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlayReplyFailedSound ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='SoundPlayer']/method[@name='playReplyFailedSound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("playReplyFailedSound", "()V", "GetPlayReplyFailedSoundHandler")]
		public virtual unsafe void PlayReplyFailedSound ()
		{
			const string __id = "playReplyFailedSound.()V";
			// Same no-argument void call, aimed at playReplyFailedSound.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached connector for playReplySentSound.
		/// </summary>
		static Delegate GetPlayReplySentSoundHandler ()
		{
			if (cb_playReplySentSound == null)
				cb_playReplySentSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlayReplySentSound);
			return cb_playReplySentSound;
		}

		/// <summary>
		/// Java-to-managed path for playReplySentSound.
		/// </summary>
		static void n_PlayReplySentSound (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Conversation.SoundPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlayReplySentSound ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.conversation']/class[@name='SoundPlayer']/method[@name='playReplySentSound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("playReplySentSound", "()V", "GetPlayReplySentSoundHandler")]
		public virtual unsafe void PlayReplySentSound ()
		{
			const string __id = "playReplySentSound.()V";
			// Same no-argument void call, aimed at playReplySentSound.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Peer table bound to the Java class name; every call in this class resolves its method
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/conversation/SoundPlayer", typeof (SoundPlayer));
	}
}
