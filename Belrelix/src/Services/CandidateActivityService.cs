using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;

namespace Belrelix.Services
{
    public class CandidateActivityService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static CandidateActivityService _Instance;
        public static CandidateActivityService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new CandidateActivityService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "candidates/";

        private CandidateActivityService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<DataRequest<ActivityFeed>> GetCandidateActivity(GetCandidateActivityParams activityParams)
        {
            // Values go into the query string as they are, like CrmService.GetActivityFeed; entityType
            // is the number of an ActivityFeedEnum.BelrelixEntityType.
            var url = _apiUrl +
                $"activityfeed?sort={activityParams.sort}&page={activityParams.page}&pageSize={activityParams.pageSize}&group={activityParams.group}&filter={activityParams.filter}&entityId={activityParams.entityId}&entityType={activityParams.entityType}";
            return await _apiService.GetAsync<DataRequest<ActivityFeed>>(url);
        }
    }
}
