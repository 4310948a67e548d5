using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Conversation.Composer {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier", "", "IO.Intercom.Android.Sdk.Conversation.Composer.IComposerInputIndentifierInvoker")]
	public partial interface IComposerInputIndentifier : global::Java.Lang.Annotation.IAnnotation {}
}
