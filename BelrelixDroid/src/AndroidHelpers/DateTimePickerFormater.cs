using System;
using System.Globalization;
using Android.Widget;
using Belrelix.Utility;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// The text forms the date and time pickers show: "ddd, MMM dd yyyy" on forms,
    /// "dd MMM yyyy" on the interview list's day and the date-time broadcast, "hh:mm tt" for times.
    /// </summary>
    public static class DateTimePickerFormater
    {
        const string FormDate = "ddd, MMM dd yyyy", DayDate = "dd MMM yyyy", Time = "hh:mm tt";
        static readonly CultureInfo culture = CultureInfo.InvariantCulture;

        static DateTime Picked(DatePicker datePicker) => new DateTime(datePicker.Year, datePicker.Month + 1, datePicker.DayOfMonth);
        static DateTime Parse(string value) => DateTime.Parse(value, culture);

        public static string GetDateFromDatePicker(DatePicker datePicker) => Picked(datePicker).ToString(FormDate, culture);
        public static string GetDateFromPicker(DatePicker datePicker) => Picked(datePicker).ToString(DayDate, culture);
        public static string GetDate_FromDatePicker(DatePicker datePicker) => Picked(datePicker).ToString(DayDate, culture);

        public static string GetTime(int hour, int minute) => DateTime.Today.AddHours(hour % 24).AddMinutes(minute).ToString(Time, culture);

        /// <summary>
        /// A form's date and time label as the server reads them, e.g. "2025-01-16T09:00:00".
        /// </summary>
        public static string FormatDateTime(string date, string time) => DateTimeFormater.FormatTime(date, time);

        public static string Format_Date(string dateTime) => Parse(dateTime).ToString(FormDate, culture);
        public static string FormatedDate(string dateTime) => Parse(dateTime).ToString(FormDate, culture);
        public static string ConvetDateTimetoTime(string dateTime) => Parse(dateTime).ToString(Time, culture);

        /// <summary>
        /// The interview list's day label as the Date filter sends it.
        /// </summary>
        public static string FormatDate1(string date) => Parse(date).ToString("yyyy-MM-dd", culture);

        public static string GetCurrentDateFormat() => DateTime.Today.ToString(DayDate, culture);
        public static string getNextDate(string date) => Parse(date).AddDays(1).ToString(DayDate, culture);
        public static string getPreviousDate(string date) => Parse(date).AddDays(-1).ToString(DayDate, culture);

        public static string GetTomorrowsDate() => DateTime.Today.AddDays(1).ToString(FormDate, culture);
        public static string GetTommorowsDate() => GetTomorrowsDate();

        public static string ConvertMSToDate(long milliSec) => DateTimeFormater.ConvertMSToDate(milliSec);
        public static long CurrentTimeMillis() => Java.Lang.JavaSystem.CurrentTimeMillis();
        public static bool TimeCompare(DateTime startTime, DateTime endTime) => DateTimeFormater.TimeCompare(startTime, endTime);
    }
}
