using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor']"
    [Register("io/intercom/okhttp3/Interceptor", "", "IO.Intercom.Okhttp3.IInterceptorInvoker")]
    public interface IInterceptor : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor']/method[@name='intercept' and count(parameter)=1 and parameter[1][@type='io.intercom.okhttp3.Interceptor.Chain']]"
        [Register ("intercept", "(Lio/intercom/okhttp3/Interceptor$Chain;)Lio/intercom/okhttp3/Response;", "GetIntercept_Lio_intercom_okhttp3_Interceptor_Chain_Handler:IO.Intercom.Okhttp3.IInterceptorInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Response? Intercept (IO.Intercom.Okhttp3.IInterceptorChain? p0);
    }
}
