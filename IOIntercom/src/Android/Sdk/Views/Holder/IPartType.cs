using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Views.Holder {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/holder/PartType", "", "IO.Intercom.Android.Sdk.Views.Holder.IPartTypeInvoker")]
	public partial interface IPartType : global::Java.Lang.Annotation.IAnnotation {}
}
