using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Helpers;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using static Belrelix.Entities.ActivityFeedEnum;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Adds a comment (a CRM note) to the contact in "ContactId"; the details screen reloads when
    /// it is shown again.
    /// </summary>
    [Activity(Label = "Add Comment", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AddCommentActivity : AppCompatActivity
    {
        Toolbar toolbar;
        EditText etComment;
        ProgressBar progressBar;
        string contactId;
        /// <summary>
        /// Guards against saving twice while the call is out.
        /// </summary>
        bool _isclicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_add_contact_comment);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            etComment = FindViewById<EditText>(Resource.Id.etComment);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            contactId = Intent.GetStringExtra("ContactId");
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle(Resource.String.save);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                if (etComment.Text.Trim().Length > 0)
                    CreateNote(new CrmNote { EntityId = contactId, EntityType = BelrelixEntityType.Contacts.ToString(), Content = StringFormatters.ConvertTextToHtml(etComment.Text.Trim()) });
                else
                    MyToast.CustomToastShort(this, "Please add comment", Resource.Drawable.error_toast);
            }
            return true;
        }

        async void CreateNote(CrmNote note)
        {
            if (!Connectivity.IsHostReachable())
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            _isclicked = true;
            progressBar.Visibility = ViewStates.Visible;
            try
            {
                var response = await CrmService.Instance.CreateNote(note);
                if (response != null)
                {
                    AnalyticsHelper.TrackEvent("Contact.Comment");
                    IntercomHelpers.LogEvent("added-comment");
                    Constants.ReloadContactDetails = true;
                    MyToast.CustomToastShort(this, "Success - Comment Added", Resource.Drawable.success_toast);
                    Finish();
                }
                else
                    MyToast.CustomToastShort(this, GetString(Resource.String.error_candidate_edit), Resource.Drawable.error_toast);
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    MyToast.CustomToastShort(this, GetString(Resource.String.err_record_does_not_exist), Resource.Drawable.error_toast);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
            progressBar.Visibility = ViewStates.Gone;
            _isclicked = false;
        }
    }
}
