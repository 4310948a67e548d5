/*
 * Request for suggested interview times between a start and an end time string in a given time
 * zone. Each parameterised constructor fills only one of the two interviewer lists.
 */
using System.Collections.Generic;

namespace Belrelix.DTO
{
    public class SuggestedTimesParams
    {
        public int InterviewId { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string InterviewTimeZone { get; set; }
        public List<int> Interviewers { get; set; }
        public List<int> InterviewerIds { get; set; }

        public SuggestedTimesParams() { }
        /// <summary>
        /// Leaves InterviewId at 0 and InterviewerIds null; only Interviewers receives the list.
        /// </summary>
        public SuggestedTimesParams(string startTime, string endTime, string interviewTimeZone, List<int> interviewers)
        {
            StartTime = startTime;
            EndTime = endTime;
            InterviewTimeZone = interviewTimeZone;
            Interviewers = interviewers;
        }

        /// <summary>
        /// Fills InterviewId and InterviewerIds while Interviewers stays null. Readers must
        /// therefore check which list the chosen constructor set.
        /// </summary>
        public SuggestedTimesParams(int interviewId, string startTime, string endTime, string interviewTimeZone, List<int> interviewerIds)
        {
            InterviewId = interviewId;
            StartTime = startTime;
            EndTime = endTime;
            InterviewTimeZone = interviewTimeZone;
            InterviewerIds = interviewerIds;
        }

    }
}
