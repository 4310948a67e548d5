/*
 * Binds a Java annotation type whose value element returns a single Java Class, unlike Excludes,
 * whose value returns an array.
 */
namespace IO.Intercom.Com.Bumptech.Glide.Annotation
{
    [global::Android.Runtime.Register("io/intercom/com/bumptech/glide/annotation/GlideType", "", "IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideTypeInvoker")]
    public interface IGlideType : global::Java.Lang.Annotation.IAnnotation
    {
        [global::Android.Runtime.Register("value", "()Ljava/lang/Class;", "GetValueHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideTypeInvoker, MivoNix")]
        global::Java.Lang.Class Value();
    }
}
