/*
 * Copies a master-lookup response into the static LookupsData store, field by field, so later
 * lookups such as SortedPipelineStagesData read from LookupsData instead of the response.
 */
using Belrelix.Entities;
using Belrelix.Models.Lookups;
using Belrelix.Utility;

namespace Belrelix.Utility
{
    public class SaveMasterlookups
    {
        /// <summary>
        /// Save MasterLookup Response
        /// </summary>
        /// <param name="response"></param>
        public void SaveMasterLookupResponse(Masterlookups response)
        {
            // A null response throws here, before any LookupsData field is changed; otherwise all
            // eleven fields are overwritten, including with nulls.
            LookupsData.SortedPipelineStages = response.SortedPipelineStages;
            LookupsData.SortedLeadPipelineStages = response.SortedLeadPipelineStages;
            LookupsData.Portals = response.Portals;
            LookupsData.TenantOptions = response.TenantOptions;
            LookupsData.CurrentUser = response.CurrentUser;
            LookupsData.InterviewCandidateStatus = response.InterviewCandidateStatus;
            LookupsData.InterviewTypes = response.InterviewTypes;
            LookupsData.TodoAlerts = response.TodoAlerts;
            LookupsData.ActiveTenantUsers = response.ActiveTenantUsers;
            LookupsData.QuestionnaireList = response.QuestionnaireList;
            LookupsData.TenantUsers = response.TenantUsers;
        }
    }
}
