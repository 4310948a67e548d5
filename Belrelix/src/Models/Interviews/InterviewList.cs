/*
 * Summarises one interview for a list: name, nullable date, category, time zone, type and display
 * name, venue, archived flag, total and confirmed counts, one InterviewCandidate, the interviewers
 * and a status string. The counts are nullable here, unlike the int counts in InterviewDetails.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Common;

namespace Belrelix.Models.Interviews
{
    public class InterviewList
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime? Date { get; set; }
        public string Category { get; set; }
        public string TimeZone { get; set; }
        public string InterviewType { get; set; }
        public string InterviewTypeDisplayName { get; set; }
        public string Venue { get; set; }
        public bool Archived { get; set; }
        public int? Total { get; set; }
        public int? Confirmed { get; set; }
        public InterviewCandidate InterviewCandidate { get; set; }
        public List<Interviewer> Interviewers { get; set; }
        public string InterviewStatus { get; set; }
    }
}
