/*
 * Binds the Java SheetListener callback interface so C# code can react to sheet actions. A title
 * action delivers a string and a submit delivers a string-keyed map; the close and web view load
 * notices carry no data.
 */
using System;
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk.Sheets
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/sheets/SheetListener", "", "IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker")]
    public interface ISheetListener : global::Android.Runtime.IJavaObject
    {

	[global::Android.Runtime.Register("onCloseSheetAction", "()V", "GetOnCloseSheetActionHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, MivoNix")]
	void OnCloseSheetAction();
        
        [global::Android.Runtime.Register("onSheetTitleAction", "(Ljava/lang/String;)V", "GetOnSheetTitleAction_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, MivoNix")]
        void OnSheetTitleAction(string p0);

        /// <summary>
        /// java/util/Map arrives as IDictionary&lt;String, Java.Lang.Object&gt;. The values stay
        /// Java objects, so readers must cast or convert each one, and the JNI signature does not
        /// check the key type.
        /// </summary>
        [global::Android.Runtime.Register("onSubmitSheetAction", "(Ljava/util/Map;)V", "GetOnSubmitSheetAction_Ljava_util_Map_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, MivoNix")] 
        void OnSubmitSheetAction(IDictionary<String, global::Java.Lang.Object> p0);

        [global::Android.Runtime.Register("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, MivoNix")]
        void OnWebViewFinishedLoad();
        
    }
}
