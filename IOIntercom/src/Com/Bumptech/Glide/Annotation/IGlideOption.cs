/*
 * Binds a Java annotation type with four elements: two booleans, an int and a string. Each is
 * bound as an argument-less C# method, because annotation elements are read as methods.
 */
namespace IO.Intercom.Com.Bumptech.Glide.Annotation
{
    [global::Android.Runtime.Register("io/intercom/com/bumptech/glide/annotation/GlideOption", "", "IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideOptionInvoker")]
    public interface IGlideOption : global::Java.Lang.Annotation.IAnnotation
    {
        /// <summary>
        /// Z in the descriptor is Java boolean, mapped to bool; the same holds for
        /// skipStaticMethod.
        /// </summary>
        [global::Android.Runtime.Register("memoizeStaticMethod", "()Z", "GetMemoizeStaticMethodHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideOptionInvoker, MivoNix")]
        bool MemoizeStaticMethod();
        
        /// <summary>
        /// The Java element is named override, so the C# method is Override. It returns a Java int
        /// (I) as a C# int.
        /// </summary>
        [global::Android.Runtime.Register("override", "()I", "GetOverrideHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideOptionInvoker, MivoNix")]
        int Override();
        
        [global::Android.Runtime.Register("skipStaticMethod", "()Z", "GetSkipStaticMethodHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideOptionInvoker, MivoNix")]
        bool SkipStaticMethod();
        
        [global::Android.Runtime.Register("staticMethodName", "()Ljava/lang/String;", "GetStaticMethodNameHandler:IO.Intercom.Com.Bumptech.Glide.Annotation.IGlideOptionInvoker, MivoNix")]
        string StaticMethodName();
        
    }
}
