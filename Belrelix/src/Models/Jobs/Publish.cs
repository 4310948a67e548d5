/*
 * One publication of a job to a job portal, with portal display fields and publish and closing
 * dates. Its status comes both as text in JobPublishStatus and as a nullable int in Status, and
 * nothing here keeps the two in step.
 */
using System;

namespace Belrelix.Models.Jobs
{
    public class Publish
    {
        public int Id { get; set; }
        public int? JobId { get; set; }
        public int? JobPortalId { get; set; }
        public string JobPortalName { get; set; }
        public string JobPortalTitle { get; set; }
        public string JobPortalLogo { get; set; }
        public string JobPortalType { get; set; }
        public string JobPublishStatus { get; set; }
        public DateTime? PublishDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public int? Status { get; set; }
        public string TenantName { get; set; }
        public string JobName { get; set; }
    }

}
