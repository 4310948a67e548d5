using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Moves a candidate's job to SelectedPipelineStage (the next stage, the rejected stage or a
    /// picked one). Closed stages (on hold, rejected, withdrawn) need a reason from
    /// SelectRejectReasonActivity; the stage's email/SMS template can be sent now or on a schedule
    /// picked there too (a specific date through the date and time pickers).
    /// </summary>
    [Activity(Label = "Change Status", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class ChangeCandidateJobStatusActivity : AppCompatActivity
    {
        #region Widget references
        Toolbar toolbar;
        TextView tvCurrentStage, tvNewStage, tvRejectReason, tvScheduleOption;
        LinearLayout linRejectReason, linSchedule;
        Switch swSendEmail, swSendSMS;
        EditText etComment;
        #endregion

        PipelineStageVM selectedStage;
        CandidateReasons selectedReason;
        IDictionary<string, List<LookupVM>> scheduleOptions;
        int candidateId, jobId, emailTemplateId, smsTemplateId;
        bool hasEmmailId, hasPhoneNo, sendLater, _isclicked;
        string scheduledTime;

        /// <summary>
        /// Starts this screen for one of the candidate's jobs, with the same extras as
        /// CandidateDetailsActivity's next/reject buttons.
        /// </summary>
        public static void Start(Context context, Candidate_Job job, PipelineStageVM stage, int candidateId, bool hasEmmailId, bool hasPhoneNo)
        {
            var current = SortedPipelineStagesData.PipelineStagesDetails(job.Status.Id);
            var intent = new Intent(context, typeof(ChangeCandidateJobStatusActivity));
            intent.PutExtra("pipelinestageName", current?.Name);
            intent.PutExtra("pipelinestageColor", current?.Color);
            intent.PutExtra("SelectedPipelineStage", JsonConvert.SerializeObject(stage));
            intent.PutExtra("jobId", job.Job.Id);
            intent.PutExtra("candidateId", candidateId);
            intent.PutExtra("hasEmmailId", hasEmmailId);
            intent.PutExtra("hasPhoneNo", hasPhoneNo);
            intent.PutExtra("currentPipelineId", job.Status.Id);
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_change_candidate_job_status);
            InitViews();
            selectedStage = JsonConvert.DeserializeObject<PipelineStageVM>(Intent.GetStringExtra("SelectedPipelineStage") ?? "null");
            candidateId = Intent.GetIntExtra("candidateId", 0);
            jobId = Intent.GetIntExtra("jobId", 0);
            hasEmmailId = Intent.GetBooleanExtra("hasEmmailId", false);
            hasPhoneNo = Intent.GetBooleanExtra("hasPhoneNo", false);
            if (selectedStage == null || selectedStage.Id == 0 || selectedStage.Id == Intent.GetIntExtra("currentPipelineId", 0))
            {
                MyToast.CustomToastShort(this, "No other stage to move to", Resource.Drawable.error_toast);
                Finish();
                return;
            }

            tvCurrentStage.Text = Intent.GetStringExtra("pipelinestageName");
            tvNewStage.Text = selectedStage.Name;
            var currentColor = Intent.GetStringExtra("pipelinestageColor");
            if (!string.IsNullOrWhiteSpace(currentColor))
                FontIcons.SetDrawableLeftIcon(this, tvCurrentStage, Resource.String.iconic_chevron_down_circle, currentColor, BelrelixEntity.IconSizes.ICON_16);
            if (!string.IsNullOrWhiteSpace(selectedStage.Color))
                FontIcons.SetDrawableLeftIcon(this, tvNewStage, Resource.String.iconic_chevron_down_circle, selectedStage.Color, BelrelixEntity.IconSizes.ICON_16);

            int stageType = selectedStage.StageTypeId ?? 0;
            bool closed = stageType == (int)BelrelixEntity.ClosedState.OnHold || stageType == (int)BelrelixEntity.ClosedState.Rejected
                || stageType == (int)BelrelixEntity.ClosedState.Withdrawn;
            linRejectReason.Visibility = closed ? ViewStates.Visible : ViewStates.Gone;
            Title = stageType == (int)BelrelixEntity.ClosedState.Rejected ? "Reject Candidate" : "Change Status";
            SetTemplates(selectedStage.EmailTemplateId ?? 0, selectedStage.SmsTemplateId ?? 0);
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            tvCurrentStage = FindViewById<TextView>(Resource.Id.tvCurrentStage);
            tvNewStage = FindViewById<TextView>(Resource.Id.tvNewStage);
            linRejectReason = FindViewById<LinearLayout>(Resource.Id.linRejectReason);
            tvRejectReason = FindViewById<TextView>(Resource.Id.tvRejectReason);
            swSendEmail = FindViewById<Switch>(Resource.Id.swSendEmail);
            swSendSMS = FindViewById<Switch>(Resource.Id.swSendSMS);
            linSchedule = FindViewById<LinearLayout>(Resource.Id.linSchedule);
            tvScheduleOption = FindViewById<TextView>(Resource.Id.tvScheduleOption);
            etComment = FindViewById<EditText>(Resource.Id.etComment);

            tvRejectReason.Click += (s, e) =>
            {
                var intent = new Intent(this, typeof(SelectRejectReasonActivity));
                intent.PutExtra("ClosedStateId", selectedStage.StageTypeId ?? 0);
                intent.PutExtra("ReasonId", selectedReason?.Id ?? 0);
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            };
            tvScheduleOption.Click += ScheduleOptionOnClick;
            swSendEmail.CheckedChange += (s, e) => ShowSchedule();
            swSendSMS.CheckedChange += (s, e) => ShowSchedule();
        }

        /// <summary>
        /// The email/SMS switches are offered only when the candidate has an email/phone and the
        /// stage (or the chosen reason) has a template.
        /// </summary>
        void SetTemplates(int emailTemplate, int smsTemplate)
        {
            emailTemplateId = emailTemplate;
            smsTemplateId = smsTemplate;
            swSendEmail.Visibility = hasEmmailId && emailTemplateId > 0 ? ViewStates.Visible : ViewStates.Gone;
            swSendSMS.Visibility = hasPhoneNo && smsTemplateId > 0 ? ViewStates.Visible : ViewStates.Gone;
            ShowSchedule();
        }

        bool SendEmail => swSendEmail.Visibility == ViewStates.Visible && swSendEmail.Checked;
        bool SendSms => swSendSMS.Visibility == ViewStates.Visible && swSendSMS.Checked;

        void ShowSchedule()
        {
            linSchedule.Visibility = SendEmail || SendSms ? ViewStates.Visible : ViewStates.Gone;
        }

        async void ScheduleOptionOnClick(object sender, EventArgs e)
        {
            if (scheduleOptions == null)
            {
                if (!Connectivity.IsHostReachable())
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                    return;
                }
                try
                {
                    scheduleOptions = await LookupService.Instance.GetScheduleOptions();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(this);
                    else
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    return;
                }
            }
            if (scheduleOptions == null)
                return;
            // The picker lists each option's Value, so the option's text goes there.
            var options = ScheduleGroup().ToDictionary(g => g.Key, g => g.Value.Select(o => new LookupVM(o.Value, o.Text)).ToList());
            var intent = new Intent(this, typeof(SelectRejectReasonActivity));
            intent.PutExtra("ScheduleOptions", JsonConvert.SerializeObject(options));
            StartActivityForResult(intent, Constants.REQUEST_CODE_1);
        }

        /// <summary>
        /// Only the options of the message being sent ("Email", else "Sms"); all of them when the
        /// server uses other keys.
        /// </summary>
        IDictionary<string, List<LookupVM>> ScheduleGroup()
        {
            var key = SendEmail ? "Email" : "Sms";
            return scheduleOptions != null && scheduleOptions.ContainsKey(key)
                ? new Dictionary<string, List<LookupVM>> { { key, scheduleOptions[key] } } : scheduleOptions;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok || data == null)
                return;
            switch (requestCode)
            {
                case Constants.REQUEST_CODE_0:
                    selectedReason = JsonConvert.DeserializeObject<CandidateReasons>(data.GetStringExtra("selectedRejectReasonData"));
                    tvRejectReason.Text = selectedReason.Reason;
                    SetTemplates(selectedReason.EmailTemplateId > 0 ? selectedReason.EmailTemplateId.Value : selectedStage.EmailTemplateId ?? 0,
                        selectedReason.SmsTemplateId > 0 ? selectedReason.SmsTemplateId.Value : selectedStage.SmsTemplateId ?? 0);
                    break;
                case Constants.REQUEST_CODE_1:
                    SetSchedule(JsonConvert.DeserializeObject<LookupVM>(data.GetStringExtra("selectedScheduleOptions")));
                    break;
            }
        }

        /// <summary>
        /// The picker returns an option's text, whose value is "0" (now), minutes from now,
        /// "tomorrow" or "manual"; or a picked date and time in Text with an empty Value.
        /// </summary>
        void SetSchedule(LookupVM option)
        {
            tvScheduleOption.Text = option.Text;
            scheduledTime = null;
            if (option.Value == string.Empty)
            {
                sendLater = true;
                scheduledTime = option.Text;
                return;
            }
            var value = ScheduleGroup().SelectMany(g => g.Value).FirstOrDefault(o => o.Text == option.Text)?.Value ?? option.Text;
            sendLater = value != "0";
            if (int.TryParse(value, out int minutes) && minutes > 0)
                scheduledTime = DateTime.Now.AddMinutes(minutes).ToString("yyyy-MM-dd HH:mm:ss");
            else if (value == "tomorrow")
                scheduledTime = DateTime.Today.AddDays(1).AddHours(9).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle(Resource.String.save);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                _isclicked = true;
                ChangeStatusAsync();
            }
            return true;
        }

        async void ChangeStatusAsync()
        {
            if (linRejectReason.Visibility == ViewStates.Visible && selectedReason == null)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please select a reason", Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            var comment = etComment.Text.Trim();
            var note = comment.Length > 0 ? new CommentsParams(0, candidateId, Constants.ENTITY_CANDIDATE, comment, comment, true, true, true, false) : null;
            bool later = (SendEmail || SendSms) && sendLater;
            var update = new UpdatePipelineStage(
                new List<Belrelix.DTO.Candidates> { new Belrelix.DTO.Candidates { CandidateId = candidateId.ToString(), JobId = jobId, PipelineStageId = selectedStage.Id } },
                0, 0, null, note, selectedReason?.Id ?? 0, selectedReason?.Reason, later ? scheduledTime : null, SendEmail, later,
                false, SendSms, false, null, SendSms ? smsTemplateId : 0, SendEmail ? emailTemplateId : 0);
            try
            {
                var response = await CandidateService.Instance.Update_PipelineStage(update);
                if (response != null && response.Success)
                {
                    Constants.RELOAD_CANDIDATE_DETAILS = true;
                    MyToast.CustomToastShort(this, "Success - Moved to " + selectedStage.Name, Resource.Drawable.success_toast);
                    Finish();
                }
                else
                {
                    _isclicked = false;
                    MyToast.CustomToastShort(this, response?.Message ?? GetString(Resource.String.mesg_status_change_error), Resource.Drawable.error_toast);
                }
            }
            catch (Exception ex)
            {
                _isclicked = false;
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    MyToast.CustomToastShort(this, GetString(Resource.String.err_record_does_not_exist), Resource.Drawable.error_toast);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }
    }
}
