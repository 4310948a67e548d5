/*
 * Gathers the input for creating an interview: timing, venue and location, interviewers, candidate
 * ids, question ids and the related job. Dates, times, duration and type id are kept as strings,
 * so any parsing or checking happens wherever the model is consumed. The full constructor copies
 * each argument into its same-named property without checks, and the empty constructor leaves
 * lists null and numbers at zero.
 */
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Common
{
    public class CreateInterviewVM
    {
        public int Id { get; set; }
        public string SlotDuration { get; set; }
        public string InterviewTypeId { get; set; }
        public string Venue { get; set; }
        public string Address { get; set; }
        public List<string> Interviewers { get; set; }
        public double Latitude { get; set; }
        public double Longitude {get; set;}
        public List<int> CandidateIds { get; set; }
        public bool AllowCandidate { get; set; }
        public List<int> Questions { get; set; }
        /// <summary>
        /// SDate/STime and EDate/ETime hold date and time parts in separate strings, alongside
        /// StartDate and EndDate below; nothing here keeps the two sets consistent.
        /// </summary>
        public string SDate { get; set; }
        public string STime { get; set; }
        public string EDate { get; set; }
        public string ETime { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public string TimeZone { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string JobId { get; set; }

        /// <summary>
        /// The list arguments are stored by reference, so later changes to the caller's lists show
        /// through this object.
        /// </summary>
        public CreateInterviewVM(int id, string slotDuration, string interviewTypeId, string venue, string address, List<string> interviewers, double latitude, double longitude, List<int> candidateIds, bool allowCandidate, List<int> questions, string sDate, string sTime, string eDate, string eTime, string category, string name, string timeZone, string startDate, string endDate, string jobId)
        {
            Id = id;
            SlotDuration = slotDuration;
            InterviewTypeId = interviewTypeId;
            Venue = venue;
            Address = address;
            Interviewers = interviewers;
            Latitude = latitude;
            Longitude = longitude;
            CandidateIds = candidateIds;
            AllowCandidate = allowCandidate;
            Questions = questions;
            SDate = sDate;
            STime = sTime;
            EDate = eDate;
            ETime = eTime;
            Category = category;
            Name = name;
            TimeZone = timeZone;
            StartDate = startDate;
            EndDate = endDate;
            JobId = jobId;
        }
        public CreateInterviewVM() { }
    }
}
