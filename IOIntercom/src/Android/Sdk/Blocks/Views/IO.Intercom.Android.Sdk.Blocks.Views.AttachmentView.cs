/*
 * Wraps a Java LinearLayout subclass that also acts as a click listener, so .NET code can create
 * one and call its onClick. The constructor starts the Java object, binds it to this instance, and
 * then finishes creation. OnClick calls the Java method; the handler pair at the end lets Java
 * reach a managed override of OnClick.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='AttachmentView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/views/AttachmentView", DoNotGenerateAcw=true)]
	public class AttachmentView : global::Android.Widget.LinearLayout, global::Android.Views.View.IOnClickListener
	{
		/// <summary>
		/// Shared table for the Java AttachmentView class, used by the constructor and OnClick.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/views/AttachmentView", typeof (AttachmentView));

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
		/// Used by the runtime to wrap an AttachmentView that already exists in Java.
		/// </summary>
		protected AttachmentView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='AttachmentView']/constructor[@name='AttachmentView' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.intercom.android.sdk.blocks.StyleType'] and parameter[3][@type='int'] and parameter[4][@type='io.intercom.android.sdk.blocks.models.BlockAttachment']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/intercom/android/sdk/blocks/StyleType;ILio/intercom/android/sdk/blocks/models/BlockAttachment;)V", "")]
		public unsafe AttachmentView (global::Android.Content.Context context, global::IO.Intercom.Android.Sdk.Blocks.StyleType style, int baseColour, global::IO.Intercom.Android.Sdk.Blocks.Models.BlockAttachment attachment) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle here means the Java object already exists, and creating another would leave
			// two Java objects for one instance.
			if (Handle != IntPtr.Zero)
				return;

			// A constructor key has no method name, only the signature.
			const string __id = "(Landroid/content/Context;Lio/intercom/android/sdk/blocks/StyleType;ILio/intercom/android/sdk/blocks/models/BlockAttachment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// The int colour goes to Java as is.
				__args [2] = new JniArgumentValue (baseColour);
				__args [3] = new JniArgumentValue ((attachment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attachment).Handle);
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than the base one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the new Java object to this instance before creation is finished, so calls
				// back from Java during construction find it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes creation once the handle is set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed arguments alive until the Java constructor has used their
				// handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (style);
				global::System.GC.KeepAlive (attachment);
			}
		}

		// Metadata.xml XPath method reference: path="android.view.View.OnClickListener.onClick"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			// Key for View.OnClickListener.onClick.
			const string __id = "onClick.(Landroid/view/View;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is passed to Java as null.
			__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			try {
				// For a managed subclass the call is non-virtual, so base.OnClick from an override
				// reaches Java rather than calling itself again.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (v);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Named in OnClick's Register attribute, so Java calls this when a managed subclass
		/// overrides OnClick.
		/// </summary>
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			// Both references stay with the Java caller, hence DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Views.AttachmentView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared after its use in the handler; C# allows this because field order does not
		/// affect lookup.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
	}
}
