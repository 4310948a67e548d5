/*
 * Exposes a Java request object to managed code as a sealed wrapper whose properties and methods
 * each forward to the Java method with the same JNI name and signature, through the shared
 * _members table. No request state is kept on the managed side beyond the wrapped Java handle. The
 * status getters each make one boolean call. Begin, Clear, Pause, Recycle and OnSizeReady make
 * void calls, and IsEquivalentTo passes another request's handle across. Instances are made only
 * from an existing Java reference through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Bumptech.Glide.Request {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']"
	[global::Android.Runtime.Register ("io/intercom/com/bumptech/glide/request/SingleRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public sealed class SingleRequest : global::Java.Lang.Object, global::IO.Intercom.Com.Bumptech.Glide.Request.IRequest, global::IO.Intercom.Com.Bumptech.Glide.Util.Pool.FactoryPools.IPoolable {
		// Gives the JNI class handle that _members resolved for this type, the same value
		// ThresholdClass returns.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Returning the static _members makes the base Java.Lang.Object resolve calls against this
		// type's Java class registration rather than its own.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Together with ThresholdType, tells the base class which Java class and managed type form
		// this binding's boundary.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java reference that already exists, and transfer decides how ownership of that
		// reference is handled.
		internal SingleRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Built once per type from the JNI class name and the managed type. Every member below
		// looks up its Java method here by a "name.signature" id, so each id string must match the
		// Java method exactly or the lookup cannot find it.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/com/bumptech/glide/request/SingleRequest", typeof (SingleRequest));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isCancelled' and count(parameter)=0]"
		public unsafe bool IsCancelled {
			[global::Android.Runtime.Register ("isCancelled", "()Z", "GetIsCancelledHandler")]
			get {
				// "()Z" is the JNI signature for no arguments and a boolean result. The other
				// status getters follow the same pattern with their own names.
				const string __id = "isCancelled.()Z";
				
					// Passes null for the arguments because the Java method takes none.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isComplete' and count(parameter)=0]"
		public unsafe bool IsComplete {
			[global::Android.Runtime.Register ("isComplete", "()Z", "GetIsCompleteHandler")]
			get {
				const string __id = "isComplete.()Z";
				
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isFailed' and count(parameter)=0]"
		public unsafe bool IsFailed {
			[global::Android.Runtime.Register ("isFailed", "()Z", "GetIsFailedHandler")]
			get {
				const string __id = "isFailed.()Z";
				
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isPaused' and count(parameter)=0]"
		public unsafe bool IsPaused {
			[global::Android.Runtime.Register ("isPaused", "()Z", "GetIsPausedHandler")]
			get {
				const string __id = "isPaused.()Z";
				
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isResourceSet' and count(parameter)=0]"
		public unsafe bool IsResourceSet {
			[global::Android.Runtime.Register ("isResourceSet", "()Z", "GetIsResourceSetHandler")]
			get {
				const string __id = "isResourceSet.()Z";
				
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isRunning' and count(parameter)=0]"
		public unsafe bool IsRunning {
			[global::Android.Runtime.Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get {
				const string __id = "isRunning.()Z";
				
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='getVerifier' and count(parameter)=0]"
		public unsafe global::IO.Intercom.Com.Bumptech.Glide.Util.Pool.StateVerifier Verifier {
			[global::Android.Runtime.Register ("getVerifier", "()Lio/intercom/com/bumptech/glide/util/pool/StateVerifier;", "GetGetVerifierHandler")]
			get {
				// The signature returns an object of the StateVerifier Java class, so the result
				// arrives as a JNI reference rather than a primitive.
				const string __id = "getVerifier.()Lio/intercom/com/bumptech/glide/util/pool/StateVerifier;";
				
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// takes charge of releasing it.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Com.Bumptech.Glide.Util.Pool.StateVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='begin' and count(parameter)=0]"
		[global::Android.Runtime.Register ("begin", "()V", "")]
		public unsafe void Begin ()
		{
			const string __id = "begin.()V";
				// Begin, like the other void methods here, carries no arguments and returns
				// nothing to check.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			const string __id = "clear.()V";
				// Clear makes a single void call with no arguments.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='isEquivalentTo' and count(parameter)=1 and parameter[1][@type='io.intercom.com.bumptech.glide.request.Request']]"
		[global::Android.Runtime.Register ("isEquivalentTo", "(Lio/intercom/com/bumptech/glide/request/Request;)Z", "")]
		public unsafe bool IsEquivalentTo (global::IO.Intercom.Com.Bumptech.Glide.Request.IRequest o)
		{
			const string __id = "isEquivalentTo.(Lio/intercom/com/bumptech/glide/request/Request;)Z";
			// One argument slot is allocated on the stack and lasts only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null request is sent as a zero handle, which Java sees as null. Otherwise the cast
			// requires o to be a Java.Lang.Object subclass, and any other implementation throws
			// InvalidCastException here.
			__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// Keeps o reachable until the Java call returns, so its handle is not released while
			// Java is still using it.
			GC.KeepAlive (o);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='onSizeReady' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("onSizeReady", "(II)V", "")]
		public unsafe void OnSizeReady (int width, int height)
		{
			const string __id = "onSizeReady.(II)V";
			// Two int slots are used in signature order, so width fills slot 0 and height fills
			// slot 1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			// For example, OnSizeReady(300, 200) sends 300 then 200. The values are not checked on
			// this side.
			__args [1] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='pause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pause", "()V", "")]
		public unsafe void Pause ()
		{
			const string __id = "pause.()V";
				// Pause makes a single void call with no arguments.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.bumptech.glide.request']/class[@name='SingleRequest']/method[@name='recycle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("recycle", "()V", "")]
		public unsafe void Recycle ()
		{
			const string __id = "recycle.()V";
				// Recycle forwards a single no-argument call.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
