using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Converter']"
    [Register("io/intercom/retrofit2/Converter", "", "IO.Intercom.Retrofit2.IConverterInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"F","T"})]
    public interface IConverter : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Converter']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='F']]"
        [Register ("convert", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetConvert_Ljava_lang_Object_Handler:IO.Intercom.Retrofit2.IConverterInvoker, MivoNix")]
        Java.Lang.Object? Convert (Java.Lang.Object? p0);
    }
}
