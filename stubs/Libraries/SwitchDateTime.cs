// Stand-in for Kunzisoft.SwitchDateTime (a date-and-time picker dialog fragment), only so that
// Date_PickerDialog compiles: no screen calls its DialogDatePicker(FragmentManager). The fragment
// shows nothing and picks no date, and its Set* methods keep nothing.
using Java.Text;
using Java.Util;

namespace Kunzisoft.SwitchDateTime
{
    public class SwitchDateTimeDialogFragment : Android.Support.V4.App.DialogFragment
    {
        public static SwitchDateTimeDialogFragment NewInstance(string label, string positiveButton, string negativeButton) => new SwitchDateTimeDialogFragment();
        public void StartAtCalendarView() { }
        public void Set24HoursMode(bool is24HoursMode) { }
        public void SetHighlightAMPMSelection(bool highlightAMPMSelection) { }
        public Date MinimumDateTime { get; set; }
        public Date MaximumDateTime { get; set; }
        public void SetDefaultDateTime(Date date) { }
        public SimpleDateFormat SimpleDateMonthAndDayFormat { get; set; }

        public class SimpleDateMonthAndDayFormatException : Java.Lang.Exception { }
    }
}
