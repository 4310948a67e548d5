using Android.Runtime;

namespace IO.Intercom.Com.Bumptech.Glide.Request {

	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/Request", DoNotGenerateAcw=true)]
	public partial interface IRequest : IJavaObject {}
}
