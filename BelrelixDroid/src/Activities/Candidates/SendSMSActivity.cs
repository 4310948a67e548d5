using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Services;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Texts the candidate through MessagesService.SendSMS.
    /// </summary>
    [Activity(Label = "Send SMS", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class SendSMSActivity : SendMessageActivity
    {
        EditText etMessage;

        protected override int Layout => Resource.Layout.activity_send_sms;
        protected override string Kind => "SMS";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            etMessage = FindViewById<EditText>(Resource.Id.etMessage);
        }

        protected override string Missing() => etMessage.Text.Trim().Length == 0 ? "Please add message" : null;

        protected override Task Send()
        {
            string message = etMessage.Text.Trim();
            return MessagesService.Instance.SendSMS(new SendSMSParams(new List<int> { candidateId }, message, message,
                Constants.TEMPLATE_TYPE_1, Constants.ENTITY_CANDIDATE));
        }
    }
}
