/*
 * Static text helpers used across the app. They convert between plain text and HTML, build display
 * strings for reminders, names, contacts, phones and statuses, and map reminder words to numeric
 * codes and back. One group is two-way: GetType and GetValue turn words into the codes "1" to "3",
 * and GetTypeString and GetValueString turn codes back into words. No state is kept between calls.
 * SetReminder is the one helper that changes its argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Belrelix.DTO.Candidate;
using Belrelix.Models;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Belrelix.Models.Lookups;
using Belrelix.Utility;

namespace Belrelix.Helpers
{
    public static class StringFormatters
    {
        /// <summary>
        /// The result always equals the input.
        /// </summary>
        public static bool ConvertBoolValueToLower(bool ckBox)
        {
            return ckBox;
        }

        /// <summary>
        /// Replaces the Line Break with Space Bar
        /// </summary>
        /// <returns>The line break with space.</returns>
        /// <param name="content">Content.</param>
        public static string ReplaceLineBreakWithSpace(string content)
        {
            // Only Windows-style "\r\n" pairs are replaced, and a lone "\n" or "\r" is left in
            // place.
            return content.Replace("\r\n", " ");
        }

        /// <summary>
        /// Replaces the slash N with Line Break
        /// </summary>
        /// <returns>The slash N with line break tag.</returns>
        /// <param name="content">Content.</param>
        public static string ReplaceSlashNWithLineBreak(string content)
        {
            // A "\r" before the "\n" is kept, so "a\r\nb" becomes "a\r<br>b".
            return content.Replace("\n", "<br>");
        }

        /// <summary>
        /// Removes the Html tags from the content
        /// </summary>
        /// <returns>The content without html tags.</returns>
        /// <param name="content">Content.</param>
        public static string RemoveHtmlTags(string content)
        {
            // Null, empty or whitespace-only input returns an empty string.
            if (!string.IsNullOrWhiteSpace(content))
            {
                // Matches <br>, <BR>, <br/> and <br />, but not mixed case such as <Br>.
                Regex RM_RE_UPPER_BR = new Regex(@"<(br|BR)\s{0,1}\/{0,1}>", RegexOptions.Multiline);
                // With Multiline, $ also matches a line end, so a stray "<" with no closing ">"
                // removes the rest of its line.
                Regex RM_RE_HTML = new Regex(@"<[^>]*(>|$)", RegexOptions.Multiline);
                // \W includes punctuation and spaces, so "</p>\n  <p>" collapses to "</p><p>" and
                // whitespace between tags disappears.
                Regex RM_RE_BETWEEN_TAGS = new Regex(@"(>)(\W|\n|\r)+<", RegexOptions.Multiline);
                string html = content;

                // Decoding first means encoded tags like "&lt;b&gt;" become real tags and are then
                // stripped too.
                html = WebUtility.HtmlDecode(html);
                // Gaps between tags are collapsed first so that the line breaks inserted for <br>
                // next are not removed.
                html = RM_RE_BETWEEN_TAGS.Replace(html, "><");
                // Line breaks must be replaced before the general tag strip, or <br> would vanish
                // without leaving a line break.
                html = RM_RE_UPPER_BR.Replace(html, System.Environment.NewLine);
                html = RM_RE_HTML.Replace(html, string.Empty);
                return html.Replace("&nbsp;", "")
                    .Replace("<p>", "")
                    .Replace("</p>", "")
                    .Replace(" \n  \n \t", "\n");
            }

            return string.Empty;
        }

        /// <summary>
        /// Convert Plain Text to HTML
        /// </summary>
        /// <returns>Text in Html Format</returns>
        /// <param name="content">Plain Text</param>
        public static string ConvertTextToHtml(string content)
        {
            // Wraps everything in one paragraph: "a\nb" gives "<p>a<br>b</p>". Null content
            // throws.
            return "<p>" + content.Replace("\n", "<br>") + "</p>";
        }

        public static string GetDivisions(List<ReviewCategoryVM> DivisionsList)
        {
            // Names are joined with ", ", and an empty list gives an empty string.
            List<string> stringList = DivisionsList.Select(d => d.Name).ToList();
            string strOption = String.Join(", ", stringList);

            return strOption;
        }

        /// <summary>
        /// Type, Value and TimeUnit come from Options, for example "Before", "2" and "Hours", which
        /// give "Remind Before 2 Hours".
        /// </summary>
        public static string SetReminder(Options oReminder)
        {
            //"Before", "After", "On"
            if (oReminder.TimeUnit.Contains("AM") || oReminder.TimeUnit.Contains("PM"))
            {
                return "Remind " + oReminder.Type + " " + oReminder.Value + " at " + oReminder.TimeUnit;
            }
            else
            {
                // When Value is "1" the plural unit becomes singular: "1" with "Hours" gives
                // "Remind Before 1 Hour". The passed Options object is changed, so the caller
                // keeps the singular unit.
                if (oReminder.Value == "1")
                {
                    if (oReminder.TimeUnit == "Hours")
                    {
                        oReminder.TimeUnit = "Hour";
                    }
                    else if (oReminder.TimeUnit == "Minutes")
                    {
                        oReminder.TimeUnit = "Minute";
                    }
                    else if (oReminder.TimeUnit == "Days")
                    {
                        oReminder.TimeUnit = "Day";
                    }
                }
                return "Remind " + oReminder.Type + " " + oReminder.Value + " " + oReminder.TimeUnit;
            }
        }

        public static string GetType(string strType)
        {
            // The reverse of GetTypeString: "Before" maps to "1" and "After" to "2". Any other
            // text, including null, maps to "3".
            if (strType == "Before")
            {
                return "1";//Before
            }
            else if (strType == "After")
            {
                return "2";//After
            }
            else
            {
                return "3";//On
            }
        }

        public static string GetValue(string strType)
        {
            // Uses substring checks, so "Minute" and "Minutes" both give "1", and "Hour" and
            // "Hours" give "2". Anything else, such as "Days", gives "3". Null input throws.
            if (strType.Contains("Minute"))
            {
                return "1";
            }
            else if (strType.Contains("Hour"))
            {
                return "2";
            }
            else
            {
                return "3";
            }
        }

        /// <summary>
        /// Gets the type of the string by on integer.
        /// </summary>
        /// <returns>The string type by on integer.</returns>
        /// <param name="strType">String type.</param>
        public static string GetTypeString(string strType)
        {
            // Any code other than "1" or "2", including null, becomes "On".
            if (strType == "1")
            {
                return "Before";
            }
            else if (strType == "2")
            {
                return "After";
            }
            else
            {
                return "On";
            }
        }

        /// <summary>
        /// Gets the value string by on integer.
        /// </summary>
        /// <returns>The value string by on integer.</returns>
        /// <param name="strType">String type.</param>
        public static string GetValueString(string strType)
        {
            // Any code other than "1" or "2" becomes "Days", so GetValueString(GetValue("Hours"))
            // returns "Hours".
            if (strType == "1")
            {
                return "Minutes";
            }
            else if (strType == "2")
            {
                return "Hours";
            }
            else
            {
                return "Days";
            }
        }

        /// <summary>
        /// change the text so that we can handle special characters in get requests properly
        /// </summary>
        /// <param name="_email"></param>
        public static string UpdateEmail(string _email)
        {
            return _email.Replace("+", "%2B").Replace("@", "%40");
        }

        /// <summary>
        /// Set title as sentence case
        /// </summary>
        public static string SetSentenceCase(string status)
        {
            // Only the first character is uppercased and the rest is kept as is, so "hired" gives
            // "Hired". An empty string throws.
            return status[0].ToString().ToUpper() + status.Substring(1);
        }

        /// <summary>
        /// Display status and timestamp in sentence case
        /// </summary>
        public static string DisplayStatusAndTimeStamp(string status, DateTime timeStamp)
        {
            // Output has the form "Hired • " followed by the relative time text from
            // DateTimeFormater.TimeAgo.
            return SetSentenceCase(status) + " • " + DateTimeFormater.TimeAgo(timeStamp);
        }

        /// <summary>
        /// Return the Hexcode as min 6 digets
        /// </summary>
        public static string ConvertHex3ToHex6(string color)
        {
            // A length of 4 is taken as short form, and every character except "#" is doubled, so
            // "#abc" becomes "#aabbcc". Strings of any other length are returned unchanged.
            if (color.Length == 4)
            {
                return string.Join("", (from c in color.ToCharArray()
                                        select c.ToString() == "#"
                                              ? c.ToString() : c.ToString() + c.ToString()).ToArray());
            }

            return color;
        }

        public static List<string> GetInterviewSlotStatusList()
        {
            // A new list is built on each call, so a caller can change its copy without affecting
            // later calls.
            List<string> slotStatusList = new List<string>()
            {
                "Confirmed",
                "Invited",
                "Pending",
                "Declined"
            };

            return slotStatusList;
        }

        /// <summary>
        /// Parse date and time in string folowing a specific pattern
        /// </summary>
        public static string Mail_SMSScheduleOption(string selectedOption)
        {
            try
            {
                // Parsing uses the current culture, and any parse failure is caught so the method
                // returns an empty string.
                DateTime dateTime = Convert.ToDateTime(selectedOption);

                string parsedDate = dateTime.ToString("dd MMM");
                // "hh" with "tt" gives a 12-hour clock, so the text has the form "Send on dd MMM
                // at hh:mm tt".
                string parsedTime = dateTime.ToString("hh:mm tt");

                return "Send on " + parsedDate + " at " + parsedTime;
            }
            catch (Exception) { }

            return string.Empty;
        }

        public static string FullName(string firstName, string lastName)
        {
            // Missing parts become empty text, so a last name of null still leaves the trailing
            // space.
            return firstName + " " + lastName;
        }

        public static string FullName(string prefix, string firstName, string lastName)
        {
            // Each part that is present adds a leading space. "Mr", "A", "B" gives "Mr A B", but
            // with no prefix the result is " A B" with a leading space.
            string nameFormat = string.Empty;
            if (!string.IsNullOrWhiteSpace(prefix))
            {
                nameFormat = prefix;
            }

            if (!string.IsNullOrWhiteSpace(firstName))
            {
                nameFormat = nameFormat + " " + firstName;
            }

            if (!string.IsNullOrWhiteSpace(lastName))
            {
                nameFormat = nameFormat + " " + lastName;
            }

            return nameFormat;
        }

        public static string GetContactEmail(List<Email> lstEmail)
        {
            // A null or empty list returns an empty string. Otherwise the first email's Value is
            // returned.
            if (lstEmail?.Count > 0)
            {
                return lstEmail.Select(e => e.Value).FirstOrDefault();
            }

            return string.Empty;
        }

        public static string GetContactPhn(List<Phone> lstPhone)
        {
            string strPhone = string.Empty;
            if (lstPhone?.Count > 0)
            {
                // Only the first phone is used, and it is formatted by GetPhone as "code number".
                Phone objPhone = lstPhone.FirstOrDefault();

                if (objPhone != null)
                {
                    strPhone = GetPhone(objPhone);
                }
            }
            return strPhone;
        }

        public static string GetContactOrg(OrganizationList orgDetails)
        {
            // Both Id and Name must be non-blank, or an empty string is returned.
            if (orgDetails == null ||
                string.IsNullOrWhiteSpace(orgDetails.Id) ||
                string.IsNullOrWhiteSpace(orgDetails.Name))
            {
                return string.Empty;
            }

            return orgDetails.Name;
        }

        /// <summary>
        /// Gets Current date in dd_mm_yyyy format
        /// </summary>
        /// <returns>The curremt date.</returns>
        public static string GetCurremtDate()
        {
            // Uses local time. The separators are literal underscores rather than culture date
            // separators, so the result is safe to put in GetFileName output.
            return DateTime.Now.ToString("dd_MM_yyyy");
        }

        /// <summary>
        /// Rounds up to the next half point: 3.2 gives 3.5, 3.5 stays 3.5, 3.7 gives 4 and 3.0
        /// stays 3.
        /// </summary>
        public static float GetRatingScore(double reviewScore)
        {
            double finalReviewScore;
            // The cast truncates toward zero, and % 1.0 leaves the fractional part, so for 3.7
            // these are 3 and 0.7.
            int integerValue = (int)(reviewScore / 1.0);
            double decimalValue = reviewScore % 1.0;

            if (decimalValue != 0 && decimalValue <= 0.5)
            {
                finalReviewScore = (integerValue + 0.5);
            }
            else if (decimalValue != 0 && decimalValue > 0.5)
            {
                finalReviewScore = (integerValue + 1);
            }
            else
            {
                finalReviewScore = (integerValue);
            }

            return (float)finalReviewScore;
        }

        public static string GetPhone(Phone item)
        {
            // CountryCode "+44" with Value "7700" gives "+44 7700". A null item throws.
            return item.CountryCode + " " + item.Value;
        }
    }
}
