using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO.Candidate;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Shares the candidate with CRM contacts, along with the jobs and attachments ticked. One
    /// AdapterShare list holds three sections: jobs, attachments and contacts (rows of type
    /// TYPE_CONTACT whose Value is the contact id).
    /// </summary>
    [Activity(Label = "Share Candidate", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShareCandidateActivity : AppCompatActivity
    {
        const int TYPE_CONTACT = 0;

        Toolbar toolbar;
        CheckBox ckContactInfo, ckActivity;
        RecyclerView rvShare;
        ProgressBar progressBar;
        AdapterShare adapterShare;
        List<Profile> lstShare = new List<Profile>();
        int candidateId;
        bool _isclicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_share_candidate);
            Title = "Share Candidate";
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            ckContactInfo = FindViewById<CheckBox>(Resource.Id.ckContactInfo);
            ckActivity = FindViewById<CheckBox>(Resource.Id.ckActivity);
            rvShare = FindViewById<RecyclerView>(Resource.Id.rvShare);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressbar);
            rvShare.SetLayoutManager(new LinearLayoutManager(this));

            candidateId = Intent.GetIntExtra("candidateId", 0);
            var jobs = JsonConvert.DeserializeObject<List<Candidate_Job>>(Intent.GetStringExtra("Jobs") ?? "null")?.Where(j => j.Job != null).ToList();
            AddSection(GetString(Resource.String.jobs_title), jobs?.Select(j => new Profile { Id = j.Job.Id, Name = j.Job.Name, itemType = Constants.TYPE_JOB, isChecked = true }));
            Task.Run(async () =>
            {
                try
                {
                    await GetAttachmentsAndContacts();
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            });
        }

        void AddSection(string title, IEnumerable<Profile> rows)
        {
            if (rows == null || !rows.Any())
                return;
            lstShare.Add(new Profile { viewType = Constants.TYPE_HEADER, itemType = -1, Name = title });
            lstShare.AddRange(rows);
        }

        async Task GetAttachmentsAndContacts()
        {
            if (!Connectivity.IsHostReachable())
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
                return;
            }
            try
            {
                var attachments = await DocumentService.Instance.GetAttachments(candidateId, (int)Entities.ActivityFeedEnum.BelrelixEntityType.Candidate);
                var contacts = await CrmService.Instance.GetContacts(new Dictionary<string, string> { { "page", "1" }, { "pageSize", "50" }, { "query", string.Empty } });
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    AddSection(GetString(Resource.String.attachments), attachments?.Select(a => new Profile { Id = a.Id, Name = a.Name, itemType = Constants.TYPE_ATTACHMENTS, isChecked = true }));
                    AddSection(GetString(Resource.String.cont_contacts), contacts?.Data?.Select(c => new Profile
                    {
                        Value = c.Id, Name = string.IsNullOrEmpty(c.Email) ? $"{c.FirstName} {c.LastName}" : $"{c.FirstName} {c.LastName} ({c.Email})", itemType = TYPE_CONTACT
                    }));
                    adapterShare = new AdapterShare(this, lstShare);
                    rvShare.SetAdapter(adapterShare);
                });
            }
            catch (Exception ex)
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(this);
                    else
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                });
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle("Share");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked && adapterShare != null)
            {
                _isclicked = true;
                ShareAsync();
            }
            return true;
        }

        async void ShareAsync()
        {
            var contacts = lstShare.Where(p => p.itemType == TYPE_CONTACT && p.isChecked).ToList();
            if (contacts.Count == 0)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please select a contact", Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            var share = new ShareCandidate
            {
                CandidateContactInfo = ckContactInfo.Checked,
                Activity = ckActivity.Checked,
                JobIds = adapterShare.GetSelectedJobsId(),
                AttachmentIds = adapterShare.GetSelectedAttachmentsId()
            };
            share.Contacts.AddRange(contacts.Select(c => new Contact { CandidateId = candidateId, ContactId = c.Value, Name = c.Name }));
            try
            {
                if (await MessagesService.Instance.ShareCandidate(share))
                {
                    Constants.RELOAD_CANDIDATE_DETAILS = true;
                    MyToast.CustomToastShort(this, "Success - Candidate shared", Resource.Drawable.success_toast);
                    Finish();
                }
                else
                {
                    _isclicked = false;
                    MyToast.CustomToastShort(this, GetString(Resource.String.error_candidate_edit), Resource.Drawable.error_toast);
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
