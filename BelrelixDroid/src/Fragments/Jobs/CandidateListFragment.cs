/*
 * Shows a paged list of candidates for one job, optionally narrowed to one pipeline stage, in a
 * RecyclerView, and opens a candidate's detail screen on tap. OnCreateView builds the views, reads
 * jobId and pipelineStageId from the fragment arguments, builds a request dictionary, lets
 * GenerateFilter add the indexed filter keys, and starts the first fetch on a background task.
 * Later pages are fetched when the scroll listener raises LoadMoreEvent, which rewrites the page
 * entry of that same dictionary and calls GetNextCandidates. Both fetch methods apply results on
 * the UI thread through Activity.RunOnUiThread and copy the fragment's isLastPage, isLoading and
 * total count into the scroll listener, which holds its own copies.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Belrelix.DTO;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Exceptions;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Belrelix.Droid.Fragments.Jobs
{
    public class CandidateListFragment : Android.Support.V4.App.Fragment, AdapterCandidate.OnItemClickListener
    {
       
        /// <summary>
        /// Job whose candidates are listed; no fetch starts unless it is above zero.
        /// </summary>
        int jobId;
        /// <summary>
        /// Pipeline stage to narrow by; zero, which is also what GetInt returns for a missing key,
        /// means no stage filter.
        /// </summary>
        int pipelineStageId;
        RecyclerView rvCandidateList;
        LinearLayout linNoData;
        LinearLayoutManager mLayoutManager;
        /// <summary>
        /// First page number sent with the initial request.
        /// </summary>
        private static int PAGE_START = 1;
        int currentPage = PAGE_START;
        /// <summary>
        /// Total candidate count reported by the service, compared with loaded counts to decide
        /// whether more pages remain; Convert.ToInt32 turns null into 0.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        AdapterCandidate adapterCandidate;
        /// <summary>
        /// Query parameters reused for every request; after setup only the Page entry changes.
        /// </summary>
        Dictionary<string, string> candidateData;
        bool isLastPage = false,
        isLoading = false;
        Listeners.PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Token source whose token is passed to both Task.Run calls and checked around the service
        /// call in GetCandidates.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;
        CandidateService _candidateService;
        /// <summary>
        /// Holds only the most recently fetched page, not the whole list shown.
        /// </summary>
        List<CandidateListItem> lstCandidates;

        /// <summary>
        /// Takes the shared CandidateService instance, so every fragment uses the same service
        /// object.
        /// </summary>
        public CandidateListFragment()
        {
            _candidateService = CandidateService.Instance;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_candidate_list, container, false);
            // InitViews must run before SetRecyclerviewLayoutManager, which uses rvCandidateList,
            // and that must run before the scroll listener is built from mLayoutManager.
            InitViews(view);
            SetRecyclerviewLayoutManager();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            onScrollListener = new Listeners.PaginationRVOnScrollListener(mLayoutManager);
            rvCandidateList.AddOnScrollListener(onScrollListener); 

            // With no arguments, or a jobId of zero or less, no request is made and the adapter
            // stays empty.
            if (Arguments != null)
            {
                pipelineStageId = Arguments.GetInt("pipelineStageId");
                jobId = Arguments.GetInt("jobId");

                if (jobId > 0)
                {
                    // Initial request: newest applications first, page 1, the configured page
                    // size, a JSON filter of empty fields, job-candidate mode and a radius of 50
                    // around coordinates 0,0.
                    candidateData = new Dictionary<string, string>()
                                    {
                                        {ListFilterKeys.Sort,"lastApplied-desc" },
                                        {ListFilterKeys.Page,Convert.ToString(PAGE_START) },
                                        {ListFilterKeys.PageSize ,Constants.PAZE_SIZE },
                                        {ListFilterKeys.Group ,"" },
                                        {ListFilterKeys.Filter,JsonConvert.SerializeObject(new {
                                            nClause="",
                                            filtersTabs="",
                                            bClause="",
                                            useCandidatesFlags = false,
                                            logic="",
                                            sClause="",
                                            fBody="",
                                            filterId="",
                                            filters="",
                                        })  },
                                        {ListFilterKeys.Query,"" },
                                        {ListFilterKeys.Mode,"jobcandidate" },
                                        {ListFilterKeys.ShowAllJobs,"true" },
                                        {ListFilterKeys.List,"" },
                                        {ListFilterKeys.Latitude,"0" },
                                        {ListFilterKeys.Longitude,"0" },
                                        {ListFilterKeys.Radius,"50" }
                                    };
                    // Adds the job, stage and archived conditions; it must run before the first
                    // fetch reads the dictionary.
                    GenerateFilter(candidateData, jobId, pipelineStageId);

                    // Runs the fetch off the UI thread; since nothing awaits this task, exceptions
                    // that escape GetCandidates are caught and logged here.
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetCandidates(candidateData);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Job Details Load cancelled " + ex.Message);
                        }
                        catch (System.Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                  
                }
            }

            // At this point the first fetch has usually not returned, so the listener starts with
            // isLastPage and isLoading false and a total of 0; GetCandidates updates them later.
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);


                // Raised by the scroll listener when more rows are wanted; marks loading before
                // working out the page to request.
                onScrollListener.LoadMoreEvent += delegate
                {
                    isLoading = true;
                    // Derives the next page number from what the adapter already holds. Integer
                    // division drops the loading footer, if present. With a page size of 20 and
                    // 40 candidates, ItemCount is 40 or 41 and this gives 40 / 20 + 1 = 3.
                    currentPage = adapterCandidate.ItemCount / Convert.ToInt32(Constants.PAZE_SIZE) + 1;
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Overwrites the page entry in the shared dictionary, so every other
                            // filter key is sent unchanged.
                            candidateData[ListFilterKeys.Page] = Convert.ToString(currentPage);
                            await GetNextCandidates(candidateData);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("candidates list Load cancelled " + ex.Message);
                        }
                        catch (System.Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                };
            }

            return view;
        }


        /// <summary>
        /// Adds filter groups as keys f[i][L] for the group's logic and f[i][F][0][P], [O] and [V]
        /// for property, operator and value. With a stage there are three groups: statusId equal to
        /// the stage, jobId equal to the job, archived equal to false; without one, two groups. Add
        /// throws on a duplicate key, so this runs once on a freshly built dictionary.
        /// </summary>
        private void GenerateFilter(Dictionary<string, string> candidateData, int jobId, int pipelineStageId)
        {
            // A nonzero stage takes index 0, pushing the job and archived groups to indexes 1 and
            // 2.
            if (pipelineStageId != 0)
            {
                // f[0][L]=or&f[0][F][0][P]=jobApplications.statusId&f[0][F][0][O]=eq&f[0][F][0][V]=9619&f[1][L]=and&f[1][F][0][P]=jobApplications.jobId&f[1][F][0][O]=eq&f[1][F][0][V]=10777&f[2][L]=and&f[2][F][0][P]=archived&f[2][F][0][O]=eq&f[2][F][0][V]=false

                candidateData.Add("f[" + 0.ToString() + "][L]", "or");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][P]", "jobApplications.statusId");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][O]", "eq");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][V]", pipelineStageId.ToString());
                candidateData.Add("f[" + 1.ToString() + "][L]", "and");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][P]", "jobApplications.jobId");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][O]", "eq");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][V]", jobId.ToString());
                candidateData.Add("f[" + 2.ToString() + "][L]", "and");
                candidateData.Add("f[" + 2.ToString() + "][F][" + 0.ToString() + "][P]", "archived");
                candidateData.Add("f[" + 2.ToString() + "][F][" + 0.ToString() + "][O]", "eq");
                candidateData.Add("f[" + 2.ToString() + "][F][" + 0.ToString() + "][V]", "false");


            }
            else
            {
                // Without a stage the job group moves to index 0; for jobId 5 this sets
                // f[0][F][0][V] to "5" and f[1][F][0][P] to "archived".
                candidateData.Add("f[" + 0.ToString() + "][L]", "or");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][P]", "jobApplications.jobId");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][O]", "eq");
                candidateData.Add("f[" + 0.ToString() + "][F][" + 0.ToString() + "][V]", jobId.ToString());
                candidateData.Add("f[" + 1.ToString() + "][L]", "and");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][P]", "archived");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][O]", "eq");
                candidateData.Add("f[" + 1.ToString() + "][F][" + 0.ToString() + "][V]", "false");
            }
        }

        private void InitViews(View view)
        {
            rvCandidateList = view.FindViewById<RecyclerView>(Resource.Id.rvCandidateList);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
        }

        /// <summary>
        /// Creates the layout manager, divider and adapter once; the adapter stays empty until a
        /// fetch fills it.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this.Activity);
            rvCandidateList.SetLayoutManager(mLayoutManager);
            rvCandidateList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this.Activity, Resource.Drawable.divider)));
            adapterCandidate = new AdapterCandidate(this.Activity);
            rvCandidateList.SetAdapter(adapterCandidate);
        }

        /// <summary>
        /// Fetches the first page and replaces the adapter's contents with it. When the host is
        /// unreachable it only shows a toast and leaves the listener's flags as they are.
        /// </summary>
        private async Task GetCandidates(Dictionary<string, string> candidateData)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checked before and after the await so that a cancelled load neither starts
                    // the request nor applies its result.
                    ct.ThrowIfCancellationRequested();
                    var lstData = await _candidateService.GetCandidateByFilter(candidateData);
                    ct.ThrowIfCancellationRequested();

                    // A null result changes nothing, neither the list nor the listener flags.
                    if (lstData != null)
                    {
                        lstCandidates = lstData.Data;
                        TOTAL_ITEMS = lstData.Total;
                        // The listener's total is set here on the background thread, before the UI
                        // update runs.
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {

                            LoadCandidateList(lstCandidates);

                            // Null-lifted comparison: if either side is null it is false and the
                            // list is treated as complete. With 20 loaded of 45, a footer is added
                            // and isLastPage stays false.
                            if (lstCandidates?.Count < TOTAL_ITEMS)
                            {
                                adapterCandidate.addLoadingFooter();
                                this.isLastPage = false;
                            }
                            else
                            {
                                this.isLastPage = true;
                            }
                            onScrollListener.isLastPage = this.isLastPage;
                            onScrollListener.isLoading = isLoading;
                            // Clearing serviceCalled lets the listener raise LoadMoreEvent again.
                            onScrollListener.serviceCalled = false; 
                        });

                    }
                }
                catch (InternalServerException ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(Activity);
                        }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(Activity, GetString(Resource.String.no_result_found), Resource.Drawable.people);
                        }
                        else
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
             
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// A non-empty list is shown after clearing the adapter, so a reload never duplicates rows;
        /// null or empty hides the list and shows the no-data view.
        /// </summary>
        private void LoadCandidateList(List<CandidateListItem> lstCandidates)
        {
            if (lstCandidates?.Count > 0)
            {
                rvCandidateList.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;

                adapterCandidate.ClearAll();
                adapterCandidate.addAll(lstCandidates);
                // Sets this fragment as click handler each time the list is loaded.
                adapterCandidate.setItemClickListner(this);
            }
            else
            {
                rvCandidateList.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Appends the next page to what the adapter already holds. The loading footer is removed
        /// first so it is not counted and so a new one can be added at the end.
        /// </summary>
        private async Task GetNextCandidates(Dictionary<string, string> candidateData)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var lstData = await _candidateService.GetCandidateByFilter(candidateData);

                    lstCandidates = lstData.Data;
                    TOTAL_ITEMS = lstData.Total;
                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                    Activity.RunOnUiThread(() =>
                   {
                       adapterCandidate.removeLoadingFooter();
                       isLoading = false;

                       // An empty page only removes the footer; isLastPage keeps its previous
                       // value.
                       if (lstCandidates?.Count > 0)
                       {
                           adapterCandidate.addAll(lstCandidates);

                           // Compares the adapter's full count with the total, not the page size.
                           // With a total of 45 and 45 rows held, the check fails, no footer is
                           // added and isLastPage becomes true.
                           if (adapterCandidate.ItemCount < TOTAL_ITEMS)
                           {
                               adapterCandidate.addLoadingFooter();
                               this.isLastPage = false;
                           }
                           else
                           {
                               this.isLastPage = true;
                           }
                       }
                       onScrollListener.isLastPage = isLastPage;
                       onScrollListener.isLoading = isLoading;
                       onScrollListener.serviceCalled = false; 
                   });

                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(Activity);
                        }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(Activity, GetString(Resource.String.no_result_found), Resource.Drawable.people);
                        }
                        else
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);

                        MyLog.LogError(ex.Message);
                        isLoading = false;
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });

                }
               
            }
            else
            {
                // Offline, the loading flags are reset so the listener can retry once the
                // connection is back.
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    isLoading = false;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }

        /// <summary>
        /// Opens the detail screen with the candidate's Id under the extra key "CandiadteId", which
        /// the receiving activity must read by that exact key. Any exception while building or
        /// starting the intent is caught and ignored.
        /// </summary>
        public void onItemClick(View v, CandidateListItem item, int position)
        {
            try
            {

                Intent candidateDetailsActivityIntent = new Intent(this.Activity, typeof(Activities.Candidates.CandidateDetailsActivity));
                candidateDetailsActivityIntent.PutExtra("CandiadteId", item.Id);
                StartActivity(candidateDetailsActivityIntent);
            }
            catch (Exception)
            {

            }
        }
    }
}
