/*
 * Binds a Java annotation type whose glideName element returns a Java String as a C# string.
 * Annotation elements appear here as argument-less methods.
 */
namespace IO.Intercom.Com.Bumptech.Glide.Annotation
{
    [global::Android.Runtime.Register("io/intercom/com/bumptech/glide/annotation/GlideModule", "", "IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideModuleInvoker")]
    public interface IGlideModule : global::Java.Lang.Annotation.IAnnotation
    {
        [global::Android.Runtime.Register("glideName", "()Ljava/lang/String;", "GetGlideNameHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideModuleInvoker, MivoNix")]
        string GlideName();
    }
}
