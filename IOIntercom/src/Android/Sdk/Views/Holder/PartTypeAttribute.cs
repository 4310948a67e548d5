/*
 * Maps the Java PartType annotation to a managed attribute that takes no arguments.
 */
#pragma warning disable 1591

namespace IO.Intercom.Android.Sdk.Views.Holder
{
	[global::Android.Runtime.AnnotationAttribute ("io.intercom.android.sdk.views.holder.PartType")]
	public class PartTypeAttribute : global::System.Attribute
	{
		public PartTypeAttribute ()
		{
		}
	}
}
