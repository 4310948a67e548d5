/*
 * Converts dates and times between the string layouts the app uses. Nullable values become short
 * display text, or "" for null; fixed server layouts are reparsed into display forms; picker
 * values are joined back into ISO-style text. TimeAgo and TimeScheduledIn turn the gap from the
 * current UTC time into a rounded phrase through RoundValue and Constants.DAYS_COUNT.
 * Convert.ToDateTime and DateTime.Parse read input in the current culture, while ParseExact with
 * InvariantCulture accepts only its own pattern and throws FormatException otherwise. Every
 * DateTime.ToString call uses the current culture, so month names and am/pm follow the device.
 */
namespace Belrelix.Utility
{
    using System;
    using System.Globalization;

    public static class DateTimeFormater
    {
        /// <summary>
        /// Null gives ""; otherwise the abbreviated month and four-digit year joined by a space,
        /// the same as ToString("MMM yyyy").
        /// </summary>
        public static string MonthYear(DateTime? dateTime)
        {
            string MonthYear = "";
            if (dateTime.HasValue)
            {
                DateTime originalDate = Convert.ToDateTime(dateTime);
                MonthYear = originalDate.ToString("MMM") + " " + originalDate.ToString("yyyy");
            }
            return MonthYear;

        }


        /// <summary>
        /// Date, Month and Year each return a single part of the value (two-digit day, abbreviated
        /// month or four-digit year) and "" for null.
        /// </summary>
        public static string Date(DateTime? dateTime)
        {
            string Date = "";
            if (dateTime.HasValue)
            {
                Date = Convert.ToDateTime(dateTime).ToString("dd");
            }
            return Date;
        }

        public static string Month(DateTime? dateTime)
        {
            string month = "";
            if (dateTime.HasValue)
            {
                month = Convert.ToDateTime(dateTime).ToString("MMM");
            }
            return month;
        }

        public static string Year(DateTime? dateTime)
        {
            string year = "";
            if (dateTime.HasValue)
            {
                year = Convert.ToDateTime(dateTime).ToString("yyyy");
            }
            return year;
        }

        /// <summary>
        /// hh and tt give a 12-hour clock with a leading zero and a marker, so 14:05 becomes "02:05
        /// PM" in an English culture.
        /// </summary>
        public static string Time_With_am_pm(DateTime? dateTime)
        {
            string time = "";
            if (dateTime.HasValue)
            {
                time = Convert.ToDateTime(dateTime).ToString("hh:mm tt");
            }
            return time;
        }

        /// <summary>
        /// Only null is skipped here, so an empty or unparsable string makes Convert.ToDateTime
        /// throw FormatException.
        /// </summary>
        public static string Time_With_am_pm(string dateTime)
        {
            string time = "";
            if (dateTime != null)
            {
                time = Convert.ToDateTime(dateTime).ToString("hh:mm tt");
            }
            return time;
        }

        /// <summary>
        /// Day before month; the / in a custom format is replaced by the culture's date separator,
        /// so the output may not contain slashes.
        /// </summary>
        public static string DateFormated(DateTime? dateTime)
        {
            string Date = "";
            if (dateTime.HasValue)
            {
                Date = Convert.ToDateTime(dateTime).ToString("dd/MM/yyyy");
            }
            return Date;
        }

        public static string FormattedDate(DateTime dateTime)
        {
            return dateTime.ToString("dd-MMM-yyyy");
        }

        public static string FormateDate(string dateTime)
        {
            return Convert.ToDateTime(dateTime).ToString("dd MMM yyyy");
        }

        public static string TodaysDate()
        {
            return DateTime.Today.ToString("dd MMM yyyy");
        }

        /// <summary>
        /// Parses with the current culture and moves by one calendar day, so month and year ends
        /// roll over: the last day of a month becomes the first of the next.
        /// </summary>
        public static string NextDayDate(string date)
        {
            DateTime dt = Convert.ToDateTime(date);
            return dt.AddDays(1).ToString("dd MMM yyyy");
        }

