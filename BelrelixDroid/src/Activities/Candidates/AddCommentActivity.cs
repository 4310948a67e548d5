using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Adds a comment to a candidate, or edits one (type "editComment", commentData = the activity
    /// feed entry as JSON). Without the privacy switch the comment is visible to admins, managers
    /// and users; with it, to the audiences ticked.
    /// </summary>
    [Activity(Label = "Add Comment", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class AddCommentActivity : AppCompatActivity
    {
        #region Widget references
        Toolbar toolbar;
        EditText etComment;
        Switch swPrivacy;
        LinearLayout linPrivacy;
        CheckBox ckAdmin, ckManager, ckUser, ckExternal;
        #endregion

        NoteService _noteService;
        int candidateId, noteId;
        string Type;
        bool _isclicked;

        public AddCommentActivity()
        {
            _noteService = NoteService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_add_comment);
            InitViews();
            if (Intent.Extras != null)
            {
                candidateId = Intent.Extras.GetInt("candidateId");
                Type = Intent.GetStringExtra("type");
            }
            ckAdmin.Checked = ckManager.Checked = ckUser.Checked = true;
            if (!string.IsNullOrEmpty(Type) && Type.Equals("editComment"))
            {
                Title = "Edit Comment";
                var feed = JsonConvert.DeserializeObject<ActivityFeed>(Intent.GetStringExtra("commentData"));
                noteId = (int)feed.Target.NoteId;
                etComment.Text = TextColorFormatter.RemoveHtmlTagFromString((string)feed.Target.Body);
                AppHelper.PlaceCursor(etComment, etComment.Text.Length);
                var privacy = feed.Target.NotePrivacy;
                if (privacy != null)
                {
                    ckAdmin.Checked = (bool)privacy.ShowAdmin;
                    ckManager.Checked = (bool)privacy.ShowManager;
                    ckUser.Checked = (bool)privacy.ShowUser;
                    ckExternal.Checked = (bool)privacy.ShowExternal;
                    swPrivacy.Checked = !(ckAdmin.Checked && ckManager.Checked && ckUser.Checked && !ckExternal.Checked);
                }
            }
            else
            {
                Title = "Add Comment";
            }
            linPrivacy.Visibility = swPrivacy.Checked ? ViewStates.Visible : ViewStates.Gone;
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            etComment = FindViewById<EditText>(Resource.Id.etComment);
            swPrivacy = FindViewById<Switch>(Resource.Id.swPrivacy);
            linPrivacy = FindViewById<LinearLayout>(Resource.Id.linPrivacy);
            ckAdmin = FindViewById<CheckBox>(Resource.Id.ckAdmin);
            ckManager = FindViewById<CheckBox>(Resource.Id.ckManager);
            ckUser = FindViewById<CheckBox>(Resource.Id.ckUser);
            ckExternal = FindViewById<CheckBox>(Resource.Id.ckExternal);
            swPrivacy.CheckedChange += (s, e) => linPrivacy.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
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
                SaveCommentAsync();
            }
            return true;
        }

        async void SaveCommentAsync()
        {
            var text = etComment.Text.Trim();
            if (text.Length == 0)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please add comment", Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            bool restricted = swPrivacy.Checked;
            var comment = new CommentsParams(noteId, candidateId, Constants.ENTITY_CANDIDATE, text, text,
                !restricted || ckAdmin.Checked, !restricted || ckManager.Checked, !restricted || ckUser.Checked, restricted && ckExternal.Checked);
            try
            {
                var response = noteId > 0 ? await _noteService.EditComment(comment) : await _noteService.CreateNote(comment);
                if (response != null)
                {
                    Constants.RELOAD_CANDIDATE_DETAILS = true;
                    MyToast.CustomToastShort(this, noteId > 0 ? "Success - Comment Edited" : "Success - Comment Added", Resource.Drawable.success_toast);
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
