using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Texts the contact in "ContactId" at one of the numbers in "PhoneList" (the first by default;
    /// SelectPhoneActivity picks another), optionally from an SMS template. The email screen
    /// without its subject.
    /// </summary>
    [Activity(Label = "Send SMS", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SendSmsActivity : SendEmailActivity
    {
        string phoneList;

        protected override void InitRecipient()
        {
            etMessageSubject.Visibility = ViewStates.Gone;
            phoneList = Intent.GetStringExtra("PhoneList");
            var phones = string.IsNullOrWhiteSpace(phoneList) ? null : JsonConvert.DeserializeObject<List<Phone>>(phoneList);
            tvMessageTo.Text = StringFormatters.GetContactPhn(phones);
        }

        protected override void ChooseRecipient()
        {
            var intent = new Intent(this, typeof(SelectPhoneActivity));
            intent.PutExtra("PhoneList", phoneList);
            StartActivityForResult(intent, Constants.REQUEST_CODE_0);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == Constants.REQUEST_CODE_0 && resultCode == Result.Ok && data != null)
                tvMessageTo.Text = data.GetStringExtra("Phone");
        }

        protected override Task<List<LookupVM>> GetTemplates() => CrmService.Instance.GetSmsTemplates();

        protected override async Task ApplyTemplate(string templateId)
        {
            var template = await CrmService.Instance.GetSmsTemplateDetails(templateId);
            etMessageBody.Text = template?.Text;
        }

        protected override async Task<bool> Send()
        {
            bool sent = await CrmService.Instance.SendSms(new SendSmsParams
            {
                ContactId = contactId,
                ToMobileNumber = tvMessageTo.Text,
                Type = Constants.Sms,
                Body = etMessageBody.Text.Trim(),
                CompanyName = UserData.GetCompanyName()
            });
            if (sent)
            {
                AnalyticsHelper.TrackEvent("Contact.SMS");
                IntercomHelpers.LogEvent("sent-sms");
                MyToast.CustomToastShort(this, "Success - SMS Sent", Resource.Drawable.success_toast);
            }
            return sent;
        }
    }
}
