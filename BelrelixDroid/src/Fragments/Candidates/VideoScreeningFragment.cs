/*
 * Shows a candidate's video screening questionnaires in an expandable list. OnCreate reads the
 * candidate id and prepares a cancellation token. OnCreateView wires the views and starts a
 * background fetch when the id is positive. The fetched list is rendered on the UI thread, either
 * as the list or as an empty-state panel. Service failures become a logout, a "no video screening"
 * toast or a timeout toast, and an offline device gets a connection toast. Expanding a group
 * collapses the one expanded before it, so at most one group stays open.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Services;

namespace Belrelix.Droid.Fragments.Candidates
{
    public class VideoScreeningFragment : Fragment
    {
        #region ***** MEMBERS *****

        /// <summary>
        /// Position of the currently expanded group, or -1 before any group has been expanded.
        /// </summary>
        int previousGroup = -1;
        /// <summary>
        /// Created in OnCreate. Its token is handed to Task.Run and checked around the service
        /// call.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;

        CandidateService _candidateService;

        int candidateId;

        ExpandableListVideoScreeningAdapter listAdapter;

        RelativeLayout relNoVideoScreening;
        TextView tvNoVideoScreening;

        NonScrollExpandableListView expListVideoScreening;

        List<Questinnaire> videoQuestionnaireList;
        #endregion

        #region ***** LIFECYCLE METHODS *****

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            cts = new CancellationTokenSource();
            ct = cts.Token;

            _candidateService = CandidateService.Instance;

            if (Arguments != null)
            {
                // The key must match exactly the one used when the arguments were built. Without
                // arguments, candidateId stays 0 and no fetch happens.
                candidateId = Arguments.GetInt("CandiadteId");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentCandidateVideoScreening, container, false);

            InitViews(view);
            ClickListeners();
            SetIcons();

            // Starts empty so the GroupExpand handler has a list to index before any fetch
            // completes. A successful fetch replaces it.
            videoQuestionnaireList = new List<Questinnaire>();

            if (candidateId > 0)
            {
                FetchVideoScreeningList();
            }

            return view;
        }

        #endregion

        #region ***** INITIALIZATIONS *****
        private void InitViews(View view)
        {
            expListVideoScreening = view.FindViewById<NonScrollExpandableListView>(Resource.Id.expListVideoScreening);
            relNoVideoScreening = view.FindViewById<RelativeLayout>(Resource.Id.relNoVideoScreening);
            tvNoVideoScreening = view.FindViewById<TextView>(Resource.Id.tvNoVideoScreening);
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvNoVideoScreening, Resource.String.belrelix_documentfile, Resource.Color.grey, BelrelixEntity.IconSizes.ICON_24);
        }
        private void ClickListeners()
        {
            expListVideoScreening.ChildClick += (sender, e) =>
            {
            };
            expListVideoScreening.GroupExpand += (sender, e) =>
            {
                //Check first child got expanded or not
                if (e.GroupPosition != previousGroup)
                {
                    var video = videoQuestionnaireList[e.GroupPosition];
                    if (video != null)
                    {
                        video.Status.Equals("Completed");
                    }
                    //collapse previous group
                    expListVideoScreening.CollapseGroup(previousGroup);
                    previousGroup = e.GroupPosition;
                }
            };
            expListVideoScreening.GroupCollapse += (sender, e) =>
            {
            };
        }
        #endregion
        private void LoadVideoScreeningList(List<Questinnaire> videoQsList)
        {
            // The null-conditional makes a null list compare false here, so both null and empty
            // lists show the empty-state panel.
            if (videoQsList?.Count > 0)
            {
                expListVideoScreening.Visibility = ViewStates.Visible;
                relNoVideoScreening.Visibility = ViewStates.Gone;

                listAdapter = new ExpandableListVideoScreeningAdapter(Activity, videoQsList);
                expListVideoScreening.SetAdapter(listAdapter);
            }
            else
            {
                expListVideoScreening.Visibility = ViewStates.Gone;
                relNoVideoScreening.Visibility = ViewStates.Visible;
            }
        }

        private void FetchVideoScreeningList()
        {
            // Runs the fetch off the UI thread. Anything that escapes GetCandidateVideoScreening
            // is logged rather than surfaced.
            Task.Run(async () =>
            {
                try
                {
                    await GetCandidateVideoScreening(candidateId);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Video screening Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }
        async Task GetCandidateVideoScreening(int _candidateId)
        {
            // When offline, no request is made and the list views keep their current state.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // check if cancelation requested.
                    ct.ThrowIfCancellationRequested();

                    List<Questinnaire> videoScreenings = await _candidateService.GetVideoQuestionnaireList(_candidateId);

                    // check if cancelation requested.
                    ct.ThrowIfCancellationRequested();

                    videoQuestionnaireList = videoScreenings;

                    // Task.Run executes on a pool thread, so view changes are posted back to the
                    // Activity's UI thread.
                    this.Activity.RunOnUiThread(() =>
                    {
                        LoadVideoScreeningList(videoQuestionnaireList);
                    });
                }
                catch (Exception ex)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        // Errors are classified by comparing the exception message with
                        // status-code constants. 429 logs the user out, 404 shows a "no video
                        // screening found" toast, and every other message shows the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(Activity, GetString(Resource.String.job_no_video_screening_found), Resource.Drawable.no_data);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                this.Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }
    }
}
