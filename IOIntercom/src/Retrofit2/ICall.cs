using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']"
    [Register("io/intercom/retrofit2/Call", "", "IO.Intercom.Retrofit2.ICallInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface ICall : global::Java.Lang.ICloneable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='isCanceled' and count(parameter)=0]"
        bool IsCanceled {
            // This call type is generic in Java over T, but the managed interface is not generic.
            // The "T" in JavaTypeParameters only records the Java type parameter, and callers must
            // cast the results of Execute and Callback themselves.
            [Register ("isCanceled", "()Z", "GetIsCanceledHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='isExecuted' and count(parameter)=0]"
        bool IsExecuted {
            // As with isCanceled, the getter carries the registration, and the "()Z" descriptor
            // has to stay in step with the Java method signature.
            [Register ("isExecuted", "()Z", "GetIsExecutedHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='cancel' and count(parameter)=0]"
        [Register ("cancel", "()V", "GetCancelHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
        void Cancel ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='clone' and count(parameter)=0]"
        [Register ("clone", "()Lio/intercom/retrofit2/Call;", "GetCloneHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
        new IO.Intercom.Retrofit2.ICall? Clone ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='io.intercom.retrofit2.Callback&lt;T&gt;']]"
        [Register ("enqueue", "(Lio/intercom/retrofit2/Callback;)V", "GetEnqueue_Lio_intercom_retrofit2_Callback_Handler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
        void Enqueue (IO.Intercom.Retrofit2.ICallback? p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='execute' and count(parameter)=0]"
        [Register ("execute", "()Lio/intercom/retrofit2/Response;", "GetExecuteHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
        IO.Intercom.Retrofit2.Response? Execute ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Call']/method[@name='request' and count(parameter)=0]"
        [Register ("request", "()Lio/intercom/okhttp3/Request;", "GetRequestHandler:IO.Intercom.Retrofit2.ICallInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Request? Request ();
    }
}
