/*
 * Builds picker dialogs for dates and times. The first DialogDatePicker writes the chosen date
 * straight back into a TextView. The other overload only prepares a SwitchDateTimeDialogFragment
 * for the caller to show. DialogDateTimePicker chains into DialogTimePicker: the date step stores
 * its result in the static selectDate and opens the time step. The time step joins date and time
 * into selectedDate and announces it through a local broadcast. The static string fields and the
 * broadcast manager are shared by every call, so each completed pick overwrites the previous
 * values.
 */
using System;
using Android.Content;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Java.Text;
using Java.Util;

using Kunzisoft.SwitchDateTime;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class Date_PickerDialog
    {
        /// <summary>
        /// Last combined value, the date plus " HH:mm:00", set when the time dialog's Set button is
        /// pressed. It is the same string sent in the broadcast.
        /// </summary>
        public static string selectedDate;
        /// <summary>
        /// Date part from the date step of DialogDateTimePicker. It is passed on as the dates
        /// argument of DialogTimePicker.
        /// </summary>
        public static string selectDate = string.Empty;
        public static string selectTime = string.Empty;

        /// <summary>
        /// Reassigned on every DialogTimePicker call and used later by that dialog's Set handler.
        /// </summary>
        static LocalBroadcastManager localBroadcastManager;

        /// <summary>
        /// Opens a date-only dialog. If view.Text parses as "dd MMM yyyy", the picker starts on
        /// that date. Ok writes the formatted picker date back into the same TextView.
        /// </summary>
        public static void DialogDatePicker(Context context, TextView view)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_fragment_datepicker, null);
            DatePicker datePicker = v.FindViewById<DatePicker>(Resource.Id.datePicker);
            // The lower bound comes from DateTimePickerFormater.CurrentTimeMillis, so days before
            // that instant cannot be selected.
            datePicker.MinDate = DateTimePickerFormater.CurrentTimeMillis();

            //format: dd MMM yyyy
            SimpleDateFormat simpleDateFormatDialog = new SimpleDateFormat("dd MMM yyyy");
            Java.Util.Date dateDialog = null;
            try
            {
                if (!string.IsNullOrEmpty(view.Text))
                {
                    dateDialog = simpleDateFormatDialog.Parse(view.Text);
                    if (dateDialog != null)
                    {
                        //set previously selected date
                        Calendar calendar = Calendar.Instance;
                        calendar.Time = dateDialog;
                        int calendarYear = calendar.Get(CalendarField.Year);
                        int calendarMonth = calendar.Get(CalendarField.Month);
                        int calendarDay = calendar.Get(CalendarField.Date);

                        datePicker.Init(calendarYear, calendarMonth, calendarDay, null);
                    }
                }
            }
            catch (Java.Text.ParseException)
            {
            }

            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            builder.SetView(v);
            // Not cancelable, so the dialog closes only through its two buttons, not through back
            // or an outside tap.
            builder.SetCancelable(false);
            builder.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                //you will get your date here
                view.Text = DateTimePickerFormater.GetDateFromDatePicker(datePicker);
                builder.Dispose();
            });

            builder.SetNegativeButton(context.GetString(Resource.String.cancel), (senderAlert, args) =>
            {
                builder.Dispose();
            });

            AlertDialog dialog = builder.Create();
            dialog.Show();
        }


        /// <summary>
        /// Dialog date picker rounded corners.
        /// </summary>
        /// <returns>The date picker.</returns>
        /// <param name="getFragmentManager">Get fragment manager.</param>
        public static SwitchDateTimeDialogFragment DialogDatePicker(FragmentManager getFragmentManager)
        {
            try
            {
                // Reuses a fragment already registered under "TAG_DATETIME_FRAGMENT", or else
                // creates one. The fragment is configured and returned but not shown, and any
                // exception during setup makes the method return null.
                SwitchDateTimeDialogFragment dateTimeDialogFragment = (SwitchDateTimeDialogFragment)getFragmentManager.FindFragmentByTag("TAG_DATETIME_FRAGMENT");
                if (dateTimeDialogFragment == null)
                {
                    dateTimeDialogFragment = SwitchDateTimeDialogFragment.NewInstance("Date Time", "Ok", "Cancel");
                }

                dateTimeDialogFragment.StartAtCalendarView();
                dateTimeDialogFragment.Set24HoursMode(false);
                dateTimeDialogFragment.SetHighlightAMPMSelection(false);
                // GregorianCalendar months are zero-based, so .NET month 1 (January) becomes 0.
                // The allowed range runs from midnight today to the same day one year ahead. The
                // default also starts at today's midnight.
                dateTimeDialogFragment.MinimumDateTime = new GregorianCalendar(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day).Time;
                dateTimeDialogFragment.MaximumDateTime = new GregorianCalendar(DateTime.Now.Year + 1, DateTime.Now.Month - 1, DateTime.Now.Day).Time;
                dateTimeDialogFragment.SetDefaultDateTime(new GregorianCalendar(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day).Time);

                try
                {
                    // If the library rejects this header format, the exception is swallowed and
                    // the fragment keeps its own default format.
                    dateTimeDialogFragment.SimpleDateMonthAndDayFormat = new SimpleDateFormat("MMMM dd", Locale.Default);
                }
                catch (SwitchDateTimeDialogFragment.SimpleDateMonthAndDayFormatException)
                {
                }

                // Makes the fragment display as a dialog once the caller shows it.
                dateTimeDialogFragment.ShowsDialog = true;

                return dateTimeDialogFragment;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Dialog date time picker
        /// </summary>
        /// <param name="context"></param>
        /// <param name="view"></param>
        public static void DialogDateTimePicker(Context context, TextView view)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_fragment_datepicker, null);
            DatePicker datePicker = v.FindViewById<DatePicker>(Resource.Id.datePicker);

            datePicker.MinDate = DateTimePickerFormater.CurrentTimeMillis();
            //format: EEE, MMM dd yyyy
            SimpleDateFormat simpleDateFormatDialog = new SimpleDateFormat("EEE, MMM dd yyyy");
            // The preselected date is parsed from view.Text in "EEE, MMM dd yyyy". Nothing in this
            // date-then-time chain writes back to view; the result leaves only through the
            // broadcast.
            Java.Util.Date dateDialog = null;

            try
            {
                if (!string.IsNullOrEmpty(view.Text))
                {
                    dateDialog = simpleDateFormatDialog.Parse(view.Text);
                    if (dateDialog != null)
                    {
                        //set previously selected date
                        Calendar calendar = Calendar.Instance;
                        calendar.Time = dateDialog;
                        int calendarYear = calendar.Get(CalendarField.Year);
                        int calendarMonth = calendar.Get(CalendarField.Month);
                        int calendarDay = calendar.Get(CalendarField.Date);

                        datePicker.Init(calendarYear, calendarMonth, calendarDay, null);
                    }
                }
            }
            catch (Java.Text.ParseException)
            {
            }

            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            builder.SetView(v);
            builder.SetCancelable(false);
            builder.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                // Stores the date from DateTimePickerFormater.GetDateFromPicker, then opens the
                // time dialog, passing the current time of day as its starting time.
                selectDate = DateTimePickerFormater.GetDateFromPicker(datePicker);
                DialogTimePicker(context, view, System.DateTime.Now.TimeOfDay.ToString(), selectDate);
            });

            builder.SetNegativeButton(context.GetString(Resource.String.cancel), (senderAlert, args) =>
            {
                builder.Dispose();
            });

            AlertDialog dialog = builder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Shows a time dialog whose starting value comes from parsing the time string as "h:mm a".
        /// Set builds a 24-hour "HH:mm:00" string, prefixes the given dates, saves the result
        /// statically and broadcasts it.
        /// </summary>
        public static void DialogTimePicker(Context context, TextView view, string time, string dates)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_fragment, null);
            TimePicker timePicker = v.FindViewById<TimePicker>(Resource.Id.time_picker);
            localBroadcastManager = LocalBroadcastManager.GetInstance(context);

            SimpleDateFormat dateFormatDialog = new SimpleDateFormat("h:mm a");
            Java.Util.Date timeDialog = null;
            try
            {
                if (!string.IsNullOrEmpty(time))
                {
                    timeDialog = dateFormatDialog.Parse(time);
                    if (timeDialog != null)
                    {
                        Java.Util.Calendar calendarTime = Java.Util.Calendar.Instance;
                        calendarTime.Time = timeDialog;
                        // HourOfDay is 0 to 23, so "2:30 PM" sets Hour to 14.
                        timePicker.Hour = calendarTime.Get(CalendarField.HourOfDay);
                        timePicker.Minute = calendarTime.Get(CalendarField.Minute);
                    }
                }
            }
            catch (Java.Text.ParseException)
            {
            }

            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            builder.SetView(v);
            builder.SetCancelable(false);
            builder.SetPositiveButton("Set", (senderAlert, args) =>
            {
                string hourText = string.Empty;
                string minuteText = string.Empty;

                // Pads to two digits. Hour 9 and minute 5 give "09:05:00", while hour 14 and
                // minute 30 give "14:30:00".
                if (timePicker.Hour < 10)
                {
                    hourText = "0" + timePicker.Hour;
                }
                else
                {
                    hourText = timePicker.Hour + "";
                }

                if (timePicker.Minute < 10)
                {
                    minuteText = "0" + timePicker.Minute;
                }
                else
                {
                    minuteText = timePicker.Minute + "";
                }
                selectTime = hourText + ":" + minuteText + ":00";
                // The dates string and the time are separated by a single space, for example the
                // date step's output followed by " 09:05:00".
                selectedDate = dates + " " + selectTime;

                // Only receivers registered with the LocalBroadcastManager for
                // ACTION_DATE_TIME_RECEIVER get the value, under the extra key "DateTime".
                Intent intent = new Intent(Constants.ACTION_DATE_TIME_RECEIVER);
                intent.PutExtra("DateTime", selectedDate);
                localBroadcastManager.SendBroadcast(intent);
                builder.Dispose();
            });

            builder.SetNegativeButton(context.GetString(Resource.String.cancel), (senderAlert, args) =>
            {
                builder.Dispose();
            });

            AlertDialog dialog = builder.Create();
            dialog.Show();
        }

    }
}
