/*
 * Builds and submits one interview for a single candidate, whose id, name and primary job arrive
 * in the intent extras. OnCreate fills in defaults: the first "create" interview type, tomorrow's
 * date, constant start and end times, and the current user as interviewer. It then loads venue
 * suggestions in the background, and that load goes on to call FetchSuggestedTimes. Later edits to
 * the date, the times or the interviewer list call FetchSuggestedTimes again, which runs
 * GetSuggestedTimes and then GetInterviewerAvailability off the UI thread and posts the slot chips
 * and availability back with RunOnUiThread. Picker screens report back through OnActivityResult by
 * request code, and SaveInterview validates, builds a CreateInterviewVM and sends it through
 * ScheduleInterview, all sharing one cancellation token.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Apmem;
using Belrelix.Droid.Adapters.Interviews;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Models.Social;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled by the activity itself, so
    /// Android does not recreate it on rotation and every field below keeps its value. The keyboard
    /// starts hidden and the layout resizes around it when it opens.
    /// </summary>
    [Android.App.Activity(Label = "Schedule an Interview", Theme = "@style/AppTheme", ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation), ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = (SoftInput.StateAlwaysHidden | SoftInput.AdjustResize))]
    public class ScheduleNewInterviewActivity : AppCompatActivity, AdapterSelectedInterviewers.OnItemClickListener
    {
        private Android.Support.V7.Widget.Toolbar toolbar;
        private EditText etName;

        private TextView tvInterviewType;
        private TextView tvScheduleInterviewDate;
        private TextView tvInterviewStartTime;
        private TextView tvTitleInterviewType;
        private TextView tvTitleDate;
        private TextView tvTitleInterviewVenue;
        private TextView tvTitleSelectInterviewers;
        private TextView tvTitleJob;
        private TextView tvSelectJob;

        private TextView tvAddInterviewers;
        private TextView tvSuggestedDate;
        private TextView tvInterviewEndTime;

        private AutoCompleteTextView actVenue;
        private AutoCompleteTextView actAddress;
        private FloatingActionButton fabScheduleInterview;

        /// <summary>
        /// Current interview type name, seeded from the first "create" lookup entry and replaced by
        /// the REQUEST_CODE_0 result; used to build the default interview name.
        /// </summary>
        private string interviewTypeName;
        private string candidateName;
        private string primaryJobName;

        /// <summary>
        /// Interview type id sent as text in CreateInterviewVM; it stays 0 when the "create" lookup
        /// is missing.
        /// </summary>
        private int interviewTypeId;
        /// <summary>
        /// Candidate id from the intent extras; it is the only entry of lstCandidateIds, and GetInt
        /// yields 0 when the extra is absent.
        /// </summary>
        private int candidateId;
        /// <summary>
        /// Job id from the extras or the job picker; 0 means no job, and it is still sent as "0" in
        /// the request.
        /// </summary>
        private int primaryJobID;

        /// <summary>
        /// Interview type choices for creation; only element 0 is read here, as the default.
        /// </summary>
        List<LookupVM> lstInterviewType;
        LookupService _lookupService;
        InterviewsService _interviewsService;
        SocialService _socialService;

        /// <summary>
        /// Last venue lookup result; it backs adapterSearchResults, and VenueSelectedOnItemClick
        /// reads the picked item by position from that adapter.
        /// </summary>
        List<VenueList> lstVenue;
        CreateInterviewVM createInterviewParams;
        /// <summary>
        /// Rebuilt on every save with the single candidate id.
        /// </summary>
        List<int> lstCandidateIds;
        /// <summary>
        /// Question ids sent with the interview; created empty in the constructor and not filled
        /// anywhere in this class.
        /// </summary>
        List<int> lstQuestn;
        /// <summary>
        /// User ids of the selected interviewers, recomputed from lstSelectedInterviewers right
        /// before each suggested-time or availability request so removals and picker results are
        /// reflected.
        /// </summary>
        List<int> lstInterviewersId;
        /// <summary>
        /// Interviewer values sent with the interview; SaveInterview rebuilds it from
        /// Managers.Value, so the OnCreate seed only matters until then.
        /// </summary>
        List<string> lstInterviewers;
        ArrayAdapter<VenueList> adapterSearchResults;

        /// <summary>
        /// Parsed from the time views only to validate the order of start and end; the request
        /// itself uses formatted date-time strings.
        /// </summary>
        DateTime startTime;
        DateTime endTime;
        /// <summary>
        /// Working list of chosen interviewers. The adapter is loaded from it, so removals and
        /// picker results update both, and availability results are written onto its items.
        /// </summary>
        List<Managers> lstSelectedInterviewers;

        /// <summary>
        /// One token shared by every background task and service call here; each async method
        /// checks it before and after its network call.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;

        RecyclerView rvSelectedInterviewers;
        FlowLayout flowSuggestedTimes;
        AdapterSelectedInterviewers adapterSelectedInterviewers;
        RecyclerView.LayoutManager mLayoutManager;

        /// <summary>
        /// Latest availability response; LoadSelectedInterviewerStatus copies its values onto
        /// lstSelectedInterviewers.
        /// </summary>
        List<InterviewerAvailableVM> InterviewerAvailableResultList;
        /// <summary>
        /// Latest suggested-times response, one entry per day; only the first entry is rendered as
        /// chips.
        /// </summary>
        List<SuggestedTimesVM> SuggestedTimesList;
        /// <summary>
        /// Chips currently rendered: at most three slots plus an optional "more" entry whose
        /// StartTime is empty.
        /// </summary>
        List<SuggestedTime> DisplaySuggestedTimesList;

        /// <summary>
        /// Coordinates of the venue picked from the dropdown; they stay 0 until an item with values
        /// is picked.
        /// </summary>
        private double Latitude;
        private double Longitude;

        private string strInterviewName;
        private bool isInterviewNameEdited;

        /// <summary>
        /// Slot-confirmation dialog, kept in a field so its Cancel handler can dismiss it.
        /// </summary>
        private AlertDialog dialog;

        private IMenuItem menuDone;
        /// <summary>
        /// Stops repeated Done taps from starting more saves. Every failure path resets it to false
        /// so the user can retry, while a successful save closes the screen.
        /// </summary>
        private bool _isclicked;
        private ProgressBar progressBar;

        /// <summary>
        /// Services are taken from their shared Instance properties before OnCreate runs, so all of
        /// them are ready when the first background task starts.
        /// </summary>
        public ScheduleNewInterviewActivity()
        {
            _lookupService = LookupService.Instance;
            _interviewsService = InterviewsService.Instance;
            _socialService = SocialService.Instance;
            lstQuestn = new List<int>();
        }

        /// <summary>
        /// Order matters: InitViews must find the views before listeners and icons are attached,
        /// and SetRecyclerviewLayoutManager must create adapterSelectedInterviewers before the
        /// default interviewer is added to it below.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_schedule_new_interview);
            InitViews();
            ClickListeners();
            SetIcons();
            SetShapeColors();
            SetRecyclerviewLayoutManager();

            // The token is created before the first Task.Run that uses it.
            cts = new CancellationTokenSource();
            ct = cts.Token;

            // Without extras the ids stay 0 and the names stay null, so the default name would
            // start with an empty candidate part.
            if (Intent.Extras != null)
            {
                candidateId = Intent.Extras.GetInt("candidateId");
                candidateName = Intent.Extras.GetString("candidateName");
                primaryJobID = Intent.Extras.GetInt("primaryJobID");
                primaryJobName = Intent.Extras.GetString("primaryJobName");
            }

            lstSelectedInterviewers = new List<Managers>();
            lstInterviewersId = new List<int>();

            InterviewerAvailableResultList = new List<InterviewerAvailableVM>();
            SuggestedTimesList = new List<SuggestedTimesVM>();
            DisplaySuggestedTimesList = new List<SuggestedTime>();

            // Only the "create" list is used, and its first entry becomes the default. If the key
            // is missing, the type text and name stay empty and interviewTypeId stays 0. Example:
            // candidateName "Candidate" with type "Phone" gives the name "Candidate (Phone)".
            var dicInterviewType = LookupsData.InterviewTypes;
            if (dicInterviewType != null && dicInterviewType.ContainsKey("create"))
            {
                lstInterviewType = dicInterviewType["create"];
                interviewTypeName = lstInterviewType[0].Text;
                interviewTypeId = Convert.ToInt32(lstInterviewType[0].Value);

                tvInterviewType.Text = interviewTypeName;

                etName.Text = candidateName + " (" + interviewTypeName + ")";

                // The cursor is moved to the end so typing appends to the generated name.
                AppHelper.PlaceCursor(etName, etName.Text.Length);
                // Remembering the generated text lets OnActivityResult tell apart an untouched
                // name from one the user edited.
                strInterviewName = etName.Text;
                isInterviewNameEdited = false;
            }


            // Only the type and date titles get the red asterisk.
            FormatMandatoryTitleText();

            // These texts are the only store for the chosen date and times. The pickers parse them
            // with "EEE, MMM dd yyyy" and "hh:mm a", and SaveInterview parses the times with
            // Convert.ToDateTime, so they must stay in forms those parsers accept.
            tvScheduleInterviewDate.Text = DateTimePickerFormater.GetTomorrowsDate();
            tvInterviewStartTime.Text = Constants.START_TIME;
            tvInterviewEndTime.Text = Constants.END_TIME;

            // The current user becomes the first interviewer in both the list and the adapter.
            // With no user details the list starts empty.
            var managerVMs = new Managers();
            var userDetails = UserData.GetCurrentUserDetails();

            if (userDetails != null)
            {
                managerVMs.Text = userDetails.FullName;
                managerVMs.UserId = userDetails.Id;
                managerVMs.Value = userDetails.Id.ToString();
                managerVMs.Role = userDetails.Role;
                managerVMs.ModifiedDate = userDetails.ModifiedDate;
                managerVMs.HasProfilePic = userDetails.HasProfilePic;

                lstSelectedInterviewers.Add(managerVMs);
                // The adapter is filled separately from lstSelectedInterviewers, so both additions
                // are needed.
                adapterSelectedInterviewers.Add(managerVMs);
                adapterSelectedInterviewers.NotifyDataSetChanged();

                lstInterviewers = new List<string>();
                lstInterviewers.Add(userDetails.Id.ToString());
            }

            // The job row is only shown when interview jobs are enabled; primaryJobID is sent with
            // the interview either way.
            if (UserData.EnableInterviewJob())
            {
                tvTitleJob.Visibility = ViewStates.Visible;
                tvSelectJob.Visibility = ViewStates.Visible;

                // An empty job name leaves the view's own hint in place.
                if (!string.IsNullOrEmpty(primaryJobName))
                {
                    tvSelectJob.Text = primaryJobName;
                }
            }
            else
            {
                tvTitleJob.Visibility = ViewStates.Gone;
                tvSelectJob.Visibility = ViewStates.Gone;
            }

            // The venue lookup runs off the UI thread with the shared token, and only its errors
            // are logged here. Besides loading venues, GetVenueList triggers the first
            // suggested-time fetch, so no suggestions appear if it fails or the host is
            // unreachable.
            Task.Run(async () =>
            {
                try
                {
                    await GetVenueList(true, string.Empty);
                }
                catch (OperationCanceledException e)
                {
                    MyLog.LogDebug(e.Message);
                }
                catch (Exception e)
                {
                    MyLog.LogDebug(e.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Reuses the shared global menu and only shows its Done item, relabelled; the menu is the
        /// visible save control because the FAB is hidden in InitViews.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.global, menu);

            menuDone = menu.FindItem(Resource.Id.mnuDone);
            menuDone.SetVisible(true);
            menuDone.SetTitle(Resource.String.navigation_done);
            return true;
        }

        /// <summary>
        /// Done runs SaveInterview once and sets _isclicked until a failure path clears it. True is
        /// returned for every item, so none falls through to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.mnuDone:
                    if (_isclicked)
                    {
                        return true;
                    }
                    _isclicked = true;
                    SaveInterview();
                    break;
            }
            return true;
        }

        /// <summary>
        /// The close icon finishes the activity without saving. Threshold 1 makes venue suggestions
        /// appear after one typed character. tvSuggestedDate is made Invisible rather than Gone so
        /// its space is kept until suggestions load.
        /// </summary>
        private void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.belrelix_ic_close_white);
            toolbar.NavigationClick +=
                (object o, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e) =>
                {
                    Finish();
                };
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);

            etName = FindViewById<EditText>(Resource.Id.etName);
            tvInterviewType = FindViewById<TextView>(Resource.Id.tvInterviewType);
            tvScheduleInterviewDate = FindViewById<TextView>(Resource.Id.tvScheduleInterviewDate);
            tvInterviewStartTime = FindViewById<TextView>(Resource.Id.tvInterviewStartTime);
            tvInterviewEndTime = FindViewById<TextView>(Resource.Id.tvInterviewEndTime);
            actVenue = FindViewById<AutoCompleteTextView>(Resource.Id.actVenue);
            actAddress = FindViewById<AutoCompleteTextView>(Resource.Id.actAddress);
            fabScheduleInterview = FindViewById<FloatingActionButton>(Resource.Id.fabScheduleInterview);

            tvTitleInterviewType = FindViewById<TextView>(Resource.Id.tvTitleInterviewType);
            tvTitleDate = FindViewById<TextView>(Resource.Id.tvTitleDate);
            tvTitleInterviewVenue = FindViewById<TextView>(Resource.Id.tvTitleInterviewVenue);
            tvTitleSelectInterviewers = FindViewById<TextView>(Resource.Id.tvTitleSelectInterviewers);
            tvTitleJob = FindViewById<TextView>(Resource.Id.tvTitleJob);
            tvSelectJob = FindViewById<TextView>(Resource.Id.tvSelectJob);

            tvAddInterviewers = FindViewById<TextView>(Resource.Id.tvAddInterviewers);
            tvSuggestedDate = FindViewById<TextView>(Resource.Id.tvSuggestedDate);

            rvSelectedInterviewers = FindViewById<RecyclerView>(Resource.Id.rvSelectedInterviewers);
            flowSuggestedTimes = FindViewById<FlowLayout>(Resource.Id.flowSuggestedTimes);

            actVenue.Threshold = 1;
            tvSuggestedDate.Visibility = ViewStates.Invisible;
            fabScheduleInterview.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Adds forward carets to the four picker fields and icons to the add-interviewers link and
        /// the FAB, at 16 or 24 size.
        /// </summary>
        private void SetIcons()
        {
            FontIcons.SetDrawableRightIcon(this, tvInterviewType, Resource.String.icon_forward_carat, Resource.Color.mid_gray_bb, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvScheduleInterviewDate, Resource.String.icon_forward_carat, Resource.Color.mid_gray_bb, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvInterviewStartTime, Resource.String.icon_forward_carat, Resource.Color.mid_gray_bb, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvInterviewEndTime, Resource.String.icon_forward_carat, Resource.Color.mid_gray_bb, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetDrawableLeftIcon(this, tvAddInterviewers, Resource.String.icon_contact, Resource.Color.link_blue, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetFabImageDrawable(this, fabScheduleInterview, Resource.String.day_light_icon_calendar_outline, Resource.Color.white, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetShapeColors()
        {

        }

        /// <summary>
        /// Creates the adapter and registers this activity as its item listener, so taps on an
        /// interviewer row reach onItemClick, which removes that interviewer.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvSelectedInterviewers.SetLayoutManager(mLayoutManager);
            adapterSelectedInterviewers = new AdapterSelectedInterviewers(this);
            rvSelectedInterviewers.SetAdapter(adapterSelectedInterviewers);
            adapterSelectedInterviewers.setItemClickListner(this);
        }

        /// <summary>
        /// Each field opens its own picker. The venue field reacts both to a dropdown pick, which
        /// fills the address and coordinates, and to a plain tap, which opens the full list.
        /// </summary>
        private void ClickListeners()
        {
            fabScheduleInterview.Click += ScheduleInterviewOnClik;
            tvInterviewType.Click += SelectInterviewTypeOnClick;
            tvScheduleInterviewDate.Click += SelectInterviewDateOnClick;
            tvInterviewStartTime.Click += SelectStartTimeOnClick;
            tvInterviewEndTime.Click += SelectEndTimeOnClick;
            tvAddInterviewers.Click += SelectInterviewersOnClick;
            actVenue.ItemClick += VenueSelectedOnItemClick;
            tvSelectJob.Click += SelectActiveJobOnClick;
            actVenue.Click += VenueOnClick;
        }

        /// <summary>
        /// Appends a red "*" to the two mandatory titles as spannable text.
        /// </summary>
        private void FormatMandatoryTitleText()
        {
            tvTitleInterviewType.SetText(TextColorFormatter.FormatTextWithColor(this, "Interview type", "*", Resource.Color.alert_red), TextView.BufferType.Spannable);
            tvTitleDate.SetText(TextColorFormatter.FormatTextWithColor(this, "Date", "*", Resource.Color.alert_red), TextView.BufferType.Spannable);
        }

        /// <summary>
        /// The current type id is passed so the picker can mark it; the result comes back as
        /// REQUEST_CODE_0.
        /// </summary>
        private void SelectInterviewTypeOnClick(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(SelectInterviewTypeActivity));
            intent.PutExtra("InterviewTypeId", interviewTypeId);
            StartActivityForResult(intent, Constants.REQUEST_CODE_0);
        }

        private void SelectInterviewDateOnClick(object sender, EventArgs e)
        {
            DialogDatePicker(this, tvScheduleInterviewDate, tvScheduleInterviewDate.Text);
        }

        private void SelectStartTimeOnClick(object sender, EventArgs e)
        {
            DialogTimePicker(this, tvInterviewStartTime, tvInterviewStartTime.Text);
        }

        private void SelectEndTimeOnClick(object sender, EventArgs e)
        {
            DialogTimePicker(this, tvInterviewEndTime, tvInterviewEndTime.Text);
        }

        /// <summary>
        /// The current selection is sent as JSON under "SelectedInterviewersList"; the picker's
        /// answer is read in OnActivityResult under the key "SelectedInterviwers".
        /// </summary>
        private void SelectInterviewersOnClick(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(SelectInterviewerActivity));
            intent.PutExtra("SelectedInterviewers", "");
            intent.PutExtra("SelectedInterviewersList", JsonConvert.SerializeObject(lstSelectedInterviewers));
            StartActivityForResult(intent, Constants.REQUEST_CODE_1);
        }

        /// <summary>
        /// e.Position indexes adapterSearchResults, the adapter built from lstVenue. Coordinates
        /// that are null become 0, and the address box gets the venue's address.
        /// </summary>
        private void VenueSelectedOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var position = e.Position;
            var item = adapterSearchResults.GetItem(position);

            if (item != null)
            {
                Longitude = (item.Longitude != null) ? item.Longitude.Value : 0;
                Latitude = (item.Latitude != null) ? item.Latitude.Value : 0;

                actAddress.Text = item.Address;
            }
        }

        /// <summary>
        /// The current job id goes to the picker, whose choice returns as REQUEST_CODE_2.
        /// </summary>
        private void SelectActiveJobOnClick(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SelectActiveJobListActivity));
            intent.PutExtra("primaryJobID", primaryJobID);
            StartActivityForResult(intent, Constants.REQUEST_CODE_2);
        }

        /// <summary>
        /// Shows the whole venue list on tap, even before any text is typed.
        /// </summary>
        private void VenueOnClick(object sender, EventArgs e)
        {
            actVenue.ShowDropDown();
        }

        /// <summary>
        /// Only results with Ok and non-null data are handled; cancelled pickers leave all state
        /// untouched. Each request code maps to one picker started from this screen.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Android.App.Result.Ok && data != null)
            {
                switch (requestCode)
                {
                    case Constants.REQUEST_CODE_0:
                        if (data != null)
                        {
                            interviewTypeName = data.GetStringExtra("TextData");
                            interviewTypeId = Convert.ToInt32(data.GetStringExtra("ValueData"));

                            tvInterviewType.Text = interviewTypeName;

                            // Example: with the generated name "Candidate (Phone)" left as it is,
                            // picking "Video" rewrites it to "Candidate (Video)". If the user had
                            // typed "Final round", the text differs, so the flag is set and the
                            // name is kept from then on.
                            if (!isInterviewNameEdited)
                            {
                                if (strInterviewName.Equals(etName.Text))
                                {
                                    etName.Text = candidateName + " (" + interviewTypeName + ")";

                                    AppHelper.PlaceCursor(etName, etName.Text.Length);
                                    strInterviewName = etName.Text;
                                }
                                else
                                {
                                    isInterviewNameEdited = true;
                                }
                            }
                        }
                        break;
                    case Constants.REQUEST_CODE_1:
                        if (data != null)
                        {
                            // An empty string leaves the selection unchanged. A non-empty list
                            // replaces both the list and the adapter contents and refreshes
                            // suggestions. An empty list only hides the recycler without clearing
                            // the adapter.
                            var intervierStr = data.GetStringExtra("SelectedInterviwers");
                            if (!string.IsNullOrEmpty(intervierStr))
                            {
                                lstSelectedInterviewers = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Managers>>(intervierStr);

                                if (lstSelectedInterviewers?.Count > 0)
                                {
                                    rvSelectedInterviewers.Visibility = ViewStates.Visible;
                                    adapterSelectedInterviewers.ClearAll();
                                    adapterSelectedInterviewers.AddAll(lstSelectedInterviewers);
                                    adapterSelectedInterviewers.NotifyDataSetChanged();

                                    FetchSuggestedTimes();
                                }
                                else
                                {
                                    rvSelectedInterviewers.Visibility = ViewStates.Gone;
                                }
                            }
                        }
                        break;
                    case Constants.REQUEST_CODE_2:
                        if (data != null)
                        {
                            // A returned id of 0 or less counts as "no job": the text is cleared
                            // and the "Select Job" hint is shown, and primaryJobID keeps that
                            // value for the request.
                            primaryJobName = data.GetStringExtra("selectedJobName");
                            primaryJobID = data.GetIntExtra("selectedJobId", 0);

                            if (primaryJobID > 0)
                            {
                                tvSelectJob.Text = primaryJobName;
                            }
                            else
                            {
                                tvSelectJob.Hint = "Select Job";
                                tvSelectJob.Text = string.Empty;
                            }
                        }
                        break;
                    case Constants.REQUEST_CODE_3:
                        if (data != null)
                        {
                            // The slot chosen on SuggestedTimesActivity goes through the same
                            // display path as a confirmed chip.
                            var selectedTime = data.GetStringExtra("selectedTime");
                            var selectedStartDateTime = data.GetStringExtra("selectedStartDateTime");

                            DisplaySelectedDateTime(selectedTime, selectedStartDateTime);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The slot text must contain '-', since time[1] is read. Example: "10:00 - 11:00 AM" has
        /// no meridiem before the dash, so start becomes "10:00" plus "AM" taken from "11:00 AM",
        /// and end becomes " 11:00 AM". The borrowed meridiem assumes both halves share it. "10:00
        /// AM - 11:00 AM" keeps its first part as it is.
        /// </summary>
        private void DisplaySelectedDateTime(string selectedTime, string selectedStartDateTime)
        {
            tvScheduleInterviewDate.Text = DateTimePickerFormater.Format_Date(selectedStartDateTime);
            var time = selectedTime.Split('-');
            if (time[0].Contains("AM") || time[0].Contains("PM"))
            {
                tvInterviewStartTime.Text = time[0];
            }
            else
            {
                var str = time[1].Trim().Split(' ');
                var meridiem = str[1];
                tvInterviewStartTime.Text = time[0].Trim() + " " + meridiem;
            }
            tvInterviewEndTime.Text = time[1];
        }

        /// <summary>
        /// Cancellation is checked on both sides of the await, so a cancelled token skips the UI
        /// update. A null response keeps the previous lstVenue, and the adapter is only replaced
        /// when the list has items. FetchSuggestedTimes runs even after a null response, but not
        /// when offline or after an exception.
        /// </summary>
        private async Task GetVenueList(bool allowCreated, string searchText)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<VenueList> response = await _lookupService.GetVenueList(allowCreated, searchText);
                    ct.ThrowIfCancellationRequested();

                    if (response != null)
                    {
                        lstVenue = response;
                        RunOnUiThread(() =>
                        {
                            if (lstVenue?.Count > 0)
                            {
                                adapterSearchResults = new ArrayAdapter<VenueList>(this, Android.Resource.Layout.SimpleDropDownItem1Line, lstVenue);
                                actVenue.Adapter = adapterSearchResults;
                            }
                        });
                    }

                    FetchSuggestedTimes();
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        // An exception message equal to Constants.STATUS_CODE_429 logs the user
                        // out; any other failure only shows the timeout toast.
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
        /// The FAB saves directly without setting _isclicked, so only the Done menu item is guarded
        /// against repeated taps.
        /// </summary>
        private void ScheduleInterviewOnClik(object sender, EventArgs e)
        {
            SaveInterview();
        }

        /// <summary>
        /// Validation needs a non-empty name and TimeCompare to accept the start and end times. The
        /// times are parsed from their texts alone, without the chosen date. Only when both checks
        /// pass is the request built and sent on a background task.
        /// </summary>
        private void SaveInterview()
        {
            startTime = Convert.ToDateTime(tvInterviewStartTime.Text);
            endTime = Convert.ToDateTime(tvInterviewEndTime.Text);

            if (!etName.Text.Equals("") && DateTimePickerFormater.TimeCompare(startTime, endTime))
            {
                // The FAB is disabled until ScheduleInterview or a catch below turns it back on.
                fabScheduleInterview.Clickable = false;
                lstCandidateIds = new List<int>();
                lstCandidateIds.Add(candidateId);

                // Interviewers are sent as their Value strings; for the default user that is the
                // user id as text.
                lstInterviewers = new List<string>();
                if (lstSelectedInterviewers?.Count > 0)
                {
                    lstInterviewers = lstSelectedInterviewers.Select(p => p.Value).ToList();
                }

                // The request uses strings that combine the date text with each time text, rather
                // than the parsed startTime and endTime.
                string startDateTime = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewStartTime.Text);
                string endDateTime = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewEndTime.Text);

                // Each formatted start and end string fills more than one position in the
                // constructor. Along with them go the venue text, the address and coordinates, the
                // tenant time zone, the single category constant, the name and the job id as text.
                createInterviewParams = new CreateInterviewVM(0, "0", interviewTypeId.ToString(), actVenue.Text, actAddress.Text, lstInterviewers,
                                Latitude, Longitude, lstCandidateIds, false, lstQuestn, startDateTime, startDateTime, endDateTime, endDateTime,
                                Constants.CAT_SINGLE, etName.Text, UserData.TenantTimeZone(), startDateTime, endDateTime, primaryJobID.ToString());

                // Shown here and hidden by ScheduleInterview on every outcome or by the catches
                // below.
                progressBar.Visibility = ViewStates.Visible;

                Task.Run(async () =>
                {
                    try
                    {
                        await ScheduleInterview(createInterviewParams);
                    }
                    catch (OperationCanceledException e)
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        _isclicked = false;
                        fabScheduleInterview.Clickable = true;
                        MyLog.LogDebug(e.Message);
                    }
                    catch (Exception e)
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        _isclicked = false;
                        fabScheduleInterview.Clickable = true;
                        MyLog.LogDebug(e.Message);
                    }
                }, ct);
            }
            else
            {
                // On a validation failure both guards are reset so the form can be resubmitted.
                // The empty-name message takes priority over the time-order message.
                fabScheduleInterview.Clickable = true;
                _isclicked = false;

                if (etName.Text.Equals(""))
                {
                    MyToast.CustomToastShort(this, "Please enter name", Resource.Drawable.red_toast_color);
                }
                else if (!DateTimePickerFormater.TimeCompare(startTime, endTime))
                {
                    MyToast.CustomToastShort(this, "End time is less than start time", Resource.Drawable.red_toast_color);
                }
            }
        }

        /// <summary>
        /// On a non-null response it records analytics events, sets the static flags
        /// Constants.INTERVIEW_CREATED and RELOAD_CANDIDATE_DETAILS, toasts and finishes. A null
        /// response, an exception or no connection re-enable the save controls and keep the form so
        /// the user can retry.
        /// </summary>
        private async Task ScheduleInterview(CreateInterviewVM _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CreateInterviewVM response = await _interviewsService.ScheduleInterview(_params);
                    // The second cancellation check skips the UI work if the token was cancelled
                    // while the request was in flight.
                    ct.ThrowIfCancellationRequested();

                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;

                        if (response != null)
                        {
                            AnalyticsHelper.TrackEvent("Candidate.CreateInterview");
                            IntercomHelpers.LogEvent("scheduled-interview");

                            Constants.INTERVIEW_CREATED = true;
                            Constants.RELOAD_CANDIDATE_DETAILS = true;

                            MyToast.CustomToastShort(this, "Success - Interview scheduled", Resource.Drawable.success_toast_color);
                            Finish();
                        }
                        else
                        {
                            _isclicked = false;
                            fabScheduleInterview.Clickable = true;

                            MyToast.CustomToastShort(this, GetString(Resource.String.errorMsg), Resource.Drawable.red_toast_color);
                        }
                    });
                }
                catch (Exception ex)
                {
                    // _isclicked is cleared before posting to the UI thread; the view changes
                    // themselves run inside RunOnUiThread.
                    _isclicked = false;
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;

                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }

                        fabScheduleInterview.Clickable = true;
                    });
                }
            }
            else
            {
                _isclicked = false;
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);

                    fabScheduleInterview.Clickable = true;
                });
            }
        }

        /// <summary>
        /// Asks the service for each interviewer's availability over the chosen window and passes a
        /// non-null result to LoadSelectedInterviewerStatus on the UI thread. Error handling
        /// matches the other calls: the STATUS_CODE_429 message logs out, other errors toast.
        /// </summary>
        private async Task GetInterviewerAvailability(SuggestedTimesParams _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<InterviewerAvailableVM> response = await _socialService.InterviewerAvailable(_params);
                    ct.ThrowIfCancellationRequested();

                    RunOnUiThread(() =>
                    {
                        if (response != null)
                        {
                            InterviewerAvailableResultList = response;
                            LoadSelectedInterviewerStatus(InterviewerAvailableResultList);
                        }
                        else
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.errorMsg), Resource.Drawable.red_toast_color);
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
        /// Each result is matched to a selected interviewer by Id == UserId, and the inner loop
        /// stops at the first match. Interviewers without a result keep their previous
        /// Availability. The adapter is redrawn only when the response has entries.
        /// </summary>
        private void LoadSelectedInterviewerStatus(List<InterviewerAvailableVM> interviewerAvailableResultList)
        {
            if (interviewerAvailableResultList?.Count > 0)
            {
                foreach (var stime in interviewerAvailableResultList)
                {
                    foreach (var manager in lstSelectedInterviewers)
                    {
                        if (stime.Id == manager.UserId)
                        {
                            manager.Availability = stime.Availability;
                            break;
                        }
                    }
                }

                adapterSelectedInterviewers.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Two requests run in sequence. The suggested slots are posted to the UI thread without
        /// waiting, and then availability is requested for the same window and the current
        /// interviewer ids. An exception in either request skips the rest and goes to the shared
        /// error handling.
        /// </summary>
        private async Task GetSuggestedTimes(SuggestedTimesParams _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<SuggestedTimesVM> response = await _socialService.GetSuggestedTimes(_params);
                    ct.ThrowIfCancellationRequested();

                    RunOnUiThread(() =>
                    {
                        if (response != null)
                        {
                            SuggestedTimesList = response;
                            LoadSuggestedTimes(SuggestedTimesList);
                        }
                        else
                        {
                            MyToast.CustomToastShort(this, GetString(Resource.String.errorMsg), Resource.Drawable.red_toast_color);
                        }
                    });

                    // The window is rebuilt from the views at this point, so it reflects any date
                    // or time change made while the first request was running.
                    string str_start = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewStartTime.Text);
                    string str_end = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewEndTime.Text);

                    lstInterviewersId = lstSelectedInterviewers.Select(s => s.UserId).ToList();

                    // This constructor overload takes a leading 0 that the suggested-times request
                    // built in FetchSuggestedTimes does not pass.
                    SuggestedTimesParams suggestedTimesParams = new SuggestedTimesParams(0, str_start, str_end, UserData.TenantTimeZone(), lstInterviewersId);
                    await GetInterviewerAvailability(suggestedTimesParams);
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
        /// Only the first day in the response is shown, with up to three slot chips. A "more" chip
        /// is added when that day has more than three slots or there is more than one day. Example:
        /// 5 slots on one day gives 3 chips plus "more"; 2 slots with 2 days gives 2 chips plus
        /// "more". Old chips are removed first, so repeated fetches do not stack.
        /// </summary>
        private void LoadSuggestedTimes(List<SuggestedTimesVM> suggestedTimesList)
        {
            if (suggestedTimesList?.Count > 0)
            {
                SuggestedTimesVM time = suggestedTimesList[0];
                flowSuggestedTimes.RemoveAllViews();

                int totalSlots = time.SuggestedTimes.Count;

                tvSuggestedDate.Visibility = ViewStates.Visible;
                tvSuggestedDate.Text = DateTimeFormater.FormatedDate(time.SuggestedDate);

                // Take(3) copies into a new list, so adding the "more" entry does not alter the
                // response data.
                DisplaySuggestedTimesList = time.SuggestedTimes.Take(3).ToList();

                if (totalSlots > 3 || suggestedTimesList.Count > 1)
                {
                    // The "more" entry is recognised later by its text matching the resource
                    // string; its StartTime is empty.
                    SuggestedTime suggestedTime = new SuggestedTime();
                    suggestedTime.SuggestedTimeText = GetString(Resource.String.txt_more_suggested_time);
                    suggestedTime.StartTime = string.Empty;
                    DisplaySuggestedTimesList.Add(suggestedTime);
                }

                for (int i = 0; i < DisplaySuggestedTimesList.Count; i++)
                {
                    var flparms = new FlowLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,
                        LinearLayout.LayoutParams.WrapContent);
                    // Margins are raw pixel values, while buildLabel converts its padding from dp.
                    flparms.SetMargins(20, 20, 20, 0);

                    var textView = buildLabel(DisplaySuggestedTimesList[i].SuggestedTimeText);
                    // tvDate is never added to the layout; it only carries the slot's StartTime
                    // into the click handler below.
                    var tvDate = buildLabel(DisplaySuggestedTimesList[i].StartTime);

                    flowSuggestedTimes.AddView(textView, flparms);
                    textView.Click += (object sender, EventArgs e) =>
                    {
                        // The "more" chip opens SuggestedTimesActivity with the current window and
                        // interviewer ids, and its answer returns as REQUEST_CODE_3. Any other
                        // chip asks for confirmation before it changes the date and times.
                        if (textView.Text.Equals(GetString(Resource.String.txt_more_suggested_time)))
                        {
                            var str_Start = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewStartTime.Text);
                            var str_End = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewEndTime.Text);

                            lstInterviewersId = lstSelectedInterviewers.Select(s => s.UserId).ToList();
                            SuggestedTimesParams suggestedTimesParams = new SuggestedTimesParams(str_Start, str_End, UserData.TenantTimeZone(), lstInterviewersId);

                            var intent = new Intent(this, typeof(SuggestedTimesActivity));
                            intent.PutExtra("_suggestedTimesParams", JsonConvert.SerializeObject(suggestedTimesParams));
                            StartActivityForResult(intent, Constants.REQUEST_CODE_3);
                        }
                        else
                        {
                            CorfirmInterviewSlots(textView.Text, tvDate.Text);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Builds a single-line chip with 14sp link-blue text and dp-based padding. The "more" chip
        /// gets a white background and the slot chips a green one, told apart by comparing the text
        /// with the "more" string.
        /// </summary>
        private TextView buildLabel(string suggestedTimeText)
        {
            var tv = new TextView(this)
            {
                Text = suggestedTimeText
            };
            tv.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            tv.SetTextColor(CustomColor.GetColor(this, Resource.Color.link_blue));
            tv.SetPadding((int)AppHelper.dpToPx(this, 3), (int)AppHelper.dpToPx(this, 3),
                (int)AppHelper.dpToPx(this, 4), (int)AppHelper.dpToPx(this, 3));
            tv.SetBackgroundResource(Resource.Drawable.suggested_timings_background);
            tv.Gravity = GravityFlags.CenterVertical;
            tv.SetSingleLine(true);

            if (suggestedTimeText.Equals(GetString(Resource.String.txt_more_suggested_time)))
            {
                ShapeFormatter.SetBg_BorderColor(this, tv, Resource.Color.white, Resource.Color.input_color);
            }
            else
            {
                ShapeFormatter.SetBg_BorderColor(this, tv, Resource.Color.green, Resource.Color.button_progress_bg_color);
            }

            return tv;
        }

        /// <summary>
        /// Called by the adapter when an interviewer row is tapped. The item is removed from both
        /// the adapter and the list, and suggestions are refetched, even when no interviewers
        /// remain.
        /// </summary>
        public void onItemClick(View v, Managers item, int position)
        {
            adapterSelectedInterviewers.Remove(item, position);
            lstSelectedInterviewers.Remove(item);

            FetchSuggestedTimes();
        }

        /// <summary>
        /// MinDate is set to now, so past dates cannot be picked. The current text is parsed with
        /// "EEE, MMM dd yyyy" to preset the picker; if parsing fails, the failure is logged and the
        /// picker keeps its own default. Calendar months are zero-based, which is what
        /// DatePicker.Init expects.
        /// </summary>
        public void DialogDatePicker(Context context, TextView view, string _date)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(context);
            View promptView = layoutInflater.Inflate(Resource.Layout.date_time_picker_dialog, null);

            DatePicker datePicker = promptView.FindViewById<DatePicker>(Resource.Id.datePicker);
            datePicker.MinDate = DateTimePickerFormater.CurrentTimeMillis();

            Java.Text.SimpleDateFormat df = new Java.Text.SimpleDateFormat("EEE, MMM dd yyyy");
            Java.Util.Date date = null;
            try
            {
                if (!string.IsNullOrEmpty(_date))
                {
                    date = df.Parse(_date);
                    if (date != null)
                    {
                        Java.Util.Calendar calendar = Java.Util.Calendar.Instance;
                        calendar.Time = date;
                        int year = calendar.Get(Java.Util.CalendarField.Year);
                        int month = calendar.Get(Java.Util.CalendarField.Month);
                        int day = calendar.Get(Java.Util.CalendarField.DayOfMonth);

                        datePicker.Init(year, month, day, null);
                    }
                }
            }
            catch (Java.Text.ParseException e)
            {
                MyLog.LogDebug(e.Message);
            }

            AlertDialog.Builder alert = new AlertDialog.Builder(context, Resource.Style.MyAlertDialogTheme);
            alert.SetView(promptView);
            alert.SetCancelable(false);

            // Ok writes the picked date back into the view, which is the only store for it, and
            // then refreshes the suggestions; Cancel changes nothing.
            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                view.Text = DateTimePickerFormater.GetDateFromDatePicker(datePicker);
                FetchSuggestedTimes();
                alert.Dispose();
            });

            alert.SetNegativeButton(context.GetString(Resource.String.alert_cancel), (senderAlert, args) =>
            {
                alert.Dispose();
            });

            Android.App.Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// The current text is parsed with "hh:mm a" to preset the picker, and HourOfDay gives the
        /// 24-hour value that the picker uses. A parse failure is logged and the picker's own time
        /// stays.
        /// </summary>
        public void DialogTimePicker(Context context, TextView view, string time)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(context);
            View promptView = layoutInflater.Inflate(Resource.Layout.time_picker_dialog, null);

            TimePicker timePicker = promptView.FindViewById<TimePicker>(Resource.Id.timePicker);

            Java.Text.SimpleDateFormat df = new Java.Text.SimpleDateFormat("hh:mm a");
            Java.Util.Date date = null;
            try
            {
                if (!string.IsNullOrEmpty(time))
                {
                    date = df.Parse(time);
                    if (date != null)
                    {
                        Java.Util.Calendar calendar = Java.Util.Calendar.Instance;
                        calendar.Time = date;

                        timePicker.Hour = calendar.Get(Java.Util.CalendarField.HourOfDay);
                        timePicker.Minute = calendar.Get(Java.Util.CalendarField.Minute);
                    }
                }
            }
            catch (Java.Text.ParseException e)
            {
                MyLog.LogDebug(e.Message);
            }

            AlertDialog.Builder alert = new AlertDialog.Builder(context, Resource.Style.MyAlertDialogTheme);
            alert.SetView(promptView);
            alert.SetCancelable(false);

            alert.SetPositiveButton("Set", (senderAlert, args) =>
            {
                view.Text = DateTimePickerFormater.GetTime(timePicker.Hour, timePicker.Minute);

                // Setting the start also moves the end to one hour later with the same minute.
                // Example: 2:30 PM gives hour 14, so end becomes GetTime(15, 30). Setting the end
                // never moves the start.
                if (view.Id == Resource.Id.tvInterviewStartTime)
                {
                    var endHour = timePicker.Hour + 1;
                    tvInterviewEndTime.Text = DateTimePickerFormater.GetTime(endHour, timePicker.Minute);
                }

                // Suggestions are refreshed after any start or end change.
                FetchSuggestedTimes();
                alert.Dispose();
            });

            alert.SetNegativeButton(context.GetString(Resource.String.alert_cancel), (senderAlert, args) =>
            {
                alert.Dispose();
            });

            Android.App.Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Fire-and-forget refresh shared by every date, time and interviewer change. The window
        /// and ids are read from the views and the list when the task runs, and any exception is
        /// silently dropped because GetSuggestedTimes already reports its own errors.
        /// </summary>
        private void FetchSuggestedTimes()
        {
            Task.Run(async () =>
            {
                try
                {
                    var str_Start = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewStartTime.Text);
                    var str_End = DateTimePickerFormater.FormatDateTime(tvScheduleInterviewDate.Text, tvInterviewEndTime.Text);

                    lstInterviewersId = lstSelectedInterviewers.Select(s => s.UserId).ToList();

                    SuggestedTimesParams suggestedTimesParams = new SuggestedTimesParams(str_Start, str_End, UserData.TenantTimeZone(), lstInterviewersId);
                    await GetSuggestedTimes(suggestedTimesParams);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception)
                {
                }
            }, ct);
        }

        /// <summary>
        /// Asks before applying a suggested slot. "Set" passes the chip's time text and its
        /// StartTime to DisplaySelectedDateTime, the same path as a REQUEST_CODE_3 result, and does
        /// not refetch suggestions.
        /// </summary>
        private void CorfirmInterviewSlots(string time, string date)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
            alert.SetMessage("Are you sure you want to set this slot : " + time + " ?");
            alert.SetCancelable(false);

            alert.SetPositiveButton("Set", (senderAlert, args) =>
            {
                DisplaySelectedDateTime(time, date);
            });

            alert.SetNegativeButton(GetString(Resource.String.alert_cancel), (senderAlert, args) =>
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });

            // The dialog is kept in the field so the Cancel handler can dismiss it.
            dialog = alert.Create();
            dialog.Show();
            // The button colours are set after Show because AlertDialog returns its buttons only
            // once the dialog has been shown.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(this, Resource.Color.dark_gray));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.link_blue));
        }
    }
}
