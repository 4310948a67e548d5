/*
 * Summary row for one job in a list, with dates, ranges, candidate and view counts and publish
 * flags. It only holds data, and its Divisions list stays null until assigned.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Lookups;

namespace Belrelix.Models.Jobs
{
    public class JobList
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? DepartmentId { get; set; }
        /// <summary>
        /// Some names differ from the look-alike fields in JobDetails: FunctionId against
        /// JobFunctionId, ViewCount against ViewsCount, and the two picture URL names. A copy by
        /// property name will not carry these across.
        /// </summary>
        public int? FunctionId { get; set; }
        public string Designation { get; set; }
        public string JobType { get; set; }
        public List<ReviewCategoryVM> Divisions { get; set; }
        public string FunctionName { get; set; }
        /// <summary>
        /// JobStatusId is a nullable int kept beside the JobStatus string, and nothing here ties
        /// the two together.
        /// </summary>
        public int? JobStatusId { get; set; }
        public DateTime? PostedDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public int? Positions { get; set; }
        public double? MinExperience { get; set; }
        public double? MaxExperience { get; set; }
        public string JobCode { get; set; }
        public bool Published { get; set; }
        public double? MinSalary { get; set; }
        public double? MaxSalary { get; set; }
        public string Location { get; set; }
        public bool Archived { get; set; }
        public int? CandidateCount { get; set; }
        public int? CandidateNewCount { get; set; }
        public int? CandidateActiveCount { get; set; }
        public int? CandidateHiredCount { get; set; }
        public string DepartmentName { get; set; }
        public string JobStatus { get; set; }
        public bool Boosted { get; set; }
        public bool IsLike { get; set; }
        public int? ViewCount { get; set; }
        public int? JobUnpublishCounter { get; set; }
        public string FacebookPicUrl { get; set; }
        public string LinkedInPicUrl   { get; set; }

    }
}
