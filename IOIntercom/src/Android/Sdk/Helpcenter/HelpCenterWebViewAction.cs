/*
 * Exposes a Java help-center action, a string type plus a string-keyed map, to managed code
 * through JNI. The constructor creates the Java instance, turning both arguments into JNI local
 * references and freeing them afterwards. The Type and Value getters call the Java getters
 * virtually and convert the results back to managed values. The static n_ callbacks, with their
 * lazily cached delegates, are the route by which Java calls into a managed override of those
 * getters. Every lookup goes through the shared _members table, which is keyed by the Java class
 * name.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using IO.Intercom.Android.Sdk.Helpcenter;

namespace IO.Intercom.Android.Sdk.Helpcenter
{
    [global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewAction", DoNotGenerateAcw=true)]
    public class HelpCenterWebViewAction : global::Java.Lang.Object {
    
    	/// <summary>
    	/// Returns the JNI class handle that _members resolved for the Java class name.
    	/// </summary>
    	internal static new IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}
    
    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		get { return _members; }
    	}
    
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}
    
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}
    
    	/// <summary>
    	/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
    	/// reference or leaves it with the caller.
    	/// </summary>
    	protected HelpCenterWebViewAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    	{
    	}
    
    	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
    	public unsafe HelpCenterWebViewAction (string? type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? value)
    		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// A nonzero Handle means a Java instance is already attached to this peer, so creating
    		// a second one here would leave that instance unused.
    		if (Handle != IntPtr.Zero)
    			return;
    
    		// Both arguments become JNI local references, which the finally block must release
    		// whether creation succeeds or throws.
    		var native_type = global::Android.Runtime.JNIEnv.NewString (type);
    		var native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (value);
    		const string __id = "(Ljava/lang/String;Ljava/util/Map;)V";
    		try {
    			var __args = stackalloc JniArgumentValue [2];
    			__args [0] = new JniArgumentValue (native_type);
    			__args [1] = new JniArgumentValue (native_value);
    			// Passing this.GetType() lets a managed subclass get its own Java class. SetHandle
    			// takes ownership of the new reference before FinishCreateInstance runs the Java
    			// constructor against this peer.
    			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
    			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
    			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
    		} finally {
    			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
    			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
    			// Keeps the managed dictionary reachable until the Java call has finished, so that
    			// any Java object behind it is not collected while its handle is still in use.
    			global::System.GC.KeepAlive (value);
    		}
    	}
    
    	/// <summary>
    	/// Holds the marshaling delegate for getType; it is created on first request and reused
    	/// after that.
    	/// </summary>
    	static Delegate? cb_getType;
    #pragma warning disable 0169
    	/// <summary>
    	/// The Register attribute on Type names this method, and the runtime calls it when it binds
    	/// the native getType of a managed subclass.
    	/// </summary>
    	static Delegate GetGetTypeHandler ()
    	{
    		if (cb_getType == null)
    			cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
    		return cb_getType;
    	}
    
    	/// <summary>
    	/// Called from Java. It finds the managed peer without taking ownership of the reference,
    	/// reads Type (which may be overridden), and hands Java a new local string reference.
    	/// </summary>
    	static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
    	{
    		var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
    		return global::Android.Runtime.JNIEnv.NewString (__this.Type);
    	}
    #pragma warning restore 0169
    
    	public virtual unsafe string? Type {
    		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewAction']/method[@name='getType' and count(parameter)=0]"
    		[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
    		get {
    			const string __id = "getType.()Ljava/lang/String;";
    			// The id is written as "name.signature". The returned local reference is released
    			// by GetString because of TransferLocalRef.
    			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
    			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    		}
    	}
    
    	static Delegate? cb_getValue;
    #pragma warning disable 0169
    	static Delegate GetGetValueHandler ()
    	{
    		if (cb_getValue == null)
    			cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
    		return cb_getValue;
    	}
    
    	static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
    	{
    		var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.HelpCenterWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
    		// Converts the managed dictionary, which may be overridden, into a local java.util.Map
    		// reference for Java to use.
    		return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Value);
    	}
    #pragma warning restore 0169
    
    	public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Value {
    		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter']/class[@name='HelpCenterWebViewAction']/method[@name='getValue' and count(parameter)=0]"
    		[global::Android.Runtime.Register ("getValue", "()Ljava/util/Map;", "GetGetValueHandler")]
    		get {
    			const string __id = "getValue.()Ljava/util/Map;";
    			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
    			// Wraps the returned Map as a managed dictionary and takes over its local
    			// reference.
    			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    		}
    	}
    
    	/// <summary>
    	/// Binds the Java class name to this type; every InstanceMethods call above resolves and
    	/// caches its method IDs through this table.
    	/// </summary>
    	internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/HelpCenterWebViewAction", typeof (HelpCenterWebViewAction));
    }
}
