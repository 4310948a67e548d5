/*
 * Binds the Java ClientConditionListener callback interface. Its conditionSatisfied method passes
 * two strings to the implementer and returns nothing.
 */
namespace IO.Intercom.Android.Sdk.Views
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/ClientConditionListener", "", "IO.Intercom.Android.Sdk.Views.IClientConditionListenerInvoker")]
    public interface IClientConditionListener : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Both Ljava/lang/String; arguments map to C# string, in the order p0 then p1.
        /// </summary>
        [global::Android.Runtime.Register("conditionSatisfied", "(Ljava/lang/String;Ljava/lang/String;)V", "GetConditionSatisfied_Ljava_lang_String_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Views.IClientConditionListenerInvoker, MivoNix")]
        void ConditionSatisfied(string p0, string p1);
    }
    
}
