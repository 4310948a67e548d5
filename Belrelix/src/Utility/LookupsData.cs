/*
 * Process-wide store of lookup data: candidate sources, pipeline stages and their sorted forms,
 * pipelines, portals, review criteria, tenant options and users, the current user and various
 * lookup lists. Every member is a public static field with no initializer, so each one is null
 * until some code assigns it. Readers must therefore run after that assignment.
 */
using System.Collections.Generic;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;

namespace Belrelix.Utility
{
    public static class LookupsData
	{
		public static IDictionary<int, CandidateSourceVM> CandidateSources;
		public static IDictionary<int, PipelineStageVM> PipelineStages;
		public static IEnumerable<PipelineStageVM> SortedPipelineStages;
        public static IEnumerable<PipelineStageVM> SortedLeadPipelineStages;
        public static IDictionary<int, NewStagesVM> Pipelines;
        public static IDictionary<string, List<JobPortalListVM>> Portals;
        public static List<ReviewVM> ReviewCriteria;
        public static List<ReviewCategoryVM> ReviewCategory;
        public static IDictionary<string, string> TenantOptions;
		/// <summary>
		/// As a static field, CurrentUser holds one value shared by all code in the process, not
		/// one per caller.
		/// </summary>
		public static TenantUserVM CurrentUser;
		public static IEnumerable<PipelineStageTypeVM> PipelineStageTypes;
		public static IEnumerable<LookupVM> ActivityFeedTypes;
		public static IEnumerable<LookupVM> InterviewCandidateStatus;
        public static IEnumerable<LookupVM> VideoInterviewCandidateStatus;
        public static IDictionary<string, List<LookupVM>> InterviewTypes;
		public static IEnumerable<LookupVM> InterviewSlots;
		public static IEnumerable<LookupVM> TodoAlerts;
		public static IEnumerable<LookupVM> ReviewDecisions;
        public static IEnumerable<LookupVM> QuestionnaireList;
		public static IEnumerable<LookupVM> QuestionTypes;
        public static IEnumerable<LookupVM> CRMQuestionTypes;
        public static IEnumerable<LookupVM> ActiveTenantUsers;
		public static CustomTypes ContactFilter;
        public static IDictionary<string, string> TenantUsers;
	}
}
