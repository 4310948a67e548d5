/*
 * Shows the reviewers passed in as JSON under the "UserReviewers" extra, with "reviewerId" given
 * to the adapter. Tapping a row returns that reviewer's name and id as separate extras with
 * Result.Ok. The toolbar back arrow finishes the screen without setting a result.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Models.Candidate;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    [Activity(Label = "Select Reviewer", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
                ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectReviewerActivity : AppCompatActivity, AdapterUserReviewers.OnItemClickListener
    {

        private Toolbar toolbar;
        private RecyclerView rvReviewers;
        private LinearLayoutManager mLayoutManager;
        private AdapterUserReviewers adapterUserReviewers;
        private List<UserReview> lstReviewers;
        private int reviewerId;
        private string userReviewers;
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.recyclerview);
            // InitViews must run before SetRecyclerviewLayoutManager, which uses the rvReviewers
            // view that InitViews looks up.
            InitViews();
            SetIcons();
            SetRecyclerviewLayoutManager();
            lstReviewers = new List<UserReview>();
            // Without extras, LoadUserReviewers is not called and the list and no-data views keep
            // their layout defaults.
            if (Intent.Extras != null)
            {
                reviewerId = Intent.Extras.GetInt("reviewerId");
                userReviewers = Intent.Extras.GetString("UserReviewers");
                // A missing or empty string leaves the empty list, and that shows the no-data
                // panel.
                if (!string.IsNullOrEmpty(userReviewers))
                {
                     lstReviewers = JsonConvert.DeserializeObject<List<UserReview>>(userReviewers);
                }
                LoadUserReviewers(lstReviewers);
                
            }
        }
        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) =>
            {
                Finish();
            };

            rvReviewers = FindViewById<RecyclerView>(Resource.Id.recyclerview);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.txtnodataMessage);
            
            tvNoDataMessage.Text = "No Reviewers";
        }

        private void SetIcons()
        {
            
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvReviewers.SetLayoutManager(mLayoutManager);
            rvReviewers.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.LineDivider)));
        }

        private void LoadUserReviewers(List<UserReview> lstReviewers)
        {
            // A null list and an empty list both take the no-data branch.
            if (lstReviewers?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvReviewers.Visibility = ViewStates.Visible;
                adapterUserReviewers = new AdapterUserReviewers(this, lstReviewers, reviewerId);
                rvReviewers.SetAdapter(adapterUserReviewers);
                adapterUserReviewers.setItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvReviewers.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The name and id go back as two plain extras, "ReviewerName" and "ReviewerId", not as a
        /// JSON object.
        /// </summary>
        public void onItemClick(View v, UserReview item)
        {
            Intent i = new Intent();
            i.PutExtra("ReviewerName", item.ReviewerName);
            i.PutExtra("ReviewerId", item.ReviewerId);
            SetResult(Result.Ok, i);
            Finish();
        }
    }
}
