using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.DTO.Candidate;
using Belrelix.Services;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Emails the candidate a subject and a body through MessagesService.SendMail.
    /// </summary>
    [Activity(Label = "Send Email", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class SendMailActivity : SendMessageActivity
    {
        EditText etSubject, etBody;

        protected override int Layout => Resource.Layout.activity_send_mail;
        protected override string Kind => "Email";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            etSubject = FindViewById<EditText>(Resource.Id.etSubject);
            etBody = FindViewById<EditText>(Resource.Id.etBody);
        }

        protected override string Missing() =>
            etSubject.Text.Trim().Length == 0 ? "Please add subject" : etBody.Text.Trim().Length == 0 ? "Please add message" : null;

        protected override Task Send()
        {
            string subject = etSubject.Text.Trim(), body = etBody.Text.Trim();
            return MessagesService.Instance.SendMail(new SendMailParams(new List<int> { candidateId }, body, body, subject,
                Constants.TEMPLATE_TYPE_1, new List<Attachment>(), Constants.ENTITY_CANDIDATE));
        }
    }
}
