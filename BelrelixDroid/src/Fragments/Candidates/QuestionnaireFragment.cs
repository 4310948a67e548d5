/*
 * Shows a candidate's questionnaire in an expandable list. OnCreateView inflates the layout, wires
 * the views and handlers, and reads the candidate id. It then starts a background task that
 * fetches the questionnaires through CandidateService and hands them to LoadQuestionnare on the UI
 * thread. The cancellation token is shared by that task and the checks around the service call.
 * Fetch failures become a logout or a toast.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using Android.Support.V4.App;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Fragments.Candidates
{
    public class QuestionnaireFragment : Android.Support.V4.App.Fragment
    {
        #region --Local Variables--
        /// <summary>
        /// A new source and token are made on each OnCreateView; the token goes to Task.Run and is
        /// checked before and after the service call.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;

        private CandidateService _candidateService;
        private int candidateId;
        /// <summary>
        /// -1 means no group has been expanded yet; the GroupExpand handler updates it to the last
        /// expanded group.
        /// </summary>
        private int previousGroup = -1;
        private NonScrollExpandableListView expListQs;
        /// <summary>
        /// Holds the last non-null result from the service; a null result leaves the previous value
        /// in place.
        /// </summary>
        private List<Questinnaire> QuestionnareList;

        ExpandableQsListAdapter listAdapter;

        RelativeLayout relNoQs;
        TextView tvNoData;
        #endregion

        #region Logical
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _candidateService = CandidateService.Instance;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this fragment
            var view = inflater.Inflate(Resource.Layout.fragment_questionnaire, container, false);
            InitViews(view);
            ClickListeners();
            SetIcons();
            // The argument key must be spelled exactly as the caller stored it; without arguments
            // candidateId stays 0 and only the empty panel is shown.
            if (Arguments != null)
            {
                //Deserailize the activity data here
                candidateId = Arguments.GetInt("CandiadteId");
            }

            cts = new CancellationTokenSource();
            ct = cts.Token;
            // This body runs off the UI thread, so every view change inside it, including those in
            // GetCandidateQuestionnaire, is posted through RunOnUiThread.
            Task.Run(async () => {
                try
                {
                    // Ids of zero or below skip the request and show the no-data panel instead of
                    // the list.
                    if (candidateId > 0)
                    {
                       await GetCandidateQuestionnaire(candidateId);
                }
                else
                {
                    // This branch runs inside Task.Run and posts the visibility change to the UI thread.
                    Activity.RunOnUiThread(() => {
                        expListQs.Visibility = ViewStates.Gone;
                        relNoQs.Visibility = ViewStates.Visible;
                    });
                }
                }
                catch (OperationCanceledException e)
                {
                    // This catch must come before the general Exception catch; C# rejects a
                    // specific catch that follows a broader one.
                    MyLog.LogError("Questionnaire Load cancelled " + e.Message);
                }
                catch (Exception e)
                {
                    MyLog.LogError(e.Message);
                }

            },ct);
            return view;
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvNoData, IconConstants.no_data, Resource.Color.belrelix_light_gray, IconSizes.ICON_24);
        }

        /// <summary>
        /// Initialises the views on Fragment creation
        /// </summary>
        /// <param name="view">The inflated view.</param>
        private void InitViews(View view)
        {
            expListQs = (NonScrollExpandableListView)view.FindViewById(Resource.Id.explstView_Qs);
            relNoQs = (RelativeLayout)view.FindViewById(Resource.Id.rel_no_qs);
            tvNoData = (TextView)view.FindViewById(Resource.Id.tv_no_data);
        }

        /// <summary>
        /// Clicks the listeners for Fragment
        /// </summary>
        private void ClickListeners()
        {
            // Child clicks and group collapses are handled with empty bodies; only GroupExpand
            // changes state.
            expListQs.ChildClick += (sender, e) => {
                return;
            };

            expListQs.GroupExpand += (sender, e) => {
                // If group 1 is open and group 3 is expanded, group 1 is collapsed and
                // previousGroup becomes 3, so at most one group stays open. Re-expanding the same
                // group skips the collapse.
                if (e.GroupPosition != previousGroup)
                {
                    expListQs.CollapseGroup(previousGroup);
                }
                previousGroup = e.GroupPosition;
            };
            expListQs.GroupCollapse += (sender, e) => {
                return;
            };
        }

        /// <summary>
        /// Gets the candidate questionnaire from the api.
        /// </summary>
        /// <param name="candidateId">The candidate identifier.</param>
        private async Task GetCandidateQuestionnaire(int candidateId)
        {
            // When the host is unreachable, no request is made and only the connection toast is
            // shown.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checking before and after the await means a cancellation that arrives during
                    // the request stops the UI update. The OperationCanceledException is caught by
                    // the catch below, not by the caller's catch.
                    ct.ThrowIfCancellationRequested();

                    var questionnaireList = await _candidateService.GetQuestionnaires(candidateId);

                    ct.ThrowIfCancellationRequested();

                    // A null result changes nothing on screen; the visibility of the list and the
                    // empty panel stays as it was.
                    if (questionnaireList != null)
                    {
                        QuestionnareList = questionnaireList;

                        Activity.RunOnUiThread(() => {
                            LoadQuestionnare(QuestionnareList);
                        });
                    }
                }
                catch (Exception e)
                {
                    Activity.RunOnUiThread(() => {
                        // The exception message is compared with status-code constants. A 429
                        // message logs the user out and a 404 message shows the noJobAvailable
                        // toast. Any other failure, including a cancellation thrown above, shows
                        // the timeout toast.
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

        /// <summary>
        /// Loads the questionnare if data is available else shows the no data found
        /// and updates the UI.
        /// </summary>
        /// <param name="questionnareList">The questionnare list.</param>
        private void LoadQuestionnare(List<Questinnaire> questionnareList)
        {
            // The lifted comparison is false when the list is null, so both null and empty lists
            // show the no-data panel.
            if (questionnareList?.Count > 0)
            {
                expListQs.Visibility = ViewStates.Visible;
                relNoQs.Visibility = ViewStates.Gone;
                // A new adapter is built for each load rather than updating the old one.
                listAdapter = new ExpandableQsListAdapter(Activity, questionnareList);
                expListQs.SetAdapter(listAdapter);
            }
            else
            {
                expListQs.Visibility = ViewStates.Gone;
                relNoQs.Visibility = ViewStates.Visible;
            }
        }
        #endregion
    }
}
