/*
 * Full record for one job. It gathers posting dates, experience and salary ranges, candidate and
 * view counts, portal and questionnaire settings, and creator details, plus related lists of
 * managers, review criteria, publications and attributes. It only holds data: no property checks
 * or derives another, and each list stays null until assigned. Nullable types mark values that may
 * be absent, and every bool reads false when unset.
 */
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using System;
using System.Collections.Generic;
using FileAttribute = Belrelix.Models.Common.FileAttribute;

namespace Belrelix.Models.Jobs
{
    public class JobDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string FacebookPictureUrl { get; set; }
        public string LinkedInPictureUrl { get; set; }
        public int? TenantId { get; set; }
        public int? DepartmentId { get; set; }
        public int? JobFunctionId { get; set; }
        public int? IndustryId { get; set; }
        public string Designation { get; set; }
        public bool Archived { get; set; }
        /// <summary>
        /// Both dates are nullable, and nothing here checks that ClosingDate falls after
        /// PostedDate.
        /// </summary>
        public DateTime? PostedDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public int? Positions { get; set; }
        /// <summary>
        /// The experience and salary bounds are separate nullable doubles. Either one may be null,
        /// and no rule here keeps the minimum at or below the maximum.
        /// </summary>
        public double? MinExperience { get; set; }
        public double? MaxExperience { get; set; }
        public string JobCode { get; set; }
        public string JobType { get; set; }
        /// <summary>
        /// Divisions reuses the lookup ReviewCategoryVM, which carries only a nullable id and a
        /// name.
        /// </summary>
        public List<ReviewCategoryVM> Divisions { get; set; }
        public string JobFunctionName { get; set; }
        public string IndustryName { get; set; }
        public bool Published { get; set; }
        public double? MinSalary { get; set; }
        public double? MaxSalary { get; set; }
        public string Location { get; set; }
        public string DepartmentName { get; set; }
        public string JobStatus { get; set; }
        public int? CandidateCount { get; set; }
        public int? CandidateNewCount { get; set; }
        public int? CandidateActiveCount { get; set; }
        public int? CandidateHiredCount { get; set; }
        public int? ViewsCount { get; set; }
        public bool ZipBoost { get; set; }
        /// <summary>
        /// These three criteria strings sit beside the RequiredCriteria, OptionalCriteria and
        /// EliminationCriteria lists at the end of the class, and nothing in this class keeps the
        /// two forms in step.
        /// </summary>
        public string RequiredCriteriaValue { get; set; }
        public string OptionalCriteriaValue { get; set; }
        public string EliminationCriteriaValue { get; set; }
        public bool IsLike { get; set; }
        public string PortalUrl { get; set; }
        public string RedirectUrl { get; set; }
        public string Slug { get; set; }
        public bool RedirectAfterApply { get; set; }
        public string PortalLogoUrl { get; set; }
        public bool ManagerToggle { get; set; }
        public string InboundEmail { get; set; }
        public int? QuestionnaireId { get; set; }
        public string QuestionnaireName { get; set; }
        public bool IsActiveQuestionnaire { get; set; }
        /// <summary>
        /// CompanyId is a string, while TenantId above is a nullable int.
        /// </summary>
        public string CompanyId { get; set; }
        public List<JobManager> JobManagers { get; set; }
        /// <summary>
        /// Fully qualified to select the Common ReviewVM, the same type that
        /// Masterlookups.ReviewCriteria holds.
        /// </summary>
        public List<Belrelix.Models.Common.ReviewVM> JobReviewCriterias { get; set; }
        public List<Publish> Publish { get; set; }
        /// <summary>
        /// Attachments, Skills and the criteria lists hold plain objects, so readers must cast or
        /// inspect each element's runtime type.
        /// </summary>
        public List<object> Attachments { get; set; }
        public List<CustomAttribute> Attributes { get; set; }
        public string CreatedBy { get; set; }
        public int? CreatedById { get; set; }
        public DateTime? CreatorModifiedDate { get; set; }
        public bool CreatorHasProfilePic { get; set; }
        public int? JobUnpublishCounter { get; set; }
        public List<Object> Skills { get; set; }
        public int? UserId { get; set; }
        public bool EnableApplicantQuestionnaire { get; set; }
        public List<Object> RequiredCriteria { get; set; }
        public List<Object> OptionalCriteria { get; set; }
        public List<Object> EliminationCriteria { get; set; }
    }
}
