using System;
using Android.App;
using Android.Runtime;
using Belrelix.Droid.AndroidHelpers;
using IO.Intercom.Android.Sdk;

namespace Belrelix.Droid
{
    [Application]
    public class BelrelixApplication : Application
    {
        /// <summary>
        /// Set in OnCreate, before any activity starts, so helpers without a context of their own
        /// (Connectivity) can reach the application context.
        /// </summary>
        public static BelrelixApplication _Instance;

        public BelrelixApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            _Instance = this;
            AnalyticsHelper.AppCenterStart();
            Intercom.Initialize(this, IntercomHelpers.apiKey, IntercomHelpers.appId);
        }
    }
}
