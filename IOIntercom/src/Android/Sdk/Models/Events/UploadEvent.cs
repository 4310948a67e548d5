using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/events/UploadEvent", DoNotGenerateAcw=true)]
	public partial class UploadEvent : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.UploadEvent._members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.UploadEvent._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return IO.Intercom.Android.Sdk.Models.Events.UploadEvent._members.ManagedPeerType;
			}
		}

		protected UploadEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']/constructor[@name='UploadEvent' and count(parameter)=4 and parameter[1][@type='io.intercom.android.sdk.models.Upload'] and parameter[2][@type='long'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/models/Upload;JILjava/lang/String;)V", "")]
		public unsafe UploadEvent (global::IO.Intercom.Android.Sdk.Models.Upload upload, long size, int tempPartPosition, string tempPartId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the runtime has already attached a Java object to this
			// wrapper.
			if (PeerReference.Handle != IntPtr.Zero)
				return;

			// The temporary string exists before the try, so the finally block can always release
			// it.
			IntPtr native_tempPartId = JNIEnv.NewString (tempPartId);
			try {
				// Four slots matching the signature order: upload, long, int, string.
				var __args = stackalloc JniArgumentValue [4];
				// A null upload becomes IntPtr.Zero, seen as null in Java.
				__args [0] = new JniArgumentValue ((upload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) upload).Handle);
				// The size travels as the 64-bit J argument. A value such as 5000000000 fits here,
				// though it would overflow an int.
				__args [1] = new JniArgumentValue (size);
				__args [2] = new JniArgumentValue (tempPartPosition);
				__args [3] = new JniArgumentValue (native_tempPartId);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/models/Upload;JILjava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/models/Upload;JILjava/lang/String;)V", this, __args);
			} finally {
				// Deleted in finally so the temporary string does not leak if construction throws.
				JNIEnv.DeleteLocalRef (native_tempPartId);
				// Keeps the upload wrapper alive until the Java constructor has used its handle.
				GC.KeepAlive (upload);
			}
		}

		static Delegate cb_getSize;
		#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long goes back to Java unchanged, with no reference to convert.
			return __this.Size;
		}
		#pragma warning restore 0169

		public virtual unsafe long Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()J";
				
			// InvokeVirtualInt64Method returns the primitive directly, so nothing needs freeing.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate cb_getTempPartId;
		#pragma warning disable 0169
		static Delegate GetGetTempPartIdHandler ()
		{
			// Created on first use and cached for reuse.
			if (cb_getTempPartId == null)
				cb_getTempPartId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTempPartId);
			return cb_getTempPartId;
		}

		static IntPtr n_GetTempPartId (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this because of DoNotTransfer.
			global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed TempPartId into a new Java string for the caller.
			return JNIEnv.NewString (__this.TempPartId);
		}
		#pragma warning restore 0169

		public virtual unsafe string TempPartId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']/method[@name='getTempPartId' and count(parameter)=0]"
			[Register ("getTempPartId", "()Ljava/lang/String;", "GetGetTempPartIdHandler")]
			get {
				const string __id = "getTempPartId.()Ljava/lang/String;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java string and frees its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTempPartPosition;
		#pragma warning disable 0169
		static Delegate GetGetTempPartPositionHandler ()
		{
			if (cb_getTempPartPosition == null)
				cb_getTempPartPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTempPartPosition);
			return cb_getTempPartPosition;
		}

		static int n_GetTempPartPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returned to Java as a plain int.
			return __this.TempPartPosition;
		}
		#pragma warning restore 0169

		public virtual unsafe int TempPartPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']/method[@name='getTempPartPosition' and count(parameter)=0]"
			[Register ("getTempPartPosition", "()I", "GetGetTempPartPositionHandler")]
			get {
				const string __id = "getTempPartPosition.()I";
				
			// Reads the Java int by value, so there is no handle to manage.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate cb_getUpload;
		#pragma warning disable 0169
		static Delegate GetGetUploadHandler ()
		{
			if (cb_getUpload == null)
				cb_getUpload = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpload);
			return cb_getUpload;
		}

		static IntPtr n_GetUpload (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Events.UploadEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind Upload.
			return JNIEnv.ToLocalJniHandle (__this.Upload);
		}
		#pragma warning restore 0169

		public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Upload Upload {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models.events']/class[@name='UploadEvent']/method[@name='getUpload' and count(parameter)=0]"
			[Register ("getUpload", "()Lio/intercom/android/sdk/models/Upload;", "GetGetUploadHandler")]
			get {
				const string __id = "getUpload.()Lio/intercom/android/sdk/models/Upload;";
				
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned upload and takes ownership of its local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Upload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this type to the Java class by JNI name and caches the method IDs the getters use.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/events/UploadEvent", typeof (UploadEvent));
	}
}
