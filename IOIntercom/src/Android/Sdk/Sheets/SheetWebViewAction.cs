/*
 * Exposes the Java SheetWebViewAction class to .NET: an object with a type string, a payload map
 * and a metadata map. Each property getter calls the matching Java getter through _members by its
 * name-and-signature id. It then turns the returned local reference into a .NET string or
 * IDictionary, taking ownership of the reference. The n_ methods serve the other direction: when
 * Java calls getType, getPayload or getMetaData on a managed subclass that overrides a property,
 * they read the managed property and return a new local reference. The three-argument constructor
 * creates the Java object and binds it to this managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewAction", DoNotGenerateAcw=true)]
	public class SheetWebViewAction : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class from _members; it holds the same value that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected SheetWebViewAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMetaData;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached; the Register attribute on MetaData names this method so that Java
		/// calls can be routed to n_GetMetaData.
		/// </summary>
		static Delegate GetGetMetaDataHandler ()
		{
			if (cb_getMetaData == null)
				cb_getMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetaData);
			return cb_getMetaData;
		}

		static IntPtr n_GetMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference to a java.util.Map, which becomes the
			// Java method's return value.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.MetaData);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> MetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewAction']/method[@name='getMetaData' and count(parameter)=0]"
			[Register ("getMetaData", "()Ljava/util/Map;", "GetGetMetaDataHandler")]
			get {
				// The id has the form "name.signature", the key under which _members resolves and
				// caches the Java method.
				const string __id = "getMetaData.()Ljava/util/Map;";
				
				// Invoked virtually, so an override in a Java subclass of the object runs rather
				// than the base getter.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; no separate DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPayload;
#pragma warning disable 0169
		static Delegate GetGetPayloadHandler ()
		{
			if (cb_getPayload == null)
				cb_getPayload = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPayload);
			return cb_getPayload;
		}

		static IntPtr n_GetPayload (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Payload);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Payload {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewAction']/method[@name='getPayload' and count(parameter)=0]"
			[Register ("getPayload", "()Ljava/util/Map;", "GetGetPayloadHandler")]
			get {
				const string __id = "getPayload.()Ljava/util/Map;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Type value is returned to Java as a new Java string local reference.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		public virtual unsafe string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewAction']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to .NET and releases the local reference as
				// part of the conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.sheets']/class[@name='SheetWebViewAction']/constructor[@name='SheetWebViewAction' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='java.util.Map']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
		public unsafe SheetWebViewAction (string type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> payload, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> metaData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so none is
			// created; otherwise a new one is built from the three arguments.
			if (Handle != IntPtr.Zero)
				return;
			
			// All three arguments become local references before the try, and the finally block
			// deletes them whether creation succeeds or throws.
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_payload = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (payload);
			IntPtr native_metaData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (metaData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_payload);
				__args [2] = new JniArgumentValue (native_metaData);
				// The Java object is started for this.GetType(), so a managed subclass gets its
				// own Java class. It is bound with SetHandle, and only then is
				// FinishCreateInstance called, so the peer already owns the handle while creation
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_payload);
				JNIEnv.DeleteLocalRef (native_metaData);
				// Keeps both dictionaries reachable until their Java copies have been made and the
				// constructor call has returned.
				GC.KeepAlive (payload);
				GC.KeepAlive (metaData);
			}
			
		}
		/// <summary>
		/// Ties the Java class name to this type; every property and constructor above resolves its
		/// Java methods through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewAction", typeof (SheetWebViewAction));
	}
}
