/*
 * Screen that fetches a person's video questionnaire answers and lists them in a RecyclerView
 * under a header row built from the question and status timestamp passed in the intent. OnCreate
 * reads the extras and, when a person id is present, starts GetVideoScreeningQsAnswerList on a
 * worker task. That method calls CandidateService and marshals every view change back with
 * RunOnUiThread. LoadViedeoScreeningQSAnsList either binds the adapter or shows the no-data
 * layout. Tapping a row opens VideoViewActivity with the answer list serialized to JSON and the
 * index of the tapped answer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Orientation and screen size changes are declared as handled, so rotation does not recreate
    /// the activity and restart the fetch; the screen is also locked to portrait.
    /// </summary>
    [Activity(Label = "Video Screening", Theme = "@style/AppTheme",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VideoScreeningQsAnswerActivity : AppCompatActivity, AdapterVideoScreeningQsAns.OnItemClickListener
    {
        //Cancellation Token
        private CancellationTokenSource cts;
        private CancellationToken ct;

        //Service
        private CandidateService _candidateService;

        //Toolbar
        private Android.Support.V7.Widget.Toolbar toolbar;

        //Recyclerview
        private RecyclerView rvVideoScreening;
        private LinearLayoutManager mLayoutManager;

        //Nodata Layout
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;

        //Variables
        private string PersonId;
        private string Question;
        private string StatusTimeStamp;
        /// <summary>
        /// Adapter data: a header item at index 0 followed by the fetched answers.
        /// </summary>
        private List<VideoQuestionnaireAnswers> videoQuestionnaireAnswerList;
        /// <summary>
        /// Only the fetched answers, without the header; this is the list handed to
        /// VideoViewActivity, so its indices are adapter positions minus one.
        /// </summary>
        private List<VideoQuestionnaireAnswers> dispalyVideoList;
        private AdapterVideoScreeningQsAns adapterVideoScreeningQsAns;

        //Progress Bar  
        private ProgressBar progressBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.VideoScreeningQsAnswer);

            InitViews();

            //Cancellation
            cts = new CancellationTokenSource();
            ct = cts.Token;

            //Service
            _candidateService = CandidateService.Instance;

            videoQuestionnaireAnswerList = new List<VideoQuestionnaireAnswers>();
            dispalyVideoList = new List<VideoQuestionnaireAnswers>();

            SetRecyclerviewLayoutManager();

            if (Intent.Extras != null)
            {
                PersonId = Intent.Extras.GetString("IVuePersonId");
                Question = Intent.Extras.GetString("Question");
                StatusTimeStamp = Intent.Extras.GetString("StatusTimeStamp");

                // With no extras or a blank person id nothing is fetched and the RecyclerView
                // stays without an adapter.
                if (!string.IsNullOrWhiteSpace(PersonId))
                {
                    progressBar.Visibility = Android.Views.ViewStates.Visible;

                    // The fetch runs off the UI thread; OperationCanceledException and any other
                    // exception escaping it are swallowed here.
                    Task.Run(async () =>
                    {
                        try
                        {

                            await GetVideoScreeningQsAnswerList(PersonId);

                        }
                        catch (OperationCanceledException)
                        {
                            // Catch the cancellation here so it doesn't propagate up the call stack
                            // higher than you want it to.
                        }
                        catch (Exception)
                        {

                        }
                    }, ct);



                }

            }

        }

        private void InitViews()
        {
            //Toolbar
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
            toolbar.NavigationClick += (s, e) => Finish();

            //Progress Bar
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);

            //Recyclerview
            rvVideoScreening = FindViewById<RecyclerView>(Resource.Id.rv);

            //Nodata Layout
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);
            tvNoDataMessage.Text = GetString(Resource.String.NoRecordsToDisplay);
        }

        private void SetRecyclerviewLayoutManager()
        {
            //Creation Of Layout Manager
            mLayoutManager = new LinearLayoutManager(this);
            rvVideoScreening.SetLayoutManager(mLayoutManager);
            rvVideoScreening.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.divider)));
        }

        /// <summary>
        /// Prepends a header item and binds a fresh adapter when the response has items; a null or
        /// empty response hides the list and shows the no-data layout instead. For example, three
        /// answers give a four-item adapter list with the header at position 0.
        /// </summary>
        private void LoadViedeoScreeningQSAnsList(List<VideoQuestionnaireAnswers> response)
        {
            if (response?.Count > 0)
            {
                videoQuestionnaireAnswerList = new List<VideoQuestionnaireAnswers>();
                dispalyVideoList = response;

                // The header reuses the answer model, marked with viewType TYPE_HEADER and
                // carrying the question and timestamp from the intent.
                var header = new VideoQuestionnaireAnswers()
                {
                    QsTitle = Question,
                    StatusTimeStamp = StatusTimeStamp,
                    viewType = Constants.TYPE_HEADER
                };

                videoQuestionnaireAnswerList.Add(header);
                videoQuestionnaireAnswerList.AddRange(response);


                rvVideoScreening.Visibility = Android.Views.ViewStates.Visible;
                linNoData.Visibility = Android.Views.ViewStates.Gone;

                adapterVideoScreeningQsAns = new AdapterVideoScreeningQsAns(this, videoQuestionnaireAnswerList);
                rvVideoScreening.SetAdapter(adapterVideoScreeningQsAns);
                // The activity itself receives row clicks through onItemClick.
                adapterVideoScreeningQsAns.setItemClickListner(this);

            }
            else
            {
                rvVideoScreening.Visibility = Android.Views.ViewStates.Gone;
                linNoData.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// Position counts the header row, so the selected index is position - 1: tapping position
        /// 1 sends index 0, the first fetched answer. The whole answer list travels as a JSON
        /// string extra.
        /// </summary>
        public void onItemClick(Android.Views.View v, VideoQuestionnaireAnswers item, int position)
        {
            var intent = new Intent(this, typeof(VideoViewActivity));
            intent.PutExtra("VideoList", JsonConvert.SerializeObject(dispalyVideoList));
            intent.PutExtra("SelectedVideo", position - 1);
            StartActivity(intent);
        }

        /// <summary>
        /// Fetches answers only when the host is reachable; otherwise it hides the progress bar and
        /// shows the connection message. Cancellation is checked before and after the service call,
        /// so a cancelled request never reaches LoadViedeoScreeningQSAnsList.
        /// </summary>
        private async Task GetVideoScreeningQsAnswerList(string personId)
        {


            if (Connectivity.IsHostReachable())
            {
                try
                {

                    // Check IsCancellationRequested  
                    ct.ThrowIfCancellationRequested();

                    var response = await _candidateService.GetVideoQuestionnaireAnswers(personId);

                    // Check IsCancellationRequested  
                    ct.ThrowIfCancellationRequested();

                    // View updates must run on the UI thread because this method runs inside
                    // Task.Run.
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = Android.Views.ViewStates.Gone;
                        LoadViedeoScreeningQSAnsList(response);
                    });
                }
                catch (Exception ex)
                {
                    // This catch also receives the OperationCanceledException raised by the checks
                    // above, so cancellation ends here with the timeout toast rather than in
                    // OnCreate's handler.
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = Android.Views.ViewStates.Gone;
                        // An exception whose message equals STATUS_CODE_429 logs the user out; any
                        // other failure shows TIMEOUT_ERROR.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429)) UserLogout.Logout(this);
                        else MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }

            }
            else
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = Android.Views.ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

    }
}
