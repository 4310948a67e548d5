using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='CallAdapter']"
    [Register("io/intercom/retrofit2/CallAdapter", "", "IO.Intercom.Retrofit2.ICallAdapterInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"R","T"})]
    public interface ICallAdapter : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='CallAdapter']/method[@name='adapt' and count(parameter)=1 and parameter[1][@type='io.intercom.retrofit2.Call&lt;T&gt;']]"
        [Register ("adapt", "(Lio/intercom/retrofit2/Call;)Ljava/lang/Object;", "GetAdapt_Lio_intercom_retrofit2_Call_Handler:IO.Intercom.Retrofit2.ICallAdapterInvoker, MivoNix")]
        Java.Lang.Object? Adapt (IO.Intercom.Retrofit2.ICall? p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='CallAdapter']/method[@name='responseType' and count(parameter)=0]"
        [Register ("responseType", "()Ljava/lang/reflect/Type;", "GetResponseTypeHandler:IO.Intercom.Retrofit2.ICallAdapterInvoker, MivoNix")]
        Java.Lang.Reflect.IType? ResponseType ();
    }
}
