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
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Reviews a candidate: a 1-5 score per review criterion (tap a star), a decision, a comment
    /// and who can see it. Edit mode (type "editReview", reviewId) loads the review; otherwise the
    /// candidate's criteria are loaded into CandidateDetailsActivity.lstJobsReviewCriteria.
    /// </summary>
    [Activity(Label = "Add Review", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class AddReviewActivity : AppCompatActivity
    {
        #region Widget references
        Toolbar toolbar;
        TextView tvCandidateName;
        LinearLayout linCriteria, linPrivacy;
        RadioGroup rgDecision;
        EditText etComment;
        Switch swPrivacy;
        CheckBox ckAdmin, ckManager, ckUser, ckExternal;
        ProgressBar progressBar;
        #endregion

        ReviewsService _reviewsService;
        List<RatingBar> lstScores = new List<RatingBar>();
        int candidateId, reviewId;
        bool _isclicked;

        // Radio button ids in the order of ReviewsEnum.ReviewDecisions 1-4.
        static readonly int[] decisionIds = { Resource.Id.rbDefinitelyYes, Resource.Id.rbYes, Resource.Id.rbNo, Resource.Id.rbDefinitelyNo };
        static readonly int[] starIds = { Resource.Id.ivStar1, Resource.Id.ivStar2, Resource.Id.ivStar3, Resource.Id.ivStar4, Resource.Id.ivStar5 };

        public AddReviewActivity()
        {
            _reviewsService = ReviewsService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_add_review);
            InitViews();
            candidateId = Intent.GetIntExtra("candidateId", 0);
            bool edit = "editReview".Equals(Intent.GetStringExtra("type"));
            if (edit)
                reviewId = Intent.GetIntExtra("reviewId", 0);
            Title = edit ? "Edit Review" : "Add Review";
            var name = Intent.GetStringExtra("candidateName");
            tvCandidateName.Text = name;
            tvCandidateName.Visibility = string.IsNullOrEmpty(name) ? ViewStates.Gone : ViewStates.Visible;
            ckAdmin.Checked = ckManager.Checked = ckUser.Checked = true;
            linPrivacy.Visibility = ViewStates.Gone;
            Task.Run(async () =>
            {
                try
                {
                    await GetReview();
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            });
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            tvCandidateName = FindViewById<TextView>(Resource.Id.tvCandidateName);
            linCriteria = FindViewById<LinearLayout>(Resource.Id.linCriteria);
            rgDecision = FindViewById<RadioGroup>(Resource.Id.rgDecision);
            etComment = FindViewById<EditText>(Resource.Id.etComment);
            swPrivacy = FindViewById<Switch>(Resource.Id.swPrivacy);
            linPrivacy = FindViewById<LinearLayout>(Resource.Id.linPrivacy);
            ckAdmin = FindViewById<CheckBox>(Resource.Id.ckAdmin);
            ckManager = FindViewById<CheckBox>(Resource.Id.ckManager);
            ckUser = FindViewById<CheckBox>(Resource.Id.ckUser);
            ckExternal = FindViewById<CheckBox>(Resource.Id.ckExternal);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressbar);
            swPrivacy.CheckedChange += (s, e) => linPrivacy.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// One row per criterion; tapping the Nth star sets the row's score to N.
        /// </summary>
        void LoadCriteria(List<ReviewVM> criteria)
        {
            CandidateDetailsActivity.lstJobsReviewCriteria = criteria ?? new List<ReviewVM>();
            linCriteria.RemoveAllViews();
            lstScores.Clear();
            foreach (var criterion in CandidateDetailsActivity.lstJobsReviewCriteria)
            {
                var row = LayoutInflater.Inflate(Resource.Layout.row_review_criteria, linCriteria, false);
                row.FindViewById<TextView>(Resource.Id.tvCriteriaName).Text = criterion.Name;
                var rbScore = row.FindViewById<RatingBar>(Resource.Id.rbCriteriaScore);
                rbScore.Rating = criterion.Score;
                for (int i = 0; i < starIds.Length; i++)
                {
                    int score = i + 1;
                    var ivStar = row.FindViewById<ImageView>(starIds[i]);
                    FontIcons.SetIconForImageView(this, ivStar, Resource.String.iconic_star, Resource.Color.candidate_star, BelrelixEntity.IconSizes.ICON_24);
                    ivStar.Click += (s, e) => rbScore.Rating = score;
                }
                lstScores.Add(rbScore);
                linCriteria.AddView(row);
            }
        }

        async Task GetReview()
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
                var review = reviewId > 0 ? await _reviewsService.GetReviewDetails(reviewId) : await _reviewsService.GetReviewCriteria(candidateId);
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    if (review == null)
                        return;
                    LoadCriteria(review.Criteria);
                    if (reviewId > 0)
                    {
                        etComment.Text = TextColorFormatter.RemoveHtmlTagFromString(review.Comment);
                        int decision = review.Decision ?? 0;
                        if (decision > 0 && decision <= decisionIds.Length)
                            rgDecision.Check(decisionIds[decision - 1]);
                        ckAdmin.Checked = review.ShowAdmin;
                        ckManager.Checked = review.ShowManager;
                        ckUser.Checked = review.ShowUser;
                        ckExternal.Checked = review.ShowExternal;
                        swPrivacy.Checked = !(review.ShowAdmin && review.ShowManager && review.ShowUser && !review.ShowExternal);
                    }
                });
            }
            catch (Exception ex)
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(this);
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                    else
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                });
            }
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
                SaveReviewAsync();
            }
            return true;
        }

        async void SaveReviewAsync()
        {
            int decision = Array.IndexOf(decisionIds, rgDecision.CheckedRadioButtonId) + 1;
            if (decision == 0)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please select a decision", Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            var criteria = CandidateDetailsActivity.lstJobsReviewCriteria;
            for (int i = 0; i < criteria.Count && i < lstScores.Count; i++)
                criteria[i].Score = lstScores[i].Rating;
            var categorized = criteria.GroupBy(c => c.ReviewCategory ?? "General").ToDictionary(g => g.Key, g => g.ToList());
            bool restricted = swPrivacy.Checked;
            var review = new ReviewCandidateVM(reviewId, candidateId, etComment.Text.Trim(), criteria, categorized, null, decision,
                !restricted || ckAdmin.Checked, !restricted || ckManager.Checked, !restricted || ckUser.Checked, restricted && ckExternal.Checked, null);
            try
            {
                var response = reviewId > 0 ? await _reviewsService.UpdateReviewDetails(review) : await _reviewsService.ReviewCandidate(review);
                if (response != null)
                {
                    Constants.RELOAD_CANDIDATE_DETAILS = true;
                    MyToast.CustomToastShort(this, reviewId > 0 ? "Success - Review Edited" : "Success - Review Added", Resource.Drawable.success_toast);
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
