using System.Collections.Generic;

namespace Belrelix.Models.Social
{
    /// <summary>
    /// The free interview slots found on one date.
    /// </summary>
    public class SuggestedTimesVM
    {
        public string SuggestedDate { get; set; }
        public List<SuggestedTime> SuggestedTimes { get; set; }
    }

    /// <summary>
    /// One slot: SuggestedTimeText is shown, StartTime is the value sent back.
    /// </summary>
    public class SuggestedTime
    {
        public string StartTime { get; set; }
        public string SuggestedTimeText { get; set; }
    }

    /// <summary>
    /// An interviewer's availability for the asked time; Id is the user id and Availability holds
    /// one of BelrelixEntity.Availability.
    /// </summary>
    public class InterviewerAvailableVM
    {
        public int Id { get; set; }
        public string Availability { get; set; }
    }
}
