using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Texts the candidate through MessagesService.SendSMS.
    /// </summary>
    [Activity(Label = "Send SMS", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class SendSMSActivity : AppCompatActivity
    {
        Toolbar toolbar;
        EditText etMessage;
        int candidateId;
        bool _isclicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_send_sms);
            Title = "Send SMS";
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            etMessage = FindViewById<EditText>(Resource.Id.etMessage);
            candidateId = Intent.GetIntExtra("candidateId", 0);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle("Send");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                _isclicked = true;
                SendSMSAsync();
            }
            return true;
        }

        async void SendSMSAsync()
        {
            string message = etMessage.Text.Trim();
            if (message.Length == 0)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please add message", Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            try
            {
                await MessagesService.Instance.SendSMS(new SendSMSParams(new List<int> { candidateId }, message, message,
                    Constants.TEMPLATE_TYPE_1, Constants.ENTITY_CANDIDATE));
                Constants.RELOAD_CANDIDATE_DETAILS = true;
                MyToast.CustomToastShort(this, "Success - SMS sent", Resource.Drawable.success_toast);
                Finish();
            }
            catch (Exception ex)
            {
                _isclicked = false;
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }
    }
}
