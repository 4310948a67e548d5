using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO.Candidate;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Emails the contact in "ContactId" at one of the addresses in "EmailList" (the first by
    /// default), optionally starting from an email template. SendSmsActivity reuses the screen for
    /// texts.
    /// </summary>
    [Activity(Label = "Send Email", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SendEmailActivity : AppCompatActivity
    {
        protected TextView tvMessageTo;
        protected EditText etMessageSubject, etMessageBody;
        protected string contactId;
        TextView tvMessageTemplate;
        ProgressBar progressBar;
        List<LookupVM> lstTemplates;
        List<Email> lstEmails;
        Email selectedEmail;
        /// <summary>
        /// Guards against sending twice; cleared when the call ends without closing the screen.
        /// </summary>
        bool _isclicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_send_message);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            tvMessageTo = FindViewById<TextView>(Resource.Id.tvMessageTo);
            tvMessageTemplate = FindViewById<TextView>(Resource.Id.tvMessageTemplate);
            etMessageSubject = FindViewById<EditText>(Resource.Id.etMessageSubject);
            etMessageBody = FindViewById<EditText>(Resource.Id.etMessageBody);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            contactId = Intent.GetStringExtra("ContactId");
            tvMessageTo.Click += (o, e) => ChooseRecipient();
            tvMessageTemplate.Click += (o, e) => ChooseTemplate();
            InitRecipient();
            CallApi(async () => lstTemplates = await GetTemplates());
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle("Send");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                if (string.IsNullOrWhiteSpace(tvMessageTo.Text) || etMessageBody.Text.Trim().Length == 0)
                    MyToast.CustomToastShort(this, "Please add a recipient and a message", Resource.Drawable.error_toast);
                else
                {
                    _isclicked = true;
                    CallApi(async () =>
                    {
                        if (await Send())
                        {
                            Constants.ReloadContactDetails = true;
                            Finish();
                        }
                        else
                            MyToast.CustomToastShort(this, GetString(Resource.String.anErrorHasOccured), Resource.Drawable.error_toast);
                    });
                }
            }
            return true;
        }

        #region Recipient and template

        protected virtual void InitRecipient()
        {
            var emails = Intent.GetStringExtra("EmailList");
            lstEmails = string.IsNullOrWhiteSpace(emails) ? new List<Email>() : JsonConvert.DeserializeObject<List<Email>>(emails);
            selectedEmail = lstEmails.FirstOrDefault();
            tvMessageTo.Text = selectedEmail?.Value;
        }

        protected virtual void ChooseRecipient()
        {
            new AlertDialog.Builder(this).SetTitle("To").SetItems(lstEmails.Select(e => e.Value).ToArray(), (o, e) =>
            {
                selectedEmail = lstEmails[e.Which];
                tvMessageTo.Text = selectedEmail.Value;
            }).Show();
        }

        void ChooseTemplate()
        {
            if (!(lstTemplates?.Count > 0))
            {
                MyToast.ToastShort(this, "No templates");
                return;
            }
            new AlertDialog.Builder(this).SetTitle("Templates").SetItems(lstTemplates.Select(t => t.Text).ToArray(), (o, e) =>
            {
                tvMessageTemplate.Text = lstTemplates[e.Which].Text;
                CallApi(() => ApplyTemplate(lstTemplates[e.Which].Value));
            }).Show();
        }

        protected virtual Task<List<LookupVM>> GetTemplates() => CrmService.Instance.GetEmailTemplates();

        protected virtual async Task ApplyTemplate(string templateId)
        {
            var template = await CrmService.Instance.GetEmailTemplateDetails(templateId);
            etMessageSubject.Text = template?.Subject;
            etMessageBody.Text = StringFormatters.RemoveHtmlTags(template?.Body);
        }

        #endregion

        #region Api Calls

        protected virtual async Task<bool> Send()
        {
            bool sent = await CrmService.Instance.SendEmail(new SendEmailParams
            {
                ContactId = contactId,
                ToEmailAddress = selectedEmail.Value,
                Type = Constants.Email,
                Subject = etMessageSubject.Text.Trim(),
                Body = StringFormatters.ConvertTextToHtml(etMessageBody.Text.Trim()),
                Attachments = new List<FileUploadAttribute>(),
                EmailDomain = UserData.GetTenantEmailDomain(),
                CompanyName = UserData.GetCompanyName(),
                SenderName = UserData.GetCurrentUserName()
            });
            if (sent)
            {
                AnalyticsHelper.TrackEvent("Contact.Email");
                IntercomHelpers.LogEvent("sent-email");
                MyToast.CustomToastShort(this, "Success - Email Sent", Resource.Drawable.success_toast);
            }
            return sent;
        }

        /// <summary>
        /// Runs a service call with the progress bar shown, mapping failures as the other screens
        /// do: 429 logs out, anything else shows the timeout message.
        /// </summary>
        protected async void CallApi(Func<Task> call)
        {
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            progressBar.Visibility = ViewStates.Visible;
            try
            {
                await call();
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
            progressBar.Visibility = ViewStates.Gone;
            _isclicked = false;
        }

        #endregion
    }
}
