/*
 * Shows one candidate's details screen. OnCreate builds the views and wires the handlers, reads
 * the candidate id from the launching Intent, and fetches the details on a background task through
 * GetCandidateDetails, which posts back to LoadCandidateInfo and SetupViewPager on the UI thread.
 * LoadCandidateInfo decides from archive, GDPR, subscription and job-archive state which header
 * controls, floating buttons and menu items are usable. Each action first checks
 * PermissionServiceCandidate against the loaded details, and destructive ones go through a
 * confirmation dialog. Shared fields, the static menu items, one CancellationToken and static
 * reload flags tie these paths together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Clans.Fab;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Models.Permissions;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using static Belrelix.Entities.BelrelixEntity;
using static Belrelix.Utility.SortedPipelineStagesData;
using Refractored.Controls;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Adapters.Others;
using Belrelix.Droid.Fragments.Candidates;
using Belrelix.Droid.Activities.Interviews;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Droid.Utility;
using FloatingActionButton = Clans.Fab.FloatingActionButton;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// CandidateDetailsActivity shows the details of single candidate and contains Profile,Activity,Tasks,
    /// Interviews,Questionnaires,Video Screening and Score Card tabs 
    /// </summary>
    [Activity(Label = "",
              Theme = "@style/AppTheme",
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class CandidateDetailsActivity : AppCompatActivity, FloatingActionMenu.IOnMenuToggleListener
    {
        #region Widget references

        /// <summary>
        /// Header, toolbar and tab views. All are looked up once in InitViews, so every other
        /// method assumes InitViews has already run.
        /// </summary>
        CircleImageView candidateProfile_image;
        ImageView ivClose,ivNext, ivAssociateCandidate,ivBlocked;
        TextView tvCandidateName, tvCandidateJob, tvSelectPipelineStages, tvShowAll, tvArchived, tvLikes, tvunLikes, tvRatingScore, tvGDPRErased;
        RatingBar rbCandidate;
        Android.Support.V7.Widget.Toolbar toolbar;
        CollapsingToolbarLayout collapsing_toolbar;
        AppBarLayout app_bar_layout;
        TabLayout tabLayout;
        ViewPager viewPager;

        #endregion

        #region Variables

        /// <summary>
        /// Service singletons taken from their Instance properties in the constructor. The
        /// candidate service carries most calls, the document service only the profile picture
        /// fetch, and the permission service only the user-entities refresh.
        /// </summary>
        CandidateService _candidateService;
        DocumentService _documentService;
        AdapterViewPager adapterVP;
        /// <summary>
        /// Values copied out of the loaded details by LoadCandidateInfo and reused as Intent extras
        /// by the click handlers; they stay null until the first load finishes.
        /// </summary>
        string candidateName, pipelinestageName, candPhone, Email, prmiaryJobName;
        /// <summary>
        /// Name and colour of the current stage, filled by NextStageOnClick and RejectBtnOnClick
        /// just before they launch the status change screen.
        /// </summary>
        string pipelineStageName, pipelineStageColor;
        /// <summary>
        /// Static references to the options menu items, assigned in OnCreateOptionsMenu. The
        /// details load runs on a background task, so LoadCandidateInfo can run before the menu
        /// exists, which is why most uses test each item for null first.
        /// </summary>
        public static IMenuItem menuPhone, menuOverFlow, menuShare, menuFav, menuUnFav, menuArchive, menuRestore, menuDelete;
        public static IMenuItem menuBlock, menuUnblock, menuUploadAttachment;

        #endregion

        //FAB Menu
        private FloatingActionMenu fabMenu;
        private FloatingActionButton fabMenuAddComment, fabMenuAddTask, fabMenuSendMail, fabMenuSendSMS, fabMenuScheduleInterview, fabMenuAddReview;

        Intent intent;
        /// <summary>
        /// candidateId comes from the launching Intent. PipelineStageId, jobId and primaryJobId
        /// track the primary job and are rewritten on every load and by the next/reject handlers.
        /// candJobsCount decides whether EnableViews wires the long-press job menu.
        /// </summary>
        int candidateId, PipelineStageId, jobId,candJobsCount, primaryJobId, StageTypeId;
        public static List<ReviewVM> lstJobsReviewCriteria;
        /// <summary>
        /// IsLoaded becomes true only after the details and the identical check have been
        /// requested; the options menu and the stage selector do nothing until then. hasEmmailId
        /// and hasPhoneNo are forwarded to the job and status screens.
        /// </summary>
        bool EnableMenuBtns, hasEmmailId, hasPhoneNo, primaryJobArchived, IsNotification,IsLoaded,GDPRWiped;
        /// <summary>
        /// Static action gate: set false with a reason in disableActionMessage when the candidate
        /// or all its jobs are archived or the plan is free, and set true with an empty message
        /// otherwise.
        /// </summary>
        public static bool enableAction = true;     
        Android.Support.V7.App.AlertDialog dialog;
        /// <summary>
        /// Starts as an empty object rather than null, so permission checks and
        /// HideShowFavUnFavMenuBtns can run before GetCandidateDetails replaces it with the real
        /// details.
        /// </summary>
        CandidateDetails _candidateDetails = new CandidateDetails();
        /// <summary>
        /// Created in OnCreate. Its token ct is passed to every Task.Run here and checked before
        /// and after each service call, so a result is not applied once cancellation has been
        /// requested.
        /// </summary>
        CancellationTokenSource cts;  // Cancellation token for HTTP Requests
        CancellationToken ct;  // Cancellation for Start/Cancel Async Operation

        //Archived- info
        public static string disableActionMessage = string.Empty;

        LinearLayout linJobName,linStatusChange;
        View vDivider;
        /// <summary>
        /// Starts empty, then becomes the first job flagged IsPrimary in LoadCandidateInfo. That
        /// can be null when no job is primary, so the handlers that read it test for null.
        /// </summary>
        Candidate_Job _candidatePrimaryJobDetails = new Candidate_Job();
        List<Candidate_Job> CandidateJobList = new List<Candidate_Job>();

        //Jobs Action dialog
        BottomSheetDialog mBottomSheetDialog;
        /// <summary>
        /// Rows of the job actions bottom sheet. They are looked up again from a freshly inflated
        /// view on every long press.
        /// </summary>
        private LinearLayout lin_bottom_sheet_changeJob, lin_bottom_sheet_copyToJob, lin_bottom_sheet_SetAsPrimary, lin_bottom_sheet_RemoveJob;
        LinearLayout scrollLinearLayout;

        //FontIcons BottomSheet
        ImageView ivChangeJob, ivCopyToJob, ivSetPrimary, ivRemoveJob;

        NestedScrollView nestedScrollView;
        /// <summary>
        /// Loading overlay from the layout. It is hidden once the first load completes, fails or
        /// finds no connection.
        /// </summary>
        RelativeLayout relProgressBar;
        /// <summary>
        /// Raw average review score. The rating bar touch handler uses it to decide whether there
        /// is a score worth showing.
        /// </summary>
        double AverageScore;

        PermissionService _permissionService;
        /// <summary>
        /// Shown while an attachment uploads. Every outcome handled by UploadAttachment dismisses
        /// it.
        /// </summary>
        Android.Support.V7.App.AlertDialog progressDialog;


        /// <summary>
        /// Takes the service singletons and resets the static review criteria list. Because the
        /// list is static, the reset affects every instance.
        /// </summary>
        public CandidateDetailsActivity()
        {
            _candidateService = CandidateService.Instance;
            _documentService = DocumentService.Instance;
            _permissionService = PermissionService.Instance;
            lstJobsReviewCriteria = new List<ReviewVM>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                // Create your application here
                SetContentView(Resource.Layout.activity_candidateDetails);
                // InitViews must come first: ClickListeners and SetIcons use the view fields it
                // assigns, and LoadDefaultImage draws into the profile image view.
                InitViews();
                ClickListeners();
                SetIcons();
                // The token must exist before the Task.Run below, or any later handler, passes it.
                cts = new CancellationTokenSource();
                ct = cts.Token;
                LoadDefaultImage();
                if (Intent.Extras != null)
                {
                    // The key is spelled CandiadteId and must match the sender exactly. When the
                    // extra is missing, GetInt returns 0, the load below is skipped and the
                    // loading overlay stays up.
                    candidateId = Intent.Extras.GetInt("CandiadteId");
                    // A true value makes the load select the Activity tab once the tabs exist.
                    IsNotification= Intent.Extras.GetBoolean("IsNotification");
                }

                if (candidateId > 0)
                {
                    // The details fetch runs off the UI thread. GetCandidateDetails posts all its
                    // view work back with RunOnUiThread.
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetCandidateDetails(candidateId);
                        }
                        catch (OperationCanceledException opc)
                        {
                            MyLog.LogError("Candidate details n check identical " + opc.Message);
                        }
                        catch (Exception)
                        {

                        }

                    }, ct);
                }
            }
            catch (Exception e)
            {
                MyLog.LogError(e.Message);
            }
        }

        private void InitViews()
        {
            //Initialize Toolbar
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            //back nav arrow
            toolbar.SetNavigationIcon(Resource.Drawable.ic_nav_back);
            // The back arrow finishes this activity, returning to whichever screen launched it.
            toolbar.NavigationClick += delegate
            {
                //Navigation Click
                Finish();
            };

            app_bar_layout = FindViewById<AppBarLayout>(Resource.Id.appbar_collapsing);
            collapsing_toolbar = FindViewById<CollapsingToolbarLayout>(Resource.Id.collapsing_toolbar);

            candidateProfile_image = FindViewById<CircleImageView>(Resource.Id.candidateProfileImage);
            ivClose = FindViewById<ImageView>(Resource.Id.ivClose);
            ivNext = FindViewById<ImageView>(Resource.Id.ivNext);
            tvLikes = FindViewById<TextView>(Resource.Id.tvLikes);
            tvunLikes = FindViewById<TextView>(Resource.Id.tvUnLikes);
            tvCandidateName = FindViewById<TextView>(Resource.Id.tvCandidateName);
            tvCandidateJob = FindViewById<TextView>(Resource.Id.tvCandidateJob);
            tvSelectPipelineStages = FindViewById<TextView>(Resource.Id.tvSelectPipelineStages);
            rbCandidate = FindViewById<RatingBar>(Resource.Id.rbCandidate);
            tvRatingScore = FindViewById<TextView>(Resource.Id.tvRatingScore);
            viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            fabMenu = FindViewById<FloatingActionMenu>(Resource.Id.fab_menu);
            fabMenuAddComment = FindViewById<FloatingActionButton>(Resource.Id.fabMenuAddComment);
            fabMenuAddTask = FindViewById<FloatingActionButton>(Resource.Id.fabMenuAddTask);
            fabMenuSendMail = FindViewById<FloatingActionButton>(Resource.Id.fabMenuSendMail);
            fabMenuScheduleInterview = FindViewById<FloatingActionButton>(Resource.Id.fabMenuScheduleInterview);
            fabMenuAddReview = FindViewById<FloatingActionButton>(Resource.Id.fabMenuAddReview);
            fabMenuSendSMS = FindViewById<FloatingActionButton>(Resource.Id.fabMenuSendSMS);
            vDivider = FindViewById<View>(Resource.Id.vDivider);
            linJobName = FindViewById<LinearLayout>(Resource.Id.linJobName);
            tvShowAll = FindViewById<TextView>(Resource.Id.tvShowAll);
            tvArchived = FindViewById<TextView>(Resource.Id.tvArchived);
            linStatusChange = FindViewById<LinearLayout>(Resource.Id.linStatusChange);
            ivBlocked = FindViewById<ImageView>(Resource.Id.ivBlocked);
            ivAssociateCandidate = FindViewById<ImageView>(Resource.Id.ivAssociateCandidate);
            nestedScrollView = FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            scrollLinearLayout = FindViewById<LinearLayout>(Resource.Id.scrollLinearLayout);
            relProgressBar = FindViewById<RelativeLayout>(Resource.Id.relProgressBar);
            tvGDPRErased = FindViewById<TextView>(Resource.Id.tvGDPRErased);

            //Initially disable fabmenu buttons
            fabMenu.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Draws font icons onto the header views and floating buttons, then hides the vote counts
        /// and rating bar. GetCandidateBlockStatus or an unblock shows them again only for a
        /// candidate who is not blocked.
        /// </summary>
        private void SetIcons()
        {

            FontIcons.SetDrawableLeftIcon(this, tvLikes, Resource.String.iconic_thumb_up,
                               Resource.Color.candidate_like, Entities.BelrelixEntity.IconSizes.ICON_16);

            FontIcons.SetDrawableLeftIcon(this, tvunLikes, Resource.String.iconic_thumb_down,
                                Resource.Color.candidate_dislike, Entities.BelrelixEntity.IconSizes.ICON_16);

            FontIcons.SetIconForImageView(this, ivClose, Resource.String.iconic_close,
                                Resource.Color.candidate_dislike, Entities.BelrelixEntity.IconSizes.ICON_28);

            FontIcons.SetIconForImageView(this, ivNext, Resource.String.iconic_chevron_right,
                                Resource.Color.candidate_like, Entities.BelrelixEntity.IconSizes.ICON_28);

            FontIcons.SetIconForImageView(this, ivAssociateCandidate, Resource.String.iconic_associate_candidate,
                                Resource.Color.candidate_dislike, Entities.BelrelixEntity.IconSizes.ICON_16);

            FontIcons.SetIconForImageView(this, ivBlocked, Resource.String.iconic_blocked,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_16);

            FontIcons.SetFabImageDrawable(this, fabMenuAddComment, Resource.String.iconic_bubble,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetFabImageDrawable(this, fabMenuAddTask, Resource.String.iconic_check_bold,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetFabImageDrawable(this, fabMenuSendMail, Resource.String.iconic_mail,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetFabImageDrawable(this, fabMenuScheduleInterview, Resource.String.iconic_profile,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetFabImageDrawable(this, fabMenuAddReview, Resource.String.iconic_review,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetFabImageDrawable(this, fabMenuSendSMS, Resource.String.iconic_sms,
                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            //hide on load
            tvLikes.Visibility = ViewStates.Gone;
            tvunLikes.Visibility = ViewStates.Gone;
            rbCandidate.Visibility = ViewStates.Gone;
        }


        private void ClickListeners()
        {
            // These handlers are attached exactly once. The job title click and the status
            // layout's click and long click depend on loaded state, so EnableViews,
            // LoadCandidateInfo and the archive code attach them later.
            tvSelectPipelineStages.Click += SelectPipelineStageOnClick;
            fabMenuAddComment.Click += AddCommentClick;
            fabMenuAddTask.Click += AddTaskClick;
            fabMenuSendMail.Click += SendMailClick;
            fabMenuScheduleInterview.Click += ScheduleInterviewClick;
            fabMenuAddReview.Click += AddReviewClick;
            fabMenuSendSMS.Click += SendSMSClick;
            tvShowAll.Click += ShowAllOnClick;
            ivClose.Click += RejectBtnOnClick;
            ivNext.Click += NextStageOnClick;
            rbCandidate.Touch += DisplayRatingScoreOnTouch;
        }


        // Onclick actions
        private void DisplayRatingScoreOnTouch(object sender, EventArgs e)
        {
                // Touching the stars briefly reveals the numeric score. With AverageScore 3.5 the
                // label appears and a delayed action hides it after 2000 ms; with 0 it stays
                // hidden. Each touch posts its own delayed hide.
                if(AverageScore > 0)
                {
                    tvRatingScore.Visibility = ViewStates.Visible;
                    var h = new Handler();
                    Action myAction = () =>
                    {
                        tvRatingScore.Visibility = ViewStates.Gone;
                    };
                    h.PostDelayed(myAction, 2000);
                }
                else
                    tvRatingScore.Visibility = ViewStates.Gone;
        }

        private void AddCommentClick(object sender, EventArgs e)
        {
            try
            {
                    // The floating-button handlers share this pattern. They check the loaded
                    // details with PermissionServiceCandidate, then either launch the target
                    // screen with the candidate id and collapse the menu, or show the no-rights
                    // alert and leave the menu open.
                    if (PermissionServiceCandidate.CanComment(_candidateDetails))
                    { 
                        intent = new Intent(this, typeof(AddCommentActivity));
                        intent.PutExtra("candidateId", candidateId);
                        StartActivity(intent);
                        CloseFabMenu();
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }
            }
            catch (Exception)
            {

            }
        }

        private void AddTaskClick(object sender, EventArgs e)
        {
            try {
                if (PermissionServiceCandidate.CanTask(_candidateDetails))
                {
                    intent = new Intent(this, typeof(AddTaskActivity));
                    intent.PutExtra("candidateId", candidateId);
                    StartActivity(intent);
                    CloseFabMenu();
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void SendMailClick(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceCandidate.CanEmail(_candidateDetails))
                {
                    intent = new Intent(this, typeof(SendMailActivity));
                    intent.PutExtra("candidateId", candidateId);
                    StartActivity(intent);
                    CloseFabMenu();
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }
        private void SendSMSClick(object sender, EventArgs e)
        {
            try
            {
                    // This handler launches without a PermissionServiceCandidate call.
                    // OnMenuToggle shows the button only when the candidate has a phone number.
                    intent = new Intent(this, typeof(SendSMSActivity));
                    intent.PutExtra("candidateId", candidateId);
                    StartActivity(intent);
                    CloseFabMenu();
            }
            catch (Exception)
            {

            }
        }

        private void ScheduleInterviewClick(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceCandidate.CanInterview(_candidateDetails))
                {
                    intent = new Intent(this, typeof(ScheduleNewInterviewActivity));
                    intent.PutExtra("candidateId", candidateId);
                    intent.PutExtra("candidateName", candidateName);

                    // The primary job extras are added only when that job is not archived.
                    // Otherwise the interview screen receives just the candidate id and name.
                    if (!primaryJobArchived)
                    {
                        intent.PutExtra("primaryJobID", primaryJobId);
                        intent.PutExtra("primaryJobName", prmiaryJobName);
                    }

                    StartActivity(intent);
                    CloseFabMenu();
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void AddReviewClick(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceCandidate.CanReview(_candidateDetails))
                {
                    intent = new Intent(this, typeof(AddReviewActivity));
                    intent.PutExtra("candidateId", candidateId);
                    intent.PutExtra("candidateName", candidateName);
                    StartActivity(intent);
                    CloseFabMenu();
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void ShowAllOnClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the full job list. LoadCandidateInfo makes this link visible only when the
                // candidate has more than one job entry.
                intent = new Intent(this, typeof(CandidateJobListActivity));
                intent.PutExtra("candidateId", candidateId);
                intent.PutExtra("hasEmmailId", hasEmmailId);
                intent.PutExtra("hasPhoneNo", hasPhoneNo);
                StartActivity(intent);
            }
            catch (Exception)
            {

            }
        }

        private void SelectPipelineStageOnClick(object sender, EventArgs e)
        {
            try
            {
                // Ignored until the first load has run, because _candidatePrimaryJobDetails would
                // still be the empty placeholder.
                if (!IsLoaded)
                    return;

                if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                {
                    intent = new Intent(this, typeof(SelectPipelineStageActivity));
                    // The primary job travels as JSON, so the stage screen works on a serialized
                    // copy. Changes it makes appear here only after a reload through OnResume.
                    intent.PutExtra("JobDetails", JsonConvert.SerializeObject(_candidatePrimaryJobDetails));
                    intent.PutExtra("candidateId", candidateId);
                    intent.PutExtra("hasEmmailId", hasEmmailId);
                    intent.PutExtra("hasPhoneNo", hasPhoneNo);
                    StartActivity(intent);
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void NextStageOnClick(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                {
                    if (_candidatePrimaryJobDetails != null)
                    {
                        // The ids are refreshed from the primary job at click time. A primary
                        // entry without a Job or Status throws here, and the surrounding catch
                        // ends the handler without launching anything.
                        jobId = _candidatePrimaryJobDetails.Job.Id;
                        PipelineStageId = _candidatePrimaryJobDetails.Status.Id;
                        // Looks up the current stage through the statically imported
                        // pipeline-stage helpers. When the lookup returns null, pipelineStageName,
                        // pipelineStageColor and StageTypeId keep whatever values they held from
                        // an earlier click.
                        var psList = PipelineStagesDetails(PipelineStageId);

                        if (psList != null)
                        {
                            pipelineStageName = psList.Name;
                            pipelineStageColor = psList.Color;
                            // Value throws when the stage has no type. The catch then swallows it
                            // and nothing is launched.
                            StageTypeId = psList.StageTypeId.Value;
                        }

                        // A Hired stage uses the parameterless GetNextPipelineStageDetails; any
                        // other stage asks for the stage after PipelineStageId. The chosen stage
                        // is sent as JSON in SelectedPipelineStage, with the current stage's name,
                        // colour and id, so the status screen has both ends of the move.
                        var nextPipeline = new PipelineStageVM();
                        // Hired Pipeline
                        if (StageTypeId == (int)PipelineStageType.Hired)
                        {
                            nextPipeline = GetNextPipelineStageDetails();
                        }
                        else
                        {
                            nextPipeline = GetNextPipelineStageDetails(PipelineStageId);
                        }

                        intent = new Intent(this, typeof(ChangeCandidateJobStatusActivity));
                        intent.PutExtra("pipelinestageName", pipelineStageName);
                        intent.PutExtra("pipelinestageColor", pipelineStageColor);
                        intent.PutExtra("SelectedPipelineStage", JsonConvert.SerializeObject(nextPipeline));
                        intent.PutExtra("jobId", jobId);
                        intent.PutExtra("candidateId", candidateId);
                        intent.PutExtra("hasEmmailId", hasEmmailId);
                        intent.PutExtra("hasPhoneNo", hasPhoneNo);
                        intent.PutExtra("currentPipelineId", PipelineStageId);
                        StartActivity(intent);
                    }
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void RejectBtnOnClick(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                {
                    if (_candidatePrimaryJobDetails != null)
                    {
                        jobId = _candidatePrimaryJobDetails.Job.Id;
                        PipelineStageId = _candidatePrimaryJobDetails.Status.Id;
                        var psList = PipelineStagesDetails(PipelineStageId);

                        if (psList != null)
                        {
                            pipelineStageName = psList.Name;
                            pipelineStageColor = psList.Color;
                        }

                        // Reject targets the stage whose type is Rejected, found by type id. The
                        // other extras match NextStageOnClick, so both handlers open the same
                        // status screen with the same keys.
                        var rejectPipeline = GetDetailsByStageTypeID((int)PipelineStageType.Rejected);

                        intent = new Intent(this, typeof(ChangeCandidateJobStatusActivity));
                        intent.PutExtra("pipelinestageName", pipelineStageName);
                        intent.PutExtra("pipelinestageColor", pipelineStageColor);
                        intent.PutExtra("SelectedPipelineStage", JsonConvert.SerializeObject(rejectPipeline));
                        intent.PutExtra("jobId", jobId);
                        intent.PutExtra("candidateId", candidateId);
                        intent.PutExtra("hasEmmailId", hasEmmailId);
                        intent.PutExtra("hasPhoneNo", hasPhoneNo);
                        intent.PutExtra("currentPipelineId", PipelineStageId);
                        StartActivity(intent);
                    }
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                }
            }
            catch (Exception)
            {

            }
        }

        private void LayoutStatusChangeClick(object sender, EventArgs e)
        {
            // Attached to the status layout only while status changes are blocked (archived
            // candidate, all jobs archived, or free plan). It just shows the explanation.
            DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.change_stauts_disabled));
        }

        private void CandidateJobOnClick(object sender, EventArgs e)
        {
            // A zero primaryJobId means no primary job has been loaded, so the click does nothing.
            if (primaryJobId > 0)
            {
                Intent intent = new Intent(this, typeof(JobDetailsActivity));
                intent.PutExtra("JobId", primaryJobId);
                StartActivity(intent);
            }
        }

        // Load the candidate details tabs
        private void SetupViewPager(ViewPager viewPager, CandidateDetails candidateDetails)
        {
            // A new adapter is built on every call, so a reload through OnResume replaces all tabs
            // with fresh fragments carrying the new data.
            adapterVP = new AdapterViewPager(SupportFragmentManager);

            // Every tab receives the id under the key CandiadteId, and each fragment must read
            // that exact spelling.
            int candidateId = candidateDetails.Id;

            // Profile fragment
            Bundle bundleProfile = new Bundle();
            bundleProfile.PutInt("CandiadteId", candidateId);
            // Profile receives the whole details object as JSON. Activity receives only the
            // archive flag, the job list as JSON and MyCandidate.
            bundleProfile.PutString("CandidateDetails", JsonConvert.SerializeObject(candidateDetails));
            Android.Support.V4.App.Fragment fragmentProfile = new ProfileFragment();
            fragmentProfile.Arguments = bundleProfile;
            adapterVP.AddFragment(fragmentProfile, "Profile");

            // Activity fragment
            Bundle bundleActivity = new Bundle();
            bundleActivity.PutInt("CandiadteId", candidateId);
            bundleActivity.PutBoolean("CandiadteArchived", candidateDetails.Archived);
            bundleActivity.PutString("CandiadteJobs", JsonConvert.SerializeObject(candidateDetails.Jobs));
            bundleActivity.PutBoolean("MyCandidate", candidateDetails.MyCandidate);
            Android.Support.V4.App.Fragment fragmentActivity = new CandidateActivityFragment();
            fragmentActivity.Arguments = bundleActivity;
            adapterVP.AddFragment(fragmentActivity, "Activity");

            // A GDPR-wiped candidate gets three tabs (Profile, Activity, Score Card). Any other
            // candidate gets seven.
            if (!candidateDetails.GDPRWiped)
            {
                // Serialized once and passed to Tasks under the lower-case key candidateDetails,
                // which differs from the Profile tab's CandidateDetails key.
                var CandidateInfo = JsonConvert.SerializeObject(candidateDetails);
                // Tasks fragment
                Bundle bundleTask = new Bundle();
                bundleTask.PutInt("CandiadteId", candidateId);
                bundleTask.PutString("candidateDetails", CandidateInfo);
                Android.Support.V4.App.Fragment fragmentTask = new CandidateTasksFragment();
                fragmentTask.Arguments = bundleTask;
                adapterVP.AddFragment(fragmentTask, "Tasks");

                // Interviews fragment
                Bundle bundleInterview = new Bundle();
                bundleInterview.PutInt("CandiadteId", candidateId);
                Android.Support.V4.App.Fragment fragmentInterview = new CandidateInterviewsFragment();
                fragmentInterview.Arguments = bundleInterview;
                adapterVP.AddFragment(fragmentInterview, "Interview");

                // Questionnaire and video screening fragments
                Bundle bundleQuestionnaire = new Bundle();
                bundleQuestionnaire.PutInt("CandiadteId", candidateId);
                Android.Support.V4.App.Fragment fragmentQuestionnaire = new QuestionnaireFragment();
                fragmentQuestionnaire.Arguments = bundleQuestionnaire;
                adapterVP.AddFragment(fragmentQuestionnaire, GetString(Resource.String.questionnaires));

                Bundle bundleVideoScreening = new Bundle();
                bundleVideoScreening.PutInt("CandiadteId", candidateId);
                Android.Support.V4.App.Fragment fragmentVideoScreening = new VideoScreeningFragment();
                fragmentVideoScreening.Arguments = bundleVideoScreening;
                adapterVP.AddFragment(fragmentVideoScreening, GetString(Resource.String.videoScreening));
            }

            // Score card fragment
            Bundle bundleScoreCard = new Bundle();
            // Score Card is added last in both layouts, so its tab index is 2 for a wiped
            // candidate and 6 for any other.
            bundleScoreCard.PutInt("CandiadteId", candidateId);
            Android.Support.V4.App.Fragment fragmentScoreCard = new ScoreCardFragment();
            fragmentScoreCard.Arguments = bundleScoreCard;
            adapterVP.AddFragment(fragmentScoreCard, "Score Card");

            // Set adapter
            viewPager.Adapter = adapterVP;
        }


        private void LoadCandidateImage(byte[] candidateImage_BytesArray)
        {
            // Decodes the raw bytes with BitmapFactory; a null array falls back to the default
            // avatar. After decoding, the background resource is replaced so the avatar drawable
            // set by LoadDefaultImage no longer sits behind the picture.
            if (candidateImage_BytesArray != null)
            {
                var bitmap = BitmapFactory.DecodeByteArray(candidateImage_BytesArray, 0, candidateImage_BytesArray.Length);
                candidateProfile_image.SetImageBitmap(bitmap);
                candidateProfile_image.SetBackgroundResource((int)Android.Graphics.Color.Transparent);
            }
            else
            {
                LoadDefaultImage();
            }
        }

        private void LoadDefaultImage()
        {
            // Clearing the bitmap lets the avatar set as background show through. Called on
            // create, when there is no picture, and when the picture fetch fails.
            candidateProfile_image.SetImageBitmap(null);
            candidateProfile_image.SetBackgroundResource(Resource.Drawable.candidate_avatar);
        }

        // Load candidate info in the header
        private void LoadCandidateInfo(CandidateDetails candidateDetails)
        {
            // Must run on the UI thread. A null argument leaves the screen untouched.
            if (candidateDetails != null)
            {
                // Wiped candidates never get the floating action menu.
                if (!candidateDetails.GDPRWiped)
                    fabMenu.Visibility = ViewStates.Visible;
                else
                    fabMenu.Visibility = ViewStates.Gone;

                candidateName = candidateDetails.FullName;
                tvCandidateName.Text = candidateName;
                candPhone = candidateDetails.Phone;
                Email = candidateDetails.Email;
                CandidateJobList = candidateDetails.Jobs;

                if (!string.IsNullOrEmpty(candidateDetails.Email))
                    hasEmmailId = true;
                else
                    hasEmmailId = false;

                // Registers the app-bar offset listener that puts this name in the toolbar when it
                // is collapsed.
                SetCollapsingToolbarTitle(candidateName);

                tvLikes.Text = candidateDetails.UpVotes.ToString();
                tvunLikes.Text = candidateDetails.DownVotes.ToString();

                // The raw average is kept for the touch handler and the label, while the rating
                // bar gets the value returned by StringFormatters.GetRatingScore.
                AverageScore = (double)candidateDetails.AverageReviewScore;
                rbCandidate.Rating = StringFormatters.GetRatingScore((double)candidateDetails.AverageReviewScore);
                tvRatingScore.Text = AverageScore.ToString();
                
                // Star
                if (!candidateDetails.GDPRWiped)
                {
                    // The star is only added here. Removing it is left to the Unfavourite menu
                    // handler, which clears the name's compound drawables.
                    if (candidateDetails.IsLike == true)
                    {
                        FontIcons.SetDrawableRightIcon(this, tvCandidateName, Resource.String.iconic_star,
                            Resource.Color.candidate_star, Entities.BelrelixEntity.IconSizes.ICON_16);
                    }
                }

                // The job section is shown only when at least one entry carries a Job. A list
                // whose entries all lack a Job falls to the else branch, as an empty or null list
                // does.
                if (CandidateJobList != null && CandidateJobList.Any(j => j.Job != null))
                {
                    vDivider.Visibility = ViewStates.Visible;
                    linJobName.Visibility = ViewStates.Visible;

                    // For a wiped candidate the stage changer is hidden, and the erased label
                    // appears only when UserData.EnabledGDPR() is true.
                    if (candidateDetails.GDPRWiped)
                    {
                        linStatusChange.Visibility = ViewStates.Gone;

                        if (UserData.EnabledGDPR())
                        {
                            tvGDPRErased.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            tvGDPRErased.Visibility= ViewStates.Gone;
                        }
                    }
                    else
                    {
                        linStatusChange.Visibility = ViewStates.Visible;
                        tvGDPRErased.Visibility = ViewStates.Gone;
                    }


                    // Counts every entry, including any without a Job. Two entries show Show all;
                    // one entry hides it and lets EnableViews wire the long-press job menu.
                    candJobsCount = CandidateJobList.Count;
                    if (candJobsCount > 1)
                    {
                        tvShowAll.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        tvShowAll.Visibility = ViewStates.Gone;
                    }

                    // Only the first entry flagged IsPrimary is used. With none, the stage
                    // selector, job title and close/next icons below are left as they were.
                    _candidatePrimaryJobDetails = CandidateJobList.FirstOrDefault(p => p.IsPrimary == true);

                    if (_candidatePrimaryJobDetails != null)
                    {
                        PipelineStageId = _candidatePrimaryJobDetails.Status.Id;
                        primaryJobId = _candidatePrimaryJobDetails.Job.Id;
                        prmiaryJobName = _candidatePrimaryJobDetails.Job.Name;
                        primaryJobArchived = _candidatePrimaryJobDetails.Job.Archived;

                        // The stage name goes on the selector. When the stage has a colour, the
                        // selector also gets a coloured circle on the left and a down arrow on the
                        // right.
                        PipelineStageVM psList = PipelineStagesDetails(PipelineStageId);

                        if (psList != null)
                        {
                            pipelinestageName = psList.Name;
                            tvSelectPipelineStages.Text = pipelinestageName;
                            if (!string.IsNullOrWhiteSpace(psList.Color))
                            {
                                FontIcons.SetDrawableLeftRightIcon
                                    (this, tvSelectPipelineStages,
                                    Resource.String.iconic_chevron_down_circle, psList.Color,
                                    Entities.BelrelixEntity.IconSizes.ICON_16, Resource.String.iconic_arrow_down, Resource.Color.global_text);
                            }
                        }

                        if (!string.IsNullOrEmpty(_candidatePrimaryJobDetails.Job.Name))
                        {
                            tvCandidateJob.Visibility = ViewStates.Visible;
                            tvCandidateJob.Text = _candidatePrimaryJobDetails.Job.Name;
                            jobId = _candidatePrimaryJobDetails.Job.Id;
                        }
                        else
                        {
                            tvCandidateJob.Visibility = ViewStates.Gone;
                        }

                        //close & next icon logic
                        int StageTypeId = SortedPipelineStagesData.StageTypeId(PipelineStageId);
                        // The local StageTypeId hides the field of the same name, so this lookup
                        // does not change what NextStageOnClick later reads. Rejected, Declined
                        // and Approved count as end stages: close and next become Invisible but
                        // still take up their space.
                        if (StageTypeId == (int)PipelineStageType.Rejected ||
                            StageTypeId == (int)PipelineStageType.Declined ||
                            StageTypeId == (int)PipelineStageType.Approved)
                        {
                            ivClose.Visibility = ViewStates.Invisible;
                            ivNext.Visibility = ViewStates.Invisible;
                        }
                        else
                        {
                            ivClose.Visibility = ViewStates.Visible;
                            ivNext.Visibility = ViewStates.Visible;
                        }
                    }
                }
                else
                {
                    // With no usable job, the divider, job row and stage changer are hidden. Here
                    // the erased label shows for any wiped candidate, without the EnabledGDPR test
                    // used above.
                    vDivider.Visibility = ViewStates.Invisible;
                    linJobName.Visibility = ViewStates.Gone;
                    linStatusChange.Visibility = ViewStates.Gone;
                    if (candidateDetails.GDPRWiped)
                    {
                        vDivider.Visibility = ViewStates.Gone;
                        tvGDPRErased.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        vDivider.Visibility = ViewStates.Gone;
                        tvGDPRErased.Visibility = ViewStates.Gone;
                    }
                }

                // Set popup menu for fab button
                fabMenu.SetOnMenuToggleListener(this);

                //PHONE
                if (!string.IsNullOrEmpty(candPhone))
                {
                    // hasPhoneNo drives both the phone menu item here and the extras forwarded to
                    // the job screens.
                    hasPhoneNo = true;
                    if (menuPhone != null)
                    {
                        menuPhone.SetVisible(true);
                    }
                }
                else
                {
                    hasPhoneNo = false;
                    if (menuPhone != null)
                    {
                        menuPhone.SetVisible(false);
                    }
                }

                // Reads _candidateDetails rather than the argument; GetCandidateDetails assigns
                // that field before calling in.
                HideShowFavUnFavMenuBtns();
                // Detaching first keeps the explanation handler attached at most once, whichever
                // branch below adds it again.
                linStatusChange.Click -= LayoutStatusChangeClick;

                // Archived Info
                if (candidateDetails.Archived)
                {
                    // An archived candidate blocks everything: header controls dimmed, job title
                    // not clickable, floating buttons disabled, Restore shown instead of Archive,
                    // attachments hidden, and the shared action flag set with CAND_ARCHIVED.
                    tvArchived.Visibility = ViewStates.Visible;
                    DisableViews();

                    linStatusChange.Click += LayoutStatusChangeClick;
                    linStatusChange.LongClickable = false;
                    tvCandidateJob.Clickable = false;
                    EnableMenuBtns = false;
                    Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                    if (menuArchive != null)
                    {
                        menuArchive.SetVisible(false);
                    }
                    if (menuRestore != null)
                    {
                        menuRestore.SetVisible(true);
                    }
                    //hide Attachment Menu Btn
                    if (menuUploadAttachment != null)
                    {
                        menuUploadAttachment.SetVisible(false);
                    }
                    enableAction = false;
                    disableActionMessage = AlertMessages.CAND_ARCHIVED;
                }
                else
                {
                    tvArchived.Visibility = ViewStates.Gone;

                    // For a candidate who is not archived, an archived primary job still dims the
                    // header controls. The floating buttons are decided separately below.
                    if (_candidatePrimaryJobDetails != null && _candidatePrimaryJobDetails.Job != null
                        && _candidatePrimaryJobDetails.Job.Archived)
                    {
                        DisableViews();
                        linStatusChange.LongClickable = false;
                    }
                    else
                    {
                        EnableViews();
                    }

                    // Three cases by plan and jobs. Without an active subscription, a null or
                    // empty list, or any entry lacking a Job, gives FREE_PLAN and disabled
                    // buttons. With a subscription and no jobs, everything is enabled and
                    // attachments shown. Otherwise buttons are disabled with JOB_ARCHIVED only
                    // when every entry has an archived Job; for example, subscribed with job A
                    // archived and job B open stays enabled.
                    if (!Constants.isActiveSubscription && (CandidateJobList == null || CandidateJobList?.Count == 0 || (CandidateJobList != null 
                        && CandidateJobList.Any(j => j.Job == null))))
                    {
                        //For non premium users
                        EnableMenuBtns = false;
                        Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                        linStatusChange.Click += LayoutStatusChangeClick;
                        //hide Attachment Menu Btn
                        if (menuUploadAttachment != null)
                        {
                            menuUploadAttachment.SetVisible(false);
                        }
                        enableAction = false;
                        disableActionMessage = AlertMessages.FREE_PLAN;
                    }
                    else if (Constants.isActiveSubscription && (CandidateJobList == null || CandidateJobList.Count == 0))
                    {
                        EnableMenuBtns = true;
                        Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                        //show Attachment Menu Btn
                        if (menuUploadAttachment != null)
                        {
                            menuUploadAttachment.SetVisible(true);
                        }
                        enableAction = true;
                        disableActionMessage = string.Empty;
                    }
                    else
                    {
                        if (CandidateJobList?.Count > 0 && CandidateJobList.All(j => j.Job != null && j.Job.Archived))
                        {
                            EnableMenuBtns = false;
                            Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                            linStatusChange.Click += LayoutStatusChangeClick;
                            linStatusChange.LongClickable = false;
                            enableAction = false;
                            disableActionMessage = AlertMessages.JOB_ARCHIVED;
                        }
                        else
                        {
                            EnableMenuBtns = true;
                            Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                            enableAction = true;
                            disableActionMessage = string.Empty;
                            linStatusChange.LongClickable = true;
                        }

                        //show Archive, hide Restore on Normal candidate
                        if (menuArchive != null)
                        {
                            // Archive and Restore are reset only in this last branch. The two
                            // earlier branches leave them as they were.
                            menuArchive.SetVisible(true);
                        }
                        if (menuRestore != null)
                        {
                            menuRestore.SetVisible(false);
                        }
                    }
                }

                // Block status is fetched only for a candidate who is not wiped and has an email,
                // because the lookup is keyed by email. Otherwise both block items and the
                // attachment item are hidden.
                if (!candidateDetails.GDPRWiped && !string.IsNullOrEmpty(Email))
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetCandidateBlockStatus(Email);
                        }
                        catch (OperationCanceledException)
                        {

                        }
                        catch (Exception)
                        {

                        }
                    }, ct);
                }
                else
                {
                    //hide Block/Unblock menu btn
                    if (menuUnblock != null)
                    {
                        menuUnblock.SetVisible(false);
                    }
                    if (menuBlock != null)
                    {
                        menuBlock.SetVisible(false);
                    }
                    //hide Attachment Menu Btn
                    if (menuUploadAttachment != null)
                    {
                        menuUploadAttachment.SetVisible(false);
                    }
                }
            }
        }

        private void EnableViews()
        {
            // Restores full opacity and clickability. Each handler is removed before it is added,
            // so repeated calls never subscribe twice.
            tvCandidateJob.Alpha = AlphaValues.ALPHA_1;
            tvShowAll.Alpha = AlphaValues.ALPHA_1;
            tvSelectPipelineStages.Alpha = AlphaValues.ALPHA_1;
            ivClose.Alpha = AlphaValues.ALPHA_1;
            ivNext.Alpha = AlphaValues.ALPHA_1;

            ivClose.Clickable = true;
            ivNext.Clickable = true;
            tvSelectPipelineStages.Clickable = true;
            tvCandidateJob.Clickable = true;
            tvCandidateJob.Click -= CandidateJobOnClick;
            tvCandidateJob.Click += CandidateJobOnClick;
            // The long-press job menu is wired only when the candidate has exactly one job entry,
            // and is not unwired here.
            if (candJobsCount == 1)
            {
                linStatusChange.LongClick -= JobActionsOnLongClick;
                linStatusChange.LongClick += JobActionsOnLongClick;
            }
        }

        private void DisableViews()
        {
            // Dims the job title, stage selector and close/next icons to ALPHA_03 and stops their
            // clicks. Show all stays at full opacity and keeps its clickability, so the job list
            // remains reachable.
            tvCandidateJob.Alpha = AlphaValues.ALPHA_03;
            tvShowAll.Alpha = AlphaValues.ALPHA_1;
            tvSelectPipelineStages.Alpha = AlphaValues.ALPHA_03;
            ivClose.Alpha = AlphaValues.ALPHA_03;
            ivNext.Alpha = AlphaValues.ALPHA_03;

            ivClose.Clickable = false;
            ivNext.Clickable = false;
            tvSelectPipelineStages.Clickable = false;
            tvCandidateJob.Clickable = false;
        }

        /*
         * Show the candidateName name on collapsing triggering scroll listener and layout listener for appbarlayout
         * 1. the listener has 2 callback methods 1) onOffsetChanged 2) on layout change both will give you scroll height and total scroll range
         * 2. if scroll height is === None scroll height then SHOW CANDIDATENAME
         * 3. else HIDE CANDIDATENAME
         */
        private void SetCollapsingToolbarTitle(string candidateName)
        {
            // The lambda captures isShow and scrollRange, so they persist across offset events for
            // this subscription.
            bool isShow = false;
            int scrollRange = -1;

            // Only the first event reads scrollRange. Example: with TotalScrollRange 400, an
            // offset of -400 sums to 0 and shows the name. A later offset of -300 sums to 100 and,
            // because isShow is true, clears the title once.
            app_bar_layout.OffsetChanged += (sender, args) =>
            {
                //for every cycle of scroll and release , we get new total scroll range
                if (scrollRange == -1)
                {
                    //scroll range == total scroll range -toolbarheight
                    scrollRange = app_bar_layout.TotalScrollRange;
                }
                //if "scrollRange + getVerticaloffset == 0, it means max scroll & state==COLLAPSED [Add all the heights and its 0 when using ScrollState=Exit Until Collapsed]
                if (scrollRange + args.VerticalOffset == 0)
                {
                    collapsing_toolbar.Title = candidateName;
                    isShow = true;
                }
                else if (isShow)
                {
                    collapsing_toolbar.Title = string.Empty;
                    isShow = false;
                }
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            // Captures every item into the static fields used throughout. Block and Unblock both
            // start visible and Share hidden; the block status lookup or the hide logic in
            // LoadCandidateInfo narrows the block items later.
            MenuInflater.Inflate(Resource.Menu.detail_menulist, menu);
            menuPhone = menu.FindItem(Resource.Id.menu_phone);
            menuOverFlow = menu.FindItem(Resource.Id.action_overflow);

            menuShare = menu.FindItem(Resource.Id.menu_share);
            menuFav = menu.FindItem(Resource.Id.menu_fav);
            menuUnFav = menu.FindItem(Resource.Id.menu_unfav);
            menuArchive = menu.FindItem(Resource.Id.menu_archive);
            menuRestore = menu.FindItem(Resource.Id.menu_restore);
            menuBlock = menu.FindItem(Resource.Id.menu_block);
            menuUnblock = menu.FindItem(Resource.Id.menu_unblock);
            menuDelete = menu.FindItem(Resource.Id.menu_delete);
            menuUploadAttachment = menu.FindItem(Resource.Id.menu_attachment);

            // show this menu
            menuBlock.SetVisible(true);
            menuUnblock.SetVisible(true);
            menuShare.SetVisible(false);
            SetMenuIcons();

            return true;
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }

        private void HideShowFavUnFavMenuBtns()
        {
            // Favourite and Unfavourite are shown one at a time: IsLike true shows only
            // Unfavourite, otherwise only Favourite, and a wiped candidate gets neither.
            if (!_candidateDetails.GDPRWiped)
            {
                if (_candidateDetails.IsLike == true)
                {
                    if (menuFav != null)
                    {
                        menuFav.SetVisible(false);
                    }
                    if (menuUnFav != null)
                    {
                        menuUnFav.SetVisible(true);
                    }

                }
                else
                {
                    if (menuFav != null)
                    {
                        menuFav.SetVisible(true);
                    }
                    if (menuUnFav != null)
                    {
                        menuUnFav.SetVisible(false);
                    }

                }
            }
            else
            {
                if (menuFav != null)
                {
                    menuFav.SetVisible(false);
                }
                if (menuUnFav != null)
                {
                    menuUnFav.SetVisible(false);
                }
            }
        }

        private void SetMenuIcons()
        {
            // Assigns font icons to the menu items looked up in OnCreateOptionsMenu. That method
            // calls this only after every item has been captured.
            FontIcons.SetMenuIcon(this, menuPhone, Resource.String.iconic_call,
                                Resource.Color.global_white, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuShare, Resource.String.iconic_share,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuFav, Resource.String.iconic_star_unfav,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuUnFav, Resource.String.iconic_star_unfav,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuArchive, Resource.String.iconic_archive,
                                    Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuRestore, Resource.String.iconic_restore,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuDelete, Resource.String.iconic_delete_stroke,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuBlock, Resource.String.iconic_blocked,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuIcon(this, menuUnblock, Resource.String.iconic_unblocked,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);
            
            FontIcons.SetMenuIcon(this, menuUploadAttachment, Resource.String.iconic_attachment,
                                Resource.Color.global_text, Entities.BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetMenuOverflowIcon(menuOverFlow);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The async work is started without awaiting and true is returned at once, so the
            // framework treats every item as handled.
            _ = OnOptionsItemSelectedAsync(item);
            return true;
        }

        private async Task OnOptionsItemSelectedAsync(IMenuItem item)
        {
            // Before the first load has run, every menu item is ignored.
            if (!IsLoaded)
                return;

            switch (item.ItemId)
            {
                case Resource.Id.menu_phone:
                    // Dials candPhone through MakePhnCall. The phone item is visible only when a
                    // number exists.
                    MakePhnCall.CandidatePhoneDialer(this, candPhone);
                    break;

                case Resource.Id.menu_share:

                    Intent intentS = new Intent(this, typeof(ShareCandidateActivity));
                    intentS.PutExtra("candidateId", candidateId);
                    // Share passes the job list to the share screen as JSON.
                    intentS.PutExtra("Jobs", JsonConvert.SerializeObject(_candidateDetails.Jobs));
                    StartActivity(intentS);
                    break;

                case Resource.Id.menu_fav:

                    if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                    {
                        // The star is drawn after the call completes. Like_UnlikeCandidate catches
                        // its own errors and handles the toast and the menu swap.
                        await Like_UnlikeCandidate(candidateId, "like");
                        FontIcons.SetDrawableRightIcon(this, tvCandidateName, Resource.String.iconic_star,
                            Resource.Color.candidate_star, Entities.BelrelixEntity.IconSizes.ICON_16);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }
                    break;

                case Resource.Id.menu_unfav:

                    if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                    {
                        await Like_UnlikeCandidate(candidateId, "unlike");
                        // Clearing all compound drawables removes the star that was set on the
                        // name.
                        tvCandidateName.SetCompoundDrawables(null, null, null, null);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }

                    break;

                case Resource.Id.menu_archive:

                    if (PermissionServiceCandidate.CanArchiveRestore(_candidateDetails))
                    {
                        // CustomDialog's last argument selects the action run on confirmation: 0
                        // delete, 1 archive, 2 restore, 3 block, 4 unblock.
                        CustomDialog(GetString(Resource.String.archive_candidate_dialog_message),
                                     GetString(Resource.String.text_archive), 1);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }

                    break;

                case Resource.Id.menu_restore:

                    if (PermissionServiceCandidate.CanArchiveRestore(_candidateDetails))
                    {
                        CustomDialog(GetString(Resource.String.restore_candidate_dialog_message),
                                     GetString(Resource.String.text_restore), 2);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }
                    break;

                case Resource.Id.menu_delete:

                    if (PermissionServiceCandidate.CanDelete(_candidateDetails))
                    {
                        CustomDialog(GetString(Resource.String.cand_delete_confirm_mesg),
                                      GetString(Resource.String.text_delete), 0);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }

                    break;

                case Resource.Id.menu_block:

                    if (PermissionServiceCandidate.CanBlockUnBlock(_candidateDetails))
                    {
                        CustomDialog(GetString(Resource.String.cand_block_confirm_mesg),
                                     GetString(Resource.String.text_block), 3);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }

                    break;

                case Resource.Id.menu_unblock:

                    if (PermissionServiceCandidate.CanBlockUnBlock(_candidateDetails))
                    {

                        CustomDialog(GetString(Resource.String.cand_unblock_confirm_mesg),
                                    GetString(Resource.String.text_unblock), 4);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                    }

                    break;

                case Resource.Id.menu_attachment:

                    try
                    {
                        if (PermissionServiceCandidate.CanEdit(_candidateDetails))
                        {
                            // Opens the system content picker for any MIME type. The chosen file
                            // comes back in OnActivityResult under REQUEST_CODE_0.
                            var intent = new Intent();
                            intent.SetType("*/*");
                            intent.SetAction(Intent.ActionGetContent);
                            StartActivityForResult(intent, Constants.REQUEST_CODE_0);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                        }
                    }
                    catch (Exception)
                    {

                    }

                    break;
            }
        }

        // Mark candidate like or unlike
        private async Task Like_UnlikeCandidate(int candidateId, string type)
        {
            // Awaited from the menu handler on the UI thread, so it touches views and menu items
            // directly. The boolean returned by the service, not the type argument, decides which
            // toast appears and whether Favourite or Unfavourite is shown.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    if (await _candidateService.Like_UnlikeCandidate(candidateId, type))
                    {
                        IntercomHelpers.LogEvent("added-favorite");
                        CandidatesFragment.reloadCandidateList = true;
                        MyToast.CustomToastShort(this, "Success - Candidate added to favorites", Resource.Drawable.ToastSuccess);
                        // Show menu item - unfavorite
                        menuUnFav.SetVisible(true);
                        // Hide menu item - favorite
                        menuFav.SetVisible(false);
                    }
                    else
                    {
                        CandidatesFragment.reloadCandidateList = true;
                        MyToast.CustomToastShort(this, "Success - Candidate removed from Favorites", Resource.Drawable.ToastSuccess);
                        // Hide menu item - unfavorite
                        menuUnFav.SetVisible(false);
                        // Show menu item - favorite
                        menuFav.SetVisible(true);
                    }
                }
                catch (Exception ex)
                {
                    // The service reports HTTP failures through the exception message. A match
                    // with STATUS_CODE_429 logs the user out, STATUS_CODE_404 shows not found, and
                    // anything else shows the timeout text. The service methods below repeat this
                    // scheme.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                        return;
                    }
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        // Delete candidate
        private async Task DeleteCandidate(int candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // A true result flags the interview and candidate screens for reload and
                    // closes this screen. A false result keeps the screen open with a failure
                    // toast.
                    if (await _candidateService.DeleteCandidate(candidateId))
                    {
                        Constants.RELOAD_INTERVIEW_DETAILS = true;

                        CandidatesFragment.reloadCandidateList = true;
                        MyToast.CustomToastShort(this, "Success - Candidate deleted", Resource.Drawable.ToastSuccess);
                        Finish();
                    }
                    else
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.cand_delete_fail), Resource.Drawable.ToastError);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                        return;
                    }

                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        // Archive/Restore candidate
        private async Task Archive_RestoreCandidate(int candidateId, string type)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Runs on the UI thread from the dialog callback. Only a non-null result with
                    // Success true changes the screen; a null result does nothing visible.
                    var statusUpdate = await _candidateService.Archive_RestoreCandidate(candidateId, type);

                    if (statusUpdate != null)
                    {
                        if (statusUpdate.Success)
                        {
                            // The toast shows the server's own message after the prefix.
                            MyToast.CustomToastShort(this, "Success - " + statusUpdate.Message, Resource.Drawable.ToastSuccess);
                            linStatusChange.Click -= LayoutStatusChangeClick;

                            // Archive applies the same settings as the archived branch of
                            // LoadCandidateInfo.
                            if (type.Equals("archive"))
                            {
                                tvArchived.Visibility = ViewStates.Visible;
                                DisableViews();
                                enableAction = false;
                                disableActionMessage = AlertMessages.CAND_ARCHIVED;

                                linStatusChange.Click += LayoutStatusChangeClick;
                                linStatusChange.LongClickable = false;
                                tvCandidateJob.Clickable = false;
                                EnableMenuBtns = false;
                                Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                                menuRestore.SetVisible(true);
                                menuArchive.SetVisible(false);
                                menuUploadAttachment.SetVisible(false);
                            }
                            else
                            {
                                // Restore first re-enables the floating buttons and swaps Restore
                                // back to Archive, then narrows them again below according to jobs
                                // and plan.
                                tvArchived.Visibility = ViewStates.Gone;
                                EnableMenuBtns = true;
                                Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                                menuArchive.SetVisible(true);
                                menuRestore.SetVisible(false);
                                //allow for Gdpr but controls not enabled, same to action upload attachment
                                if (!Constants.isActiveSubscription)
                                {
                                    // Attachment visibility on restore: a wiped candidate never
                                    // gets it, and without a subscription it is also hidden when
                                    // the list exists but is empty. For example, a free plan, not
                                    // wiped, with one job shows the item.
                                    if (GDPRWiped || (CandidateJobList != null && CandidateJobList?.Count == 0))
                                    {
                                        menuUploadAttachment.SetVisible(false); //hide Attachment Menu Btn
                                    }
                                    else
                                    {
                                        menuUploadAttachment.SetVisible(true);
                                    }
                                }
                                else if (GDPRWiped)
                                {
                                    menuUploadAttachment.SetVisible(false); //hide Attachment Menu Btn for Gdpr candidate
                                }
                                else
                                {
                                    menuUploadAttachment.SetVisible(true);
                                }

                                //IF RESTORED THEN JOB ALSO SHOULD BE CHECK REQUIRED FOR SECONDARY JOBS ALSO
                                if (_candidatePrimaryJobDetails != null && _candidatePrimaryJobDetails.Job != null && _candidatePrimaryJobDetails.Job.Archived)
                                {
                                    // An archived primary job keeps the header controls dimmed
                                    // even after the candidate is restored.
                                    DisableViews();
                                    tvCandidateJob.Clickable = false;
                                }
                                else
                                {
                                    EnableViews();
                                    tvCandidateJob.Clickable = true;
                                    linStatusChange.LongClickable = true;
                                }

                                // This reads as "has an unarchived job" or "has an entry without
                                // a Job".
                                if (CandidateJobList != null && (CandidateJobList.Any(j => j.Job != null && !j.Job.Archived)
                                    || CandidateJobList.Any(j => j.Job == null)))
                                {
                                   
                                    // This branch means the candidate has an unarchived job or an
                                    // entry without a Job. Jobs A and B both archived match
                                    // neither test, so the else branch disables the buttons with
                                    // JOB_ARCHIVED; a null list also goes there.
                                    enableAction = true;
                                    disableActionMessage = string.Empty;
                                }
                                else
                                {
                                   
                                    EnableMenuBtns = false;
                                    Enable_DisableMenuBtnsArchive(EnableMenuBtns);
                                    linStatusChange.Click += LayoutStatusChangeClick;
                                    linStatusChange.LongClickable = false;
                                    enableAction = false;
                                    disableActionMessage = AlertMessages.JOB_ARCHIVED;
                                }
                            }
                            // Both flags are set after either archive or restore, so the candidate
                            // list and interview screens refresh when shown again.
                            CandidatesFragment.reloadCandidateList = true;
                            Constants.RELOAD_INTERVIEW_DETAILS = true;
                        }
                        else
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.cand_delete_fail), Resource.Drawable.ToastError);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                        return;
                    }

                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        //FAB Menu

        private void Enable_DisableMenuBtnsArchive(bool EnableMenuBtns)
        {
            // Clickable and Enabled are set together on all six buttons. Labels take the tertiary
            // colour when disabled and white when enabled.
            fabMenuAddComment.Clickable = EnableMenuBtns;
            fabMenuAddTask.Clickable = EnableMenuBtns;
            fabMenuSendMail.Clickable = EnableMenuBtns;
            fabMenuScheduleInterview.Clickable = EnableMenuBtns;
            fabMenuAddReview.Clickable = EnableMenuBtns;
            fabMenuSendSMS.Clickable = EnableMenuBtns;

            fabMenuAddComment.Enabled = EnableMenuBtns;
            fabMenuAddTask.Enabled = EnableMenuBtns;
            fabMenuSendMail.Enabled = EnableMenuBtns;
            fabMenuScheduleInterview.Enabled = EnableMenuBtns;
            fabMenuAddReview.Enabled = EnableMenuBtns;
            fabMenuSendSMS.Enabled = EnableMenuBtns;
            if (!EnableMenuBtns)
                SetFabLableColor(Resource.Color.audt_text_tertiary);
            else
                SetFabLableColor(Resource.Color.global_white);
        }

        private void SetFabLableColor(int color)
        {
            // Each label gets the chosen colour as its first two colours and white as its third.
            fabMenuAddComment.SetLabelColors(ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, Resource.Color.global_white));
            fabMenuAddTask.SetLabelColors(ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, Resource.Color.global_white));
            fabMenuSendMail.SetLabelColors(ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, Resource.Color.global_white));
            fabMenuScheduleInterview.SetLabelColors(ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, Resource.Color.global_white));
            fabMenuAddReview.SetLabelColors(ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, Resource.Color.global_white));
            fabMenuSendSMS.SetLabelColors(ContextCompat.GetColor(this, color), ContextCompat.GetColor(this, color), 
                ContextCompat.GetColor(this, Resource.Color.global_white));
            
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            string fileName, contentType;
            byte[] FileBytes;

            try
            {
                // Only a successful result is handled; a cancelled picker or stage screen changes
                // nothing.
                if (resultCode == Result.Ok)
                {
                    switch (requestCode)
                    {
                        case Constants.REQUEST_CODE_0:
                            {
                                // Reads the picked content URI into bytes, works out its content
                                // type, and builds a file name from the candidate id and the
                                // file's extension. A null byte array skips the upload without any
                                // message.
                                FileBytes = FileHelper.ConvertImageToByteArray(this,data.Data);
                                contentType= FileHelper.GetContentType(this,data.Data);
                                fileName = AttachmentsHelper.GetFileName(candidateId.ToString(),FileHelper.GetFileExtension(this, data.Data));

                                if(FileBytes!=null)
                                {
                                    // The progress dialog is created and shown here on the UI
                                    // thread before the background upload starts.
                                    progressDialog = AppHelper.CreateCustomProgressBar(this);
                                    AppHelper.ShowProgressDialog(progressDialog, Constants.UploadingDocument);

                                    // The upload runs off the UI thread. UploadAttachment
                                    // dismisses the progress dialog on every path it handles, and
                                    // this catch covers anything that escapes it.
                                    Task.Run(async () =>
                                    {
                                        try
                                        {
                                            var attachment = new AttachmentVM(fileName, contentType, FileBytes);
                                            await UploadAttachment(attachment);
                                        }
                                        catch (Exception)
                                        {
                                            AppHelper.DismissProgressDialog(progressDialog);
                                        }

                                    });
                                }
                                break;
                            }

                        case Constants.REQUEST_CODE_1:
                            if (resultCode == Android.App.Result.Ok)
                            {
                                // REQUEST_CODE_1 brings back the chosen stage. The id arrives as a
                                // string, and Convert.ToInt32 turns a missing value into 0.
                                var pipelinestagename = data.GetStringExtra("pipelinestageName");
                                PipelineStageId = Convert.ToInt32(data.GetStringExtra("pipelinestageId"));
                                tvSelectPipelineStages.Text = pipelinestagename;
                            }
                        break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        // Call it to close speed dial fab menu
        private void CloseFabMenu()
        {
            // Closes the speed-dial menu without animation.
            fabMenu.Close(false);
        }

        public void CustomDialog(string message, string positiveBtnText, int dialogType)
        {
            Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
            dialogBuilder.SetMessage(message);
            // Not cancelable, so the user must press one of the two buttons.
            dialogBuilder.SetCancelable(false);

            // The positive handler is async and awaits the chosen action, so those methods run
            // their view updates on the UI thread.
            dialogBuilder.SetPositiveButton(positiveBtnText, async (senderAlert, args) =>
            {
                switch (dialogType)
                {
                    case 0:
                        await DeleteCandidate(candidateId);
                        break;

                    case 1:
                        await Archive_RestoreCandidate(candidateId, "archive");
                        break;

                    case 2:
                        await Archive_RestoreCandidate(candidateId, "restore");
                        break;

                    case 3:
                        var candParamsBlock = new CandidateBlockUnblockCandParams(false, candidateId);
                        await Block_UnblockCandidate("block", candParamsBlock);
                        break;

                    case 4:
                        var candParamsUnblock = new CandidateBlockUnblockCandParams(true, candidateId);
                        await Block_UnblockCandidate("unblock",candParamsUnblock);
                        break;
                }
            });

            // dialog holds the last dialog built by CustomDialog or ConfirmationDialog, and this
            // button dismisses that one.
            dialogBuilder.SetNegativeButton(GetString(Resource.String.text_no), (senderAlert, args) =>
            {
                if (dialog != null)
                { dialog.Dismiss(); }
            });

            dialog = dialogBuilder.Create();
            dialog.Show();
            // Button colours are set after Show, because GetButton returns the buttons only once
            // the dialog is shown. Delete gets the dislike colour; every other action gets red.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(this, Resource.Color.global_blue));
            if (dialogType == 0)
            {
                dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.candidate_dislike));
            }
            else
            {
                dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.global_red));
            }
        }

        //API Call
        private async Task GetCandidateDetails(int _candidateId)
        {
            // Runs on a background task, so every view change below is posted with RunOnUiThread.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    // ct is checked on both sides of the call, so a cancellation throws into the
                    // catch below before the data is applied.
                    var candidateDetails = await _candidateService.GetCandidateDetails(_candidateId);

                    ct.ThrowIfCancellationRequested();

                    if (candidateDetails != null)
                    {
                        //for GDPR candidate, we dont fetch candidate image
                        _candidateDetails = candidateDetails;
                        // GDPRWiped is cached for the restore logic in Archive_RestoreCandidate.
                        GDPRWiped = _candidateDetails.GDPRWiped;

                        //FetchImage                        

                        if (_candidateDetails.ProfilePictureId.HasValue && !GDPRWiped)
                        {
                            // The picture is fetched only when an id exists and the candidate is
                            // not wiped. It loads on its own task and may arrive after the header
                            // is filled.
                            var logoId = _candidateDetails.ProfilePictureId;
                            var logoDate = _candidateDetails.ProfilePictureDate;
                            // Requests the small size and passes the picture date along with the
                            // id.
                            ImageRequestParams imageRequestParams = new ImageRequestParams(logoId, Entities.BelrelixEntity.ImageSize.SIZE_SMALL, logoDate);
                            FetchCandidateProfilePicture(imageRequestParams);
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                LoadDefaultImage();
                            });
                        }

                        // When another screen has set INTERVIEW_CREATED, the flag is cleared and
                        // the user's entity permissions are refreshed before the header and tabs
                        // are built.
                        if (Constants.INTERVIEW_CREATED == true)
                        {
                            Constants.INTERVIEW_CREATED = false;
                            await GetUserEntities();
                        }

                        //get data and fill in view ones got
                        RunOnUiThread(() =>
                        {
                            try
                            {
                                // Header first, then tabs, then the overlay is hidden. Any failure
                                // here still hides the overlay and shows the timeout message.
                                LoadCandidateInfo(_candidateDetails);

                                if (viewPager != null)
                                {
                                    SetupViewPager(viewPager, _candidateDetails);
                                    tabLayout.SetupWithViewPager(viewPager);

                                    // Tab 1 is Activity in both tab layouts built by
                                    // SetupViewPager.
                                    if(IsNotification)
                                        tabLayout.GetTabAt(1).Select();
                                }

                                relProgressBar.Visibility = ViewStates.Gone;
                            }
                            catch (Exception)
                            {
                                relProgressBar.Visibility = ViewStates.Gone;
                                MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                            }

                        });
                    }
                    // The identical check runs even when no details came back. It catches its own
                    // errors, so IsLoaded is set whenever nothing reached this method's catch.
                    await GetCheckIdentical(candidateId);
                    
                    IsLoaded = true;
                }
                catch (Exception ex)
                {
                    // Unlike the other service calls, a 404 here also closes the screen.
                    RunOnUiThread(() =>
                    {
                        relProgressBar.Visibility = ViewStates.Gone;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                            return;
                        }

                        if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                            Finish();
                            return;
                        }
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    relProgressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        private void FetchCandidateProfilePicture(ImageRequestParams imageRequestParams)
        {
            try
            {
                // Fire-and-forget fetch on its own task. A null response leaves the default avatar
                // in place, and errors are only logged.
                Task.Run(async () =>
                {
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        byte[] response = await _documentService.GetCandidatePicture(imageRequestParams);

                        ct.ThrowIfCancellationRequested();

                        if (response != null)
                        {
                            RunOnUiThread(() =>
                            {
                                LoadCandidateImage(response);
                            });

                        }
                    }
                    catch (OperationCanceledException opc)
                    {
                        MyLog.LogError("Image load cancelled " + opc.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
            catch (Exception)
            {
                RunOnUiThread(LoadDefaultImage);
            }
        }

        private async Task GetCheckIdentical(int candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                   var response = await _candidateService.CheckIdentical(candidateId);

                    ct.ThrowIfCancellationRequested();

                    RunOnUiThread(() =>
                    {
                        // Shows the associate icon when the service reports an identical
                        // candidate, and hides it otherwise.
                        if (response)
                        {
                            ivAssociateCandidate.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            ivAssociateCandidate.Visibility = ViewStates.Gone;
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
                            return;
                        }

                        if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                            return;
                        }
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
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

        // Check the candidate is blocked or not
        private async Task GetCandidateBlockStatus(string email)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    // The email is escaped with Uri.EscapeDataString before it reaches the
                    // service, so characters such as @ and + stay intact inside a request URL.
                    var response = await _candidateService.GetCandidateBlockStatus(Uri.EscapeDataString(email));

                    ct.ThrowIfCancellationRequested();

                    // A blocked candidate loses the rating bar and vote counts and is offered
                    // Unblock. Otherwise those are shown and Block is offered.
                    if (response)
                    {
                        RunOnUiThread(() =>
                        {
                            ivBlocked.Visibility = ViewStates.Visible;
                            rbCandidate.Visibility = ViewStates.Gone;
                            tvunLikes.Visibility = ViewStates.Gone;
                            tvLikes.Visibility = ViewStates.Gone;
                            // Show menu item - Unblock candidate
                            if (menuUnblock != null)
                            {
                                menuUnblock.SetVisible(true);
                            }
                            // Hide menu item - Block candidate
                            if (menuBlock != null)
                            {
                                menuBlock.SetVisible(false);
                            }
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            ivBlocked.Visibility = ViewStates.Gone;
                            rbCandidate.Visibility = ViewStates.Visible;
                            tvunLikes.Visibility = ViewStates.Visible;
                            tvLikes.Visibility = ViewStates.Visible;

                            // Hide menu item - Unblock candidate
                            if (menuUnblock != null)
                            {
                                menuUnblock.SetVisible(false);
                            }
                            // Show menu item - Block candidate
                            if (menuBlock != null)
                            {
                                menuBlock.SetVisible(true);
                            }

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
                            return;
                        }

                        if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                            return;
                        }
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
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

        // Mark candidate block or unblock
        private async Task Block_UnblockCandidate(string type, CandidateBlockUnblockCandParams candParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // The request body is the params object as JSON. As with favourites, the
                    // returned boolean decides the display: true shows the blocked state and
                    // Unblock, false shows the unblocked state and Block.
                    if (await _candidateService.BlockUnblockCandidate(JsonConvert.SerializeObject(candParams)))
                    {
                        MyToast.CustomToastShort(this, "Success - Candidate blocked", Resource.Drawable.ToastSuccess);
                        ivBlocked.Visibility = ViewStates.Visible;
                        //hide star icon & like dislike counter
                        rbCandidate.Visibility = ViewStates.Gone;
                        tvunLikes.Visibility = ViewStates.Gone;
                        tvLikes.Visibility = ViewStates.Gone;
                        // Show menu item - Unblock
                        if (menuUnblock != null)
                        {
                            menuUnblock.SetVisible(true);
                        }
                        // Hide menu item - Block
                        if (menuBlock != null)
                        {
                            menuBlock.SetVisible(false);
                        }
                    }
                    else
                    {
                        MyToast.CustomToastShort(this, "Success - Candidate unblocked", Resource.Drawable.ToastSuccess);
                        ivBlocked.Visibility = ViewStates.Gone;
                        //show star icon & like dislike counter
                        rbCandidate.Visibility = ViewStates.Visible;
                        tvunLikes.Visibility = ViewStates.Visible;
                        tvLikes.Visibility = ViewStates.Visible;
                        // Hide menu item - Unblock
                        if (menuUnblock != null)
                        {
                            menuUnblock.SetVisible(false);
                        }
                        // Show menu item - Block
                        if (menuBlock != null)
                        {
                            menuBlock.SetVisible(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                        return;
                    }

                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        //custom menu Jobs
        private void JobActionsOnLongClick(object sender, View.LongClickEventArgs e)
        {
            // Saves the clickable state of the status layout, stage selector and close/next icons,
            // then disables them while the sheet is open. The dismiss handler puts the saved
            // values back, so those controls cannot start their own actions meanwhile.
            bool statusClickable = linStatusChange.Clickable, stagesClickable = tvSelectPipelineStages.Clickable;
            bool closeClickable = ivClose.Clickable, nextClickable = ivNext.Clickable;
            linStatusChange.Clickable = false;
            tvSelectPipelineStages.Clickable = false;
            ivClose.Clickable = false;
            ivNext.Clickable = false;

            mBottomSheetDialog = new BottomSheetDialog(this);
            mBottomSheetDialog.DismissEvent += (s, args) =>
            {
                linStatusChange.Clickable = statusClickable;
                tvSelectPipelineStages.Clickable = stagesClickable;
                ivClose.Clickable = closeClickable;
                ivNext.Clickable = nextClickable;
            };
            // A fresh view is inflated each time, so the Remove handler attached below goes onto a
            // new view and never stacks.
            var view = this.LayoutInflater.Inflate(Resource.Layout.custom_menu_job, null);
            mBottomSheetDialog.SetContentView(view);
            mBottomSheetDialog.Show();

            lin_bottom_sheet_changeJob = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_changeJob);
            lin_bottom_sheet_copyToJob = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_copyToJob);
            lin_bottom_sheet_SetAsPrimary = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_SetAsPrimary);
            lin_bottom_sheet_RemoveJob = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_RemoveJob);

            //Font Icons
            ivChangeJob = view.FindViewById<ImageView>(Resource.Id.ivChangeJon);
            ivCopyToJob = view.FindViewById<ImageView>(Resource.Id.ivCopyToJob);
            ivSetPrimary = view.FindViewById<ImageView>(Resource.Id.ivSetPrimary);
            ivRemoveJob = view.FindViewById<ImageView>(Resource.Id.ivRemoveJob);

            SetDialogIcons();

            // Only Remove job is offered; the other three rows are hidden.
            lin_bottom_sheet_changeJob.Visibility = ViewStates.Gone;
            lin_bottom_sheet_copyToJob.Visibility = ViewStates.Gone;
            lin_bottom_sheet_SetAsPrimary.Visibility = ViewStates.Gone;
            lin_bottom_sheet_RemoveJob.Visibility = ViewStates.Visible;

            lin_bottom_sheet_RemoveJob.Click += RemoveJobOnClick;
        }


        private void RemoveJobOnClick(object sender, EventArgs e)
        {
            // The message names the primary job, which is the one DeleteCandidateJob removes.
            ConfirmationDialog("Remove", "Are you sure you want to remove " + prmiaryJobName + " from candidate ?");
        }

        private void SetDialogIcons()
        {
            FontIcons.SetIconForImageView(this, ivChangeJob, Resource.String.iconic_arrow,
                                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetIconForImageView(this, ivCopyToJob, Resource.String.iconic_doc,
                                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetIconForImageView(this, ivSetPrimary, Resource.String.iconic_exclaim,
                                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);

            FontIcons.SetIconForImageView(this, ivRemoveJob, Resource.String.iconic_delete_stroke,
                                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);
        }

        private void ConfirmationDialog(string type, string mesg)
        {
           Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
            dialogBuilder.SetMessage(mesg);

            dialogBuilder.SetPositiveButton(type, (senderAlert, args) =>
            {
                // The button text doubles as the action key, so only a type of exactly Remove
                // triggers the deletion, which runs on a background task.
                if (type.Equals("Remove"))
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            await DeleteCandidateJob(primaryJobId);
                        }
                        catch (OperationCanceledException)
                        {

                        }
                        catch (Exception)
                        {

                        }
                    }, ct);
                }
            });

            dialogBuilder.SetNegativeButton(GetString(Resource.String.text_no), (senderAlert, args) =>
            {
                if (dialog != null)
                { dialog.Dismiss(); }
            });

            dialog = dialogBuilder.Create();
            dialog.Show();

            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.global_red));
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(this, Resource.Color.global_blue));
        }

        private async Task DeleteCandidateJob(int jobId)
        {
            try
            {
                ct.ThrowIfCancellationRequested();

                // Called off the UI thread. The service returns an error string, and null or empty
                // means success.
                var error = await _candidateService.DeleteCandidateJob(candidateId, jobId);

                ct.ThrowIfCancellationRequested();

                if (string.IsNullOrEmpty(error))
                {
                    RunOnUiThread(() =>
                    {
                        if (mBottomSheetDialog != null)
                        {
                            mBottomSheetDialog.Dismiss();
                        }

                        MyToast.CustomToastShort(this, "Success - Job Removed", Resource.Drawable.ToastSuccess);
                        // On success the sheet is dismissed and the activity restarts itself
                        // without animation using its own Intent, so OnCreate loads fresh data. A
                        // non-empty error shows nothing.
                        var intent = Intent;
                        OverridePendingTransition(0, 0);
                        intent.AddFlags(ActivityFlags.NoAnimation);
                        Finish();
                        OverridePendingTransition(0, 0);
                        intent.PutExtra("CandidateId", candidateId);
                        StartActivity(intent);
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
                        return;
                    }


                    if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                        return;
                    }

                    MyToast.CustomToastShort(this, GetString(Resource.String.cand_delete_fail), Resource.Drawable.ToastError);

                });
            }
        }

        private async Task GetUserEntities()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var userEntities = await _permissionService.GetUserEntities();
                    ct.ThrowIfCancellationRequested();

                    if (userEntities != null)
                    {
                        // FeaturePermission.UserEntities is replaced only when the service returns
                        // a value; a failure leaves the old value in place.
                        FeaturePermission.UserEntities = userEntities;
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                            return;
                        }

                        if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                            return;
                        }
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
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

        private async Task UploadAttachment(AttachmentVM attachment)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    // Called from a background task. A non-null result restarts the activity the
                    // same way DeleteCandidateJob does, so the new attachment appears after a
                    // fresh load; a null result only dismisses the progress dialog.
                    AttachmentVM response = await _candidateService.UploadDocument(candidateId, attachment);
                    
                    ct.ThrowIfCancellationRequested();

                    if (response != null)
                    {
                        RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                            MyToast.CustomToastShort(this, "Success - File uploaded", Resource.Drawable.ToastSuccess);
                            var intent = Intent;
                            OverridePendingTransition(0, 0);
                            intent.AddFlags(ActivityFlags.NoAnimation);
                            Finish();
                            OverridePendingTransition(0, 0);
                            intent.PutExtra("CandidateId", candidateId);
                            StartActivity(intent);
                        });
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
                            return;
                        }

                        if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                            return;
                        }

                        MyToast.CustomToastShort(this, GetString(Resource.String.cand_delete_fail), Resource.Drawable.ToastError);
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                     AppHelper.DismissProgressDialog(progressDialog);
                     MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }

        }

        protected override void OnResume()
        {
            base.OnResume();

            // Another screen sets RELOAD_CANDIDATE_DETAILS after changing this candidate. Resuming
            // clears it, flags the list and interview screens as well, and refetches, which
            // rebuilds the header and tabs.
            if (Constants.RELOAD_CANDIDATE_DETAILS == true)
            {
                Constants.RELOAD_CANDIDATE_DETAILS = false;
                CandidatesFragment.reloadCandidateList = true;
                Constants.RELOAD_INTERVIEW_DETAILS = true;

                Task.Run(async () =>
                {
                    try
                    {
                        await GetCandidateDetails(candidateId);
                    }
                    catch (OperationCanceledException)
                    {

                    }
                    catch (Exception)
                    {

                    }
                }, ct);
            }

        }

        public void OnMenuToggle(bool opened)
        {
            // Each time the floating menu opens, the SMS button is shown only if the candidate has
            // a phone number. Closing the menu changes nothing.
            if (opened)
            {
                if (!string.IsNullOrEmpty(candPhone))
                    fabMenuSendSMS.Visibility = ViewStates.Visible;
                else //hide btn
                    fabMenuSendSMS.Visibility = ViewStates.Gone;
            }
        }
    }
}
