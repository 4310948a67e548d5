/*
 * Records a submission by id, with creation date and author, the submitted object, the contacts
 * and the organization, all held as OrganizationList entries.
 */
using Belrelix.Models.Candidate;
using Belrelix.Models.Jobs;
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Contacts
{
    public class CrmSubmission
    {
        public string SubmissionId { get; set; }
        public OrganizationList Object { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public List<OrganizationList> Contacts { get; set; }
        public OrganizationList Organization { get; set; }
    }
}
