using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http {

	[global::Android.Runtime.Register ("io/intercom/retrofit2/http/Body", "", "IO.Intercom.Retrofit2.Http.IBodyInvoker")]
	public partial interface IBody : global::Java.Lang.Annotation.IAnnotation {}
}
