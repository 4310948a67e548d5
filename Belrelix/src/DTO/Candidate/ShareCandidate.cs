/*
 * Options for sharing a candidate: recipients, job ids, attachment ids and two flags. The
 * constructor starts all three lists empty, so callers can add items without null checks.
 */
using System.Collections.Generic;

namespace Belrelix.DTO.Candidate
{
    public class ShareCandidate
    {
        public ShareCandidate()
        {
            Contacts = new List<Contact>();
            JobIds = new List<int>();
            AttachmentIds = new List<int>();
        } 

        public List<Contact> Contacts { get; set; }
        public bool CandidateContactInfo { get; set; }
        public bool Activity { get; set; }
        public List<int> JobIds { get; set; }
        public List<int> AttachmentIds { get; set; }
    }
}
