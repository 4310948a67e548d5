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
using Belrelix.DTO.Candidate;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Emails the candidate a subject and a body through MessagesService.SendMail.
    /// </summary>
    [Activity(Label = "Send Email", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class SendMailActivity : AppCompatActivity
    {
        Toolbar toolbar;
        EditText etSubject, etBody;
        int candidateId;
        bool _isclicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_send_mail);
            Title = "Send Email";
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            etSubject = FindViewById<EditText>(Resource.Id.etSubject);
            etBody = FindViewById<EditText>(Resource.Id.etBody);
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
                SendMailAsync();
            }
            return true;
        }

        async void SendMailAsync()
        {
            string subject = etSubject.Text.Trim(), body = etBody.Text.Trim();
            string missing = subject.Length == 0 ? "Please add subject" : body.Length == 0 ? "Please add message" : null;
            if (missing != null)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, missing, Resource.Drawable.error_toast);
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
                await MessagesService.Instance.SendMail(new SendMailParams(new List<int> { candidateId }, body, body, subject,
                    Constants.TEMPLATE_TYPE_1, new List<Attachment>(), Constants.ENTITY_CANDIDATE));
                Constants.RELOAD_CANDIDATE_DETAILS = true;
                MyToast.CustomToastShort(this, "Success - Email sent", Resource.Drawable.success_toast);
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
