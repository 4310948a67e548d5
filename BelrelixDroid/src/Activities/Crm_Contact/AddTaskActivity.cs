/*
 * Runs the screen that creates or edits a CRM task linked to a contact. The intent extras
 * ContactId, Type and TaskId choose the mode: "editTask" loads the managers list and then the task
 * to fill the form, while any other value fills defaults from the current user, tomorrow's date,
 * the start time and the first alert lookup. Picker activities hand back the assignee and alert
 * choices through OnActivityResult, keyed by request code, and the radio group sets the priority.
 * The save menu item builds a CrmTodo from these fields and calls create or update. The _isclicked
 * flag blocks repeated saves and is cleared on failure paths so the user can try again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.Utility;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Belrelix.Utility;
using IconSizes = Belrelix.Entities.BelrelixEntity.IconSizes;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Orientation and screen-size changes are handled by the activity itself instead of recreating
    /// it, so form fields and in-flight calls survive; the keyboard starts hidden and the layout
    /// resizes when it opens.
    /// </summary>
    [Activity(Label = "Add Task", Theme = "@style/AppTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class AddTaskActivity : AppCompatActivity
    {
        LookupService lookupService;
        /// <summary>
        /// The token is checked before and after the managers lookup in GetManagers.
        /// </summary>
        private System.Threading.CancellationTokenSource cts;
        private System.Threading.CancellationToken ct;
        private Android.Support.V7.Widget.Toolbar toolbar;
        AutoCompleteTextView actTaskContent;
        Switch swSetReminder;
        TextView tvTaskTitle, tvAssignTo, tvAlertTime, tvDueDate, tvTime;
        RadioGroup rgPriority;
        RadioButton rbHigh, rbMedium, rbLow;
        LinearLayout linReminder;
        Intent intent;
        CrmService _crmService;
        /// <summary>
        /// Taken from the intent, then replaced in edit mode by the loaded task's EntityId; sent as
        /// EntityId in both payloads.
        /// </summary>
        string ContactId;
        /// <summary>
        /// dueDateTime is built at save time from the date and time labels; Type must equal
        /// "editTask" for edit mode; TaskId selects the task to load and becomes Id on update.
        /// </summary>
        string dueDateTime, Type, TaskId;
        /// <summary>
        /// priority stays 0 until a radio button or the loaded task sets it; assignToId starts as
        /// the current user's id in add mode; alertTimeValue starts from the first alert lookup in
        /// add mode and from 0 in edit mode.
        /// </summary>
        int priority, assignToId, alertTimeValue;
        IMenuItem menuDone;
        /// <summary>
        /// Completion state read from the loaded task and sent back unchanged on update, so editing
        /// never toggles it.
        /// </summary>
        bool taskCompete;
        /// <summary>
        /// Set when a save starts and cleared when a save fails, so taps made while a request is
        /// running are ignored.
        /// </summary>
        bool _isclicked;
        ProgressBar progressBar;
        /// <summary>
        /// Used only to turn the task's assignee id into a display name in edit mode.
        /// </summary>
        List<Managers> lstManagers;
        /// <summary>
        /// The shared CrmService instance is captured here, before OnCreate runs.
        /// </summary>
        public AddTaskActivity()
        {
            _crmService = CrmService.Instance;
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_add_task);
            // Views must be looked up first, because the listener and icon setup read the fields
            // InitViews assigns.
            InitViews();
            ClickListeners();
            SetIcons();
            lookupService = LookupService.Instance;
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;
            lstManagers = new List<Managers>();
            // With no extras, all three values stay null and the screen runs in add mode with a
            // null ContactId.
            if (Intent.Extras != null)
            {
                ContactId = Intent.GetStringExtra("ContactId");
                Type = Intent.GetStringExtra("Type");
                TaskId = Intent.GetStringExtra("TaskId");
            }
            // The title label gets a "*" coloured with remove_color, marking the one field that
            // save refuses to leave empty.
            tvTaskTitle.SetText(TextColorFormatter.FormatTextWithColor(this, GetString(Resource.String.task_title), "*", Resource.Color.remove_color), TextView.BufferType.Spannable);
            // Equals is exact and case-sensitive, so only "editTask" gives edit mode.
            if (!string.IsNullOrWhiteSpace(Type) && Type.Equals("editTask"))
            {
                Title = "Edit Task";
                // GetTask_Details hides this bar once the task request returns, fails or finds the
                // host unreachable.
                progressBar.Visibility = ViewStates.Visible;
              // Edit mode loads managers first and then the task, because the assignee name is
              // looked up in the managers list. If the list is empty, the assignee label keeps
              // its current value.
              await  GetManagers();
            }
            else
            {
                Title = "Add Task";
                // Add-mode defaults: start time, current user as assignee (label and id), tomorrow
                // as due date, and the first alert option, which also sets alertTimeValue.
                tvTime.Text = Constants.START_TIME;
                var user = Belrelix.Utility.UserData.GetCurrentUserDetails();
                tvAssignTo.Text = user.FullName;
                assignToId = user.Id;
                tvDueDate.Text = DateTimePickerFormater.GetTommorowsDate();
                tvAlertTime.Text = AlertMeDefaultData();
            }
        }

        /// <summary>
        /// Both pickers return a "TextData" label and a "ValueData" id as a string; Convert.ToInt32
        /// turns a null id into 0 and throws on non-numeric text. Cancelled results and other
        /// request codes leave the fields unchanged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok && resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    // Assignee picker: label and id are replaced together so the saved id matches
                    // what is shown.
                    case Constants.REQUEST_CODE_0:
                        if (data != null)
                        {
                            var name = data.GetStringExtra("TextData");
                            tvAssignTo.Text = name;
                            assignToId = Convert.ToInt32(data.GetStringExtra("ValueData"));
                        }
                        break;
                    // Alert picker: for example TextData "15 minutes" and ValueData "15" would set
                    // the label and alertTimeValue 15.
                    case Constants.REQUEST_CODE_1:
                        var text = data.GetStringExtra("TextData");
                        tvAlertTime.Text = text;
                        alertTimeValue = Convert.ToInt32(data.GetStringExtra("ValueData"));
                        break;
                }
            }
        }

        /// <summary>
        /// Inflates the menu that holds the save action, then makes it visible and titles it from
        /// resources.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menuDone = menu.FindItem(Resource.Id.menuDecoratedSaveId);
            menuDone.SetVisible(true);
            menuDone.SetTitle(Resource.String.save);
            return true;
        }

        /// <summary>
        /// The save runs without being awaited, and true is returned at once for every item.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            OnOptionsItemSelectedAsync(item);
            return true;
        }

        /// <summary>
        /// The flag is set before the await, so a second tap during the network call fails the
        /// check and does nothing.
        /// </summary>
        private async Task OnOptionsItemSelectedAsync(IMenuItem item)
        {
            var id = item.ItemId;

            if (id == Resource.Id.menuDecoratedSaveId && _isclicked == false)
            {
                _isclicked = true;
              await  SaveTaskOnClickAsync();
            }
        }

        private async Task SaveTaskOnClickAsync()
        {
            try
            {
                // The title is trimmed first, so whitespace-only input counts as empty: a toast is
                // shown and the flag is cleared for a retry.
                if (actTaskContent.Text.Trim().Length > 0)
                {
                    // The due value is built from the labels whether or not the reminder switch is
                    // on.
                    dueDateTime = DateTimePickerFormater.FormatDateTime(tvDueDate.Text, tvTime.Text);
                    if (!string.IsNullOrEmpty(Type) && Type.Equals("editTask"))
                    {
                        // The edit payload carries the task Id and keeps the loaded completion
                        // state.
                        CrmTodo apiParams = new CrmTodo
                        {
                            EntityId = ContactId,
                            Alert = alertTimeValue,
                            AssignedToId = assignToId,
                            Priority = priority,
                            Title = actTaskContent.Text.Trim(),
                            tenantTimeZone = Belrelix.Utility.UserData.TenantTimeZone(),
                            Complete =taskCompete,
                            Due = dueDateTime,
                            Id =TaskId
                        };
                       await UpdateTask(apiParams);
                    }
                    else
                    {
                        // The create payload has no Id and is always marked incomplete.
                        CrmTodo apiParams = new CrmTodo
                        {
                            EntityId = ContactId,
                            Alert = alertTimeValue,
                            AssignedToId = assignToId,
                            Priority = priority,
                            Title = actTaskContent.Text.Trim(),
                            tenantTimeZone =Belrelix.Utility.UserData.TenantTimeZone(),
                            Complete = false,
                            Due = dueDateTime,
                        };
                        await CreateTask(apiParams);

                    }
                }
                else
                {
                    _isclicked = false;
                    MyToast.CustomToastShort(this, "Please add title", Resource.Drawable.error_toast);
                }
            }
            catch (Exception e)
            {
                _isclicked = false;
            }
        }

        /// <summary>
        /// The toolbar close icon finishes the activity without saving.
        /// </summary>
        void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) =>
            {
                Finish();
            };
            tvAssignTo = FindViewById<TextView>(Resource.Id.tvAssignTo);
            tvTaskTitle = FindViewById<TextView>(Resource.Id.tvTaskTitle);
            actTaskContent = FindViewById<AutoCompleteTextView>(Resource.Id.actTaskContent);
            swSetReminder = FindViewById<Switch>(Resource.Id.swSetReminder);
            rgPriority = FindViewById<RadioGroup>(Resource.Id.rgPriority);
            rbHigh = FindViewById<RadioButton>(Resource.Id.rbHigh);
            rbMedium = FindViewById<RadioButton>(Resource.Id.rbMedium);
            rbLow = FindViewById<RadioButton>(Resource.Id.rbLow);
            tvAlertTime = FindViewById<TextView>(Resource.Id.tvAlertTime);
            tvDueDate = FindViewById<TextView>(Resource.Id.tvDueDate);
            tvTime = FindViewById<TextView>(Resource.Id.tvTime);
            linReminder = FindViewById<LinearLayout>(Resource.Id.linReminder);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressbar);
        }
        void SetIcons()
        {
            // The same font icon is drawn on the right of each of the four tappable labels.
            FontIcons.SetDrawableRightIcon(this, tvAssignTo, Resource.String.man_user_icon, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvDueDate, Resource.String.man_user_icon, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvTime, Resource.String.man_user_icon, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvAlertTime, Resource.String.man_user_icon, Resource.Color.icon_color, IconSizes.ICON_16);
        }
        void ClickListeners()
        {
            // Each label opens its own picker; the radio group and the switch update fields
            // directly.
            tvAssignTo.Click += AssignToClick;
            tvDueDate.Click += DueDateClick;
            tvTime.Click += TimeSelectOnClick;
            tvAlertTime.Click += AlertMeClick;
            rgPriority.CheckedChange += RadioBtnChecked;
            swSetReminder.CheckedChange += SwSetReminder_CheckedChange;
        }


        /// <summary>
        /// Shows the reminder section only while the switch is on; setting Checked from code in
        /// GetTask_Details also runs this handler.
        /// </summary>
        private void SwSetReminder_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                linReminder.Visibility = e.IsChecked == true ? ViewStates.Visible : ViewStates.Gone;
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Maps the checked button's visible text to the priority value, so the labels must read
        /// exactly "Low", "Medium" or "High"; any other text leaves priority unchanged. Checking a
        /// button from code in GetTask_Details runs this too and stores the same value.
        /// </summary>
        private void RadioBtnChecked(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            switch (rgPriority.FindViewById<RadioButton>(e.CheckedId).Text)
            {
                case "Low":
                    priority = (int)Entities.BelrelixEntity.Priority.Low;
                    break;
                case "Medium":
                    priority = (int)Entities.BelrelixEntity.Priority.Medium;
                    break;
                case "High":
                    priority = (int)Entities.BelrelixEntity.Priority.High;
                    break;
            }
        }

        void AssignToClick(object sender, EventArgs e)
        {
            try
            {
                // The current id is passed so the picker can mark the existing choice; its result
                // comes back under REQUEST_CODE_0.
                intent = new Intent(this, typeof(AssignToActivity));
                intent.PutExtra("AssignToId", assignToId);
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Takes the first alert lookup as the default and stores its value as a side effect; with
        /// no lookups it returns an empty string and alertTimeValue stays 0.
        /// </summary>
        string AlertMeDefaultData()
        {
            var defaultName = string.Empty;
            var lookups = Belrelix.Utility.LookupsData.TodoAlerts.ToList();
            if (lookups?.Count > 0)
            {
                var data = lookups[0];
                defaultName = data.Text;
                alertTimeValue = Convert.ToInt32(data.Value);
            }
            return defaultName;
        }

        void DueDateClick(object sender, EventArgs e)
        {
            // The date picker writes into tvDueDate, and the handler below reacts when that text
            // changes.
            Date_PickerDialog.DialogDatePicker(this, tvDueDate);
            tvDueDate.TextChanged += OnDateSelected;
        }
        /// <summary>
        /// When a date is set while the time is blank, the time is filled with the start time so
        /// the pair can be combined at save.
        /// </summary>
        void OnDateSelected(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tvTime.Text))
            {
                tvTime.Text = Constants.START_TIME;
            }
        }
        void TimeSelectOnClick(object sender, EventArgs e)
        {
            // The picker opens at the current time label and writes its choice back into the same
            // label.
            Time_PickerDialog.DialogTimePicker(this, tvTime, tvTime.Text);
            tvTime.TextChanged += OnTimeSelected;
        }
        /// <summary>
        /// The reverse of OnDateSelected: setting a time with no date fills in the next day.
        /// </summary>
        void OnTimeSelected(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tvDueDate.Text))
            {
                tvDueDate.Text = DateTimeFormater.GetNextDay();
            }
        }
        void AlertMeClick(object sender, EventArgs e)
        {
            try
            {
                // The current alert value is passed so the picker can show the selection; its
                // result arrives under REQUEST_CODE_1.
                intent = new Intent(this, typeof(AlertMeActivity));
                intent.PutExtra("alertTimeId", alertTimeValue);
                StartActivityForResult(intent, Constants.REQUEST_CODE_1);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Checks reachability before calling the service. A non-null response records analytics
        /// events, sets the shared ReloadContactDetails flag, shows success and closes the screen;
        /// a null response shows an error and clears the flag.
        /// </summary>
        async Task CreateTask(CrmTodo taskParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var response = await _crmService.CreateTodo(taskParams);

                    if (response != null)
                    {
                        AnalyticsHelper.TrackEvent("Contact.Task");
                        IntercomHelpers.LogEvent("added-task");
                        Constants.ReloadContactDetails = true;

                        MyToast.CustomToastShort(this, "Success - Task Added", Resource.Drawable.success_toast);
                        Finish();
                    }
                    else
                    {
                        _isclicked = false;
                        MyToast.CustomToastShort(this, GetString(Resource.String.error_candidate_edit), Resource.Drawable.error_toast);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are told apart by exact message text: the 429 constant logs the user
                    // out, the 404 constant reports a missing record, and anything else shows the
                    // timeout message.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.err_record_does_not_exist), Resource.Drawable.error_toast);
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                    _isclicked = false;
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                _isclicked = false;
            }
        }

        /// <summary>
        /// Fills the form from the server copy of the task; the progress bar is hidden on success,
        /// on exception and when the host is unreachable.
        /// </summary>
        async Task GetTask_Details(string taskId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var response = await _crmService.GetTaskDetails(taskId);
                    progressBar.Visibility = ViewStates.Gone;
                    if (response != null)
                    {
                        // The task's own entity id replaces the intent value, so the update goes
                        // to the record the task belongs to.
                        ContactId = response.EntityId;
                        actTaskContent.Text = response.Title;
                        // Puts the cursor at the end of the loaded title.
                        AppHelper.PlaceCursor(actTaskContent, actTaskContent.Text.Length);
                        taskCompete = response.Complete;
                        // The id comes from the task even when no manager name matches, in which
                        // case the assignee label keeps its current text.
                        assignToId = response.AssignedToId;
                        if (lstManagers?.Count > 0)
                        {
                            // Each manager's Value is parsed to compare with the id; two managers
                            // sharing one id would make SingleOrDefault throw, which lands in the
                            // catch and shows the timeout message.
                            var name = lstManagers.Where(p => Convert.ToInt32(p.Value) == response.AssignedToId).Select(p => p.Text).SingleOrDefault();
                            if (!string.IsNullOrEmpty(name))
                            {
                                tvAssignTo.Text = name;
                                assignToId = response.AssignedToId;
                            }
                        }
                        priority = response.Priority;
                        // Only the three known priority values check a button; any other value
                        // leaves the group unchecked while priority still holds it.
                        switch (priority)
                        {
                            case (int)Entities.BelrelixEntity.Priority.High:
                                rbHigh.Checked = true;
                                break;
                            case (int)Entities.BelrelixEntity.Priority.Medium:
                                rbMedium.Checked = true;
                                break;
                            case (int)Entities.BelrelixEntity.Priority.Low:
                                rbLow.Checked = true;
                                break;
                        }

                        // A due date turns the reminder switch on and fills date and time
                        // separately from the same value.
                        if (response.Due != null)
                        {
                            swSetReminder.Checked = true;
                            linReminder.Visibility = ViewStates.Visible;
                            tvDueDate.Text = DateTimePickerFormater.FormatedDate(response.Due);
                            tvTime.Text = DateTimePickerFormater.ConvetDateTimetoTime(response.Due);
                        }

                        // In edit mode alertTimeValue starts at 0, so if the task's alert matches
                        // no lookup, for example Alert 45 with no option valued 45, the label
                        // stays unchanged and 0 is saved.
                        var lookups = Belrelix.Utility.LookupsData.TodoAlerts.ToList();
                        var name1 = lookups.Where(p => Convert.ToInt32(p.Value) == response.Alert).Select(p => p.Text).SingleOrDefault();
                        if (!string.IsNullOrWhiteSpace(name1))
                        {
                            tvAlertTime.Text = name1;
                            alertTimeValue = response.Alert;
                        }
                    }
                }
                catch (Exception ex)
                {
                    progressBar.Visibility = ViewStates.Gone;
                    // A 429 logs out and stops; every other failure shows the timeout message.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                progressBar.Visibility = ViewStates.Gone;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }
        /// <summary>
        /// Same flow as CreateTask but calls UpdateTodo, records a different analytics event and
        /// shows an edit success message.
        /// </summary>
        async Task UpdateTask(CrmTodo taskParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var response = await _crmService.UpdateTodo(taskParams);

                    if (response != null)
                    {
                        AnalyticsHelper.TrackEvent("Contact.UpdateTask");
                        Constants.ReloadContactDetails = true;
                        MyToast.CustomToastShort(this, "Success - Task Edited", Resource.Drawable.success_toast);
                        Finish();
                    }
                    else
                    {
                        _isclicked = false;
                        MyToast.CustomToastShort(this, GetString(Resource.String.error_candidate_edit), Resource.Drawable.error_toast);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(this, GetString(Resource.String.err_record_does_not_exist), Resource.Drawable.error_toast);
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                    _isclicked = false;
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                _isclicked = false;
            }
        }

        /// <summary>
        /// Loads managers and then the task, in that order, because GetTask_Details needs the list
        /// to name the assignee. On a non-429 failure it still loads the task with the list as it
        /// was, so the form fills without a resolved name; when the host is unreachable the task is
        /// not loaded at all.
        /// </summary>
        async Task GetManagers()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var response = await lookupService.GetManagers();
                    ct.ThrowIfCancellationRequested();
                    // The service result replaces the list; a null result is tolerated by the
                    // null-conditional count check in GetTask_Details.
                    lstManagers = response;
                    await GetTask_Details(TaskId);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }

                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    await GetTask_Details(TaskId);
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }
    }
}
