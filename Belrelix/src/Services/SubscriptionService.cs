/*
 * Queries subscription state through the shared ApiService: GetSubscription reads
 * "subscriptions/active" as a plain bool, while GetJobsSubscription reads "subscriptions/jobs"
 * into a StatusUpdate. Neither call takes arguments, so each request path is fixed.
 */
using System.Threading.Tasks;
using Belrelix.Models.Common;

namespace Belrelix.Services
{
    public class SubscriptionService
    {       
        private readonly ApiService _apiService;

        #region Singleton helper
        private static SubscriptionService _Instance;
        public static SubscriptionService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new SubscriptionService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "subscriptions/";

        /// <summary>
        /// Private, so Instance is the only way to obtain the service.
        /// </summary>
        private SubscriptionService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<bool> GetSubscription()
        {
            var url = _apiUrl + "active";
            return await _apiService.GetAsync<bool>(url);
        }

        public async Task<StatusUpdate> GetJobsSubscription()
        {
            var url = _apiUrl + "jobs";
            return await _apiService.GetAsync<StatusUpdate>(url);
        }
    }
}
