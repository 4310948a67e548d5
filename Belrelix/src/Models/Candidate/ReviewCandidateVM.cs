/*
 * Holds one review of a candidate: comment, criteria, categorized criteria, summary, decision and
 * attachments, plus the four show flags handed to PrivacyVM.
 */
using System.Collections.Generic;
using Belrelix.Models.Common;

namespace Belrelix.Models.Candidate
{
    public class ReviewCandidateVM : PrivacyVM
    {
        /// <summary>
        /// Leaves every property declared here null, so a deserializer can fill them.
        /// </summary>
        public ReviewCandidateVM() { }
        /// <summary>
        /// Stores the arguments as given, including the dictionary under CategorizedCriteria, with
        /// no null checks. Because decision is a plain int, Decision is never null after this call.
        /// </summary>
        public ReviewCandidateVM(int id, int candidateId, string comment, List<ReviewVM> criteria, Dictionary<string,List<ReviewVM>> _CategorizedCriteria , Summary summary, int decision, bool showAdmin, bool showManager, bool showUser, bool showExternal, object attachments) : base(showAdmin, showManager, showUser, showExternal)
        {
            Id = id;
            CandidateId = candidateId;
            Comment = comment;
            Criteria = criteria;
            Summary = summary;
            Decision = decision;
            Attachments = attachments;
	        CategorizedCriteria = _CategorizedCriteria;

        }

        public int? Id { get; set; }
        public int? CandidateId { get; set; }
        public string Comment { get; set; }
        public List<ReviewVM> Criteria { get; set; }
        public Summary Summary { get; set; }
        public int? Decision { get; set; }
        public object Attachments { get; set; }
        public Dictionary<string, List<ReviewVM>> CategorizedCriteria { get; set; }

    }
}
