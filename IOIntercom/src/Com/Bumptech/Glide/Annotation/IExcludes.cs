/*
 * Binds a Java annotation type as an interface extending IAnnotation. Its value element returns an
 * array of Java Class objects.
 */
namespace IO.Intercom.Com.Bumptech.Glide.Annotation
{
    [global::Android.Runtime.Register("io/intercom/com/bumptech/glide/annotation/Excludes", "", "IO.Intercom.Com.Bumptech.Glide.Annotation.IExcludesInvoker")]
    public interface IExcludes : global::Java.Lang.Annotation.IAnnotation
    {
        /// <summary>
        /// The descriptor [Ljava/lang/Class; is a Java Class array, bound as Java.Lang.Class[].
        /// </summary>
        [global::Android.Runtime.Register("value", "()[Ljava/lang/Class;", "GetValueHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IExcludesInvoker, MivoNix")]
        global::Java.Lang.Class[] Value();
        
    }
}
