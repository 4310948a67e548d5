/*
 * Shows the details of one job. OnCreate parses the JobDetails JSON from the "JobInfo" intent
 * extra and fills the header text views, hiding each one whose value is missing. It loads the HTML
 * description into a WebView and has LoadJobInfo build a flat list of JobInfo rows for the
 * RecyclerView: a header row followed by item rows for each non-empty section. Background tasks
 * then fetch the organisation name and the job's attachments, and the attachment rows are appended
 * to that same list. Tapping an attachment or resume row opens a bottom sheet whose actions open,
 * view (download-or-cache) or delete the file. All background work shares the token ct and returns
 * to the UI through RunOnUiThread.
 */
using Android.App;
using Android.Content;
using System;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Java.IO;
using Belrelix.Models.Common;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Entities;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using Belrelix.Models.Lookups;
using Belrelix.Helpers;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Utility;
using System.Threading.Tasks;
using System.Threading;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Color = Android.Graphics.Color;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Orientation and ScreenSize are listed as handled configuration changes, so rotation-type
    /// changes do not recreate the activity and its fields and running tasks survive. Portrait is
    /// fixed anyway. SingleInstance makes this activity the only one in its task.
    /// </summary>
    [Activity(Label = "Info", Theme = "@style/AppTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    public class JobInfoActivity : AppCompatActivity, AdapterJobInfo.OnItemClickListener
    {
        /// <summary>
        /// View references are bound once in InitViews and need SetContentView to have run first.
        /// </summary>
        TextView tvJI_JobName, tvJI_DepartmentName, tvJI_Location, tvJI_Organisation, tvJI_postedOn, tvJI_closedOn, tvJI_CreatedBy, tvTitleDescription, tvQs1, tvQs2;
        TextView tvIndustry, tvFunction, tvType, tvPosition, tvExperience, tvSalary, tvJI_Division;
        LinearLayout linJobQs;
        RecyclerView rvJobInfo;
        RecyclerView.LayoutManager mLayoutManager;
        AdapterJobInfo adapterJobInfo;
        /// <summary>
        /// JobInfoData keeps the raw JSON from the intent so DeleteAttachment can hand the same
        /// payload to the restarted activity.
        /// </summary>
        string jobName, jobDepartment, jobLocation, postedOn, closedOn, createdBy, JobInfoData, jobsDescription, companyID;
        int jobId;
        JobDetails jobDetails;
        Android.Support.V7.Widget.Toolbar toolbar;
        View ivDivider;
        WebView webViewDescription;
        /// <summary>
        /// lstJobInfo holds every RecyclerView row: section headers plus items, told apart by
        /// viewType and itemType. LoadJobInfo creates it and GetAttachments appends to it later.
        /// </summary>
        List<JobInfo> lstJobInfo;
        List<JobManager> JobManagersList;
        List<CustomAttribute> lstAttributes, lstRequiredAttributes;
        /// <summary>
        /// One token source is created per OnCreate. Its token is passed to every Task.Run here and
        /// checked around each service await.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;
        DocumentService _documentService;
        CrmService _crmService;
        List<FileAttribute> lstAttachments;
        /// <summary>
        /// Holds the bytes of the most recent download; each download overwrites it.
        /// </summary>
        byte[] arrAttachment = null;
        List<ReviewVM> lstReviewCriteria;
        List<ReviewCategoryVM> DivisionsList;
        /// <summary>
        /// These bottom-sheet views are rebound on every DialogAttachmentActions call, so they
        /// always refer to the latest sheet.
        /// </summary>
        LinearLayout lin_bottom_sheet_ViewAttachment, lin_bottom_sheet_DownloadAttachment, lin_bottom_sheet_SetAsResume, lin_bottom_sheet_Delete;
        ImageView ivView, ivDownload, ivResume, ivDelete;
        /// <summary>
        /// dialog is the delete confirmation, which its Cancel button dismisses. progressDialog is
        /// created in ViewAttachmentONClick and dismissed by whichever path finishes the view
        /// request.
        /// </summary>
        Android.Support.V7.App.AlertDialog dialog, progressDialog;

        /// <summary>
        /// The order matters: the layout and views must exist before any field is touched, and the
        /// layout manager must be set before LoadJobInfo attaches an adapter.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_job_info);
            InitViews();

            _documentService = DocumentService.Instance;
            _crmService = CrmService.Instance;
            arrAttachment = null;
            cts = new CancellationTokenSource();
            ct = cts.Token;

            SetRecyclerviewLayoutManager();

            // jobDetails, jobId and companyID are only assigned when the intent carries extras.
            // jobId stays 0 otherwise, which the attachment task below checks.
            if (this.Intent.Extras != null)
            {
                JobInfoData = this.Intent.Extras.GetString("JobInfo");
                jobDetails = JsonConvert.DeserializeObject<JobDetails>(JobInfoData);
                jobId = jobDetails.Id;
                companyID = jobDetails.CompanyId;
            }

            // Everything from here on reads jobDetails and so relies on the extras having been
            // present.
            jobName = jobDetails.Name;
            jobDepartment = jobDetails.DepartmentName;
            jobLocation = jobDetails.Location;
            // Both dates go through the same formatter; the raw ClosingDate is still used below to
            // pick the label.
            postedOn = DateTimeFormater.FormatDate(jobDetails.PostedDate);
            closedOn = DateTimeFormater.FormatDate(jobDetails.ClosingDate);
            createdBy = jobDetails.CreatedBy;
            jobsDescription = jobDetails.Description;
            DivisionsList = jobDetails.Divisions;

            // The job name is passed without a label, while the other rows pass a label string
            // resource ahead of the value.
            ShowHideViews.ShowHideTextView(tvJI_JobName, jobName);
            ShowHideViews.ShowHideTextView(tvJI_DepartmentName, GetString(Resource.String.department), jobDepartment);
            ShowHideViews.ShowHideTextView(tvJI_Location, GetString(Resource.String.txtLocation), jobLocation);
            ShowHideViews.ShowHideTextView(tvJI_postedOn, GetString(Resource.String.postedOn), postedOn);

            // A null closing date hides the row. Otherwise CompareDate (true for a past date) picks the label:
            // ClosedOn when it returns true, ClosingDate when it returns false.
            if (jobDetails.ClosingDate != null)
            {
                tvJI_closedOn.Visibility = ViewStates.Visible;
                if (!DateTimeFormater.CompareDate(jobDetails.ClosingDate.Value))
                {
                    // The pattern used for every labelled row: bold label, two spaces, value. The
                    // result goes through RemoveHtmlTagFromString and is set as Spannable text.
                    var CloseDate = TextColorFormatter.TextBlackBold(GetString(Resource.String.ClosingDate)) + "  " + closedOn;
                    tvJI_closedOn.SetText(TextColorFormatter.RemoveHtmlTagFromString(CloseDate), TextView.BufferType.Spannable);
                }
                else
                {
                    var CloseDate = TextColorFormatter.TextBlackBold(GetString(Resource.String.ClosedOn)) + "  " + closedOn;
                    tvJI_closedOn.SetText(TextColorFormatter.RemoveHtmlTagFromString(CloseDate), TextView.BufferType.Spannable);
                }
            }
            else
            {
                tvJI_closedOn.Visibility = ViewStates.Gone;
            }

            // A null DivisionsList makes ?.Count null, and null > 0 is false, so both null and
            // empty lists hide the row.
            if (DivisionsList?.Count > 0)
            {
                tvJI_Division.Visibility = ViewStates.Visible;
                // StringFormatters turns the division list into a single display string.
                string DivisionsText = StringFormatters.GetDivisions(DivisionsList);
                var JdDivisions = TextColorFormatter.TextBlackBold(GetString(Resource.String.division)) + "  " + DivisionsText;
                tvJI_Division.SetText(TextColorFormatter.RemoveHtmlTagFromString(JdDivisions), TextView.BufferType.Spannable);
            }
            else
            {
                tvJI_Division.Visibility = ViewStates.Gone;
            }

            ShowHideViews.ShowHideTextView(tvJI_CreatedBy, GetString(Resource.String.createdBy), createdBy);

            ShowHideViews.ShowHideTextView(tvIndustry, GetString(Resource.String.industry), jobDetails.IndustryName);
            ShowHideViews.ShowHideTextView(tvFunction, GetString(Resource.String.functionTitle), jobDetails.JobFunctionName);
            ShowHideViews.ShowHideTextView(tvType, GetString(Resource.String.type), jobDetails.JobType);

            // Positions is nullable and only shown when above zero; for example 3 gives the label
            // followed by "  3".
            if (jobDetails.Positions != null && jobDetails.Positions > 0)
            {
                tvPosition.Visibility = ViewStates.Visible;
                var jdPosition = TextColorFormatter.TextBlackBold(GetString(Resource.String.positions)) + "  " + jobDetails.Positions;
                tvPosition.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdPosition), TextView.BufferType.Spannable);
            }
            else
            {
                tvPosition.Visibility = ViewStates.Gone;
            }

            // Experience has four cases. Min 2 with Max 5 gives "2 - 5 years". Min 2 with Max null
            // or 0 gives "2 years". Min null or 0 with Max 5 gives "5 years". Both null or 0 hides
            // the row.
            if (jobDetails.MinExperience != null && jobDetails.MinExperience > 0 && jobDetails.MaxExperience != null && jobDetails.MaxExperience > 0)
            {
                tvExperience.Visibility = ViewStates.Visible;
                var jdExperience = TextColorFormatter.TextBlackBold(GetString(Resource.String.experience)) + "  " + jobDetails.MinExperience + " - " + jobDetails.MaxExperience + " years";
                tvExperience.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdExperience), TextView.BufferType.Spannable);
            }
            else if ((jobDetails.MaxExperience == null || jobDetails.MaxExperience == 0)
                     && jobDetails.MinExperience != null && jobDetails.MinExperience > 0)
            {
                tvExperience.Visibility = ViewStates.Visible;
                var jdExperience = TextColorFormatter.TextBlackBold(GetString(Resource.String.experience)) + "  " + jobDetails.MinExperience + " years";
                tvExperience.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdExperience), TextView.BufferType.Spannable);
            }
            
            else if ((jobDetails.MinExperience == null || jobDetails.MinExperience == 0)
                     && jobDetails.MaxExperience != null && jobDetails.MaxExperience > 0)
            {
                tvExperience.Visibility = ViewStates.Visible;
                var jdExperience = TextColorFormatter.TextBlackBold(GetString(Resource.String.experience)) + "  " + jobDetails.MaxExperience + " years" ;
                tvExperience.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdExperience), TextView.BufferType.Spannable);
            }
            
            
            else if ((jobDetails.MinExperience == null || jobDetails.MinExperience == 0)
                  && (jobDetails.MaxExperience == null || jobDetails.MaxExperience == 0))
            {
                tvExperience.Visibility = ViewStates.Gone;
            }

            // Salary with both bounds above zero reads, for example, "<symbol> 1000 - 2000". If
            // one bound is null or zero and the other positive, only the positive one is shown.
            if (jobDetails.MinSalary != null && jobDetails.MinSalary > 0 && jobDetails.MaxSalary != null && jobDetails.MaxSalary > 0)
            {
                tvSalary.Visibility = ViewStates.Visible;
                // The currency symbol comes from UserData and sits between the label and the
                // amounts.
                var jdSalary = TextColorFormatter.TextBlackBold(GetString(Resource.String.salary)) + "  " + UserData.GetCurrencySymbol() + " " + jobDetails.MinSalary + " - " + jobDetails.MaxSalary;
                tvSalary.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdSalary), TextView.BufferType.Spannable);
            }
            else if ((jobDetails.MinSalary == null || jobDetails.MinSalary == 0) && jobDetails.MaxSalary != null && jobDetails.MaxSalary > 0)
            {
                tvSalary.Visibility = ViewStates.Visible;
                var jdSalary = TextColorFormatter.TextBlackBold(GetString(Resource.String.salary)) + "  " + UserData.GetCurrencySymbol() + " " + jobDetails.MaxSalary;
                tvSalary.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdSalary), TextView.BufferType.Spannable);
            }
            else if ((jobDetails.MaxSalary == null || jobDetails.MaxSalary == 0) && jobDetails.MinSalary != null && jobDetails.MinSalary > 0)
            {
                tvSalary.Visibility = ViewStates.Visible;
                var jdSalary = TextColorFormatter.TextBlackBold(GetString(Resource.String.salary)) + "  " + UserData.GetCurrencySymbol() + " " + jobDetails.MinSalary;
                tvSalary.SetText(TextColorFormatter.RemoveHtmlTagFromString(jdSalary), TextView.BufferType.Spannable);
            }
            else if (jobDetails.MinSalary == null || (jobDetails.MinSalary == 0 && jobDetails.MaxSalary == null) || jobDetails.MaxSalary == 0)
            {
                tvSalary.Visibility = ViewStates.Gone;
            }

            // The description is HTML, so it goes to a WebView rather than a TextView. The divider
            // and title follow its visibility.
            if (!string.IsNullOrEmpty(jobsDescription))
            {
                webViewDescription.Visibility = ViewStates.Visible;
                ivDivider.Visibility = ViewStates.Visible;
                tvTitleDescription.Visibility = ViewStates.Visible;
                //WebView
                webViewDescription.LoadData(jobsDescription, "text/html; charset=UTF-8", null);
                //setting | background color is transparent
                webViewDescription.SetBackgroundColor(Color.Transparent);
                // Font settings are applied to the WebView's settings object. DefaultFixedFontSize
                // takes the dimension resource in pixels, truncated to int.
                WebSettings webSettings = webViewDescription.Settings;
                webSettings.StandardFontFamily = GetString(Resource.String.ClanOT_Book);
                webSettings.DefaultFixedFontSize = (int)this.Resources.GetDimension(Resource.Dimension.size_default_base);
            }
            else
            {
                webViewDescription.Visibility = ViewStates.Gone;
                ivDivider.Visibility = ViewStates.Gone;
                tvTitleDescription.Visibility = ViewStates.Gone;
            }
            // The organisation row needs both tenant and CRM checks from UserData plus a non-empty
            // companyID. The name itself arrives later from GetOrgainsationName, and the row is
            // hidden in every other case.
            if (UserData.CheckTenantType() && UserData.EnabledCRM())
            {
                if (!string.IsNullOrEmpty(companyID))
                {
                    // Exceptions are caught inside the lambda, so the task never faults. Passing
                    // ct means the work does not start at all if the token is already cancelled.
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetOrgainsationName(companyID);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Organisation name Load cancelled " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                }
                else
                {
                    tvJI_Organisation.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                tvJI_Organisation.Visibility = ViewStates.Gone;

            }

            // LoadJobInfo runs on the UI thread before the attachment task starts, so lstJobInfo
            // already exists and holds its rows when GetAttachments appends to it. Attachments
            // therefore always come after the other sections.
            LoadJobInfo();
            Task.Run(async () =>
            {
                try
                {
                    // Guards against jobId 0, which is also its value when no extras arrived.
                    if (jobId > 0)
                    {
                        await GetAttachments(jobId);
                    }
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Job attachments Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Rows are added in this order: the Job Managers header and one row per manager; the
        /// Position Details header and one row per attribute with a value; the review criteria
        /// header and one row per criterion. Each header is added only when its section has items.
        /// For example, 2 managers and 3 attributes with one empty value give 1+2+1+2 = 6 rows.
        /// </summary>
        void LoadJobInfo()
        {
            // Both lists are recreated on every call, so earlier rows are discarded rather than
            // duplicated.
            JobManagersList = new List<JobManager>();
            lstJobInfo = new List<JobInfo>();
            if (jobDetails != null)
            {
                JobManagersList = jobDetails.JobManagers;
                if (JobManagersList != null && JobManagersList.Count > 0)
                {
                    JobInfo jobInfoResult = new JobInfo
                    {
                        viewType = Constants.TYPE_HEADER,
                        Name = GetString(Resource.String.jobManagers)
                    };
                    lstJobInfo.Add(jobInfoResult);
                    for (int i = 0; i < JobManagersList.Count; i++)
                    {
                        var pos = JobManagersList[i];
                        JobInfo jobInfo = new JobInfo
                        {
                            Id = pos.Id,
                            FullName = pos.FullName,
                            HasProfilePic = pos.HasProfilePic,
                            ModifiedDate = pos.ModifiedDate,
                            itemType = Constants.TYPE_JOB_MANAGERS
                        };
                        lstJobInfo.Add(jobInfo);
                    }
                }
                lstRequiredAttributes = new List<CustomAttribute>();
                lstAttributes = jobDetails.Attributes;
                if (lstAttributes?.Count > 0)
                {
                    // Only null and "" values are dropped; a value of spaces is kept and shown.
                    lstRequiredAttributes = lstAttributes.Where(p => p.Value != "" && p.Value != null).ToList();
                    if (lstRequiredAttributes?.Count > 0)
                    {
                        JobInfo jobDetailsInfo = new JobInfo
                        {
                            viewType = Constants.TYPE_HEADER,
                            Name = GetString(Resource.String.tvPositionDetails)
                        };
                        lstJobInfo.Add(jobDetailsInfo);
                        for (int i = 0; i < lstRequiredAttributes.Count; i++)
                        {
                            var pos = lstRequiredAttributes[i];
                            JobInfo jobInfo = new JobInfo
                            {
                                Id = pos.Id.Value,
                                FieldName = pos.FieldName,
                                Value = pos.Value,
                                itemType = Constants.TYPE_ATTRIBUTES,
                                FileAttribute = pos.FileAttribute
                            };
                            lstJobInfo.Add(jobInfo);
                        }
                    }
                }
                lstReviewCriteria = jobDetails.JobReviewCriterias;
                if (lstReviewCriteria?.Count > 0)
                {
                    JobInfo jobReviewCriteriaInfo = new JobInfo
                    {
                        viewType = Constants.TYPE_HEADER,
                        Name = GetString(Resource.String.jobReviewCriteriaHeader)
                    };
                    lstJobInfo.Add(jobReviewCriteriaInfo);
                    for (int i = 0; i < lstReviewCriteria.Count; i++)
                    {
                        var pos = lstReviewCriteria[i];
                        JobInfo jobInfo = new JobInfo
                        {
                            Id = pos.Id.Value,
                            Name = pos.Name,
                            itemType = Constants.TYPE_REVIEW_CRITERIA
                        };
                        lstJobInfo.Add(jobInfo);
                    }
                }
                // The first call creates the adapter and registers this activity as its click
                // listener. Later calls only notify the existing adapter.
                if (lstJobInfo?.Count > 0)
                {
                    if (adapterJobInfo == null)
                    {
                        adapterJobInfo = new AdapterJobInfo(this, lstJobInfo);
                        rvJobInfo.SetAdapter(adapterJobInfo);
                        adapterJobInfo.SetItemClickListner(this);
                    }
                    else
                    {
                        adapterJobInfo.NotifyDataSetChanged();
                    }
                }
                // The questionnaire block is hidden only when there is no questionnaire name and
                // the job flag is off. This return is the method's last step, so nothing is
                // skipped.
                if (string.IsNullOrEmpty(jobDetails.QuestionnaireName) && !jobDetails.EnableApplicantQuestionnaire)
                {
                    linJobQs.Visibility = ViewStates.Gone;
                    return;
                }

                linJobQs.Visibility = ViewStates.Visible;
                if (!string.IsNullOrEmpty(jobDetails.QuestionnaireName))
                {
                    tvQs1.Visibility = ViewStates.Visible;
                    tvQs1.Text = jobDetails.QuestionnaireName;
                }
                else
                {
                    tvQs1.Visibility = ViewStates.Gone;
                }
                // The second questionnaire line needs both the job flag and the user-level
                // setting. For example, an empty name with the job flag on and the user setting
                // off leaves linJobQs visible but both lines gone.
                if (jobDetails.EnableApplicantQuestionnaire && UserData.EnableApplicantQuestionnaire())
                {
                    tvQs2.Visibility = ViewStates.Visible;
                }
                else
                {
                    tvQs2.Visibility = ViewStates.Gone;
                }
            }
        }

        void SetRecyclerviewLayoutManager()
        {
            // A default LinearLayoutManager lists the rows vertically.
            mLayoutManager = new LinearLayoutManager(this);
            rvJobInfo.SetLayoutManager(mLayoutManager);
        }

        void InitViews()
        {
            toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            // The toolbar becomes the action bar, and its back arrow simply finishes the activity.
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_left);
            toolbar.NavigationClick += (s, arg) => { Finish(); };
            tvJI_JobName = (TextView)FindViewById(Resource.Id.tvJI_JobName);
            tvJI_DepartmentName = (TextView)FindViewById(Resource.Id.tvJI_DepartmentName);
            tvJI_Location = (TextView)FindViewById(Resource.Id.tvJI_Location);
            tvJI_Organisation = (TextView)FindViewById(Resource.Id.tvJI_Organisation);
            tvJI_postedOn = (TextView)FindViewById(Resource.Id.tvJI_postedOn);
            tvJI_closedOn = (TextView)FindViewById(Resource.Id.tvJI_closedOn);
            tvJI_CreatedBy = (TextView)FindViewById(Resource.Id.tvJI_CreatedBy);
            tvJI_Division = (TextView)FindViewById(Resource.Id.tvJI_Division);
            tvTitleDescription = (TextView)FindViewById(Resource.Id.tvTitleDescription);
            webViewDescription = (WebView)FindViewById(Resource.Id.webViewDescription);
            ivDivider = FindViewById(Resource.Id.ivDivider);
            rvJobInfo = (RecyclerView)FindViewById(Resource.Id.rvJobInfo);
            linJobQs = (LinearLayout)FindViewById(Resource.Id.linJobQs);
            tvQs1 = (TextView)FindViewById(Resource.Id.tvQs1);
            tvQs2 = (TextView)FindViewById(Resource.Id.tvQs2);

            tvIndustry = (TextView)FindViewById(Resource.Id.tvIndustry);
            tvFunction = (TextView)FindViewById(Resource.Id.tvFunction);
            tvType = (TextView)FindViewById(Resource.Id.tvType);
            tvPosition = (TextView)FindViewById(Resource.Id.tvPosition);
            tvExperience = (TextView)FindViewById(Resource.Id.tvExperience);
            tvSalary = (TextView)FindViewById(Resource.Id.tvSalary);
        }

        private void SetIcons()
        {
            // Puts font icons left of the department and location texts, in the jobs brand colour
            // at 24 size.
            FontIcons.SetDrawableLeftIcon(this,
                tvJI_DepartmentName, Resource.String.ic_department, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableLeftIcon(this,
                tvJI_Location, Resource.String.ic_location, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// Runs on a worker thread. It fetches the job's attachments for the Job entity type,
        /// appends a header and one row per file to lstJobInfo, and then rebuilds the adapter on
        /// the UI thread. When the service returns null or an empty list, nothing changes.
        /// </summary>
        private async Task GetAttachments(int jobId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // ThrowIfCancellationRequested throws OperationCanceledException, which the
                    // catch below treats like any other failure and answers with the timeout
                    // toast.
                    ct.ThrowIfCancellationRequested();
                    List<FileAttribute> result = await _documentService.GetAttachments(jobId,(int)ActivityFeedEnum.BelrelixEntityType.Job);
                    ct.ThrowIfCancellationRequested();
                    lstAttachments = result;
                    if (lstAttachments?.Count > 0)
                    {
                        JobInfo jobInfoResult = new JobInfo
                        {
                            viewType = Constants.TYPE_HEADER,
                            Name = this.GetString(Resource.String.jobAttachmentHeader)
                        };
                        lstJobInfo.Add(jobInfoResult);
                        for (int i = 0; i < lstAttachments.Count; i++)
                        {
                            var pos = lstAttachments[i];
                            JobInfo jobInfo = new JobInfo
                            {
                                Id = pos.Id.Value,
                                Name = pos.Name,
                                ContentType = pos.ContentType,
                                ContentTypeSource = pos.ContentTypeSource,
                                IsResume = pos.IsResume,
                                itemType = Constants.TYPE_ATTACHMENTS
                            };
                            lstJobInfo.Add(jobInfo);
                        }
                        // A new adapter over the same list replaces the one from LoadJobInfo. The
                        // click listener is therefore registered again, or taps on the new adapter
                        // would go nowhere.
                        RunOnUiThread(() =>
                        {
                            if(lstJobInfo?.Count>0)
                            {
                                adapterJobInfo = new AdapterJobInfo(this, lstJobInfo);
                                rvJobInfo.SetAdapter(adapterJobInfo);
                                adapterJobInfo.NotifyDataSetChanged();
                                adapterJobInfo.SetItemClickListner(this);
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    // An exception whose message equals STATUS_CODE_429 logs the user out. Any
                    // other exception, not only timeouts, shows the TIMEOUT_ERROR toast.
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // An unreachable host shows only the connection toast and adds no rows.
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Attachment rows pass their own Id and Name. Resume rows pass the FileAttribute's id and
        /// name, so item.FileAttribute must be set for that click type. Other click types are
        /// ignored.
        /// </summary>
        public void OnItemClick(View v, JobInfo item, int position, int clickType)
        {
            int docId = item.Id;
            string docName = item.Name;
            switch (clickType)
            {
                case (int)AdapterJobInfo.ClickTypes.JobAttachments:
                    DialogAttachmentActions(docId, docName, (int)JobInfoDialogTypes.JobAttachments);
                    break;
                case (int)AdapterJobInfo.ClickTypes.Resume:
                    DialogAttachmentActions((int)item.FileAttribute.Id, item.FileAttribute.Name, (int)JobInfoDialogTypes.Resume);
                    break;
            }
        }

        private void DialogAttachmentActions(int docId, string docName, int type)
        {
            // Each call inflates a fresh sheet and shows it before its child views are looked up.
            var mBottomSheetDialog = new BottomSheetDialog(this);
            View view = LayoutInflater.Inflate(Resource.Layout.dialog_attachments_actions, null);
            mBottomSheetDialog.SetContentView(view);
            mBottomSheetDialog.Show();
            lin_bottom_sheet_ViewAttachment = (LinearLayout)view.FindViewById(Resource.Id.lin_bottom_sheet_ViewAttachment);
            lin_bottom_sheet_DownloadAttachment = (LinearLayout)view.FindViewById(Resource.Id.lin_bottom_sheet_DownloadAttachment);
            lin_bottom_sheet_SetAsResume = (LinearLayout)view.FindViewById(Resource.Id.lin_bottom_sheet_SetAsResume);
            lin_bottom_sheet_Delete = (LinearLayout)view.FindViewById(Resource.Id.lin_bottom_sheet_Delete);

            ivView = (ImageView)view.FindViewById(Resource.Id.ivViewAttachmenets);
            ivDownload = (ImageView)view.FindViewById(Resource.Id.ivDownloadAttachmenets);
            ivResume = (ImageView)view.FindViewById(Resource.Id.ivSetAsResume);
            ivDelete = (ImageView)view.FindViewById(Resource.Id.ivDeleteAttachments);

            FontIcons.SetIconForImageView(this, ivView, Resource.String.ic_view, Resource.Color.colorBrand, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this, ivDownload, Resource.String.ic_download, Resource.Color.colorBrand, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this, ivResume, Resource.String.ic_document, Resource.Color.colorBrand, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this, ivDelete, Resource.String.ic_trash, Resource.Color.colorBrand, BelrelixEntity.IconSizes.ICON_24);

            // Set-as-resume is hidden in both cases. Delete is offered only for job attachments,
            // not for resume files from attributes.
            if (type == (int)JobInfoDialogTypes.Resume)
            {
                lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
                lin_bottom_sheet_Delete.Visibility = ViewStates.Gone;
            }
            else
            {
                lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
                lin_bottom_sheet_Delete.Visibility = ViewStates.Visible;
            }
            // The handlers capture docId, docName and this particular sheet. Because every call
            // inflates new views, handlers from earlier sheets never fire for later ones.
            lin_bottom_sheet_ViewAttachment.Click += delegate (object sender, EventArgs EventArgs)
            {
                ViewAttachmentONClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
            lin_bottom_sheet_DownloadAttachment.Click += (sender, EventArgs) =>
            {
                DownloadAttachmentOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
            lin_bottom_sheet_Delete.Click += (sender, EventArgs) =>
            {
                DeleteAttachmentOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };


        }

        /// <summary>
        /// Dismisses the sheet if it is still showing, then leaves the download to FileHelper,
        /// which receives both name and id.
        /// </summary>
        void DownloadAttachmentOnClick(object sender, EventArgs eventArgs, int docId, string docName, Android.Support.Design.Widget.BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }
            FileHelper.OpenUrlInBrowser(this, docName, docId);
        }

        /// <summary>
        /// Viewing uses a cache file at the external files dir's "download" folder, named by
        /// AttachmentFile. A cached file opens at once; otherwise a background download fills the
        /// cache. The progress dialog shown here is dismissed on both paths.
        /// </summary>
        void ViewAttachmentONClick(object sender, EventArgs eventArgs, int docId, string docName, Android.Support.Design.Widget.BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }
            progressDialog = AppHelper.CreateCustomProgressBar(this);
            AppHelper.ShowProgressDialog(progressDialog, Constants.LOADING);

            string fileExtension = Helpers.AttachmentsHelper.FileExtension(docName);
            // If GetExternalFilesDir returns null, ?. yields null, and concatenating null with a
            // string gives just "/download/".
            string root = GetExternalFilesDir(null)?.ToString() + "/download/";
            Java.IO.File myDir = new Java.IO.File(root);
            // Mkdir creates only the last folder and returns false when it already exists; the
            // result is not checked.
            myDir.Mkdir();
            Java.IO.File fileName = AttachmentFile(myDir, docId, docName);
            if (fileName.Exists())
            {
                AppHelper.DismissProgressDialog(progressDialog);
                FileHelper.LoadAttachmentIS(this, fileName, fileExtension);
            }
            else
            {
                Task.Run(async () =>
                {
                    try
                    {
                        // Only positive ids are downloaded.
                        if (docId > 0)
                        {
                            await DownloadAttachmentInternalStorage(docId, docName);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Jobs attachments Internal storage Load cancelled " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
        }

        void DeleteAttachmentOnClick(object sender, EventArgs eventArgs, int docId, string docName, Android.Support.Design.Widget.BottomSheetDialog mBottomSheetDialog)
        {
            // Deleting needs edit rights on the job (jobId), not on the document. Without them a
            // permission alert is shown and the sheet stays open.
            if (PermissionServiceJob.CanEdit(jobId))
            {
                if (mBottomSheetDialog.IsShowing)
                {
                    mBottomSheetDialog.Dismiss();
                }
                // Deletion only happens after confirmation: CustomDialog with the DeleteAttachment
                // type passes docId on to DeleteAttachment.
                CustomDialog(GetString(Resource.String.delete_attachment_message), GetString(Resource.String.delete), GetString(Resource.String.cancel), (int)GlobalConstants.DialogType.DeleteAttachment, docId);
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.permission_denied_message));
            }
        }

        /// <summary>
        /// Writes the downloaded bytes to the public Downloads directory. The file is named docId
        /// followed by whatever AttachmentsHelper.FileExtension returns for docName, so the name
        /// differs from the cache name AttachmentFile builds. The file is then opened on the UI
        /// thread.
        /// </summary>
        private async Task DownloadAttachment(int docId, string docName)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var result = await _documentService.DownloadAttachment(docId);

                    ct.ThrowIfCancellationRequested();

                    if (result != null)
                    {
                        arrAttachment = result;
                        string fileExtension = Helpers.AttachmentsHelper.FileExtension(docName);
                        // A null public directory becomes "", so the File objects below are built
                        // from an empty path.
                        string path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads)?.ToString() ?? "";
                        string outputName = docId.ToString() + fileExtension;
                        File dir = new File(path);
                        dir.Mkdir();
                        File file = new File(dir, outputName);
                        Java.IO.FileOutputStream os = new FileOutputStream(file);
                        // The whole byte array is written in one call and the stream is closed
                        // before the file is opened.
                        os.Write(arrAttachment);
                        os.Close();
                        RunOnUiThread(() =>
                        {
                            FileHelper.LoadAttachmentIS(this, file, fileExtension);
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// The worker half of ViewAttachmentONClick, used when the cache file was missing. Every
        /// outcome dismisses progressDialog on the UI thread: a successful open, a null result, an
        /// exception, and the offline fallback to the cache.
        /// </summary>
        private async Task DownloadAttachmentInternalStorage(int docId, string docName)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {

                    // The extension is computed before the await so both open paths can use it.
                    ct.ThrowIfCancellationRequested();
                    string fileExtension = Helpers.AttachmentsHelper.FileExtension(docName);
                    var result = await _documentService.DownloadAttachment(docId);
                    ct.ThrowIfCancellationRequested();
                    if (result != null)
                    {
                        arrAttachment = result;
                        string root = GetExternalFilesDir(null)?.ToString() + "/download/";
                        Java.IO.File myDir = new Java.IO.File(root);
                        myDir.Mkdir();
                        Java.IO.File fileName = AttachmentFile(myDir, docId, docName);
                        // The cache path is checked again after the download. A missing file is
                        // written first; an existing one is kept as is, and both are opened.
                        if (!fileName.Exists())
                        {
                            Java.IO.FileOutputStream os = new FileOutputStream(fileName);
                            os.Write(arrAttachment);
                            os.Close();
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(this, fileName, fileExtension);
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(this, fileName, fileExtension);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // Offline, a previously cached copy still opens; only when none exists does the
                // connection toast appear.
                RunOnUiThread(() =>
                {
                    string fileExtension = Helpers.AttachmentsHelper.FileExtension(docName);
                    string root = GetExternalFilesDir(null)?.ToString() + "/download/";
                    Java.IO.File myDir = new Java.IO.File(root);
                    myDir.Mkdir();
                    Java.IO.File fileName = AttachmentFile(myDir, docId, docName);
                    if (fileName.Exists())
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        FileHelper.LoadAttachmentIS(this, fileName, fileExtension);
                    }
                    else
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                    }
                });
            }
        }

        private static Java.IO.File AttachmentFile(Java.IO.File dir, int docId, string docName)
        {
            string name = System.IO.Path.GetFileName(docName ?? string.Empty);
            return new Java.IO.File(dir, string.Format("{0}{1}{2}", docId, "_", name));
        }

        /// <summary>
        /// Fetches the organisation name for companyID from the CRM service and shows it as a
        /// labelled row on the UI thread.
        /// </summary>
        private async Task GetOrgainsationName(string companyID)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    string response = await _crmService.GetOrganisationName(companyID);

                    ct.ThrowIfCancellationRequested();

                    RunOnUiThread(() =>
                    {
                        // An empty or null response hides the row, so a visible organisation row
                        // always has a name.
                        if (!string.IsNullOrEmpty(response))
                        {
                            var OrganisationName = TextColorFormatter.TextBlackBold(GetString(Resource.String.organisation)) + "  " + response;
                            tvJI_Organisation.SetText(TextColorFormatter.RemoveHtmlTagFromString(OrganisationName), TextView.BufferType.Spannable);
                            tvJI_Organisation.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            tvJI_Organisation.Visibility = ViewStates.Gone;
                        }

                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// The dialog cannot be dismissed by tapping outside. The positive button starts the delete
        /// on a worker only for the DeleteAttachment type, and the negative button closes the
        /// dialog through the dialog field.
        /// </summary>
        void CustomDialog(string message, string positiveBtnText, string negativeBtnText, int dialogType, int docId)
        {
            Android.Support.V7.App.AlertDialog.Builder alertDiag = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogStyle);
            alertDiag.SetMessage(message);
            alertDiag.SetCancelable(false);
            alertDiag.SetPositiveButton(positiveBtnText, (senderAlert, args) =>
            {
                if (dialogType == (int)GlobalConstants.DialogType.DeleteAttachment)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            if (docId > 0)
                            {
                                await DeleteAttachment(docId);
                            }
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Delete attachment Load cancelled " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                }
            });
            alertDiag.SetNegativeButton(negativeBtnText, (senderAlert, args) =>
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });
            // dialog is assigned after the button lambdas are defined, but they read it only on
            // click, by which time it is set.
            dialog = alertDiag.Create();
            dialog.Show();
            // Button colours are set after Show, because AlertDialog creates its buttons when it
            // is shown.
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.colorButtonGreen));
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(this, Resource.Color.colorTextBlack));
        }

        /// <summary>
        /// A true response shows a success toast and restarts this activity from its own intent, so
        /// the attachment list reloads from the service. A false response shows the cannot-delete
        /// toast.
        /// </summary>
        private async Task DeleteAttachment(int docId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    bool response = await _documentService.DeleteAttachment(docId);
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        if (response)
                        {
                            MyToast.CustomToastShort(this, "Success - Attachment removed", Resource.Drawable.shape_rounded_corner_green);
                            Intent refreshIntent = this.Intent;
                            // OverridePendingTransition(0, 0) around Finish, plus the NoAnimation
                            // flag, make the restart happen without visible transitions.
                            this.OverridePendingTransition(0, 0);
                            refreshIntent.AddFlags(ActivityFlags.NoAnimation);
                            Finish();
                            this.OverridePendingTransition(0, 0);
                            // Puts back the same JSON that started the activity, so the new
                            // instance parses identical JobDetails.
                            refreshIntent.PutExtra("JobInfo", JobInfoData);
                            this.StartActivity(refreshIntent);
                        }
                        else
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.cannot_delete_attach), Resource.Drawable.shape_rounded_corner_red);
                        }
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }
    }
}
