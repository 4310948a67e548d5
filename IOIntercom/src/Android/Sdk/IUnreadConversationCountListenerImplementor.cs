using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk {

	public class UnreadConversationCountEventArgs : global::System.EventArgs {

		public UnreadConversationCountEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/UnreadConversationCountListenerImplementor")]
	internal sealed class IUnreadConversationCountListenerImplementor : global::Java.Lang.Object, IUnreadConversationCountListener {

		object sender;

		public IUnreadConversationCountListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/UnreadConversationCountListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<UnreadConversationCountEventArgs> Handler;

		public void OnCountUpdate (int p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new UnreadConversationCountEventArgs (p0));
		}

		internal static bool __IsEmpty (IUnreadConversationCountListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
