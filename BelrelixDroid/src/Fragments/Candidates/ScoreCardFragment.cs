/*
 * Shows a candidate's review score card: vote counts, a star rating rounded up to the nearest
 * half, and criteria scores grouped by category in a RecyclerView, which can be filtered by
 * reviewer. OnCreateView starts a background fetch. GetReviewScoreCard stores the card, fills the
 * summary on the UI thread, builds lstUserReviewers and shows the merged categories for all
 * reviewers. Tapping the reviewer label opens SelectReviewerActivity, and OnActivityResult
 * regroups the scores for the chosen reviewer. Touching the rating bar shows the exact average for
 * two seconds.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Android.Views.ViewTreeObserver;
using static Android.Widget.LinearLayout;
using Android.Support.V7.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using BelrelixAndroid.AndroidHelpers;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Belrelix.Entities;
using Newtonsoft.Json;
using Android.Content;
using Android.Support.V4.App;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Fragments.Candidates
{
    public class ScoreCardFragment : Android.Support.V4.App.Fragment
    {
        #region --Local variables--
        TextView tvSelectTenantUser, tvUpVotes, tvDownVotes, tvAvgRatingScore, tvNoData;
        RatingBar rbTotalScore;
        RecyclerView rvReviewScores;
        LinearLayoutManager mLayoutManager;

        AdapterCategorizedReviewScores adapter;

        /// <summary>
        /// reviewerId 0 is treated as all reviewers; OnActivityResult reloads the merged view for
        /// it.
        /// </summary>
        int candidateId, reviewerId;
        List<CategorizedReviewScore> lstReviewScoreCat;
        CandidateService _candidateService;
        List<UserReview> lstUserReviewers;
        UserReview userReview;
        /// <summary>
        /// Set only by GetReviewScoreCard; LoadInitailScoreCardData reads it, so that method needs
        /// a completed fetch first.
        /// </summary>
        NewReviewScoreCard scoreCard;
        LinearLayout linScoreCard;
        RelativeLayout linNoData;
        CandidateDetails _candidateDetails;
        CancellationTokenSource cts;
        CancellationToken ct;
        NestedScrollView nestedScrollView ;
        /// <summary>
        /// Starts as "All", which is also the label text GetReviewScoreCard checks before loading
        /// the merged categories.
        /// </summary>
        string reviewerName = "All";
        /// <summary>
        /// The unrounded ReviewScore; a value of zero or below keeps the average label hidden on
        /// touch.
        /// </summary>
        double AverageScore;

        #endregion
        #region Logical
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _candidateService = CandidateService.Instance;
            _candidateDetails = new CandidateDetails();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this fragment
            var view = inflater.Inflate(Resource.Layout.fragment_scorecard, container, false);
            InitViews(view);
            SetIcons();
            ClickListeners();
            cts = new CancellationTokenSource();
            ct = cts.Token;

            // Both lists are recreated with the view, so reviewers from an earlier view are not
            // carried over.
            lstReviewScoreCat = new List<CategorizedReviewScore>(); //Initialise the Question List
            lstUserReviewers = new List<UserReview>();

            SetRecyclerviewLayoutManager();
            // Without arguments no fetch starts, and the no-data panel is shown at once.
            if (Arguments != null)
            {
                //Deserailize the activity data here
                candidateId = Arguments.GetInt("CandiadteId");
               

                Task.Run(async () => {
                    try
                    {
                        // An id of zero or below leaves the views as they were inflated.
                        if (candidateId > 0)
                            await GetReviewScoreCard(candidateId);
                    }
                    catch (OperationCanceledException e)
                    {
                        // Placed before the general catch, which C# requires for the more specific
                        // exception type.
                        MyLog.LogError("ScoreCard Load cancelled " + e.Message);
                    }
                    catch (Exception e)
                    {
                        MyLog.LogError(e.Message);
                    }

                }, ct);
            }
            else
            {
                nestedScrollView.Visibility = ViewStates.Gone;
                linScoreCard.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
            }
            return view;
        }

        /// <summary>
        /// Initialises the views on Fragment creation
        /// </summary>
        /// <param name="view">The inflated view.</param>
        private void InitViews(View view)
        {
            tvSelectTenantUser = (TextView)view.FindViewById(Resource.Id.tv_select_tenant_user);
            tvUpVotes = (TextView)view.FindViewById(Resource.Id.tv_up_votes);
            tvDownVotes = (TextView)view.FindViewById(Resource.Id.tv_down_votes);
            tvAvgRatingScore = (TextView)view.FindViewById(Resource.Id.tv_avg_rating_score);
            rbTotalScore = (RatingBar)view.FindViewById(Resource.Id.rb_total_score);
            rvReviewScores = (RecyclerView)view.FindViewById(Resource.Id.rv_review_scores);
            linScoreCard = (LinearLayout)view.FindViewById(Resource.Id.lin_scorecard);
            linNoData = (RelativeLayout)view.FindViewById(Resource.Id.lin_no_data);
            tvNoData = (TextView)view.FindViewById(Resource.Id.tv_no_data);
            // The no-data text is set here, not in the layout, so it reads "No Reviews" on this
            // screen.
            tvNoData.Text = "No Reviews";
            nestedScrollView=(NestedScrollView)view.FindViewById(Resource.Id.scrollView_scorecard);
        }

        /// <summary>
        /// Sets the icons on the Image views.
        /// </summary>
        private void SetIcons()
        {
            //Sets Votes thumbs up & down icons
            FontIcons.SetDrawableLeftIcon(Activity, tvUpVotes, IconConstants.thumbsUp, Resource.Color.belrelix_vivid_yellow
                , IconSizes.ICON_16);
            FontIcons.SetDrawableLeftIcon(Activity, tvDownVotes, IconConstants.thumbsDown, Resource.Color.belrelix_primary_500
                , IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(Activity, tvSelectTenantUser, IconConstants.whole_team_dropdown, Resource.Color.belrelix_light_gray
                , IconSizes.ICON_16);
            FontIcons.SetDrawableTopIcon(Activity, tvNoData, IconConstants.no_data
                , Resource.Color.belrelix_light_gray, IconSizes.ICON_24);
        }

        /// <summary>
        /// Sets the recyclerview layout manager.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            //Defines the Layout Manager
            mLayoutManager = new LinearLayoutManager(Activity);

            rvReviewScores.SetLayoutManager(mLayoutManager);

            // Adds a divider drawable between the score rows.
            rvReviewScores.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.recyclerview_devideritem)));

        }

        /// <summary>
        /// Clicks the listeners for Fragment
        /// </summary>
        private void ClickListeners()
        {
            //TextView click event to select tenant user
            tvSelectTenantUser.Click += SelectTenantUserOnClick;

            rbTotalScore.Touch += DisplayRatingScoreOnTouch;
        }
        /// <summary>
        /// Each touch with a positive average shows the label and posts a hide for 2000 ms later.
        /// Repeated touches post several hides, so the earliest pending one hides it.
        /// </summary>
        private void DisplayRatingScoreOnTouch(object sender, EventArgs e)
        {
           if(AverageScore>0)
            {
                tvAvgRatingScore.Visibility = ViewStates.Visible;

                // Created inside a touch handler, so the Handler is bound to the UI thread's
                // looper and the delayed hide runs there.
                Handler handler = new Handler();
                Action myAction = () =>
                {
                    tvAvgRatingScore.Visibility = ViewStates.Gone;
                };
                handler.PostDelayed(myAction, 2000);
            }
           else
            {
                tvAvgRatingScore.Visibility = ViewStates.Gone;
            } 
               
        }
        /// <summary>
        /// Opens the select reviewer screen upon Tenant user click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SelectTenantUserOnClick(object sender, EventArgs e)
        {
            // The reviewer list travels as JSON along with the current reviewerId; the choice
            // returns through OnActivityResult under REQUEST_CODE_1.
            Intent intent = new Intent(Context, typeof(SelectReviewerActivity));
            intent.PutExtra("UserReviewers", JsonConvert.SerializeObject(lstUserReviewers));
            intent.PutExtra("reviewerId", reviewerId);
            StartActivityForResult(intent, Constants.REQUEST_CODE_1);
        }

        /// <summary>
        /// Loads the initail score card.
        /// </summary>
        private void LoadInitailScoreCardData()
        {
            // Entries that share a CategoryName are merged into one and their criteria lists are
            // joined. For example, two "Skills" entries with criteria [a, b] and [c] become one
            // "Skills" entry with [a, b, c]. A null CategoryName would make ToDictionary throw.
            lstReviewScoreCat = scoreCard.CategorizedReviewScores;

            var result = lstReviewScoreCat.GroupBy(r => r.CategoryName)
            .ToDictionary(g => g.Key, g => g.ToList());
            List<CategorizedReviewScore> lstCatScore = new List<CategorizedReviewScore>();
            foreach (var item in result)
            {
                lstCatScore.Add(new CategorizedReviewScore {
                    CategoryName = item.Key,
                    PerCriteriaScore = item.Value.SelectMany(s => s.PerCriteriaScore).ToList()
                });
            }
            lstReviewScoreCat = lstCatScore;
            // When no categories remain, the adapter is not replaced and the previous rows stay on
            // screen.
            if (lstReviewScoreCat?.Count > 0)
            {
                adapter = new AdapterCategorizedReviewScores(Activity, lstReviewScoreCat, 0);
                rvReviewScores.SetAdapter(adapter);
            }
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only requestCode and the presence of data are checked, not resultCode.
            if (requestCode == Constants.REQUEST_CODE_1 && data != null)
            {
                reviewerName = data.GetStringExtra("ReviewerName");
                reviewerId = data.GetIntExtra("ReviewerId", 0);
                tvSelectTenantUser.Text = reviewerName;

                // Choosing id 0 reloads the merged view for all reviewers from scoreCard instead
                // of filtering.
                if (reviewerId == 0)
                {
                    LoadInitailScoreCardData();
                    return;
                }

                // Collects the category entries of every review by the chosen reviewer and merges
                // them by category in the same way as the all-reviewers view. An id with no
                // matching reviews produces an empty adapter, which clears the rows.
                var lstReviewerScores = lstUserReviewers.Where(p => p.ReviewerId == reviewerId && reviewerId != 0)
                .SelectMany(r => r.CategorizedReviewScores).ToList();

                var result = lstReviewerScores.GroupBy(r => r.CategoryName)
                .ToDictionary(g => g.Key, g => g.ToList());
                List<CategorizedReviewScore> lstCatScore = new List<CategorizedReviewScore>();
                foreach (var item in result)
                {
                    lstCatScore.Add(new CategorizedReviewScore {
                        CategoryName = item.Key,
                        PerCriteriaScore = item.Value.SelectMany(s => s.PerCriteriaScore).ToList()
                    });
                }
                lstReviewerScores = lstCatScore;
                adapter = new AdapterCategorizedReviewScores(Activity, lstReviewerScores, 0);
                rvReviewScores.SetAdapter(adapter);
            }
        }

        private async Task GetReviewScoreCard(int candidateId)
        {
            // Same reachability, cancellation and error handling as the questionnaire fetch: no
            // request when unreachable, checks before and after the await.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var scoreCard1 = await _candidateService.GetReviewScoreCard(candidateId);

                    ct.ThrowIfCancellationRequested();
                    
                    if (scoreCard1 != null)
                    {
                        scoreCard = scoreCard1;
                        Activity.RunOnUiThread(() => {

                            // The card is shown only when it has at least one user review;
                            // otherwise the no-data panel replaces it.
                            if (scoreCard?.UserReviews?.Count > 0)
                            {
                                nestedScrollView.Visibility = ViewStates.Visible;
                                linScoreCard.Visibility = ViewStates.Visible;
                                linNoData.Visibility = ViewStates.Gone;

                                tvUpVotes.Text = scoreCard.UpVotes.ToString();
                                tvDownVotes.Text = scoreCard.DownVotes.ToString();
                                AverageScore= scoreCard.ReviewScore;

                                // Rounds up to the next half star: 3.2 gives whole part 3 and
                                // remainder 0.2, so 3.5; 3.7 gives 4; 3.5 stays 3.5; 4.0 stays 4.
                                double roundedScore;
                                var scoreInt = (int)(AverageScore / 1);
                                var scoreRem = AverageScore % 1;

                                if (scoreRem != 0 && scoreRem <= 0.5)
                                    roundedScore = scoreInt + 0.5;
                                else if (scoreRem != 0 && scoreRem > 0.5)
                                    roundedScore = scoreInt + 1;
                                else
                                    roundedScore = scoreInt;

                                rbTotalScore.Rating =(float) roundedScore;
                                // The text label keeps the exact average, while the rating bar
                                // shows the rounded value.
                                tvAvgRatingScore.Text = AverageScore.ToString();

                                // The first list entry carries the current reviewerId and
                                // reviewerName (0 and "All" unless a reviewer was already chosen),
                                // followed by the card's own reviews. This is the list sent to
                                // SelectReviewerActivity.
                                userReview = new UserReview();
                                userReview.ReviewerId = reviewerId;
                                userReview.ReviewerName = reviewerName;
                                lstUserReviewers.Add(userReview);
                                lstUserReviewers.AddRange(scoreCard.UserReviews);
                                // If the user picked a reviewer before the fetch finished, the
                                // label no longer reads "All" and the merged view is not loaded
                                // over that choice.
                                if (tvSelectTenantUser.Text == "All")
                                {
                                    LoadInitailScoreCardData();
                                }
                            }
                            else
                            {
                                nestedScrollView.Visibility = ViewStates.Gone;
                                linScoreCard.Visibility = ViewStates.Gone;
                                linNoData.Visibility = ViewStates.Visible;
                            }
                        });
                    }

                }
                catch (Exception e)
                {
                    Activity.RunOnUiThread(() => {
                        // A 429 message logs the user out, a 404 message shows the noJobAvailable
                        // toast, and anything else, including a cancellation thrown in this try,
                        // shows the timeout toast.
                        if (e.Message.Equals(Constants.STATUS_CODE_429))
                            UserLogout.Logout(Activity);
                        else if (e.Message.Equals(Constants.STATUS_CODE_404))
                            MyToast.CustomToastShort(Activity,GetString(Resource.String.noJobAvailable),Resource.Drawable.info_dark);
                        else
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    });

                }
            }
            else
            {
                Activity.RunOnUiThread(() => {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }
        #endregion
    }
}
