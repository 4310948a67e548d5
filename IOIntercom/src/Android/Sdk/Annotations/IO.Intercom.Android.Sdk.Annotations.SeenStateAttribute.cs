/*
 * Carries the Java SeenState annotation into .NET as an empty attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Annotations {
	[global::Android.Runtime.AnnotationAttribute ("io.intercom.android.sdk.annotations.SeenState")]
	public class SeenStateAttribute : global::System.Attribute {
	}
}
