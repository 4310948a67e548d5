/*
 * Runs a dashboard screen that shows three candidate counts, two donut charts, a bar chart, and
 * two paged lists: pending tasks and interviews. Once the activity exists, one background task
 * runs a fixed chain: counts, sources chart, status chart, performance chart, tasks, then
 * interviews. Each statistics step starts the next one only from inside its own try block, after a
 * reachable-host check, so an error or an unreachable host ends the chain at that step. All loads
 * run off the UI thread, check one shared cancellation token around their service calls, and post
 * view changes through Activity.RunOnUiThread. Per-list page fields are moved by the arrow buttons
 * and decide which arrows stay enabled, while row taps come back through the two adapter listener
 * interfaces.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Belrelix.Services;
using Belrelix.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using BelrelixAndroid.AndroidHelpers;
using Android.Support.V7.Widget;
using Belrelix.DTO;
using System.Collections.Generic;
using Android.Content;
using Belrelix.Droid.Adapters.Others;
using Belrelix.Models.Common;
using Belrelix.Models.Statistics;
using Belrelix.Droid.AndroidHelpers;
using Microcharts;
using Microcharts.Droid;
using SkiaSharp;
using System.Threading;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Models.Interviews;
using Belrelix.Entities;
using Belrelix.Droid.Activities.Interviews;
using Belrelix.Droid.Fragments.Candidates;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Droid.Utility;

namespace Belrelix.Droid.Fragments.Others
{
    /// <summary>
    /// Implements both adapter listener interfaces so that taps on task rows and interview rows
    /// reach the two onItemClick overloads at the end of the class. Each new adapter gets this
    /// instance through setItemClickListner when a page is bound.
    /// </summary>
    public class DashboardFragment : Android.Support.V4.App.Fragment, AdapterDashboardTasks.OnItemClickListener
        , AdapterDashboardInterviews.OnItemClickListener
    {
        #region _Control Assignment_

        /// <summary>
        /// Counter views filled by GetStatistics from the statistics response. They keep their
        /// layout text until that call succeeds with a non-null result.
        /// </summary>
        TextView tvCountNew, tvCountActive, tvCountHired;
        TextView tvNoPendingTasks, tvNoUpcomingInterview;

        /// <summary>
        /// Each chart is paired with one image below: chartViewSources with ivDefaultSC,
        /// chartViewStatus with ivDefaultPS, and chartViewSourcingPerformance with ivDefaultSP.
        /// Real data shows the chart and hides the image. Sample data or an empty list does the
        /// reverse.
        /// </summary>
        ChartView chartViewSourcingPerformance, chartViewSources, chartViewStatus;
        ImageView ivDefaultSC, ivDefaultPS, ivDefaultSP;

        #endregion

        #region _Service,_Widget_

        StatisticsService _statisticsService;
        /// <summary>
        /// Created in OnCreateView. ct holds its token, is passed to every Task.Run in this class,
        /// and is checked around the service calls of the load methods, so one cancel on this
        /// source is seen by all of them.
        /// </summary>
        CancellationTokenSource cts;  // Canceltoken
        CancellationToken ct;         // Canceltoken
        TodoesService _todoesService;
        InterviewsService _interviewsService;

        RecyclerView rvUpcomingTask, rvUpcomingInterview;
        /// <summary>
        /// Request for the task list. It is rebuilt from currentPageTask before every task load, so
        /// the page field, not this object, is what decides the page asked for.
        /// </summary>
        DatasourceParams taskParams;
        /// <summary>
        /// Last page of tasks returned by the service. It is read by LoadTaskList through the
        /// UI-thread callback.
        /// </summary>
        List<DataResponseVM> TaskList;
        /// <summary>
        /// Holds whichever layout manager was created last; the lists keep their own managers.
        /// </summary>
        RecyclerView.LayoutManager mLayoutManager;
        /// <summary>
        /// Kept as doubles so that item count divided by page size does not truncate, and
        /// Math.Ceiling can round a partial page up.
        /// </summary>
        double TOTAL_PAGES_Task, TOTAL_PAGES_Interview;
        double TOTAL_ITEMS_Task, TOTAL_ITEMS_Interview;
        AdapterDashboardTasks adapterDashboardTasks;
        View view_divider, view_dividerInterviews;
        LinearLayout linTask, linInterviews;

        ImageView ivPreviousTask, ivNextTask, ivPreviousInterviews, ivNextInterviews;
        /// <summary>
        /// One-based page numbers sent to the services. Static fields are initialised before any
        /// instance, so these start at 1 even though PAGE_START_Task and PAGE_START_Interview are
        /// declared below.
        /// </summary>
        private int currentPageTask = PAGE_START_Task;
        private int currentPageInterview = PAGE_START_Interview;
        private static int PAGE_START_Task = 1;
        private static int PAGE_START_Interview = 1;
        #endregion

        #region _Lifecyle_Methods_
        /// <summary>
        /// Takes the shared service instances and an empty task request before any view exists.
        /// Views and the cancellation source are set up later, in OnCreateView.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _statisticsService = StatisticsService.Instance;
            _todoesService = TodoesService.Instance;
            _interviewsService = InterviewsService.Instance;
            taskParams = new DatasourceParams();

        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
            Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // After inflating, the title line casts Activity to AppCompatActivity, so hosting this
            // fragment in any other activity type throws InvalidCastException.
            var view = inflater.Inflate(Resource.Layout.fragment_dashboard, container, false);
            ((Android.Support.V7.App.AppCompatActivity)Activity).SupportActionBar.Title = "Belrelix";
            // InitViews has to run first, because SetIcons, ClickListeners and
            // SetRecyclerviewLayoutManager all use the view fields it assigns.
            InitViews(view);
            SetIcons();
            ClickListeners();
            // The token source is made here, which is before OnActivityCreated and OnResume start
            // background work with ct. ct is a copy taken once, so a later new source would not
            // reach work already started with the old token.
            cts = new CancellationTokenSource();
            ct = cts.Token;          //Get cloned CancellationToken
            SetRecyclerviewLayoutManager();
            AnalyticsHelper.TrackEvent("Dashboard");
            return view;
        }

        /// <summary>
        /// Starts the single background chain that fills the whole dashboard, beginning with the
        /// counts.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Task.Run does not start the delegate at all if ct is already cancelled. Once it
            // runs, anything that escapes the chain is only logged, with cancellation logged
            // separately.
            Task.Run(async () =>
            {
                //Check Cancllation
                try
                {
                    // The value 0 is passed unchanged to GetStatisticsInfo.
                    int deptId = 0;
                    await GetStatistics(deptId);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(@"Statistics data Load cancelled " + ex.Message);
                }
                //To log other Exception
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Reloads one list when another screen has set a static flag. On other resumes nothing is
        /// reloaded here.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // The flag is cleared before the reload starts so the next resume does not repeat it.
            // The return means the task list is not reloaded on this same resume, even when
            // CandidatesFragment.reloadCandidateList is set.
            if (Constants.ReloadInterviewList)
            {
                Constants.ReloadInterviewList = false;
                Task.Run(async () =>
                {
                    try
                    {
                        await GetUpcomingInterviews(InterviewListParams());
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError(@"Interview list load cancelled " + ex.Message);
                    }
                    //To log other Exception
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
                return;
            }
            // The task list is reloaded at the page it was on, because the request is built from
            // currentPageTask.
            if (CandidatesFragment.reloadCandidateList)
            {
                Task.Run(async () =>
                {
                    try
                    {
                        taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                        await GetPendndingTasks(taskParams);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError(@"Task list load cancelled " + ex.Message);
                    }
                    //To log other Exception
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
        }

        public override void OnDetach()
        {
            base.OnDetach();
        }

        #endregion

        #region _Initializer_
        /// <summary>
        /// Looks up each widget by id. FindViewById returns null for an id not in
        /// fragment_dashboard, and the first later use of that field then throws.
        /// </summary>
        void InitViews(View view)
        {
            //Widgets          
            chartViewSourcingPerformance = view.FindViewById<ChartView>(Resource.Id.chartViewSourcingPerformance);
            chartViewStatus = view.FindViewById<ChartView>(Resource.Id.chartViewStatus);
            chartViewSources = view.FindViewById<ChartView>(Resource.Id.chartViewSources);

            tvCountNew = view.FindViewById<TextView>(Resource.Id.tvCountNew);
            tvCountActive = view.FindViewById<TextView>(Resource.Id.tvCountActive);
            tvCountHired = view.FindViewById<TextView>(Resource.Id.tvCountHired);

            rvUpcomingTask = view.FindViewById<RecyclerView>(Resource.Id.rvUpcomingTask);
            view_divider = view.FindViewById<View>(Resource.Id.view_divider);
            linTask = view.FindViewById<LinearLayout>(Resource.Id.linTask);
            ivPreviousTask = view.FindViewById<ImageView>(Resource.Id.ivPreviousTask);
            ivNextTask = view.FindViewById<ImageView>(Resource.Id.ivNextTask);

            rvUpcomingInterview = view.FindViewById<RecyclerView>(Resource.Id.rvUpcomingInterview);
            view_dividerInterviews = view.FindViewById<View>(Resource.Id.view_dividerInterviews);
            linInterviews = view.FindViewById<LinearLayout>(Resource.Id.linInterviews);
            ivPreviousInterviews = view.FindViewById<ImageView>(Resource.Id.ivPreviousInterviews);
            ivNextInterviews = view.FindViewById<ImageView>(Resource.Id.ivNextInterviews);

            ivDefaultSC = view.FindViewById<ImageView>(Resource.Id.ivDefaultSC);
            ivDefaultPS = view.FindViewById<ImageView>(Resource.Id.ivDefaultPS);
            ivDefaultSP = view.FindViewById<ImageView>(Resource.Id.ivDefaultSP);

            tvNoPendingTasks = view.FindViewById<TextView>(Resource.Id.tvNoPendingTasks);
            tvNoUpcomingInterview = view.FindViewById<TextView>(Resource.Id.tvNoUpcomingInterview);
        }
        #endregion

        #region _Event_
        //Set fonts icons
        void SetIcons()
        {
            // Draws font glyphs as the four arrow images and as the top drawable of the two
            // empty-list messages, all white at the 24 icon size.
            FontIcons.SetIconForImageView(Activity, ivPreviousTask, Resource.String.material_icon_name_left
               , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivNextTask, Resource.String.material_icon_name_right
                , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivPreviousInterviews, Resource.String.material_icon_name_left
                , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivNextInterviews, Resource.String.material_icon_name_right
                , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableTopIcon(Activity, tvNoPendingTasks, Resource.String.material_icon_assignment
                , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableTopIcon(Activity, tvNoUpcomingInterview, Resource.String.material_icon_people_interview
                , Resource.Color.material_white_1000, BelrelixEntity.IconSizes.ICON_24);
        }
        void ClickListeners()
        {
            // Handlers are attached once per view creation. The arrows are later turned on or off
            // through Clickable and Alpha in LoadTaskList and LoadInterviewList, not by removing
            // these handlers.
            ivPreviousTask.Click += LoadPreviousTasksOnClick;
            ivNextTask.Click += LoadNextTasksOnClick;
            ivPreviousInterviews.Click += LoadPreviousInterviewsOnClick;
            ivNextInterviews.Click += LoadNextInterviewsOnClick;
        }
        void SetRecyclerviewLayoutManager()
        {
            // A LayoutManager can be attached to only one RecyclerView, so a new one is made for
            // each list. The field is simply reused as a variable.
            mLayoutManager = new LinearLayoutManager(Activity);
            rvUpcomingTask.SetLayoutManager(mLayoutManager);
            // Both lists use the same divider_dashboard drawable through DividerItemDecorator.
            rvUpcomingTask.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_dashboard)));

            mLayoutManager = new LinearLayoutManager(Activity);
            rvUpcomingInterview.SetLayoutManager(mLayoutManager);
            rvUpcomingInterview.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_dashboard)));
        }

        void LoadPreviousTasksOnClick(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                //Check Cancllation
                try
                {
                    // The page moves back by one on the background thread before the request is
                    // built. LoadTaskList disables and dims this arrow while on the first page.
                    currentPageTask = currentPageTask - 1;
                    taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                    await GetPendndingTasks(taskParams);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(@"Previous task Load cancelled " + ex.Message);
                }
                //To log other Exception
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }
        void LoadNextTasksOnClick(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                //Check Cancllation
                try
                {
                    // The page moves forward by one, and the request is rebuilt from it.
                    // LoadTaskList disables this arrow once currentPageTask reaches
                    // TOTAL_PAGES_Task.
                    currentPageTask = currentPageTask + 1;
                    taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                    await GetPendndingTasks(taskParams);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(@"Next task Load cancelled " + ex.Message);
                }
                //To log other Exception
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }
        void LoadPreviousInterviewsOnClick(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                //Check Cancllation
                try
                {
                    // InterviewListParams reads currentPageInterview when it is called, so the
                    // page has to change before the call.
                    currentPageInterview = currentPageInterview - 1;
                    await GetUpcomingInterviews(InterviewListParams());
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(@"Previous Interview Load cancelled " + ex.Message);
                }
                //To log other Exception
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }
        void LoadNextInterviewsOnClick(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                //Check Cancllation
                try
                {
                    // Same as the previous-page handler, one page forward. The next arrow is
                    // disabled on the last interview page.
                    currentPageInterview = currentPageInterview + 1;
                    await GetUpcomingInterviews(InterviewListParams());
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(@"Next Interview Load cancelled " + ex.Message);
                }
                //To log other Exception
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }
        #endregion

        #region _APICALLS_
        //Get statisticscount
        async Task GetStatistics(int deptId)
        {
            // If the host is unreachable, a connection toast is shown and none of the chart, task
            // or interview loads start.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checked before and after the await, so a cancel seen at either point skips
                    // the UI update and the rest of the chain. Because OperationCanceledException
                    // is an Exception, the catch below handles it like any other error.
                    ct.ThrowIfCancellationRequested();
                    var response = await _statisticsService.GetStatisticsInfo(deptId);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        // Views may only be changed on the UI thread, and this method runs on a
                        // thread-pool thread started by Task.Run.
                        Activity.RunOnUiThread(() =>
                        {
                            tvCountNew.Text = response.NewCandidates.ToString(); //counts new candidates
                            tvCountActive.Text = response.ActiveCandidates.ToString(); //counts active candidates
                            tvCountHired.Text = response.HiredCandidates.ToString(); //counts hired candidates
                        });
                    }
                    // Next link of the chain. It runs even when the response was null, and it
                    // catches its own errors, so they do not reach the catch below.
                    await GetCandidateSourcesChart();
                }
                catch (Exception ex)
                {
                    // Error rule used by every load here: if the exception message equals
                    // Constants.STATUS_CODE_429, the user is logged out; otherwise a short timeout
                    // toast is shown. Later links of the chain are not started.
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        //Get candidate Source chart
        async Task GetCandidateSourcesChart()
        {
            // Same reachability and cancellation pattern as GetStatistics, with this chart as the
            // second link of the chain.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CandidateSourceChartVM candidateSource = await _statisticsService.GetCandidateSourceChartDetails();
                    ct.ThrowIfCancellationRequested();
                    if (candidateSource != null)
                    {
                        // SampleData true marks placeholder data from the service. In that case
                        // the image ivDefaultSC is shown instead of a chart.
                        if (!candidateSource.SampleData)
                        {
                            List<ChartEntry> lstSourceCharts = new List<ChartEntry>();

                            // An empty data list compares false here and falls to the placeholder
                            // branch below.
                            if (candidateSource?.data.Count > 0)
                            {
                                foreach (var item in candidateSource.data)
                                {
                                    // Each slice takes y as a float value, the item name as label,
                                    // y as value text, and a colour parsed from the item's colour
                                    // string. A string SKColor.Parse cannot read throws, and the
                                    // catch below then shows the timeout toast.
                                    var entry = new ChartEntry((float)item.y)
                                    {
                                        Label = item.name,
                                        ValueLabel = item.y.ToString() ?? "",
                                        Color = SKColor.Parse(item.color)
                                    };
                                    lstSourceCharts.Add(entry);
                                }
                                // The donut chart is built and attached on the UI thread. Hole
                                // radius, label size and margin are set on the same object after
                                // it is assigned to the view.
                                Activity.RunOnUiThread(() =>
                                {
                                    ivDefaultSC.Visibility = ViewStates.Gone;
                                    chartViewSources.Visibility = ViewStates.Visible;
                                    var chart = new Microcharts.DonutChart { Entries = lstSourceCharts };

                                    chartViewSources.Chart = chart;
                                    chart.HoleRadius = 0.5f;
                                    chart.LabelTextSize = 25;
                                    chart.Margin = 5;
                                });
                            }
                            else
                            {
                                // Real data but no items: the placeholder image replaces the
                                // chart.
                                Activity.RunOnUiThread(() =>
                                {
                                    ivDefaultSC.Visibility = ViewStates.Visible;
                                    chartViewSources.Visibility = ViewStates.Gone;
                                });
                            }
                        }
                        else
                        {
                            // Sample data: the placeholder image replaces the chart.
                            Activity.RunOnUiThread(() =>
                            {
                                ivDefaultSC.Visibility = ViewStates.Visible;
                                chartViewSources.Visibility = ViewStates.Gone;
                            });
                        }
                    }
                    // Third link. It is reached whether or not the sources chart was drawn, as
                    // long as no exception occurred above.
                    await GetCandidateStatusChart();
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }
        //Get candidate Status chart
        async Task GetCandidateStatusChart()
        {
            // Same reachability and cancellation pattern, now for the candidate status chart.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CandidateStatusChartVM candidateStatus = await _statisticsService.GetCandidateStatusChartDetails();
                    ct.ThrowIfCancellationRequested();
                    if (candidateStatus != null)
                    {
                        if (!candidateStatus.SampleData)
                        {
                            List<ChartEntry> lstStatusCharts = new List<ChartEntry>();

                            if (candidateStatus?.data.Count > 0)
                            {
                                // Only items with visible set become slices. The Count check above
                                // counts all items, before this filter.
                                var statusItems = candidateStatus.data.Where(c => c.visible).ToList();
                                foreach (var item in statusItems)
                                {
                                    var entry = new ChartEntry((float)item.y)
                                    {
                                        Label = item.name,
                                        ValueLabel = item.y.ToString() ?? "",
                                        Color = SKColor.Parse(item.color)
                                    };
                                    lstStatusCharts.Add(entry);
                                }

                                // Shows the status chart and hides ivDefaultPS on the UI thread,
                                // using the same donut settings as the sources chart.
                                Activity.RunOnUiThread(() =>
                                {
                                    chartViewStatus.Visibility = ViewStates.Visible;
                                    ivDefaultPS.Visibility = ViewStates.Gone;
                                    var chart = new Microcharts.DonutChart { Entries = lstStatusCharts };
                                    chartViewStatus.Chart = chart;
                                    chart.HoleRadius = 0.5f;
                                    chart.LabelTextSize = 25;
                                    chart.Margin = 5;
                                });
                            }
                            else
                            {
                                Activity.RunOnUiThread(() =>
                                {
                                    chartViewStatus.Visibility = ViewStates.Gone;
                                    ivDefaultPS.Visibility = ViewStates.Visible;
                                });
                            }
                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                chartViewStatus.Visibility = ViewStates.Gone;
                                ivDefaultPS.Visibility = ViewStates.Visible;
                            });
                        }
                    }
                    // Fourth link: the bar chart, which in turn starts the task and interview
                    // loads.
                    await GetSourcePerformanceChart();
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        //Get source performance chart
        async Task GetSourcePerformanceChart()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var response = await _statisticsService.GetSourcePerformanceChartDetails();
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        // The entry list is created here but filled inside the UI-thread callback,
                        // together with the visibility changes.
                        List<ChartEntry> lstSourcePerCharts = new List<ChartEntry>();
                        // RunOnUiThread only posts this callback and is not awaited, so the task
                        // and interview loads below may start before the bar chart is drawn.
                        Activity.RunOnUiThread(() =>
                        {
                            if (!response.SampleData)
                            {
                                var dataItems = response.Data;

                                // Data is read with ?. here, so a null list is treated like an
                                // empty one and shows the placeholder.
                                if (dataItems?.Count > 0)
                                {
                                    ivDefaultSP.Visibility = ViewStates.Gone;
                                    chartViewSourcingPerformance.Visibility = ViewStates.Visible;

                                    foreach (var item in dataItems)
                                    {
                                        // Bar labels come from item.x through
                                        // DateTimePickerFormater.ConvertMSToDate. Every bar uses
                                        // the one Constants.COLOR_BAR_CHART colour.
                                        var entry = new ChartEntry((float)item.y)
                                        {
                                            Label = DateTimePickerFormater.ConvertMSToDate(item.x),
                                            ValueLabel = item.y.ToString(),
                                            Color = SKColor.Parse(Constants.COLOR_BAR_CHART),
                                        };

                                        lstSourcePerCharts.Add(entry);
                                    }
                                    var chart = new Microcharts.BarChart { Entries = lstSourcePerCharts };
                                    chartViewSourcingPerformance.Chart = chart;

                                    chart.LabelTextSize = 25;
                                }
                                else
                                {
                                    LoadDefaultBarChart();
                                }
                            }
                            else
                            {
                                LoadDefaultBarChart();
                            }
                        });
                    }
                    // Last links: the task list for currentPageTask, then the interview list.
                    // GetPendndingTasks catches its own errors, so the interview load runs after
                    // it whatever its result.
                    taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                    await GetPendndingTasks(taskParams);

                    await GetUpcomingInterviews(InterviewListParams());
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }
        /// <summary>
        /// Called only from inside the UI-thread callback above, so it changes views directly
        /// without RunOnUiThread.
        /// </summary>
        void LoadDefaultBarChart()
        {
            ivDefaultSP.Visibility = ViewStates.Visible;
            chartViewSourcingPerformance.Visibility = ViewStates.Gone;
        }
        //Get pending tasks
        async Task GetPendndingTasks(DatasourceParams _taskParams)
        {
            // Loads one page of pending tasks. It is called from the chain, the arrows, OnResume
            // and after a task is completed.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var pendingTask = await _todoesService.GetPendndingTasks(_taskParams);
                    ct.ThrowIfCancellationRequested();
                    if (pendingTask != null)
                    {
                        // TaskList, TOTAL_ITEMS_Task and TOTAL_PAGES_Task are shared with
                        // LoadTaskList and the arrow rules. Total is nullable, so .Value throws if
                        // it is null, and the catch below then shows the timeout toast.
                        TaskList = pendingTask.Data;
                        TOTAL_ITEMS_Task = pendingTask.Total.Value;
                        // The division is done in double, so a partial page counts. For example,
                        // 12 items at 5 per page give 2.4, rounded up to 3 pages, and 0 items give
                        // 0 pages.
                        var length = TOTAL_ITEMS_Task / Constants.PAZE_SIZE_5;
                        TOTAL_PAGES_Task = Math.Ceiling(length);
                        // An empty page past the first steps back and reloads instead of showing
                        // the empty message.
                        if ((TaskList == null || TaskList.Count == 0) && currentPageTask > PAGE_START_Task)
                        {
                            // The new page is one back, capped at the page count and never below
                            // PAGE_START_Task. On page 3 with 10 items at 5 per page: min(2, 2) =
                            // 2, so page 2 loads. With 0 items: min(2, 0) = 0 and max(1, 0) = 1.
                            // The recursion ends because page 1 never meets the condition above.
                            currentPageTask = Math.Max(PAGE_START_Task, Math.Min(currentPageTask - 1, (int)TOTAL_PAGES_Task));
                            taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                            await GetPendndingTasks(taskParams);
                            // The nested call has already bound its own page, so this call must
                            // not bind the empty one.
                            return;
                        }
                        // An empty first page also reaches this point, and LoadTaskList then shows
                        // tvNoPendingTasks.
                        Activity.RunOnUiThread(() =>
                        {
                            LoadTaskList(TaskList);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }
        /// <summary>
        /// Binds one page of tasks on the UI thread, using a fresh adapter on every call with this
        /// fragment as its click listener.
        /// </summary>
        void LoadTaskList(List<DataResponseVM> taskList)
        {
            if (taskList?.Count > 0)
            {
                rvUpcomingTask.Visibility = ViewStates.Visible;
                adapterDashboardTasks = new AdapterDashboardTasks(Activity, taskList);
                rvUpcomingTask.SetAdapter(adapterDashboardTasks);
                adapterDashboardTasks.setItemClickListner(this);
                view_divider.Visibility = ViewStates.Visible;
                linTask.Visibility = ViewStates.Visible;
                tvNoPendingTasks.Visibility = ViewStates.Gone;
                // Previous is enabled only after the first page. Next is enabled only while
                // currentPageTask < TOTAL_PAGES_Task: on page 2 of 3 both are enabled, on page 3
                // of 3 next is disabled. Disabled arrows are dimmed with ALPHA_03.
                if (currentPageTask > PAGE_START_Task)
                {
                    ivPreviousTask.Clickable = true;
                    ivPreviousTask.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                }
                else
                {
                    ivPreviousTask.Clickable = false;
                    ivPreviousTask.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                }
                if (currentPageTask < TOTAL_PAGES_Task)
                {
                    ivNextTask.Clickable = true;
                    ivNextTask.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                }
                else
                {
                    ivNextTask.Clickable = false;
                    ivNextTask.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                }
            }
            else
            {
                // No tasks: the list, divider and arrow row are hidden and only the empty message
                // is shown.
                rvUpcomingTask.Visibility = ViewStates.Gone;
                view_divider.Visibility = ViewStates.Gone;
                linTask.Visibility = ViewStates.Gone;
                tvNoPendingTasks.Visibility = ViewStates.Visible;
            }
        }
        //Complete task
        async Task CompleteTaskAsync(DataResponseVM item, int position)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var completedTask = await _todoesService.CompleteTask(item.Id);
                    // The result is read on the UI thread. Null shows the timeout toast. Complete
                    // true logs the completed-task event and shows a success toast. Complete false
                    // shows nothing.
                    Activity.RunOnUiThread(() =>
                    {
                        if (completedTask != null)
                        {
                            if (completedTask.Complete)
                            {
                                IntercomHelpers.LogEvent("completed-task");
                                MyToast.CustomToastShort(Activity, "Success - Task Completed", Resource.Drawable.ic_tasks);
                                // Reloads the current task page after a successful completion. If
                                // that was the last task on a later page, an earlier page is
                                // loaded instead.
                                Task.Run(async () =>
                                {
                                    //Check Cancllation
                                    try
                                    {
                                        taskParams = new DatasourceParams("Notification-desc~Priority-asc", currentPageTask, Constants.PAZE_SIZE_5, string.Empty, string.Empty, 1, 0, true);
                                        await GetPendndingTasks(taskParams);
                                    }
                                    catch (OperationCanceledException ex)
                                    {
                                        MyLog.LogError(@"Task Load cancelled " + ex.Message);
                                    }
                                    //To log other Exception
                                    catch (Exception ex)
                                    {
                                        MyLog.LogError(ex.Message);
                                    }
                                }, ct);

                            }
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                    // In addition to the logout or toast, the error message is written to the log
                    // here.
                    MyLog.LogError(ex.Message);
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

        Dictionary<string, string> interviewData;
        /// <summary>
        /// Builds the form-style query for GetInterviewsByFilter from the current interview page.
        /// It stores the query in interviewData and also returns it.
        /// </summary>
        Dictionary<string, string> InterviewListParams()
        {
            // Sorted by StartDate ascending, PAZE_SIZE_3 per page, list "Active", category "0".
            // Each f[...] group holds one condition: Archived eq "false", from
            // Convert.ToString(false).ToLower(), and Interviewers.Id contains the current user's
            // id from UserData.
            interviewData = new Dictionary<string, string> {
            { ListFilterKeys.Sort,"StartDate-asc"},
            { ListFilterKeys.Page,Convert.ToString(currentPageInterview) },
            { ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_3)},
            {ListFilterKeys.Group,"" },
            {ListFilterKeys.Filter,"" },
            {ListFilterKeys.List,"Active"},
            {ListFilterKeys.Category,"0"}, //Category
            {"f[0][L]","or"},
            {"f[0][F][0][P]","Archived"},
            {"f[0][F][0][O]","eq"},
            {"f[0][F][0][V]",Convert.ToString(false).ToLower()},//false
            {"f[1][L]","or" },
            {"f[1][F][0][P]","Interviewers.Id" },
            {"f[1][F][0][O]","contains"},
            {"f[1][F][0][V]",UserData.GetCurrentUserId().ToString()}
            };

            return interviewData;
        }
        List<InterviewList> interviewList;
        /// <summary>
        /// Fetches one page of interviews and binds it. Unlike the task load, an empty page past
        /// the first is not stepped back and shows the no-interview message.
        /// </summary>
        async Task GetUpcomingInterviews(Dictionary<string, string> _interviewData)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var upcomingInterviews = await _interviewsService.GetInterviewsByFilter(_interviewData);
                    ct.ThrowIfCancellationRequested();
                    if (upcomingInterviews != null)
                    {
                        interviewList = upcomingInterviews.Data;
                        TOTAL_ITEMS_Interview = upcomingInterviews.Total.Value;
                        // Rounded the same way as tasks: 7 interviews at 3 per page give 2.33…,
                        // which becomes 3 pages.
                        var length = TOTAL_ITEMS_Interview / Constants.PAZE_SIZE_3;
                        TOTAL_PAGES_Interview = Math.Ceiling(length);
                        Activity.RunOnUiThread(() =>
                        {
                            LoadInterviewList(interviewList);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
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
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }


        AdapterDashboardInterviews adapterDashboardInterviews;
        /// <summary>
        /// Same binding and arrow rules as LoadTaskList, compared against PAGE_START_Interview and
        /// TOTAL_PAGES_Interview.
        /// </summary>
        void LoadInterviewList(List<InterviewList> _interviewList)
        {
            if (_interviewList?.Count > 0)
            {
                rvUpcomingInterview.Visibility = ViewStates.Visible;
                view_dividerInterviews.Visibility = ViewStates.Visible;
                linInterviews.Visibility = ViewStates.Visible;
                tvNoUpcomingInterview.Visibility = ViewStates.Gone;

                adapterDashboardInterviews = new AdapterDashboardInterviews(Activity, _interviewList);
                rvUpcomingInterview.SetAdapter(adapterDashboardInterviews);
                adapterDashboardInterviews.setItemClickListner(this);
                if (currentPageInterview > PAGE_START_Interview)
                {
                    ivPreviousInterviews.Clickable = true;
                    ivPreviousInterviews.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                }
                else
                {
                    ivPreviousInterviews.Clickable = false;
                    ivPreviousInterviews.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                }
                if (currentPageInterview < TOTAL_PAGES_Interview)
                {
                    ivNextInterviews.Clickable = true;
                    ivNextInterviews.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                }
                else
                {
                    ivNextInterviews.Clickable = false;
                    ivNextInterviews.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                }
            }
            else
            {
                rvUpcomingInterview.Visibility = ViewStates.Gone;
                view_dividerInterviews.Visibility = ViewStates.Gone;
                linInterviews.Visibility = ViewStates.Gone;
                tvNoUpcomingInterview.Visibility = ViewStates.Visible;
            }
        }
        #endregion

        #region _Item_Click_
        /// <summary>
        /// Task row taps, where the id of the tapped child view picks the action. Taps on any view
        /// other than the two handled here are ignored.
        /// </summary>
        public void onItemClick(View v, DataResponseVM item, int position)
        {
            int viewId = v.Id;
            // The completion checkbox starts CompleteTaskAsync in the background with ct. Its
            // errors are handled inside it, and anything that escapes is only logged.
            if (viewId == Resource.Id.cbCompleteTask)
            {
                Task.Run(async () =>
                {
                    try
                    {
                        await CompleteTaskAsync(item, position);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError(@"Complete task cancelled " + ex.Message);
                    }
                    //To log other Exception
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
            else if (viewId == Resource.Id.linCandidate)
            {
                // The candidate area opens the details screen only when the task has a positive
                // CandidateId. Tasks without one do nothing on tap.
                if (item.CandidateId.HasValue && item.CandidateId > 0)
                {
                    Intent intent = new Intent(Activity, typeof(CandidateDetailsActivity));
                    // This extra key string must match the key CandidateDetailsActivity reads.
                    intent.PutExtra("CandiadteId", item.CandidateId.Value);
                    StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Interview row taps open InterviewDetailsActivity with the interview id when it is
        /// positive. Ids of 0 or below are ignored.
        /// </summary>
        public void onItemClick(View v, InterviewList item, int position)
        {
            if (item.Id > 0)
            {
                Intent intent = new Intent(Context, typeof(InterviewDetailsActivity));
                intent.PutExtra("InterviewId", item.Id);
                StartActivity(intent);
            }
        }
        #endregion
    }
}
