/*
 * Describes one interview for a detail view: name, start and end as strings, category, slot
 * duration, time zone, type, venue and optional coordinates, the creator, counts for total,
 * confirmed, declined, invited and pending, the job name, the interviewers and untyped questions.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Common;

namespace Belrelix.Models.Interviews
{
    public class InterviewDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// SlotDuration is an int here but a string in CreateInterviewVM, so values moved between
        /// the two need converting.
        /// </summary>
        public int SlotDuration { get; set; }
        public string TimeZone { get; set; }
        public string TimeZoneName { get; set; }
        public bool IsSameTimeZone { get; set; }
        public bool Archived { get; set; }
        public string InterviewType { get; set; }
        public int MinorTickCount { get; set; }
        public string Venue { get; set; }
        public string Address { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude {get;set;}
        public string CreatedBy { get; set; }
        public int CreatedById { get; set; }
        public bool CreatorHasProfilePic { get; set; }
        public DateTime? CreatorModifiedDate { get; set; }
        public int Total { get; set; }
        public int Confirmed { get; set; }
        public int Declined { get; set; }
        public int Invited { get; set; }
        public int Pending { get; set; }
        public string JobName { get; set; }
        public List<Interviewer> Interviewers { get; set; }
        public Object Questions { get; set; }
        
    }
}
