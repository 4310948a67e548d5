/*
 * Holds one interview: name, date, type, place, slot status and start time, time zone details,
 * interviewers and a total. Every property is nullable or a reference type except Archived and
 * IsSameTimeZone, which default to false when not set.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Common;

namespace Belrelix.Models.Candidate
{
    public class InterviewData
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public DateTime? Date { get; set; }

        public string InterviewType { get; set; }

        public string Venue { get; set; }

        public string Address { get; set; }

        public bool Archived { get; set; }

        public string SlotStatus { get; set; }

        public DateTime? SlotStartTime { get; set; }

        public string TimeZone { get; set; }

        public string TimeZoneName { get; set; }

        public bool IsSameTimeZone { get; set; }

        public List<Interviewer> Interviewers { get; set; }

        public int? Total { get; set; }

        public string Category { get; set; }
    }
}
