using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Candidate;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Belrelix.Utility;
using IconSizes = Belrelix.Entities.BelrelixEntity.IconSizes;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Adds a task to a candidate, or edits one (type "editTask", taskId). Same form as the
    /// contact's AddTaskActivity, saved through TodoesService with the candidate as entity.
    /// </summary>
    [Activity(Label = "Add Task", Theme = "@style/AppTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden)]
    public class AddTaskActivity : AppCompatActivity
    {
        LookupService lookupService;
        TodoesService _todoesService;
        private Android.Support.V7.Widget.Toolbar toolbar;
        AutoCompleteTextView actTaskContent;
        Switch swSetReminder;
        TextView tvTaskTitle, tvAssignTo, tvAlertTime, tvDueDate, tvTime;
        RadioGroup rgPriority;
        RadioButton rbHigh, rbMedium, rbLow;
        LinearLayout linReminder;
        ProgressBar progressBar;
        Intent intent;
        string Type;
        int candidateId, taskId, priority, assignToId, alertTimeValue;
        bool taskCompete, _isclicked;
        List<Managers> lstManagers;

        public AddTaskActivity()
        {
            _todoesService = TodoesService.Instance;
            lookupService = LookupService.Instance;
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_add_task);
            InitViews();
            ClickListeners();
            SetIcons();
            lstManagers = new List<Managers>();
            if (Intent.Extras != null)
            {
                candidateId = Intent.Extras.GetInt("candidateId");
                Type = Intent.GetStringExtra("type");
                taskId = Intent.Extras.GetInt("taskId");
            }
            tvTaskTitle.SetText(TextColorFormatter.FormatTextWithColor(this, GetString(Resource.String.task_title), "*", Resource.Color.remove_color), TextView.BufferType.Spannable);
            if (!string.IsNullOrWhiteSpace(Type) && Type.Equals("editTask"))
            {
                Title = "Edit Task";
                progressBar.Visibility = ViewStates.Visible;
                await GetManagers();
            }
            else
            {
                Title = "Add Task";
                progressBar.Visibility = ViewStates.Gone;
                tvTime.Text = Constants.START_TIME;
                var user = UserData.GetCurrentUserDetails();
                tvAssignTo.Text = user?.FullName;
                assignToId = user?.Id ?? 0;
                tvDueDate.Text = DateTimePickerFormater.GetTommorowsDate();
                tvAlertTime.Text = AlertMeDefaultData();
            }
            linReminder.Visibility = swSetReminder.Checked ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok && data != null)
            {
                switch (requestCode)
                {
                    case Constants.REQUEST_CODE_0:
                        tvAssignTo.Text = data.GetStringExtra("TextData");
                        assignToId = Convert.ToInt32(data.GetStringExtra("ValueData"));
                        break;
                    case Constants.REQUEST_CODE_1:
                        tvAlertTime.Text = data.GetStringExtra("TextData");
                        alertTimeValue = Convert.ToInt32(data.GetStringExtra("ValueData"));
                        break;
                }
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle(Resource.String.save);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                _isclicked = true;
                SaveTaskOnClickAsync();
            }
            return true;
        }

        private async void SaveTaskOnClickAsync()
        {
            if (actTaskContent.Text.Trim().Length == 0)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, "Please add title", Resource.Drawable.error_toast);
                return;
            }
            var task = new TaskVM
            {
                Title = actTaskContent.Text.Trim(),
                Due = DateTimePickerFormater.FormatDateTime(tvDueDate.Text, tvTime.Text),
                Alert = alertTimeValue,
                AssignedToId = assignToId,
                EntityId = candidateId,
                EntityType = (int)Entities.ActivityFeedEnum.BelrelixEntityType.Candidate,
                Priority = priority,
            };
            bool edit = taskId > 0;
            if (edit)
            {
                task.Id = taskId;
                task.Complete = taskCompete;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            try
            {
                if (edit)
                    await _todoesService.UpdateTask(task);
                else
                    await _todoesService.CreateTask(task);
                AnalyticsHelper.TrackEvent(edit ? "Candidate.UpdateTask" : "Candidate.Task");
                if (!edit)
                    IntercomHelpers.LogEvent("added-task");
                Constants.RELOAD_CANDIDATE_DETAILS = true;
                MyToast.CustomToastShort(this, edit ? "Success - Task Edited" : "Success - Task Added", Resource.Drawable.success_toast);
                Finish();
            }
            catch (Exception ex)
            {
                _isclicked = false;
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    MyToast.CustomToastShort(this, GetString(Resource.String.err_record_does_not_exist), Resource.Drawable.error_toast);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }

        void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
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
            FontIcons.SetDrawableRightIcon(this, tvAssignTo, Resource.String.man_user_icon, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvDueDate, Resource.String.icon_calendar, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvTime, Resource.String.Time, Resource.Color.icon_color, IconSizes.ICON_16);
            FontIcons.SetDrawableRightIcon(this, tvAlertTime, Resource.String.timercircle, Resource.Color.icon_color, IconSizes.ICON_16);
        }

        void ClickListeners()
        {
            tvAssignTo.Click += (s, e) =>
            {
                intent = new Intent(this, typeof(AssignToActivity));
                intent.PutExtra("AssignToId", assignToId);
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            };
            tvAlertTime.Click += (s, e) =>
            {
                intent = new Intent(this, typeof(AlertMeActivity));
                intent.PutExtra("alertTimeId", alertTimeValue);
                StartActivityForResult(intent, Constants.REQUEST_CODE_1);
            };
            tvDueDate.Click += (s, e) => Date_PickerDialog.DialogDatePicker(this, tvDueDate);
            tvTime.Click += (s, e) => Time_PickerDialog.DialogTimePicker(this, tvTime, tvTime.Text);
            // A date without a time, or a time without a date, gets the missing half filled in.
            tvDueDate.TextChanged += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(tvTime.Text))
                    tvTime.Text = Constants.START_TIME;
            };
            tvTime.TextChanged += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(tvDueDate.Text))
                    tvDueDate.Text = DateTimeFormater.GetNextDay();
            };
            rgPriority.CheckedChange += (s, e) =>
            {
                // 1 is High, 2 Medium, 3 Low, as in GetTask_Details.
                if (e.CheckedId == Resource.Id.rbHigh) priority = (int)Entities.BelrelixEntity.Priority.High;
                else if (e.CheckedId == Resource.Id.rbMedium) priority = (int)Entities.BelrelixEntity.Priority.Medium;
                else if (e.CheckedId == Resource.Id.rbLow) priority = (int)Entities.BelrelixEntity.Priority.Low;
            };
            swSetReminder.CheckedChange += (s, e) => linReminder.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
        }

        string AlertMeDefaultData()
        {
            var lookups = LookupsData.TodoAlerts?.ToList();
            if (lookups?.Count > 0)
            {
                alertTimeValue = Convert.ToInt32(lookups[0].Value);
                return lookups[0].Text;
            }
            return string.Empty;
        }

        async Task GetManagers()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    try
                    {
                        lstManagers = await lookupService.GetManagers() ?? new List<Managers>();
                    }
                    catch (Exception ex) when (!ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        // The task is still loaded, so a save does not overwrite it with an empty form.
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                    await GetTask_Details(taskId);
                }
                catch (Exception ex)
                {
                    progressBar.Visibility = ViewStates.Gone;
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

        async Task GetTask_Details(int id)
        {
            var response = await _todoesService.GetTaskDetails(id);
            progressBar.Visibility = ViewStates.Gone;
            if (response == null)
                return;
            actTaskContent.Text = response.Title;
            AppHelper.PlaceCursor(actTaskContent, actTaskContent.Text.Length);
            taskCompete = response.Complete;
            // The task keeps its assignee even when the managers list lacks it.
            assignToId = response.AssignedToId ?? 0;
            var manager = lstManagers.FirstOrDefault(p => Convert.ToInt32(p.Value) == response.AssignedToId);
            if (manager != null)
            {
                tvAssignTo.Text = manager.Text;
            }
            priority = response.Priority;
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
            if (response.Due != null)
            {
                swSetReminder.Checked = true;
                tvDueDate.Text = DateTimePickerFormater.FormatedDate(response.Due);
                tvTime.Text = DateTimePickerFormater.ConvetDateTimetoTime(response.Due);
            }
            var alert = LookupsData.TodoAlerts?.FirstOrDefault(p => Convert.ToInt32(p.Value) == response.Alert);
            if (alert != null)
            {
                tvAlertTime.Text = alert.Text;
                alertTimeValue = response.Alert.Value;
            }
        }
    }
}