        public static string PreviousDayDate(string date)
        {
            DateTime dt = Convert.ToDateTime(date);
            return dt.AddDays(-1).ToString("dd MMM yyyy");
        }

        public static string FormatDate(DateTime? dateTime)
        {
            string Date = "";
            if (dateTime.HasValue)
            {
                DateTime originalDate = Convert.ToDateTime(dateTime);
                Date = originalDate.ToString("dd") + " " + originalDate.ToString("MMM") + " " + originalDate.ToString("yyyy");
            }
            return Date;
        }

        /// <summary>
        /// Input must match exactly, with no fraction and no zone, so a trailing Z or milliseconds
        /// makes ParseExact throw; an input ending "T14:05:00" comes out with "02:05 PM".
        /// </summary>
        public static string FormatedDateTime(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd MMM yyyy hh:mm tt");
        }
        public static string FormatDateTime(DateTime dateTime)
        {
            string Date = dateTime.ToString("dd MMM yyyy");
            return Date;
        }
        public static string Formated_DateTime(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd MMMM yyyy hh:mm tt");
        }
        /// <summary>
        /// Reads a day-first, hyphenated value with a 24-hour time and writes the full month name
        /// with a 12-hour time.
        /// </summary>
        public static string FormatDateTime(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd MMMM yyyy hh:mm tt");
        }

        public static string FormatedDate(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd MMMM yyyy", CultureInfo.InvariantCulture).ToString("dd MMM");
        }
        /// <summary>
        /// Reads back what FormattedDate(DateTime) writes only when the current culture's month
        /// abbreviations match the invariant English ones.
        /// </summary>
        public static string FormattedDate(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd-MMM-yyyy", CultureInfo.InvariantCulture).ToString("dd MMM yyyy");
        }
        public static string FormattedDate2(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("dd MMM yyyy");
        }

        /// <summary>
        /// Subtracts dt from the current UTC time, so dt should be UTC, and picks the largest unit
        /// that applies: 365 days or more give rounded years, over 30 days give rounded 30-day
        /// months, then whole days, hours, minutes and seconds. Past 45 of the next smaller unit,
        /// hours and minutes round up, so 2 h 50 min reads "3 hours ago"; these rounded-up phrases
        /// always use the plural. Example: 500 days gives 500/365 = 1.37, which rounds to "1 year
        /// ago", and 364 days gives 12.13, which rounds to "12 months ago". A gap of 5 seconds or
        /// less, or a negative gap, gives "a few seconds ago".
        /// </summary>
        public static string TimeAgo(DateTime dt)
        {
            TimeSpan ts = DateTime.UtcNow - dt;

            if (ts.Days >= Constants.DAYS_COUNT)
            {
                int years = (int)RoundValue((ts.Days / (double)Constants.DAYS_COUNT));
                return string.Format("{0} {1} ago", years, years == 1 ? "year" : "years");
            }
            else if (ts.Days > 30)
            {
                int month = (int)RoundValue((ts.Days / 30.0));
                return string.Format("{0} {1} ago", month, month == 1 ? "month" : "months");
            }
            else if (ts.Days > 0)
            {
                return string.Format("{0} {1} ago", ts.Days, ts.Days == 1 ? "day" : "days");
            }
            else if (ts.Hours > 0)
            {
                if (ts.Minutes > 45)
                    return string.Format("{0} {1} ago", ts.Hours + 1, "hours");
                else
                    return string.Format("{0} {1} ago", ts.Hours, ts.Hours == 1 ? "hour" : "hours");
            }

            else if (ts.Minutes > 0)
            {
                if (ts.Seconds > 45)
                    return string.Format("{0} {1} ago", ts.Minutes + 1, "minutes");
                else
                    return string.Format("{0} {1} ago", ts.Minutes, ts.Minutes == 1 ? "minute" : "minutes");
            }
            else if (ts.Seconds > 5)
            {
                return string.Format("{0} seconds ago", ts.Seconds);
            }
            else
            {
                return "a few seconds ago";
            }
        }

