using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Overlay
{
    [Register("io/intercom/android/sdk/overlay/DefaultLauncherPresenter", DoNotGenerateAcw = true)]
    public class DefaultLauncherPresenter : Java.Lang.Object
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/overlay/DefaultLauncherPresenter", typeof(DefaultLauncherPresenter));

        private static Delegate cb_isDisplaying;
        private static Delegate cb_displayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_;
        private static Delegate cb_onLauncherClicked_Landroid_content_Context_;
        private static Delegate cb_setBottomPadding_I;
        private static Delegate cb_setUnreadCount_I;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected DefaultLauncherPresenter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/view/LayoutInflater;Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour;Lio/intercom/android/sdk/metrics/MetricTracker;)V", "")]
        public unsafe DefaultLauncherPresenter(LayoutInflater inflater, LauncherOpenBehaviour openBehaviour, IO.Intercom.Android.Sdk.Metrics.MetricTracker metricTracker)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/view/LayoutInflater;Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour;Lio/intercom/android/sdk/metrics/MetricTracker;)V";

            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(inflater == null ? IntPtr.Zero : inflater.Handle);
            args[1] = new JniArgumentValue(openBehaviour == null ? IntPtr.Zero : openBehaviour.Handle);
            args[2] = new JniArgumentValue(metricTracker == null ? IntPtr.Zero : metricTracker.Handle);

            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);

            GC.KeepAlive(inflater);
            GC.KeepAlive(openBehaviour);
            GC.KeepAlive(metricTracker);
        }

        private static Delegate GetIsDisplayingHandler()
        {
            if (cb_isDisplaying == null)
                cb_isDisplaying = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsDisplaying));
            return cb_isDisplaying;
        }

        private static bool n_IsDisplaying(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<DefaultLauncherPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return presenter.IsDisplaying;
        }

        public virtual unsafe bool IsDisplaying
        {
            [Register("isDisplaying", "()Z", "GetIsDisplayingHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isDisplaying.()Z", this, null);
            }
        }

        private static Delegate GetDisplayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_Handler()
        {
            if (cb_displayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_ == null)
                cb_displayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, IntPtr>(n_DisplayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_));
            return cb_displayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_;
        }

        private static void n_DisplayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_root, int backgroundColor, IntPtr native_appConfig)
        {
            var presenter = GetObject<DefaultLauncherPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var root = GetObject<ViewGroup>(native_root, JniHandleOwnership.DoNotTransfer);
            var appConfig = GetObject<IO.Intercom.Android.Sdk.Identity.AppConfig>(native_appConfig, JniHandleOwnership.DoNotTransfer);
            presenter.DisplayLauncherOnAttachedRoot(root, backgroundColor, appConfig);
        }

        [Register("displayLauncherOnAttachedRoot", "(Landroid/view/ViewGroup;ILio/intercom/android/sdk/identity/AppConfig;)V", "GetDisplayLauncherOnAttachedRoot_Landroid_view_ViewGroup_ILio_intercom_android_sdk_identity_AppConfig_Handler")]
        public virtual unsafe void DisplayLauncherOnAttachedRoot(ViewGroup root, int backgroundColor, IO.Intercom.Android.Sdk.Identity.AppConfig appConfig)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(root == null ? IntPtr.Zero : root.Handle);
            args[1] = new JniArgumentValue(backgroundColor);
            args[2] = new JniArgumentValue(appConfig == null ? IntPtr.Zero : appConfig.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("displayLauncherOnAttachedRoot.(Landroid/view/ViewGroup;ILio/intercom/android/sdk/identity/AppConfig;)V", this, args);
            GC.KeepAlive(root);
            GC.KeepAlive(appConfig);
        }

        private static Delegate GetOnLauncherClicked_Landroid_content_Context_Handler()
        {
            if (cb_onLauncherClicked_Landroid_content_Context_ == null)
                cb_onLauncherClicked_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnLauncherClicked_Landroid_content_Context_));
            return cb_onLauncherClicked_Landroid_content_Context_;
        }

        private static void n_OnLauncherClicked_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var presenter = GetObject<DefaultLauncherPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
            presenter.OnLauncherClicked(context);
        }

        [Register("onLauncherClicked", "(Landroid/content/Context;)V", "GetOnLauncherClicked_Landroid_content_Context_Handler")]
        public virtual unsafe void OnLauncherClicked(Context context)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onLauncherClicked.(Landroid/content/Context;)V", this, args);
            GC.KeepAlive(context);
        }

        private static Delegate GetSetBottomPadding_IHandler()
        {
            if (cb_setBottomPadding_I == null)
                cb_setBottomPadding_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetBottomPadding_I));
            return cb_setBottomPadding_I;
        }

        private static void n_SetBottomPadding_I(IntPtr jnienv, IntPtr native__this, int bottomPadding)
        {
            var presenter = GetObject<DefaultLauncherPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.SetBottomPadding(bottomPadding);
        }

        [Register("setBottomPadding", "(I)V", "GetSetBottomPadding_IHandler")]
        public virtual unsafe void SetBottomPadding(int bottomPadding)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(bottomPadding);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setBottomPadding.(I)V", this, args);
        }

        private static Delegate GetSetUnreadCount_IHandler()
        {
            if (cb_setUnreadCount_I == null)
                cb_setUnreadCount_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetUnreadCount_I));
            return cb_setUnreadCount_I;
        }

        private static void n_SetUnreadCount_I(IntPtr jnienv, IntPtr native__this, int unreadCount)
        {
            var presenter = GetObject<DefaultLauncherPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.SetUnreadCount(unreadCount);
        }

        [Register("setUnreadCount", "(I)V", "GetSetUnreadCount_IHandler")]
        public virtual unsafe void SetUnreadCount(int unreadCount)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(unreadCount);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setUnreadCount.(I)V", this, args);
        }
    }
}
