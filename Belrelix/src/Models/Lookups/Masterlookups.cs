using Belrelix.Models.Common;
using System.Collections.Generic;

namespace Belrelix.Models.Lookups
{
    public class Masterlookups
    {
        public IDictionary<int, CandidateSourceVM> CandidateSources { get; set; }
        public IDictionary<int, PipelineStageVM> PipelineStages { get; set; }
        /// <summary>
        /// Both sorted sequences are separate from the PipelineStages dictionary. The constructor
        /// leaves them null, and nothing here keeps them in step with it.
        /// </summary>
        public IEnumerable<PipelineStageVM> SortedPipelineStages { get; set; }
        public IEnumerable<PipelineStageVM> SortedLeadPipelineStages { get; set; }
        /// <summary>
        /// Pipelines maps an int key to a NewStagesVM, whose Stages property is itself an int-keyed
        /// dictionary of PipelineStageVM.
        /// </summary>
        public IDictionary<int, NewStagesVM> Pipelines { get; set; }
        /// <summary>
        /// Portal lists are grouped under string keys. Reading a missing key through the indexer of
        /// the Dictionary set in the constructor throws KeyNotFoundException, so TryGetValue suits
        /// keys that may be absent.
        /// </summary>
        public IDictionary<string, List<JobPortalListVM>> Portals { get; set; }
        /// <summary>
        /// Fully qualified because ReviewVM comes from Belrelix.Models.Common.
        /// </summary>
        public List<Belrelix.Models.Common.ReviewVM> ReviewCriteria { get; set; }
        public List<ReviewCategoryVM> ReviewCategory { get; set; }
        public IDictionary<string, string> TenantOptions { get; set; }
        /// <summary>
        /// CurrentUser starts as a new TenantUserVM rather than null, so it can be dereferenced
        /// before a real user is assigned.
        /// </summary>
        public TenantUserVM CurrentUser { get; set; }
        public IEnumerable<PipelineStageTypeVM> PipelineStageTypes { get; set; }
        public IEnumerable<LookupVM> ActivityFeedTypes { get; set; }
        public IEnumerable<LookupVM> LeadActivityFeedTypes { get; set; }
        public IEnumerable<LookupVM> TagEntityType { get; set; }
        public IEnumerable<LookupVM> InterviewCandidateStatus { get; set; }
        public IEnumerable<LookupVM> VideoInterviewCandidateStatus { get; set; }
        public IDictionary<string, List<LookupVM>> InterviewTypes { get; set; }
        public IEnumerable<LookupVM> InterviewSlots { get; set; }
        public IEnumerable<SortByVM> InterviewSortOptions { get; set; }
        public IEnumerable<SortByVM> JobSortOptions { get; set; }
        public IDictionary<string, List<CustomAttributeTypeVM>> CustomAttributeTypes { get; set; }
        public IEnumerable<CustomAttributeCategoryVM> CustomAttributeCategories { get; set; }
        /// <summary>
        /// These two are typed as List rather than IEnumerable, so callers can add to them in
        /// place.
        /// </summary>
        public List<SortByVM> CandidateSortOptions { get; set; }
        public List<SortByVM> LeadSortOptions { get; set; }
        public IEnumerable<LookupVM> TodoFilter { get; set; }
        public IEnumerable<LookupVM> TodoAlerts { get; set; }
        public IEnumerable<LookupVM> CandidateSourceCategory { get; set; }
        public IEnumerable<LookupVM> ReviewDecisions { get; set; }
        public IEnumerable<LookupVM> QuestionnaireList { get; set; }
        public IEnumerable<LookupVM> QuestionTypes { get; set; }
        public IEnumerable<LookupVM> CRMQuestionTypes { get; set; }
        public IEnumerable<LookupVM> ActiveTenantUsers { get; set; }
        public List<NavbarItemVM> NavbarItems { get; set; }
        public IEnumerable<LookupVM> VerificationStatuses { get; set; }
        public IDictionary<string, string> TenantUsers { get; set; }

        /// <summary>
        /// Eight properties are left unset here and stay null until assigned: SortedPipelineStages,
        /// SortedLeadPipelineStages, Pipelines, ReviewCategory, PipelineStageTypes,
        /// CustomAttributeCategories, CandidateSourceCategory and ReviewDecisions. Readers must
        /// null-check those eight, while the other 27 start empty.
        /// </summary>
        public Masterlookups()
        {
            CandidateSources = new Dictionary<int, CandidateSourceVM>();
            CurrentUser = new TenantUserVM();
            TenantOptions = new Dictionary<string, string>();
            PipelineStages = new Dictionary<int, PipelineStageVM>();
            ActivityFeedTypes = new List<LookupVM>();
            LeadActivityFeedTypes = new List<LookupVM>();
            TagEntityType = new List<LookupVM>();
            InterviewCandidateStatus = new List<LookupVM>();
            VideoInterviewCandidateStatus = new List<LookupVM>();
            InterviewTypes = new Dictionary<string, List<LookupVM>>();
            InterviewSlots = new List<LookupVM>();
            InterviewSortOptions = new List<SortByVM>();
            JobSortOptions = new List<SortByVM>();
            CustomAttributeTypes = new Dictionary<string, List<CustomAttributeTypeVM>>();
            CandidateSortOptions = new List<SortByVM>();
            LeadSortOptions = new List<SortByVM>();
            TodoFilter = new List<LookupVM>();
            TodoAlerts = new List<LookupVM>();
            Portals = new Dictionary<string, List<JobPortalListVM>>();
            ReviewCriteria = new List<ReviewVM>();
            QuestionnaireList = new List<LookupVM>();
            QuestionTypes = new List<LookupVM>();
            CRMQuestionTypes = new List<LookupVM>();
            ActiveTenantUsers = new List<LookupVM>();
            NavbarItems = new List<NavbarItemVM>();
            VerificationStatuses = new List<LookupVM>();
            TenantUsers = new Dictionary<string, string>();
        }
    }
}