        /// <summary>
        /// Mirrors TimeAgo for a future dt: the gap is dt minus the current UTC time, the same
        /// thresholds and rounding apply, and no "ago" is added, so a time already past gives "a
        /// few seconds".
        /// </summary>
        public static string TimeScheduledIn(DateTime dt)
        {
            TimeSpan ts = dt - DateTime.UtcNow;
            if (ts.Days >= Constants.DAYS_COUNT)
            {
                int years = (int)RoundValue((ts.Days / (double)Constants.DAYS_COUNT));
                return string.Format("{0} {1}", years, years == 1 ? "year" : "years");
            }
            else if (ts.Days > 30)
            {
                int month = (int)RoundValue((ts.Days / 30.0));
                return string.Format("{0} {1}", month, month == 1 ? "month" : "months");
            }
            else if (ts.Days > 0)
            {
                return string.Format("{0} {1}", ts.Days, ts.Days == 1 ? "day" : "days");
            }
            else if (ts.Hours > 0)
            {
                if (ts.Minutes > 45)
                    return string.Format("{0} {1}", ts.Hours + 1, "hours");
                else
                    return string.Format("{0} {1}", ts.Hours, ts.Hours == 1 ? "hour" : "hours");
            }

            else if (ts.Minutes > 0)
            {
                if (ts.Seconds > 45)
                    return string.Format("{0} {1}", ts.Minutes + 1, "minutes");
                else
                    return string.Format("{0} {1}", ts.Minutes, ts.Minutes == 1 ? "minute" : "minutes");
            }
            else if (ts.Seconds > 5)
            {
                return string.Format("{0} seconds", ts.Seconds);
            }
            else
            {
                return "a few seconds";
            }
        }

        /// <summary>
        /// Math.Round with no mode rounds halves to even, so 45 days (1.5) gives 2 months and 75
        /// days (2.5) also gives 2.
        /// </summary>
        public static double RoundValue(double num)
        {
            return Math.Round(num);
        }

        public static string FormattedDate1(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd-MMM-yyyy");
        }

        public static string FormattedTime(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture).ToString("hh:mm tt");
        }

        /// <summary>
        /// Compares the full d1, time included, with today's local midnight, so only values before
        /// today return true; midnight today or any later time returns false.
        /// </summary>
        public static bool CompareDate(DateTime d1)
        {
            int result = DateTime.Compare(d1, DateTime.Today);
            bool isPastDate = false;
            switch (result)
            {
                case 1:
                    isPastDate = false;
                    break;
                case -1:
                    isPastDate = true;
                    break;
                case 0:
                    isPastDate = false;
                    break;

            }
            return isPastDate;

        }

        /// <summary>
        /// Adds the milliseconds to the Unix epoch as an unspecified-kind value, so no time-zone
        /// shift is applied; 86,400,000 ms lands one day after the epoch.
        /// </summary>
        public static string ConvertMSToDate(long milliSec)
        {
            var originDate = new DateTime(1970, 1, 1);
            var timeSpan = TimeSpan.FromMilliseconds(milliSec);
            return originDate.Add(timeSpan).ToString("dd MMM");
        }

        /// <summary>
        /// Adds the time of day taken from time to the value parsed from date, so a time already
        /// present in date is added to rather than replaced; the result uses the current culture's
        /// general format.
        /// </summary>
        public static string GetDateTime(string date, string time)
        {
            DateTime dt = Convert.ToDateTime(date);
            DateTime datetime = Convert.ToDateTime(time);
            TimeSpan t = datetime.TimeOfDay;
            string theDate = dt.Add(t).ToString();
            return theDate;


        }

