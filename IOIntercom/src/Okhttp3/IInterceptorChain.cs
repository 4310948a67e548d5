using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']"
    [Register("io/intercom/okhttp3/Interceptor$Chain", "", "IO.Intercom.Okhttp3.IInterceptorChainInvoker")]
    public interface IInterceptorChain : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='call' and count(parameter)=0]"
        [Register ("call", "()Lio/intercom/okhttp3/Call;", "GetCallHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.ICall? Call ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='connectTimeoutMillis' and count(parameter)=0]"
        [Register ("connectTimeoutMillis", "()I", "GetConnectTimeoutMillisHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        int ConnectTimeoutMillis ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='connection' and count(parameter)=0]"
        [Register ("connection", "()Lio/intercom/okhttp3/Connection;", "GetConnectionHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.IConnection? Connection ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='proceed' and count(parameter)=1 and parameter[1][@type='io.intercom.okhttp3.Request']]"
        [Register ("proceed", "(Lio/intercom/okhttp3/Request;)Lio/intercom/okhttp3/Response;", "GetProceed_Lio_intercom_okhttp3_Request_Handler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Response? Proceed (IO.Intercom.Okhttp3.Request? p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='readTimeoutMillis' and count(parameter)=0]"
        [Register ("readTimeoutMillis", "()I", "GetReadTimeoutMillisHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        int ReadTimeoutMillis ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='request' and count(parameter)=0]"
        [Register ("request", "()Lio/intercom/okhttp3/Request;", "GetRequestHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Request? Request ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withConnectTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
        [Register ("withConnectTimeout", "(ILjava/util/concurrent/TimeUnit;)Lio/intercom/okhttp3/Interceptor$Chain;", "GetWithConnectTimeout_ILjava_util_concurrent_TimeUnit_Handler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.IInterceptorChain? WithConnectTimeout (int p0, Java.Util.Concurrent.TimeUnit? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withReadTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
        [Register ("withReadTimeout", "(ILjava/util/concurrent/TimeUnit;)Lio/intercom/okhttp3/Interceptor$Chain;", "GetWithReadTimeout_ILjava_util_concurrent_TimeUnit_Handler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.IInterceptorChain? WithReadTimeout (int p0, Java.Util.Concurrent.TimeUnit? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withWriteTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
        [Register ("withWriteTimeout", "(ILjava/util/concurrent/TimeUnit;)Lio/intercom/okhttp3/Interceptor$Chain;", "GetWithWriteTimeout_ILjava_util_concurrent_TimeUnit_Handler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        IO.Intercom.Okhttp3.IInterceptorChain? WithWriteTimeout (int p0, Java.Util.Concurrent.TimeUnit? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Interceptor.Chain']/method[@name='writeTimeoutMillis' and count(parameter)=0]"
        [Register ("writeTimeoutMillis", "()I", "GetWriteTimeoutMillisHandler:IO.Intercom.Okhttp3.IInterceptorChainInvoker, MivoNix")]
        int WriteTimeoutMillis ();
    }
}
