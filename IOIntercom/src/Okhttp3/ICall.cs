using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']"
    [Register("io/intercom/okhttp3/Call", "", "IO.Intercom.Okhttp3.ICallInvoker")]
    public interface ICall : global::Java.Lang.ICloneable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='isCanceled' and count(parameter)=0]"
        bool IsCanceled {
            // The JNI name keeps the Java "is" prefix while the managed property drops it, so
            // renaming either side breaks the binding between them. The "()Z" signature maps the
            // Java boolean return to a C# bool.
            [Register ("isCanceled", "()Z", "GetIsCanceledHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='isExecuted' and count(parameter)=0]"
        bool IsExecuted {
            // This is a getter-only property because the Java method takes no arguments. The
            // Register attribute must sit on the accessor rather than the property, since the
            // accessor is the member the runtime binds to the Java method.
            [Register ("isExecuted", "()Z", "GetIsExecutedHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='cancel' and count(parameter)=0]"
        [Register ("cancel", "()V", "GetCancelHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
        void Cancel ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='clone' and count(parameter)=0]"
        [Register ("clone", "()Lio/intercom/okhttp3/Call;", "GetCloneHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
        new IO.Intercom.Okhttp3.ICall Clone ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='io.intercom.okhttp3.Callback']]"
        [Register ("enqueue", "(Lio/intercom/okhttp3/Callback;)V", "GetEnqueue_Lio_intercom_okhttp3_Callback_Handler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
        void Enqueue (IO.Intercom.Okhttp3.ICallback? p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='execute' and count(parameter)=0]"
        [Register ("execute", "()Lio/intercom/okhttp3/Response;", "GetExecuteHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Response? Execute ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call']/method[@name='request' and count(parameter)=0]"
        [Register ("request", "()Lio/intercom/okhttp3/Request;", "GetRequestHandler:IO.Intercom.Okhttp3.ICallInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Request? Request ();
    }
}
