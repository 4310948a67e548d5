using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Google.Gson.Annotations
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.com.google.gson.annotations']/interface[@name='Until']"
    [Register("io/intercom/com/google/gson/annotations/Until", "", "IO.Intercom.Com.Google.Gson.Annotations.IUntilInvoker")]
    public interface IUntil : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.google.gson.annotations']/interface[@name='Until']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()D", "GetValueHandler:IO.Intercom.Com.Google.Gson.Annotations.IUntilInvoker, MivoNix")]
        double Value ();
    }
}