        public static string Formated_DateTimeDay(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture).ToString("ddd, MMM d, yyyy");
        }
        public static string GetTomorrowsDate()
        {
            return FormattedDate(DateTime.Today.AddDays(1));
        }
        /// <summary>
        /// Returns "" if either input is null or whitespace. Otherwise it writes the date as
        /// yyyy-MM-dd, then T, then the TimeSpan's default hh:mm:ss text, so a time of "2:05 PM"
        /// ends the result with "T14:05:00".
        /// </summary>
        public static string FormattedDate(string date, string time)
        {
            if (!string.IsNullOrWhiteSpace(date) && !string.IsNullOrWhiteSpace(time))
            {
                var myDate = Convert.ToDateTime(date);
                myDate = myDate.Date;
                var formattedDate = myDate.ToString("yyyy-MM-dd");
                var myTime = Convert.ToDateTime(time);
                string formattedTime = myTime.TimeOfDay.ToString();
                return formattedDate + "T" + formattedTime;
            }
            else
            {
                return string.Empty;
            }
        }
        public static string FormateShortDate(string date)
        {
            return Convert.ToDateTime(date).ToString("dd MMM");
        }

        public static bool TimeCompare(DateTime t1, DateTime t2)
        {
            bool isFutureTime = false;
            int result = DateTime.Compare(t1, t2);
            switch (result)
            {
                case 1:
                    isFutureTime = false;
                    break;
                case -1:
                    isFutureTime = true;
                    break;
                case 0:
                    isFutureTime = false;
                    break;
            };

            return isFutureTime;
        }

        /// <summary>
        /// The format shows only minutes and seconds, so hours are dropped: 3,725 seconds (1 h 2
        /// min 5 s) prints "02:05 mins".
        /// </summary>
        public static string GetVideoDuration(int duration)
        {
            TimeSpan time = TimeSpan.FromSeconds(duration);
            //here backslash is must to tell that colon is
            //not the part of format, it just a character that we want in output
            string actual_duration = time.ToString(@"mm\:ss");
            return actual_duration + " " + "mins";
        }

        /// <summary>
        /// This method and the android one differ only in the input separator, hyphen or slash;
        /// neither shifts the time zone, and the output has no Z.
        /// </summary>
        public static string UTC_dateTime_Format(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd'T'HH:mm:ss");
        }

        public static string UTC_dateTime_Format_android(string dateTime)
        {
            return DateTime.ParseExact(dateTime, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd'T'HH:mm:ss");
        }


        public static string FormatTime(string date, string time)
        {
            return DateTime.Parse(date + " " + time).ToString("yyyy-MM-dd'T'HH:mm:ss");
        }

        /// <summary>
        /// Parses the combined text as local time, shifts it to UTC by the device's offset and
        /// appends a literal Z, so 14:05 at UTC+2 ends in "T12:05:00Z".
        /// </summary>
        public static string FormatTimeValueToUTC(string date, string time)
        {
            DateTime internalDateTime = DateTime.Parse(date + " " + time);
            internalDateTime = internalDateTime.ToUniversalTime();
            return internalDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
        }

        public static string DisplayFormatedTime(string datetime)
        {
            return DateTime.Parse(datetime).ToString("dd-MMM-yyyy");
        }
        public static string GetSpecDateFormat(string selectedValue)
        {
            return DateTime.ParseExact(selectedValue, "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy HH:mm:ss");
        }

        /// <summary>
        /// Uses the same input pattern as GetSpecDateFormat, so it can check a value before that
        /// method is called on it; the formatted string is never null, so the result depends only
        /// on whether parsing throws.
        /// </summary>
        public static bool IsDateTimeFormat(string value)
        {
            try
            {
                return DateTime.ParseExact(value, "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy HH:mm:ss") != null;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Input is month first with a 12-hour time and AM/PM; output is day first with a 24-hour
        /// time, so "02:05 PM" becomes "14:05:00".
        /// </summary>
        public static string getDateTimeFormat(string selectedValue)
        {
            return DateTime.ParseExact(selectedValue, "MM-dd-yyyy hh:mm tt", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy HH:mm:ss");

        }

        public static string GetNextDay()
        {
            var tomorrow = DateTime.Now;
            tomorrow = tomorrow.AddDays(1);
            return tomorrow.ToString("ddd, MMM d yyyy");
        }
    }
}
